using System;
using System.Drawing;

namespace syrero.Util
{
	/// <summary>
	/// A point with double coordinates, so effects can sum fractional steps without drift.
	/// </summary>
	public class ExactPoint
	{
		private double x;
		private double y;

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="x">x coordinate.</param>
		/// <param name="y">y coordinate.</param>
		public ExactPoint(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public double X
		{
			get { return x; }
			set { x = value; }
		}

		public double Y
		{
			get { return y; }
			set { y = value; }
		}

		/// <summary>
		/// The screen point, each coordinate rounded to the nearest pixel.
		/// </summary>
		public Point ToPoint
		{
			get { return new Point((int)Math.Round(x), (int)Math.Round(y)); }
		}
	}
}
