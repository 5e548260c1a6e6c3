/*
 * Tracks which entry is highlighted on the main menu, the in-game pause menu and the game-over
 * screen, with one enum and one property for each.
 */
namespace Abduction
{
    public class Menu
    {
        /// <summary>
        /// Members start at 1, so the default enum value 0 names no option; the constructor sets
        /// each selection to its first entry.
        /// </summary>
        public enum MainMenuOption { StoryMode = 1, ScoreAttack = 2, HighScores = 3, Awardments = 4, Options = 5, Help = 6, Credits = 7, Exit = 8 }
        MainMenuOption currentMainMenuOption;
        public MainMenuOption CurrentMainMenuOption { get { return currentMainMenuOption; } set { currentMainMenuOption = value; } }

        public enum InGameMenuOption { Resume = 1, Awardments = 2, Options = 3, Help = 4, Quit = 5 }
        InGameMenuOption currentInGameMenuOption;
        public InGameMenuOption CurrentInGameOption { get { return currentInGameMenuOption; } set { currentInGameMenuOption = value; } }

        /// <summary>
        /// Only two entries: retry or quit.
        /// </summary>
        public enum GameOverOption { TryAgain = 1, Quit = 2 }
        GameOverOption currentGameOverOption;
        public GameOverOption CurrentGameOverOption { get { return currentGameOverOption; } set { currentGameOverOption = value; } }

        public Menu()
        {
            CurrentMainMenuOption = MainMenuOption.StoryMode;
            CurrentInGameOption = InGameMenuOption.Resume;
            CurrentGameOverOption = GameOverOption.TryAgain;
        }
    }
}
