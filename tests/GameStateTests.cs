/*
 * Checks that assigning state, even the value it already holds, resets StateReached to false.
 */
using Jammed;
using Xunit;

namespace GameGraphics.Tests
{
	public class GameStateTests
	{
		[Fact]
		public void SettingAnyStateClearsStateReached()
		{
			GameState game = new GameState();
			game.state = State.GAME_INPLAY;
			game.StateReached = true;

			game.state = State.GAME_INPLAY;
			Assert.False(game.StateReached);
			Assert.Equal(State.GAME_INPLAY, game.state);
		}
	}
}
