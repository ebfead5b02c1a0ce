/*
 * Draws a bitmap sprite over a shared background and can undo it. paint copies the background area
 * under the sprite into saveBack, records that spot in saveBackPos, then draws the bitmap with
 * colorKey pixels transparent. paintBack later copies the saved area back to the old spot. Moving
 * the sprite marks it dirty, and paint clears the flag. Bounds and OldBounds give the current
 * rectangle and the last painted one, so overlaps between sprites can be found.
 */
namespace Jammed
{
	using System.Drawing;
	using System.Drawing.Imaging;

	public class Sprite
	{
		protected Bitmap		    bmp;
		protected Size				size;
		protected Color				colorKey;
		protected int				frames;
		protected int				ticks;
		protected int				currentFrame;		
		protected ImageAttributes	imgattr;	
		protected Bitmap			saveBack;
		protected Point				saveBackPos;
		protected Graphics			saveBackGx;
		protected Point				currentPos;		
		protected bool				isDirty;
		protected int				currentTick;
		protected Rectangle			clientRect;
		protected Rectangle			oldSpriteRect;
		protected Rectangle			spriteRect;

		/// <summary>
		/// Makes the image attributes; derived sprites set their own bitmap.
		/// </summary>
		public Sprite()
		{
			imgattr = new ImageAttributes();
		}

		/// <summary>
		/// A sprite showing bmp, with colorKey pixels drawn transparent.
		/// </summary>
		public Sprite( Bitmap bmp, Color colorKey ) : this()
		{
			this.bmp = bmp;
			this.colorKey = colorKey;
			this.imgattr.SetColorKey( colorKey, colorKey );
			this.size = bmp.Size;
			// Only this constructor sizes spriteRect and oldSpriteRect; the parameterless one
			// leaves them at zero size.
			this.spriteRect.Size = size;
			this.oldSpriteRect.Size = size;
		}

		public Bitmap spriteBmp
		{
		   get { return bmp; }
		}

		public Point CurrentPos
		{
			
			get {	return this.currentPos;	}
			set {
				this.currentPos = value;
				spriteRect.Location = value;
				isDirty = true;	
			}
		}

		public Size SpriteSize
		{
			get {  return this.size;		  }
  
			set { this.size = value;		  }
		}

		public Rectangle Bounds
		{
			get 
			{ 
			  return spriteRect; 
			}				
		}

		public Rectangle OldBounds
		{
			get 
			{            
				// The location comes from saveBackPos, the spot of the last paint, so before any
				// paint it is the default origin (0,0).
				oldSpriteRect.Location = this.saveBackPos;
				return oldSpriteRect; 
			}		
		}

		public int X
		{	
			get { return this.currentPos.X;   }

			set { 
				this.currentPos.X = value;
				spriteRect.X      = value;
				isDirty = true;			}
		}

		public int Y
		{
			get { return this.currentPos.Y;   }
			
			set { 
				this.currentPos.Y = value;
				spriteRect.Y	  = value;
				isDirty = true;			}
		}

		public virtual bool IsDirty
		{
			get	{	return isDirty;		}
			set	{
				isDirty = value;
			}

		}
		public virtual void paintBack( Graphics gx, Bitmap background )
		{
			// A clean sprite has nothing to restore, and before the first paint saveBack is null,
			// so nothing is drawn.
			if (!isDirty)
			{
				return;
			}

			if ( saveBack != null )
			{
				gx.DrawImage( saveBack, this.saveBackPos.X, this.saveBackPos.Y );
			}
		}

		/// <summary>
		/// Saves the area of background under the sprite, for paintBack to put back next tick,
		/// then draws the sprite there.
		/// </summary>
		public virtual void paint( Graphics gx, Bitmap background )
		{
			if ( saveBack == null )
			{
				// The buffer is made once at the current size and then reused, so setting
				// SpriteSize later does not resize it.
				saveBack = new Bitmap( size.Width, size.Height );
				this.saveBackGx = Graphics.FromImage( this.saveBack );
			}
			this.saveBackPos = this.currentPos;
			this.saveBackGx.DrawImage( background,
									new Rectangle( 0, 0, size.Width, size.Height ),
									new Rectangle( currentPos.X, currentPos.Y, size.Width, size.Height ),
									GraphicsUnit.Pixel );

			gx.DrawImage( bmp, new Rectangle( currentPos.X, currentPos.Y, size.Width, size.Height ),
				0, 0, size.Width, size.Height,
				GraphicsUnit.Pixel, imgattr );
			isDirty = false;
		}

	} // Class Ends
}		// Namespace Ends
