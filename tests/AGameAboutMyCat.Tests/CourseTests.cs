/*
 * Drives the sledding classes directly, without a window. CourseManager builds the sections and
 * runs the timer and the wrap-up, and PhysicsObject moves the sled and scores its landings. The
 * static CourseManagerStatic, InputManagerStatic and GameManagerStatic hold state that the game
 * code and these tests both read and set. That state outlives a test, so tests set the static
 * fields they rely on before acting.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace AGameAboutMyCat.Tests
{
    // Litter Box Sledding: the course, the sled, its tricks, the timer, the wrap-up and the medals.
    public class CourseTests
    {
        /// <summary>
        /// Sixty frames a second; passed as the elapsed seconds of one sled update.
        /// </summary>
        const float Frame = 1f / 60f;

        [Fact]
        public void EachOfTheSixCoursesHas100SectionsWhoseEndsMeet()
        {
            for (int id = 0; id < 6; id++)
            {
                CourseManagerStatic.currentCourse = id; // Game1 builds the course that the menu chose
                var course = new CourseManager(100, id, 120);
                Assert.Equal(100, course.courseSections.Length);
                for (int n = 1; n < 100; n++)
                {
                    CourseSection before = course.courseSections[n - 1], after = course.courseSections[n];
                    // Section n-1 at x = 1279 and section n at x = 0 give the two heights where
                    // they meet; a gap of half a pixel or more fails and names the course and
                    // section.
                    float end = CourseFormulasStatic.GetYCoord(before.waveLengh, before.amplitude, before.startingOffset, before.slopeDownBias, 1279f);
                    float start = CourseFormulasStatic.GetYCoord(after.waveLengh, after.amplitude, after.startingOffset, after.slopeDownBias, 0f);
                    Assert.True(Math.Abs(end - start) < 0.5f, "course " + id + " breaks at section " + n);
                }
            }
        }

        [Fact]
        public void ASectionThatStartsBelowTheEndOfTheOneBeforeIsRaisedToJoinIt()
        {
            CourseManagerStatic.currentCourse = (int)eeCourses.HCM1;
            var course = new CourseManager(2, (int)eeCourses.TestCourse, 120);
            course.SetSectionFormulas(100f, 10f, 0f, -5f, 0); // climbs to about -246 at its end
            course.SetSectionFormulas(100f, 10f, 0f, 5f, 1);  // starts at 10
            // Called after both formulas are in place, so the offset it picks for section 1 comes
            // from these two; the ends must then agree to two decimals.
            course.SetStartingOffsets();
            CourseSection before = course.courseSections[0], after = course.courseSections[1];
            float end = CourseFormulasStatic.GetYCoord(before.waveLengh, before.amplitude, before.startingOffset, before.slopeDownBias, 1279f);
            float start = CourseFormulasStatic.GetYCoord(after.waveLengh, after.amplitude, after.startingOffset, after.slopeDownBias, 0f);
            Assert.Equal(end, start, 2);
        }

        [Fact]
        public void TheSledMovesGainsSpeedDownhillLosesItUphillAndStopsAtTheEnd()
        {
            var course = new CourseManager(100, 3, 120);
            var sled = new PhysicsObject(0, 25f);
            // The scroll lives in the shared static globalCurrentOffset, so it is zeroed before
            // the first update.
            InputManagerStatic.globalCurrentOffset = Vector2.Zero;
            sled.prevFrameOffsetY = 100f; // the ground fell away since the last frame
            sled.Update(course, Frame, new InputManager());
            // One frame moves the scroll left by baseSpeed + 1 and leaves speedCurrent at 1.5; the
            // rise on the next frame brings it to 1, a step of 0.5.
            Assert.Equal(-(sled.baseSpeed + 1f), InputManagerStatic.globalCurrentOffset.X);
            Assert.Equal(1.5f, sled.speedCurrent, 3);

            sled.prevFrameOffsetY = -100f; // the ground rose
            sled.Update(course, Frame, new InputManager());
            Assert.Equal(1f, sled.speedCurrent, 3);

            // From 0.1 below maxSpeed a large drop would pass it, but the speed must stop at
            // exactly maxSpeed.
            sled.speedCurrent = sled.maxSpeed - 0.1f;
            sled.prevFrameOffsetY = 1000f;
            sled.Update(course, Frame, new InputManager());
            Assert.Equal(sled.maxSpeed, sled.speedCurrent);

            // A scroll of -98 * 1280 is where this test treats the 100-section course as ended; an
            // update on level ground must leave it unmoved.
            InputManagerStatic.globalCurrentOffset = new Vector2(-98 * 1280f, 0);
            sled.prevFrameOffsetY = 0f;
            sled.Update(course, Frame, new InputManager());
            Assert.Equal(-98 * 1280f, InputManagerStatic.globalCurrentOffset.X);
        }

        [Fact]
        public void AOrXJumpsOffTheGround()
        {
            var course = new CourseManager(100, 3, 120);
            // A fresh sled for A and then for X; the first update with no input settles it
            // OnGround before the jump.
            foreach (bool x in new[] { false, true })
            {
                var sled = new PhysicsObject(0, 25f);
                InputManagerStatic.globalCurrentOffset = Vector2.Zero;
                sled.Update(course, Frame, new InputManager());
                Assert.Equal((int)eePOStates.OnGround, sled.state);

                var input = new InputManager { APressed = !x, XPressed = x };
                sled.Update(course, Frame, input);
                Assert.Equal((int)eePOStates.InAir, sled.state);
                // The update clears the press it used, so one press cannot jump again on the next
                // frame.
                Assert.False(input.APressed || input.XPressed);
            }
        }

        [Fact]
        public void ALandingScoresItsFlipsWithBigAirAndAPurrfectLanding()
        {
            var sled = new PhysicsObject(0, 25f);
            // Rotations of 20π forward and 12π backward are counted as two front flips and one
            // back flip.
            sled.continuousRotationF = MathHelper.Pi * 8 * 2.5f;
            sled.continuousRotationB = -MathHelper.Pi * 8 * 1.5f;
            sled.CheckFlipsLand();
            Assert.Equal(2, sled.flipFront);
            Assert.Equal(1, sled.flipBack);

            // Landed level (after three whole turns): the score doubles.
            Assert.Equal(2250, sled.CalculateScore(sled.flipFront, sled.flipBack, 3f, MathHelper.TwoPi * 3 + 0.1f));
            Assert.Equal("Front Flip + Back Flip + BIG AIR! + Purrfect Landing", sled.displayTricks);

            // Landed upside down after a short jump.
            Assert.Equal(500, sled.CalculateScore(0, 4, 1f, MathHelper.Pi));
            // Each CalculateScore call replaces displayTricks, so after the second landing it
            // holds only this text, leading spaces included.
            Assert.Equal("     Double Back Flip", sled.displayTricks);
        }

        [Fact]
        public void TheTimerWarnsAtTenSecondsAndEndsTheRunInTheWrapUp()
        {
            var course = new CourseManager(100, 3, 120);
            var game = new GameManager((int)eeGameStates.S_SledActive);
            // Elapsed seconds add up: at 109.5 the warning is on, at 111.5 it is off with the run
            // still going, and at 120.5 the state becomes S_WrapUp.
            course.Update(109.5f, game);
            Assert.True(course.showlowTimeWarn);
            course.Update(2f, game);
            Assert.False(course.showlowTimeWarn);
            Assert.Equal((int)eeGameStates.S_SledActive, game.currentGameState);
            course.Update(9f, game);
            Assert.Equal((int)eeGameStates.S_WrapUp, game.currentGameState);
        }

        [Fact]
        public void ANewHighScoreIsStoredOnceAndASaveAskedForWhileSavingIsOn()
        {
            // highscores and the saving flags are static, so they are set here first and
            // savingEnabled is restored at the end.
            Array.Clear(CourseManagerStatic.highscores);
            GameManagerStatic.savingEnabled = true;
            GameManagerStatic.saveGameNow = false;
            var sled = new PhysicsObject(0, 25f) { trickPointsTotal = 40000 };
            var course = new CourseManager(100, 3, 120);
            course.UpdateWrapUp(sled);
            Assert.Equal(40000, CourseManagerStatic.highscores[3]);
            Assert.True(GameManagerStatic.saveGameNow);

            // With the flag cleared, a second call on the same CourseManager must not set it
            // again.
            GameManagerStatic.saveGameNow = false;
            course.UpdateWrapUp(sled); // every frame of the wrap-up
            Assert.False(GameManagerStatic.saveGameNow);

            sled.trickPointsTotal = 100;
            // A fresh CourseManager with a lower score keeps 40000 and asks for no save.
            new CourseManager(100, 3, 120).UpdateWrapUp(sled);
            Assert.Equal(40000, CourseManagerStatic.highscores[3]);
            Assert.False(GameManagerStatic.saveGameNow);

            // With saving off, the higher score is still stored in memory but no save is
            // requested.
            GameManagerStatic.savingEnabled = false;
            sled.trickPointsTotal = 50000;
            new CourseManager(100, 3, 120).UpdateWrapUp(sled);
            Assert.Equal(50000, CourseManagerStatic.highscores[3]);
            Assert.False(GameManagerStatic.saveGameNow);
            GameManagerStatic.savingEnabled = true;
        }

        [Fact]
        public void MedalsFollowTheCourseThresholds()
        {
            int[] scores = { 34999, 35000, 45000, 55000 };
            int[] medals = { 0, 3, 2, 1 }; // none, bronze, silver, gold paw on Mount Kittimanjaro - Peak 1
            for (int n = 0; n < scores.Length; n++)
            {
                // 35000 itself earns bronze, so each threshold counts from its exact value.
                CourseManagerStatic.highscores[3] = scores[n];
                Assert.Equal(medals[n], CourseManagerStatic.GetMedalType(3));
            }
        }
    }
}
