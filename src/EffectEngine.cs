using System.Collections;
using System.Media;
using System.Windows.Forms;
using syrero.Util;

namespace Jammed
{
	/// <summary>
	/// Encapsulates all effect algorithms and provides an interface between the
	/// physical game logic and possible interactions.
	/// Effects are held in groups that run one after another.
	/// </summary>
	public class EffectEngine
	{
		/// <summary>
		/// Each entry is an Effect[] group. Groups run side by side: every tick advances one effect
		/// in each group, and the members of a group run one after another.
		/// </summary>
		private ArrayList effects;
		
        /// <summary>
        /// Default ctor for effect engine provides default list size.
        /// </summary>
		public EffectEngine()
		{
			effects = new ArrayList(5);
		}
		/// <summary>
		/// Adds an effect to effect list.
		/// </summary>
		/// <param name="e">Effect to add.</param>
		public void addEffect(Effect e)
		{
			// A single effect is wrapped in a one-element group so tick, allFinished and
			// removeComplete can treat every entry as Effect[].
			effects.Add(new Effect[] { e });
		}
		
		/// <summary>
		/// Adds a row of effects to efffect list.
		/// </summary>
		/// <param name="e">Effect array to add.</param>
		public void addEffect(Effect[] e)
		{
			effects.Add(e);
		}
		
        /// <summary>
        /// Per-clock-tick. Calculate tick for every effect in effects array.
        /// </summary>
		public void tick() 
		{
			// for each effect, do effect.tick().
			
			foreach( Effect[] effectsCollection in effects)
			{
                
                // Only the first unfinished effect in a group ticks. Later members wait, and a
                // fully finished group does nothing.
                for( int i=0; i<effectsCollection.Length; i++)
                {
                    Effect effect= effectsCollection[i];

                    if( effect.Finished == false ) {
                        effect.tick();

                        // if this effect has just finished and there is a next effect,
                        // make that next effect recalc() according to new position.
                        if( effect.Finished && i+1 < effectsCollection.Length) {
                            // The next effect was set up from its own start point when it was
                            // built. recalc bases it on where the sprite actually is now. Its
                            // first tick comes on the following frame.
                            effectsCollection[i+1].recalc();
                        }

                        // break up and look to next grouping of effects.
                        break;
                    }
                }
			}
		}
		
        /// <summary>
        /// Checks to see if all effects are finished.
        /// </summary>
        /// <returns>function returns true if all effects are complete, false if 
        /// any remain to be handled.</returns>
		public bool allFinished()
		{
			// An engine with no groups reports true.
			foreach( Effect[] eCol in effects )
			{
				foreach(Effect e in eCol)
				{
					if(e.Finished == false)
						return false;
				}
			}
			return true;
		}

        /// <summary>
        /// removes effect groupings that are complete.
        /// </summary>
        public void removeComplete() {
            // Walks backwards so a removal does not shift the indexes still to be visited.
            for(int i=effects.Count-1;i>=0;i--)
            {
                Effect[] es = (Effect[])effects[i];
                bool complete = true;
                for(int j=0;j<es.Length;j++) {
                    if(es[j].Finished == false) {
                        complete = false;
                    }
                }
                if(complete) { effects.Remove(es); }
            }
        }

        /// <summary>
        /// Clear entire effects list.
        /// </summary>
        public void removeAll() {
            effects.Clear();
        }


	}
}
