/*
 * Checks what the sprite manager leaves on a 40 by 40 blue screen. Key-coloured pixels stay
 * see-through, and a moved sprite's old area gets its background back without cutting sprites it
 * overlapped. A select box changes shade over ticks, can be hidden, and forgets its saved
 * background on reset.
 */
using System.Drawing;
using Jammed;
using Xunit;

namespace GameGraphics.Tests
{
	public class DrawingTests
	{
		private Bitmap screen = new Bitmap(40, 40);
		private Graphics gx;
		private SpriteManager manager;

		public DrawingTests()
		{
			gx = Graphics.FromImage(screen);
			gx.Clear(Color.Blue);
			manager = new SpriteManager(gx, screen);
		}

		/// <summary>
		/// A 4x4 sprite of one colour whose top left pixel is the colour key.
		/// </summary>
		private static Sprite MakeSprite(Color colour)
		{
			Bitmap bmp = new Bitmap(4, 4);
			Graphics.FromImage(bmp).Clear(colour);
			// Only this pixel is key-coloured, so a placed sprite's top left shows the screen and
			// its other 15 pixels show the colour.
			bmp.SetPixel(0, 0, Color.Magenta);
			return new Sprite(bmp, Color.Magenta);
		}

		private void AssertPixel(Color expected, int x, int y)
		{
			Assert.Equal(expected.ToArgb(), screen.GetPixel(x, y).ToArgb());
		}

		[Fact]
		public void SpriteIsDrawnWithKeyTransparentAndItsOldPlaceRestored()
		{
			GameItem item = new GameItem();
			item.sprite = MakeSprite(Color.Red);
			item.sprite.CurrentPos = new Point(10, 10);
			manager.add(item.sprite);

			manager.tick(1);
			AssertPixel(Color.Red, 11, 11);
			AssertPixel(Color.Blue, 10, 10);

			item.sprite.CurrentPos = new Point(20, 20);
			manager.tick(1);
			AssertPixel(Color.Blue, 11, 11);
			AssertPixel(Color.Red, 21, 21);

			// Painted over from outside: only makeAllDirty brings the sprite back.
			gx.Clear(Color.Green);
			manager.tick(1);
			AssertPixel(Color.Green, 21, 21);
			manager.makeAllDirty();
			manager.tick(1);
			AssertPixel(Color.Red, 21, 21);
		}

		[Fact]
		public void MovingSpriteDoesNotCutTheSpriteItOverlaps()
		{
			Sprite below = MakeSprite(Color.Red);
			Sprite above = MakeSprite(Color.Yellow);
			below.CurrentPos = new Point(10, 10);
			above.CurrentPos = new Point(12, 10);
			manager.add(new Sprite[] { below, above });
			manager.tick(1);

			below.CurrentPos = new Point(30, 30);
			manager.tick(1);
			AssertPixel(Color.Blue, 11, 11);
			// (13, 11) lay in both sprites, so restoring the red one's old area must leave the
			// yellow on top.
			AssertPixel(Color.Yellow, 13, 11);
			AssertPixel(Color.Red, 31, 31);

			// A later sprite leaving the one below: that one's restore must not cut the yellow one.
			Sprite mover = MakeSprite(Color.Lime);
			mover.CurrentPos = new Point(8, 10);
			below.CurrentPos = new Point(10, 10);
			manager.add(mover);
			manager.tick(1);
			mover.CurrentPos = new Point(30, 20);
			manager.tick(1);
			// Column 11 lay under both the lime sprite (columns 8 to 11) and the red one (10 to
			// 13), so the red must show once the lime leaves.
			AssertPixel(Color.Red, 11, 11);
			AssertPixel(Color.Yellow, 13, 11);
		}

		[Fact]
		public void SelectBoxBlinksThenHidesAndResetDropsItsBackground()
		{
			SelectBox box = new SelectBox(4, Color.Magenta);
			box.SpriteSize = new Size(12, 12);
			box.CurrentPos = new Point(5, 5);
			manager.add(box);

			manager.tick(1);
			// Box at (5, 5), size 12: its corner and (6, 6) take the dark shade while (10, 10)
			// inside stays blue.
			AssertPixel(Color.FromArgb(20, 20, 20), 5, 5);
			AssertPixel(Color.FromArgb(20, 20, 20), 6, 6);
			AssertPixel(Color.Blue, 10, 10);
			for (int i = 0; i < 12; i++)
				manager.tick(1);
			// Thirteen ticks in all bring the shade up to white, and the next tick starts it back
			// down to 240.
			AssertPixel(Color.FromArgb(255, 255, 255), 5, 5);
			manager.tick(1);
			AssertPixel(Color.FromArgb(240, 240, 240), 5, 5);

			box.SelectMode = true;
			manager.tick(1);
			AssertPixel(Color.White, 16, 16);

			// A new board under the box: after reset its old background is not put back.
			gx.Clear(Color.Green);
			box.reset();
			box.CurrentPos = new Point(20, 20);
			manager.tick(1);
			AssertPixel(Color.Green, 5, 5);

			box.Hide = true;
			manager.tick(1);
			AssertPixel(Color.Green, 20, 20);
		}
	}
}
