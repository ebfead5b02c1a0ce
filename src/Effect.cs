using System;
using syrero.Util;

namespace Jammed
{
	/// <summary>
	/// Base Effect class.  Every Effect class has an effectType, such as
	/// SIMPLE_SCROLL, ACCEL_SCROLL or PAUSE.
	/// </summary>
	public abstract class Effect
	{
		/// <summary>
		/// Among these effects only Effect_2 assigns effectType. The others keep the field default,
		/// the first member, SIMPLE_SCROLL.
		/// </summary>
		public enum EffectType{ SIMPLE_SCROLL, ACCEL_SCROLL, PAUSE };
        
        /// <summary>
        /// All effects know their type--which allows effect managers to handle 
        /// them appropriately.
        /// </summary>
        protected EffectType effectType;
		
		/// <summary>
		/// Sprite that is effected by a particular effect.
		/// </summary>
		protected Sprite sprite;
		
		/// <summary>
		/// Effect's point on the screen.  Is used to determine next location
		/// for static sprites to be blitted to.
		/// </summary>
		protected ExactPoint pos;
		
		/// <summary>
		/// Each effect must have a tick function, which is called from it's
		/// manager (EffectEngine).
		/// </summary>
        public abstract void tick();

        /// <summary>
        /// Index property for the effect's associated sprite.
        /// </summary>
        public Sprite Sprite {  
			get {
				return sprite;
			}
		}

        /// <summary>
        /// Each effect knows if it is done or not.
        /// </summary>
        protected bool finished = false;

        /// <summary>
        /// Index property for finished/not finished status.
        /// </summary>
        public bool Finished {  
			get {
				return finished;
			}
			// Setting this to true from outside ends the effect. The engine then moves its group
			// on, but the next effect is not recalc'd, because that only happens when an effect
			// finishes inside tick.
			set {
				finished = value;
			}
		}

        /// <summary>
        /// Default ctor (is overriden by children, but needs to be called by them).
        /// </summary>
        public Effect() 
		{
			// The base ctor runs before the derived ones, so pos exists when they write pos.X and
			// pos.Y.
			pos = new ExactPoint(0,0);
		}

        /// <summary>
        /// Virtual function to rerun the sprite CurrentPos, thus updating
        /// pos.  This is done for next effectItems that begin where previous
        /// effects end.
        /// </summary>
        public virtual void recalc() {
            // reset current effects.
            // Requires Sprite to be set. The Effect_3(int) ctor leaves it null.
            pos.X = Sprite.CurrentPos.X;
            pos.Y = Sprite.CurrentPos.Y;
        }
	}
}
