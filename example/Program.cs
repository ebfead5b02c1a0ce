/*
 * Animates a block through three effects run in turn and a select box bouncing in a separate
 * group, both drawn by a sprite manager onto a board bitmap. Each timer tick advances the effects,
 * switches to the win state once the block's last effect finishes, redraws the sprites and
 * invalidates the form so OnPaint copies the bitmap out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jammed;

namespace Example
{
	/// <summary>
	/// Joins the library's parts as a game does: a block moved by one group of effects, a
	/// selection marker bouncing in a group of its own, both drawn over a board.
	/// </summary>
	public class ExampleForm : Form
	{
		private Bitmap screen;
		private SpriteManager manager;
		private EffectEngine engine = new EffectEngine();
		private GameState game = new GameState();
		/// <summary>
		/// Kept so OnTick can check whether the group's last effect has finished.
		/// </summary>
		private Effect[] moves;
		private string wav;

		public ExampleForm( string wav )
		{
			this.wav = wav;
			Text = "GameGraphics example";
			ClientSize = new Size( 240, 320 );

			// The board: a plain checker pattern.
			screen = new Bitmap( 240, 320 );
			Graphics gx = Graphics.FromImage( screen );
			gx.Clear( Color.DarkGreen );
			// Columns at odd multiples of 16 start at y = 16 (x % 32 is 16), so x = 16 fills 16,
			// 48, 80 and neighbouring columns alternate.
			for ( int x = 0; x < 240; x += 16 )
				for ( int y = x % 32; y < 320; y += 32 )
					gx.FillRectangle( Brushes.ForestGreen, x, y, 16, 16 );
			manager = new SpriteManager( gx, screen );

			// A block with a colour-keyed border.
			Bitmap block = new Bitmap( 24, 24 );
			Graphics blockGx = Graphics.FromImage( block );
			// Magenta is the colour key, so the 3-pixel border around the orange square is not
			// drawn.
			blockGx.Clear( Color.Magenta );
			blockGx.FillRectangle( Brushes.Orange, 3, 3, 18, 18 );
			GameItem item = new GameItem();
			item.sprite = new Sprite( block, Color.Magenta );
			moves = new Effect[] {
				new Effect_1( item.sprite, new Point( 10, 10 ), new Point( 200, 150 ), 40 ),
				new Effect_3( item.sprite, new Point( 200, 150 ), 20 ),
				new Effect_2( item.sprite, new Rectangle( 0, 0, 240, 320 ), new Point( 200, 150 ), new Point( 40, 270 ) ) };
			engine.addEffect( moves );

			SelectBox box = new SelectBox( 16, Color.Magenta );
			box.SpriteSize = new Size( 48, 48 );
			// Read as in the bounce test, the box swings 200 pixels down from (96, 40) and back,
			// 50 ticks per leg.
			engine.addEffect( new Effect_Bounce( box, new Point( 96, 40 ), 0, 200, 50 ) );

			manager.add( item.sprite );
			manager.add( box );

			SetState( State.GAME_INPLAY );
			Timer timer = new Timer();
			timer.Interval = 40;
			timer.Tick += new EventHandler( OnTick );
			timer.Start();
		}

		private void SetState( State state )
		{
			game.state = state;
			Console.WriteLine( state );
			if ( wav != null )
				Sound.Play( wav );
		}

		private void OnTick( object sender, EventArgs e )
		{
			engine.tick();
			// The state check lets the switch happen once; at 25 ticks a second the 40-tick line
			// alone takes 1.6 s.
			if ( game.state == State.GAME_INPLAY && moves[moves.Length - 1].Finished )
			{
				engine.removeComplete();
				SetState( State.GAME_PLAYWIN );
			}
			manager.tick( 1 );
			Invalidate();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			e.Graphics.DrawImage( screen, 0, 0 );
		}

		[STAThread]
		public static void Main( string[] args )
		{
			Application.Run( new ExampleForm( args.Length > 0 ? args[0] : null ) );
		}
	}
}
