using syrero.Util;

using System.Drawing;

namespace Jammed
{
	/// <summary>
	///		Straight line move effect from starting position to ending position.
	///     Can optionally repeat from the start once the end is reached.
	/// </summary>
	public class Effect_1 : Effect
	{
        /// <summary>
        /// Where does the effect move to.
        /// </summary>
		private Velocity v;

        /// <summary>
        /// What is the target position -- static end point.
        /// </summary>
        private Point targetPosition;

        /// <summary>
        /// Where does the sprite start at.
        /// </summary>
        private Point startPosition;

        /// <summary>
        /// How many frames till the the effect is done.
        /// </summary>
        private int frameCount;

        /// <summary>
        /// Frame count to restart with when repeating.
        /// </summary>
        private int originalFrames = 0;

        /// <summary>
        /// Whether or not this effect repeats.
        /// </summary>
        private bool repeat = false;

        /// <summary>
        ///  ctor.
        /// </summary>
        /// <param name="sprite">sprite involved in effect.</param>
        /// <param name="startPoint">starting point of effect.</param>
        /// <param name="endPoint">ending point of effect.</param>
        /// <param name="frames">frames it will take for effect to complete.</param>
		public Effect_1(Sprite sprite, Point startPoint, Point endPoint, int frames)
		{
			this.sprite = sprite;
            // The sprite jumps to the start point as soon as the effect is built, before any tick.
            sprite.CurrentPos = startPoint;
            targetPosition = endPoint;
			startPosition = startPoint;
            frameCount = frames;
            // Per-frame step. For example, (0,0) to (100,50) over 10 frames gives (10,5). The
            // double cast avoids integer truncation.
            v = new Velocity((targetPosition.X - sprite.CurrentPos.X)/(double)frames,(targetPosition.Y - sprite.CurrentPos.Y)/(double)frames);
			pos.X = sprite.CurrentPos.X;
			pos.Y = sprite.CurrentPos.Y;
		}
		
        /// <summary>
        /// additional ctor to ctor1 that allows for repeat functionality.
        /// </summary>
        /// <param name="sprite">sprite involved in effect.</param>
        /// <param name="startPoint">starting point of effect.</param>
        /// <param name="endPoint">ending point of effect.</param>
        /// <param name="frames">frames it will take for effect to complete.</param>
        /// <param name="repeat">wether or not this effect will repeat infinitely.</param>
        public Effect_1(Sprite sprite, Point startPoint, Point endPoint, int frames, bool repeat) : this(sprite, startPoint, endPoint, frames) {
			this.repeat = repeat;
			// originalFrames is only needed when repeating, so the non-repeating ctor leaves it at
			// 0.
			originalFrames = frames;
		}

        /// <summary>
        /// Overloads the Effect.recalc, allowing for next effect to be 
        /// accurately recalculated.
        /// </summary>
        public override void recalc() {
            base.recalc();
            // Uses the frames still remaining, so the sprite reaches the same target on time from
            // wherever it now is.
            v.X = (targetPosition.X - sprite.CurrentPos.X)/(double)frameCount;
            v.Y = (targetPosition.Y - sprite.CurrentPos.Y)/(double)frameCount;
        }
        
        /// <summary>
        /// called once per clocktick.
        /// </summary>
        public override void tick() {
			
            // is this effect done?
            frameCount --;
			// The count is decremented before the test. With frames = 10, ticks 1-9 step by v and
			// tick 10 lands on the target. frames must be at least 1, or the count never hits 0.
			if(frameCount == 0) {
				// A repeat snaps back to the start and restarts the count. Execution then falls
				// through, so the first step of the new pass happens this same tick.
				if(repeat) {
					// make this effect repeat.
					sprite.CurrentPos = startPosition;
					pos.X = sprite.CurrentPos.X;
					pos.Y = sprite.CurrentPos.Y;
					frameCount = originalFrames;
				} else {
					finished = true;
					// Snapping to the exact target removes drift from the accumulated steps.
					sprite.CurrentPos = targetPosition;
					return;
				}
			}
            
            // evalualte position.
            // pos keeps the fractional sum. Only its converted Point goes to the sprite.
            pos.X += v.X;
            pos.Y += v.Y;
			
            // must translate up to int.
			this.Sprite.CurrentPos = pos.ToPoint;
			
		}
	}
}
