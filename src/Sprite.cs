namespace Jammed
{
	using System.Drawing;
	using System.Drawing.Imaging;

	public partial class Sprite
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

		public Bitmap spriteBmp
		{
		   get { return bmp; }
		}

		public Point CurrentPos
		{
			
			get {	return this.currentPos;	}
			// Every position change also moves spriteRect and marks the sprite dirty, so it is
			// restored and repainted next tick.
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
				// Moves the stored rectangle to where the background was last saved, so overlap
				// checks cover the spot the sprite was last drawn.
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
			// Clean sprites keep what is on screen; dirty ones put back the saved background, if
			// one has been saved yet.
			if (!isDirty)
			{
				return;
			}

			if ( saveBack != null )
			{
				gx.DrawImage( saveBack, this.saveBackPos.X, this.saveBackPos.Y );
			}
		}

	} // Class Ends
}		// Namespace Ends
