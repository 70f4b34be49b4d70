/*
 * Calls Game1's private static DoSaveGame and DoLoadGame by reflection with a StorageDevice whose
 * folder XDG_DATA_HOME points at a temporary directory made for each test and deleted by Dispose.
 * It checks that a save and load round trip keeps the six high scores and the controls flag, and
 * what a save that is not XML does.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace AGameAboutMyCat.Tests
{
    // Game1's own save and load, on the storage replacement, in a temporary data folder.
    public class SaveTests : IDisposable
    {
        readonly string data = Directory.CreateTempSubdirectory().FullName;
        readonly StorageDevice device;

        public SaveTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            device = StorageDevice.EndShowSelector(StorageDevice.BeginShowSelector(PlayerIndex.One, null, null));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Directory.Delete(data, true);
        }

        void Call(string method)
        {
            // Reflection wraps anything the called method throws in a TargetInvocationException.
            typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { device });
        }

        [Fact]
        public void SaveThenLoadRestoresTheSixScoresAndTheControlsFlag()
        {
            int[] scores = { 11, 22, 33, 44, 55, 66 };
            scores.CopyTo(CourseManagerStatic.highscores, 0);
            GameManagerStatic.showControlsOnce = false;
            // Set first, so finding it false afterwards shows DoSaveGame clears the request.
            GameManagerStatic.saveGameNow = true;
            Call("DoSaveGame");
            Assert.False(GameManagerStatic.saveGameNow);

            Array.Clear(CourseManagerStatic.highscores);
            GameManagerStatic.showControlsOnce = true;
            Call("DoLoadGame");
            Assert.Equal(scores, CourseManagerStatic.highscores);
            Assert.False(GameManagerStatic.showControlsOnce);
        }

        [Fact]
        public void ASaveThatIsNotXmlFailsTheLoadAndAOnTheErrorScreenTurnsSavingOff()
        {
            string container = Directory.CreateDirectory(Path.Combine(data, "SavedGames", "AGameAboutMyCat")).FullName;
            // The file sits where the load looks for the save, and its text is not XML.
            File.WriteAllText(Path.Combine(container, "savegame.sav"), "not a save");
            var failure = Assert.Throws<TargetInvocationException>(() => Call("DoLoadGame"));
            Assert.IsType<InvalidOperationException>(failure.InnerException);

            // Game1 catches that and shows its error screen, state 16.
            var game = new GameManager((int)eeGameStates.SaveLoadError);
            MenuTests.Press(new MenuManager(), game, i => i.APressed = true);
            Assert.Equal((int)eeGameStates.MainMenu, game.currentGameState);
            Assert.False(GameManagerStatic.savingEnabled);
            // savingEnabled is static, so it is turned back on for the other tests.
            GameManagerStatic.savingEnabled = true;
        }
    }
}
