namespace syrero.Util
{
	/// <summary>
	/// Step added to a position on every tick.
	/// </summary>
	public class Velocity
	{
		private double x;
		private double y;

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="dx">step in x per tick.</param>
		/// <param name="dy">step in y per tick.</param>
		public Velocity(double dx, double dy)
		{
			x = dx;
			y = dy;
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
	}
}
