/*
 * Drives MenuManager.Update one frame at a time with only the wanted presses set, and checks where
 * the GameManager state, the selection and the static flags end up. Screens are reached by setting
 * currentGameState directly. Static flags such as showControlsOnce, isTrial and currentCourse
 * outlive a test, so tests set the ones they depend on.
 */
using System;
using Xunit;

namespace AGameAboutMyCat.Tests
{
    public class MenuTests
    {
        readonly MenuManager menu = new MenuManager();
        readonly GameManager game = new GameManager((int)eeGameStates.MainMenu);

        /// <summary>
        /// Also used by SaveTests; a new InputManager per call means a press lasts one Update and
        /// nothing carries over.
        /// </summary>
        internal static void Press(MenuManager menu, GameManager game, Action<InputManager> button)
        {
            var input = new InputManager();
            button(input);
            menu.Update(game, input);
        }

        void Press(Action<InputManager> button) { Press(menu, game, button); }

        [Fact]
        public void MainMenuUpAndDownWrapAroundAndAOpensTheSelectedItem()
        {
            // With showControlsOnce off, the first item goes straight to CourseSelect instead of
            // the controls screens.
            GameManagerStatic.showControlsOnce = false;
            // From selection 0, Up wraps to Exit, the last item, and Down wraps back to the first.
            Press(i => i.upPressed = true);
            Assert.Equal((int)eeMenuMain.Exit, menu.currentSelection);
            Press(i => i.downPressed = true);
            Assert.Equal((int)eeMenuMain.Litter_Box_Sledding, menu.currentSelection);

            // The state is put back to MainMenu before each press so that every A is read by the
            // main menu.
            int[] opens = { (int)eeGameStates.CourseSelect, 19, 17, 18 };
            for (int item = 0; item < opens.Length; item++)
            {
                game.currentGameState = (int)eeGameStates.MainMenu;
                menu.currentSelection = item;
                Press(i => i.APressed = true);
                Assert.Equal(opens[item], game.currentGameState);
            }
        }

        [Fact]
        public void LitterBoxSleddingFirstShowsControlsAndHowToPlayThenPeak1AndAfterwardsCourseSelect()
        {
            GameManagerStatic.showControlsOnce = true;
            // Starting at HCM1 shows that the first-time path overwrites the course with MK1.
            CourseManagerStatic.currentCourse = (int)eeCourses.HCM1;
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.Controls, game.currentGameState);
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.HowToPlay, game.currentGameState);
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.S_PrepareSled, game.currentGameState);
            Assert.Equal((int)eeCourses.MK1, CourseManagerStatic.currentCourse);
            Assert.False(GameManagerStatic.showControlsOnce);

            game.currentGameState = (int)eeGameStates.MainMenu;
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.CourseSelect, game.currentGameState);
        }

        [Fact]
        public void CourseSelectInTheTrialStartsOnlyPeak1OfEachMountain()
        {
            GameManagerStatic.isTrial = true;
            GameManagerStatic.showControlsOnce = false;
            // Indexed by row, -1 meaning the row must not start a course; row 0 is skipped.
            // currentCourse is reset to -1 before each press, so a locked row is seen to leave it
            // untouched and the state on CourseSelect.
            int[] courses = { -1, (int)eeCourses.HCM1, -1, -1, (int)eeCourses.MK1, -1, -1 };
            for (int row = 1; row < courses.Length; row++)
            {
                game.currentGameState = (int)eeGameStates.CourseSelect;
                menu.currentSelection = row;
                CourseManagerStatic.currentCourse = -1;
                Press(i => i.APressed = true);
                Assert.Equal(courses[row] < 0 ? (int)eeGameStates.CourseSelect : (int)eeGameStates.S_PrepareSled, game.currentGameState);
                Assert.Equal(courses[row], CourseManagerStatic.currentCourse);
            }

            game.currentGameState = (int)eeGameStates.CourseSelect;
            menu.currentSelection = (int)eeMenuTrack.How2Play;
            Press(i => i.APressed = true);
            Press(i => i.APressed = true);
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.CourseSelect, game.currentGameState);

            Press(i => i.upPressed = true);
            Assert.Equal((int)eeMenuTrack.MK3, menu.currentSelection);
            Press(i => i.BPressed = true);
            Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
            Assert.Equal(0, menu.currentSelection);
        }

        [Fact]
        public void StartPausesACourseStartContinuesAndXReturnsToTheMainMenu()
        {
            game.currentGameState = (int)eeGameStates.S_SledActive;
            // Start on a running course toggles isPaused; the third press pauses again so X is
            // read while paused.
            Press(i => i.startPressed = true);
            Assert.True(game.isPaused);
            Press(i => i.startPressed = true);
            Assert.False(game.isPaused);

            Press(i => i.startPressed = true);
            // Set to 1 first, so reading 0 afterwards shows X picked song 0 and asked for it to
            // play now.
            SoundManagerStatic.song2Play = 1;
            Press(i => i.XPressed = true);
            Assert.False(game.isPaused);
            Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
            Assert.True(SoundManagerStatic.playSongNow);
            Assert.Equal(0, SoundManagerStatic.song2Play);
        }

        [Fact]
        public void WrapUpARetriesTheCourseAndBReturnsToTheMainMenu()
        {
            game.currentGameState = (int)eeGameStates.S_WrapUp;
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.S_PrepareSled, game.currentGameState);

            game.currentGameState = (int)eeGameStates.S_WrapUp;
            Press(i => i.BPressed = true);
            Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
        }

        [Fact]
        public void PhotosCycleOverSevenAndPhotoNNeedsAGoldPawOnCourseNMinus1()
        {
            // Left from photo 0 wraps to 6 and Right from 6 back to 0, so the photos run 0 to 6.
            game.currentGameState = 17;
            GameManagerStatic.currentPhoto = 0;
            Press(i => i.leftPressed = true);
            Assert.Equal(6, GameManagerStatic.currentPhoto);
            Press(i => i.rightPressed = true);
            Assert.Equal(0, GameManagerStatic.currentPhoto);
            Press(i => i.rightPressed = true);
            Assert.Equal(1, GameManagerStatic.currentPhoto);

            // Game1.Draw shows photo n > 0 only when GetMedalType(n - 1) is a gold paw (1).
            CourseManagerStatic.highscores[0] = CourseManagerStatic.medHCM1[2] - 1;
            // medHCM1[2] is the score at which slot 0 gives a gold paw: one point less is not
            // gold.
            Assert.NotEqual(1, CourseManagerStatic.GetMedalType(GameManagerStatic.currentPhoto - 1));
            CourseManagerStatic.highscores[0] = CourseManagerStatic.medHCM1[2];
            Assert.Equal(1, CourseManagerStatic.GetMedalType(GameManagerStatic.currentPhoto - 1));

            Press(i => i.BPressed = true);
            Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
            Assert.Equal(0, GameManagerStatic.currentPhoto);
        }

        [Fact]
        public void BLeavesAboutMyCatAndTheLaserPointerToy()
        {
            foreach (int screen in new[] { 18, (int)eeGameStates.LevelActive })
            {
                game.currentGameState = screen;
                Press(i => i.BPressed = true);
                Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
            }
        }

        [Fact]
        public void LaserPointerControlsScreenGoesToThePrepareStep()
        {
            // State 19 is the screen the main menu's second item opens.
            game.currentGameState = 19;
            Press(i => i.APressed = true);
            Assert.Equal((int)eeGameStates.PrepareLevel, game.currentGameState);
        }
    }
}
