using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using syrero.Util;

namespace Jammed
{
	/// <summary>
	/// Straight line move effect, like Effect_1, but accelerates to a maximum rate of speed,
    /// then decellerates as it approaches it's end.
	/// </summary>
	public class Effect_2 : Effect
	{
        /// <summary>
        /// How fast the Sprite is traveling in the x direction.
        /// </summary>
		private double x_velocity;
        
        /// <summary>
        /// How fast the x_velocity is accelerating (horizontal)
        /// </summary>
        private double x_accel;

        /// <summary>
        /// How fast the Sprite is traveling in the y direction.
        /// </summary>
        private double y_velocity;

        /// <summary>
        /// How quickly the y_velocity is decellernating.
        /// </summary>
        private double y_accel;
		
        /// <summary>
        /// Maximum alloted accelleration for Sprite.
        /// </summary>
        private double maxAccel;

        /// <summary>
        /// Maximum alloted velocity for Sprite.
        /// </summary>
        private double maxVelocity;

        /// <summary>
        /// End position of effect.
        /// </summary>
        private Point targetPosition;

        /// <summary>
        /// Outside Rect -- used to scale acceleration to screen size.
        /// </summary>
        private System.Drawing.Rectangle scrRect;

        /// <summary>
        ///  Default ctor for Effect_2 that does not set maxVelocity or maxAceel.
        /// </summary>
        /// <param name="sprite">sprite involved in effect.</param>
        /// <param name="scrRect">dimensions of outside box.</param>
        /// <param name="startPoint">starting position.</param>
        /// <param name="endPoint">target position.</param>
		public Effect_2(Sprite sprite, System.Drawing.Rectangle scrRect, Point startPoint, Point endPoint) : this(sprite, scrRect, startPoint, endPoint, 10, 10)
		{
		}
		
        /// <summary>
        /// Main ctor for Effect_2.
        /// </summary>
        /// <param name="sprite">sprite to be moved.</param>
        /// <param name="scrRect">dimensions of outside box.</param>
        /// <param name="startPoint">start of effect.</param>
        /// <param name="endPoint">end of effect.</param>
        /// <param name="maxVelocity">Max speed allowed for Sprite.</param>
        /// <param name="maxAccel">Max accelleration (or how quickly it can accelerate) for acl.</param>
		public Effect_2(Sprite sprite, System.Drawing.Rectangle scrRect, Point startPoint, Point endPoint, double maxVelocity, double maxAccel)
		{
			this.sprite = sprite;
            effectType = Effect.EffectType.ACCEL_SCROLL;
            
            // The sprite jumps to the start point as soon as the effect is built.
			sprite.CurrentPos = startPoint;
            targetPosition = endPoint;
			this.scrRect = scrRect;
			this.maxAccel = maxAccel;
			this.maxVelocity = maxVelocity;
            // Both velocities start at 0. When this effect follows another in a group, the base
            // recalc resyncs pos to the sprite, and no velocity is derived up front.
            pos.X = startPoint.X;
			pos.Y = startPoint.Y;
		}
		
        /// <summary>
        /// Called once per ClockTick. Realize position based on previous VA 
        /// values (not including current acll calc).
        /// </summary>
		public override void tick() {
			
            // am i done?
			if(targetPosition.X == sprite.CurrentPos.X) {
				// Finishes only when the sprite's integer position matches the target exactly on
				// both axes. The tick that detects this does not move the sprite.
				if(targetPosition.Y == sprite.CurrentPos.Y) {
					Finished = true;
					return;
				}
			}
			
            // calc accel for this turn
            x_accel = ((targetPosition.X - pos.X)/scrRect.Width)*maxAccel;
            if(x_accel > maxAccel) {
                x_accel = maxAccel;
            }
            if(x_accel < -maxAccel) {
                x_accel = -maxAccel;
            }

            y_accel = ((targetPosition.Y - pos.Y)/scrRect.Height)*maxAccel;
            if(y_accel > maxAccel) {
                y_accel = maxAccel;
            }
            if(y_accel < -maxAccel) {
                y_accel = -maxAccel;
            }
			
            // modify velocity and bind
            x_velocity += x_accel;
			// Speed on each axis is capped at plus or minus maxVelocity.
			if(x_velocity > maxVelocity) { x_velocity = maxVelocity; }
			if(x_velocity < -maxVelocity) { x_velocity = -maxVelocity; }

            y_velocity += y_accel;
			if(y_velocity > maxVelocity) { y_velocity = maxVelocity; }
			if(y_velocity < -maxVelocity) { y_velocity = -maxVelocity; }
			
            // set new current loc
			pos.X += x_accel/2 + x_velocity;
			pos.Y += y_accel/2 + y_velocity;
			this.sprite.CurrentPos = pos.ToPoint;

            // calculate smoothing factors.
			if(Math.Abs(targetPosition.X - pos.X) < 10) {
				// Within 10 px of the target, speed on that axis drops 20% each tick (10, 8, 6.4,
				// ...). This lets the sprite settle onto the exact position the finish check
				// needs.
				x_velocity *= 8/10.0;
			}
			if(Math.Abs(targetPosition.Y - pos.Y) < 10) {
				y_velocity *= 8/10.0;
			}
		}
	}
}
