/*
 * Holds global game flags and counters as static fields, and a GameManager instance that tracks
 * the current eeGameStates value as an int, with its own per-instance flags.
 */
namespace AGameAboutMyCat
{
        public static class GameManagerStatic
        {
            public static float aboutMyCatUD = 0;
            public static int back2Draw = 0;
            public static int currentFrameWait = 0;
            public static int currentPhoto = 0;
            public static int frameWaitLimit = 5;
            public static bool isTrial = true;
            public static bool loadAttemptedMainMenu = false;
            public static bool loadGameNow = false;
            public static int numOfLevels = 10;
            public static bool saveGameNow = false;
            public static bool savingEnabled = true;
            public static bool showControlsOnce = true;
            public static int toy2Draw = 0;
        }

        public class GameManager
    {
        public int currentGameState = (int)eeGameStates.StartScreen;

        public bool exitGame = false;
        public bool isPaused = false;
        /// <summary>
        /// Separate from GameManagerStatic.isTrial: this one starts false, the static one starts
        /// true.
        /// </summary>
        public bool isTrial = false;
        public bool showConsole = false;
        public bool showCollision = false;
        public bool saveRequested = false;
        public bool loadRequested = false;
        public bool showControlsOnce = true;

        public GameManager(int initialState)
        {
            // The initialState argument replaces the StartScreen default; pass an eeGameStates
            // value cast to int.
            currentGameState = initialState;
        }
    }
}
