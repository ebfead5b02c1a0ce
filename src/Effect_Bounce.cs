using syrero.Util;
using System.Drawing;

namespace Jammed
{
	/// <summary>
	/// Infinite bouncing between two points.
	/// </summary>
	public class Effect_Bounce : Effect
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
        /// How many frames till the the effect is done.
        /// </summary>
        private int frameCount;
		
        /// <summary>
        /// How far will the effect bounce in x/y direction.
        /// </summary>
		private int bounceDx;
		private int bounceDy;
		
        /// <summary>
        /// Original frame count (initial an frameCount can be different).
        /// </summary>
		private int origFrames;

        /// <summary>
        /// Default ctor for Effect_Bounce.
        /// </summary>
        /// <param name="sprite">sprite involved in effect.</param>
        /// <param name="startPoint">starting position of effect.</param>
        /// <param name="xBounce">bounce in x direction.</param>
        /// <param name="yBounce">bounce in y direction.</param>
        /// <param name="frames">frames til target position is reached.</param>
		public Effect_Bounce(Sprite sprite, Point startPoint, int xBounce, int yBounce, int frames)
		{
			this.sprite = sprite;
			sprite.CurrentPos = startPoint;
			bounceDx = xBounce;
			bounceDy = yBounce;
            targetPosition = startPoint;
			// Point is a value type, so Offset changes only targetPosition and not startPoint.
			targetPosition.Offset(bounceDx, bounceDy);
			origFrames = frames;
			frameCount = frames;
            // Per-frame step. For example, xBounce = 20 over 10 frames gives 2 px per tick.
            v = new Velocity((targetPosition.X - sprite.CurrentPos.X)/(double)origFrames,(targetPosition.Y - sprite.CurrentPos.Y)/(double)origFrames);
			pos.X = sprite.CurrentPos.X;
			pos.Y = sprite.CurrentPos.Y;
			
			// Flipped here for the leg back; tick flips it again after every leg.
			bounceDx *= -1;
			bounceDy *= -1;
		}

        /// <summary>
        /// Respawn v.x and v.y (recalc where effect starts).
        /// </summary>
        public override void recalc() {
            base.recalc();
            v.X = (targetPosition.X - sprite.CurrentPos.X)/(double)frameCount;
            v.Y = (targetPosition.Y - sprite.CurrentPos.Y)/(double)frameCount;
        }
        
        /// <summary>
        /// Never sets finished. Its group never moves past it, and allFinished stays false while it
        /// is listed.
        /// </summary>
        public override void tick() {
			
            // is this effect done?
            frameCount --;
			// With frames = 10, ticks 1-9 step by v and tick 10 snaps to the target without
			// stepping. frames must be at least 1, or the count never hits 0.
			if(frameCount == 0) {
				// Snapping removes drift. The reached point then becomes the origin of the next
				// leg.
				sprite.CurrentPos = targetPosition;
				targetPosition = sprite.CurrentPos;
				targetPosition.Offset(bounceDx, bounceDy);
				bounceDx *= -1;
				bounceDy *= -1;
				frameCount = origFrames;
				v = new Velocity((targetPosition.X - sprite.CurrentPos.X)/(double)origFrames,(targetPosition.Y - sprite.CurrentPos.Y)/(double)origFrames);
				pos.X = sprite.CurrentPos.X;
				pos.Y = sprite.CurrentPos.Y;
				return;
			}
            
            // evalualte position.
            pos.X += v.X;
            pos.Y += v.Y;
			
            // must translate up to int.
			this.Sprite.CurrentPos = pos.ToPoint;
		}
	}
}
