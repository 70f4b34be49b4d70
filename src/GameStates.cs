/*
 * Numbers every screen and mode, from StartScreen at 0 to SaveLoadError at 16. GameManager stores
 * these as plain ints, so the values must stay fixed.
 */
namespace AGameAboutMyCat
{
        public enum eeGameStates
        {
            StartScreen = 0,
            MainMenu = 1,
            PrepareCinema = 2,
            CinemaActive = 3,
            PrepareLevel = 4,
            LevelActive = 5,
            ControlsANDHowToPlay = 6,
            Controls = 7,
            HowToPlay = 8,
            CourseSelect = 9,
            S_PrepareSled = 10,
            S_SledActive = 11,
            S_WrapUp = 12,
            LaserPointer = 13,
            GameOver = 14,
            Credits = 15,
            SaveLoadError = 16,
        }
}
