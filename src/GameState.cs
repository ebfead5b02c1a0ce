namespace Jammed
{
	using System;

	// Class that encapsulates the current state of the game.
	public class GameState
	{
		// private storage variables
		// --------------------------
		private State currentState;
		private bool stateReached;


		// Constructor
		// ------------
		public GameState()
		{
			this.state        = State.UNKNOWN;
			this.stateReached = false;
		}


		// Properties
		// --------------
		public State state
		{
			get
			{
				return this.currentState;
			}

			set
			{
				this.currentState = value;
				// Assigning any state, even the current one, clears StateReached, so entry work
				// for that state runs again.
				this.stateReached = false;
			}
		}

		public Boolean StateReached
		{
			get
			{
				return this.stateReached;
			}

			set
			{
				this.stateReached = value;
			}
		}

	}	// class GameState Ends

}	// namespace Ends
