using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jammed
{
	/// <summary>
	/// Blinking selection marker that saves the background under itself on every paint so it can be
	/// erased after moving.
	/// </summary>
	public class SelectBox : Sprite
	{		
		private Graphics    selectBoxGx;
		private Size        saveBackSize;

	    private bool		selectMode	= false;
		
		private int			cR;
		private int			cB;
		private int			cG;
		private int			cOR;
		private int			cOB;
		private int			cOG;
		private Color       selectBoxColor;
		private Pen         selectBoxPen;
        private int         colourOffset = 20;
		
		private bool        hide = false;

			
		public SelectBox( int cellsize, Color colorKey )
		{
			this.colorKey		= colorKey;
			// The marker bitmap spans three cells square, e.g. cellsize 16 gives 48x48; the saved
			// background is made the same size.
			this.bmp			= new Bitmap( 3*cellsize, 3*cellsize );
			this.selectBoxGx	= Graphics.FromImage( this.bmp );

			selectBoxColor = Color.Black; // start from full blackness
			cR = selectBoxColor.R;
			cG = selectBoxColor.G;
			cB = selectBoxColor.B;
			cOR = selectBoxColor.R;
			cOG = selectBoxColor.G;
			cOB = selectBoxColor.B;
			
			// Pixels in colorKey are drawn transparent, so only the outline covers the board.
			this.imgattr.SetColorKey( colorKey, colorKey );

		}
		
		public override void paintBack( Graphics gx, Bitmap background )
		{
			if ( saveBack != null )
			{
			  	gx.DrawImage( saveBack, this.saveBackPos.X, this.saveBackPos.Y, 
					                    new Rectangle( 0, 0, this.saveBackSize.Width, this.saveBackSize.Height ),
					                    GraphicsUnit.Pixel );                  
				// don't dispose obviously
			}

			// A hidden box restores its last spot once, then drops the copy so the next paint
			// grabs a fresh background.
			if ( this.hide && saveBack != null )
			{
				saveBackGx.Dispose();
				saveBack.Dispose();
				saveBack = null;
			}
		}
		
		/// <summary>
		/// Always dirty, so the manager restores and repaints it every tick and the blink keeps
		/// moving.
		/// </summary>
		public override bool IsDirty
		{
	   		get
	   		{
				return true;
	   		}
		}

		public bool SelectMode
		{
			get
			{
				return this.selectMode;
			}
			set
			{
				this.selectMode = value;
			}
		}

		public bool Hide
		{
			set { this.hide = value; }
		}

		public void reset()
		{
			// Disposing here forces the next paint to allocate and grab a new background.
			if ( this.saveBack != null )
			{
				this.saveBack.Dispose();
                this.saveBack = null;
			}
		}

		public override void paint( Graphics gx, Bitmap background )
		{
			// as the selectbox is not static, we need to save a copy of the area behind
			// it for use next time. However the selectbox is quite small so we can blur the
			// edges and still see the boulders....

			if ( hide  == true )
			{
				return;
			}

			// Start Grab the background.
			if ( saveBack == null )
			{
				saveBack = new Bitmap( bmp.Width, bmp.Height );
				this.saveBackGx = Graphics.FromImage( this.saveBack ); 
			}
			
			// paintBack restores this position and size next tick, even if the box has moved
			// since.
			this.saveBackPos  = this.currentPos;
			this.saveBackSize = this.SpriteSize;

			this.saveBackGx.DrawImage( background,
									new Rectangle( 0 ,0 , this.SpriteSize.Width, this.SpriteSize.Height ),
									new Rectangle( this.currentPos.X, this.currentPos.Y,
												   this.SpriteSize.Width, this.SpriteSize.Height ),
									GraphicsUnit.Pixel 						
							         );
			// End Grab the background

				
			// Start paint the Selectbox/pointer on the sprite
			this.selectBoxGx.Clear( this.colorKey );
			if ( this.selectBoxPen != null )
			{
				this.selectBoxPen.Dispose();
			}
			if ( !this.selectMode )
			{
			   // we are not standing on a block, so we want to alternate the colour.

			   cR += this.colourOffset;
			   cG += this.colourOffset;
			   cB += this.colourOffset;

			   // The direction flips past 255 or on return to the starting colour, so the blink
			   // cycles without end.
			   if ( ( cR > 255 && cG > 255 && cB > 255 ) ||
					( cR == cOR && cG == cOG && cB == cOB) )
			   {
					this.colourOffset = -(colourOffset);
			   }			
				
			   // Channels are clamped because 260 would be out of range for FromArgb.
			   selectBoxColor = Color.FromArgb( 
												(cR > 255 ? 255 : cR),
												(cG > 255 ? 255 : cG),
												(cB > 255 ? 255 : cB)
											  );

			   this.selectBoxPen = new Pen( selectBoxColor);

			}
			else
			{
			  // On a block the outline stays white and the blink counter pauses.
			  this.selectBoxPen = new Pen( Color.White );						
			}
			
			// One less than the size keeps the right and bottom edges inside the bitmap; the inset
			// second rectangle makes the border two pixels thick.
			Rectangle r = new Rectangle( 0, 0, SpriteSize.Width-1, SpriteSize.Height-1 );
			this.selectBoxGx.DrawRectangle(selectBoxPen, r );
			
			r.X++; r.Y++; r.Width -= 2; r.Height -= 2;
			this.selectBoxGx.DrawRectangle(selectBoxPen, r );
			
			gx.DrawImage( bmp, new Rectangle( currentPos.X, currentPos.Y, SpriteSize.Width, SpriteSize.Height ),
				0, 0, SpriteSize.Width, SpriteSize.Height,
				GraphicsUnit.Pixel, imgattr);
			
			// End paint the Selectbox/pointer on the sprite
		}
		
		
		
	}
}
