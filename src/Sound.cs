/*
 * Plays a sound file without blocking by calling the native PlaySound function in coredll, with
 * flags built from the nested enum.
 */
using System;
using System.Runtime.InteropServices;

namespace Jammed
{
	public class Sound
	{
		public static void Play(string strFileName)
        {               
			Helpers.PlaySoundFlags flags =
                    Helpers.PlaySoundFlags.SND_ASYNC |
                    Helpers.PlaySoundFlags.SND_FILENAME;
            
            // SND_FILENAME makes the string a file path, so no module handle is needed and
            // IntPtr.Zero is passed; SND_ASYNC lets the call return while the sound plays.
            Jammed.Sound.Helpers.PlaySound(strFileName, IntPtr.Zero, flags);
       }

		internal class Helpers
		{
			[Flags]
			public enum PlaySoundFlags : int
			{
				SND_SYNC = 0x0000,
				SND_ASYNC = 0x0001,
				SND_NODEFAULT = 0x0002,
				SND_MEMORY = 0x0004,
				SND_LOOP = 0x0008,
				SND_NOSTOP = 0x0010,
				SND_NOWAIT = 0x00002000,
				SND_ALIAS = 0x00010000,
				SND_ALIAS_ID = 0x00110000,
				SND_FILENAME = 0x00020000,
				SND_RESOURCE = 0x00040004 
			}

			[DllImport("coredll", EntryPoint = "PlaySound")]
			public static extern bool PlaySound(string szSound,
				IntPtr hMod, PlaySoundFlags flags);
		}		
	}
}
