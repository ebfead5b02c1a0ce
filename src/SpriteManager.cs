namespace Jammed
{
	using System;
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// Draws every sprite onto one shared Graphics, restoring all backgrounds before any painting.
	/// </summary>
	public class SpriteManager
	{
		ArrayList sprites;
		Graphics gx;
		Bitmap	 gxBmp;

		public SpriteManager( Graphics gx, Bitmap gxBmp)
		{
			sprites = new ArrayList(10);
			this.gx = gx;
			this.gxBmp = gxBmp;
		}
	
		public void add(Sprite s)
		{
			sprites.Add(s);
		}

		public void add(Sprite[] s)
		{
			foreach (Sprite p in s)
			{
				add(p);
			}
		}

		public void remove(Sprite s)
		{
			// Removes only the first occurrence; add does not block duplicates.
			sprites.Remove(s);
		}

		public void remove(Sprite[] s)
		{
			foreach (Sprite p in s)
			{
				remove(p);
			}
		}

		public void removeAll()
		{
			// Only empties the list; sprites already drawn stay on screen until something repaints
			// over them.
			sprites.RemoveRange(0,sprites.Count);
		}

		public ArrayList Sprites
		{
			get {
				return sprites;
			}
		}

		public void makeAllDirty()
		{
			foreach (Sprite p in sprites)
			{
				p.IsDirty = true;
			}
		}

		public void tick(int numerOfTicks)
		{
			// All restores must finish first, or a later restore could wipe a sprite already
			// painted this tick.
			restoreBackground();
			paintSprites();
		}
		/// <summary>
		/// To restore the background for a sprite, we need to ensure that
		/// we restore the underlying sprite first. (expensive i know but ..).
		/// </summary>
		private void restoreBackground()
		{
			// start determining intersections
			for (int i = 0; i < sprites.Count; i++)
			{
				Sprite s1 = (Sprite)sprites[i];
				if (s1.IsDirty)			 // we only need to restore background from
				{			             // already marked dirty sprites
					for (int j = 0; j < sprites.Count; j++)
					{
						if (i == j)      // avoid checking ourselves.
						{
							continue;
						}
						Sprite s2 = (Sprite)sprites[j];
						// Any overlap of current or old rectangles marks s2 dirty too; otherwise
						// erasing s1 would cut a hole in s2.
						if ( !s1.Bounds.IntersectsWith(s2.Bounds )
							&& !s1.Bounds.IntersectsWith(s2.OldBounds)
							&& !s1.OldBounds.IntersectsWith(s2.Bounds)
							&& !s1.OldBounds.IntersectsWith(s2.OldBounds)
						   )
						{			// the sprite doesn't overlap so leave it.  
							continue;
						}

						// OK now i understand about cleaning those sprites that
						// are under us and above us.

						// if we know that the sprite is go to be changed onscreen then make sure it gets clean first.
						bool rescan = j < i && !s2.IsDirty;
						s2.IsDirty = true; 

						// An earlier sprite newly dirty was passed over: go back so its own overlaps
						// are marked too, or its restore would cut them.
						if (rescan)
						{
							i = j - 1;
							break;
						}
					}
				}
			}

			// Sprites paint in list order, so later saved backgrounds contain earlier sprites;
			// restoring in reverse peels those layers off.
			for ( int i = sprites.Count - 1; i >= 0; i-- )
			{
				Sprite s1 = (Sprite)sprites[i];
				if (s1.IsDirty)			// we only need to restore background from
				{                       // already marked dirty sprites
					s1.paintBack( gx, gxBmp );
				}
			}
		}

		/// <summary>
		/// Main loop for sprite engine.
		/// </summary>
		private void paintSprites()
		{
			foreach (Sprite p in sprites)
				if (p.IsDirty)
				{
					p.paint(gx, gxBmp);
				}
		}
	}
}
