namespace Jammed
{
	/// <summary>
	/// Values are implicit and consecutive, with UNKNOWN as 0 and the state a new GameState starts
	/// in. Inserting a member renumbers every later one, which matters wherever a state is stored
	/// or compared as a number.
	/// </summary>
	public enum State
	{
		/* notes-  MENU MODES */
		UNKNOWN,					// Unknown state
		MENU_INTRO_1,				// Menu Intro Screen #1 ( Logo )
		MENU_INTRO_2,				// Menu Intro Screen #2
		MAIN_MENU,					// Show the Main Menu.
		MENU_INSTRUCTIONS,			// Show instructions
		MENU_START,					// Begin Playing the Game.
		MENU_HIGHSCORE,				// Show the High scores for jammed.
		MENU_SYRERO,					// Takes you to the webpage ( Same as #1 Intro Screen ).
		MENU_EXIT,					// Exit the Application, back to your device menu.

		/*  notes-  GAME MODES */
		GAME_START,					// Count from GAME_PLAYGETREADY == 1 then to 5 then maybe to GAME_PLAYINTRO == 0;
		GAME_PLAYGETREADY,			// At this state, count to 3, then goto GAME_PLAYINTRO
		GAME_PLAYINTRO,				// Show Level Intro, after a level reset or at the start of a new game.
		GAME_INPLAY,				// When State = GAME_INPLAY, Check for Win Condition below.
		GAME_PLAYWIN,				// Indicates that the play has won the level, set state GAME_PLAYCOMPLETE when finished.
		GAME_PLAYCOMPLETE,			// Calculates the scores, etc before diplaying results screen.
		GAME_DISPLAYSCORE_TEXT,		// Displays the Player Scores text, when done.. goto GAME_DISPLAYSCORE_COUNT.	
		GAME_DISPLAYSCORE_COUNT,	// Displays the beginning score up to the netscore when done to GAME_NEXTLEVEL
		
		GAME_NEXTLEVEL,				// Check to see if we have more levels, or if the game is done?
		GAME_GAMEOVER,				// When we are getting close to reaching a boulder and need to Draw "Game Over" on Map
		GAME_RESETLEVEL,			// Resets the Level to the way it was when the player entered it. nudge.take = 5;
		
		/* notes-  GAME ADMIN MODES */
		GAME_COMPLETE,				// Game Complete show intro animation.
		REGISTER					// Register the game screen.
	}
}
