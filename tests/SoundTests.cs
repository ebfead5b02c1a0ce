/*
 * Writes a tiny PCM wave file to the temp folder and plays it.
 */
using System.IO;
using Jammed;
using Xunit;

namespace GameGraphics.Tests
{
	public class SoundTests
	{
		[Fact]
		public void PlayReturnsForAWaveFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "GameGraphicsTest.wav");
			// The RIFF size 36 + 8 counts the header after that field plus the 8 data bytes.
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				// 8 kHz mono 8-bit PCM, 8 samples of silence.
				w.Write("RIFF".ToCharArray()); w.Write(36 + 8); w.Write("WAVE".ToCharArray());
				w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1);
				w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
				w.Write("data".ToCharArray()); w.Write(8); w.Write(new byte[] { 128, 128, 128, 128, 128, 128, 128, 128 });
			}

			// The test passes if Play returns without throwing.
			Sound.Play(path);
		}
	}
}
