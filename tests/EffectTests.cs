/*
 * Ticks an effect engine and checks sprite positions. Effects given as an array run one after
 * another, separately added effects run side by side, removeComplete and removeAll drop groups,
 * and a bounce never finishes.
 */
using System.Drawing;
using Jammed;
using Xunit;

namespace GameGraphics.Tests
{
	public class EffectTests
	{
		private static Sprite MakeSprite()
		{
			return new Sprite(new Bitmap(4, 4), Color.Magenta);
		}

		private static void Tick(EffectEngine engine, int ticks)
		{
			for (int i = 0; i < ticks; i++)
				engine.tick();
		}

		[Fact]
		public void GroupRunsLinePauseAndAcceleratedMoveInTurnBesideARepeatingLine()
		{
			Sprite a = MakeSprite();
			Sprite b = MakeSprite();
			Effect_3 pause = new Effect_3(a, new Point(100, 50), 3);
			// Built from another start: it must begin where the pause left the sprite.
			Effect_2 accel = new Effect_2(a, new Rectangle(0, 0, 240, 320), new Point(0, 0), new Point(20, 80));
			EffectEngine engine = new EffectEngine();
			engine.addEffect(new Effect[] { new Effect_1(a, new Point(0, 0), new Point(100, 50), 10), pause, accel });
			engine.addEffect(new Effect_1(b, new Point(0, 0), new Point(10, 0), 5, true));

			Tick(engine, 4);
			// The line moves (10, 5) a tick, so four ticks give (40, 20); the repeating line moves
			// 2 a tick to (8, 0).
			Assert.Equal(new Point(40, 20), a.CurrentPos);
			Assert.Equal(new Point(8, 0), b.CurrentPos);
			Tick(engine, 1);
			// At the end of its run the repeating line restarts, so the fifth tick gives (2, 0),
			// not (10, 0).
			Assert.Equal(new Point(2, 0), b.CurrentPos);

			Tick(engine, 5);
			Assert.Equal(new Point(100, 50), a.CurrentPos);
			Tick(engine, 3);
			Assert.False(pause.Finished);
			// The pause reports finished only on the fourth tick after the line reached its end.
			Tick(engine, 1);
			Assert.True(pause.Finished);
			Assert.Equal(new Point(100, 50), a.CurrentPos);

			Tick(engine, 1);
			Assert.Equal(new Point(95, 51), a.CurrentPos);
			for (int i = 0; i < 200 && !accel.Finished; i++)
				engine.tick();
			Assert.True(accel.Finished);
			Assert.Equal(new Point(20, 80), a.CurrentPos);

			// The repeating line never finishes, so only removeAll makes the engine report all
			// finished.
			Assert.False(engine.allFinished());
			engine.removeAll();
			Assert.True(engine.allFinished());
		}

		[Fact]
		public void RemoveCompleteDropsAFinishedFirstGroupAndKeepsARunningOne()
		{
			Sprite a = MakeSprite();
			Sprite b = MakeSprite();
			Effect_1 done = new Effect_1(a, new Point(0, 0), new Point(10, 0), 2);
			EffectEngine engine = new EffectEngine();
			engine.addEffect(done);
			engine.addEffect(new Effect_1(b, new Point(0, 0), new Point(100, 0), 50));
			Tick(engine, 2);
			Assert.True(done.Finished);

			engine.removeComplete();
			// A removed group is no longer ticked, even when its effect is set going again.
			done.Finished = false;
			Tick(engine, 2);
			Assert.Equal(new Point(10, 0), a.CurrentPos);
			// b moves 2 a tick (100 over 50 ticks), so four ticks in all give (8, 0).
			Assert.Equal(new Point(8, 0), b.CurrentPos);
			Assert.False(engine.allFinished());
		}

		[Fact]
		public void BounceGoesBackAndForthBetweenItsTwoPoints()
		{
			Sprite s = MakeSprite();
			Effect_Bounce bounce = new Effect_Bounce(s, new Point(50, 50), 20, 0, 4);
			EffectEngine engine = new EffectEngine();
			engine.addEffect(bounce);

			for (int leg = 1; leg <= 4; leg++)
			{
				Tick(engine, 4);
				// Each leg takes 4 ticks: odd legs end 20 to the right at (70, 50), even legs back
				// at (50, 50).
				Assert.Equal(new Point(leg % 2 == 1 ? 70 : 50, 50), s.CurrentPos);
			}
			Assert.False(bounce.Finished);
		}
	}
}
