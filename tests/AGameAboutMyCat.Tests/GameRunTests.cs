/*
 * Runs the built game as a separate process under a virtual X display, plays it by writing gamepad
 * lines to its standard input, then checks its exit code, its error output and the save it wrote
 * into a temporary data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AGameAboutMyCat.Tests
{
    // What lives in Game1 and reads the pad: the built game under Xvfb, played through the gamepad stand-in.
    public class GameRunTests
    {
        [Fact]
        public void StartOpensTheMenuWhereYCallsTheMarketplaceAndExitEndsTheGame()
        {
            string root = AppContext.BaseDirectory;
            // Walks up from the test output folder to the one holding stubs/pad, whose play script
            // starts the game.
            while (!Directory.Exists(Path.Combine(root, "stubs", "pad")))
                root = Path.GetDirectoryName(root);
            string data = Directory.CreateTempSubdirectory().FullName;
            var start = new ProcessStartInfo("xvfb-run") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string arg in new[] { "-a", "-s", "-screen 0 1280x720x24", Path.Combine(root, "stubs", "pad", "play") })
                start.ArgumentList.Add(arg);
            // Points the game's save folder at the temporary directory, where the save is read
            // back below.
            start.Environment["XDG_DATA_HOME"] = data;

            using (Process game = Process.Start(start))
            {
                // Both output streams drain in the background before any input is written, so a
                // full pipe cannot stall the game.
                var output = game.StandardOutput.ReadToEndAsync();
                var errors = game.StandardError.ReadToEndAsync();
                string down = string.Concat(Enumerable.Repeat("DOWN 1\nwait 0.1\nDOWN 0\nwait 0.1\n", 4));
                game.StandardInput.Write("wait 6\nSTART 1\nwait 0.2\nSTART 0\nwait 0.5\nY 1\nwait 0.1\nY 0\nwait 0.1\n" + down + "A 1\nwait 0.2\nA 0\n");
                game.StandardInput.Close();
                // Up to three minutes; a game still running is killed together with its child
                // processes.
                bool exited = game.WaitForExit(180000);
                if (!exited)
                    game.Kill(true);

                Assert.True(exited, "the game did not end on Exit: " + errors.Result);
                Assert.Equal(0, game.ExitCode);
                Assert.Contains("Guide.ShowMarketplace(One)", errors.Result);
            }
            // A signed-in gamer pressed Start with no save yet: the load saved a fresh one.
            string save = File.ReadAllText(Path.Combine(data, "SavedGames", "AGameAboutMyCat", "savegame.sav"));
            Assert.Contains("<highScore1>0</highScore1>", save);
            Assert.Contains("<showControlsOnce>true</showControlsOnce>", save);
            Directory.Delete(data, true);
        }
    }
}
