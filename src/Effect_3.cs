using syrero.Util;
using System.Drawing;

namespace Jammed
{
	/// <summary>
	/// Pause for x amounts of ticks.  Good for breaking up effect chains.
	/// </summary>
	public class Effect_3 : Effect
	{
        /// <summary>
        /// Keep track on time pauser.
        /// </summary>
        private int count;

        /// <summary>
        /// Default ctor for effect_3.
        /// </summary>
        /// <param name="sprite">sprite involved in this effect.</param>
        /// <param name="pos">position of sprite.</param>
        /// <param name="ticks">how long to wait for.</param>
		public Effect_3(Sprite sprite, Point pos, int ticks)
		{
			this.sprite = sprite;
			// With ticks = 3, the count goes 3, 2, 1, 0 and the effect finishes on the 4th tick.
			// Zero or a negative value finishes on the first tick.
			count = ticks;
			// The sprite is placed at pos immediately.
			sprite.CurrentPos = pos;
		}

        /// <summary>
        /// Secondary ctor for effect_3 that does not accept a sprite.
        /// </summary>
        /// <param name="ticks">how long to wait for.</param>
        public Effect_3(int ticks) {
            // No sprite is set here, so recalc, which reads Sprite, cannot be used on this
            // instance.
            count = ticks;
        }
		
        /// <summary>
        /// Called once per ClockTick.
        /// </summary>
        public override void tick() {
			if(count <= 0) {
				Finished = true;
				return;
			}
			count--;
		}
	}
}
