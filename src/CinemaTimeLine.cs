/*
 * Plays a scripted cutscene by advancing a clock on each update and firing timed steps that set
 * target positions and stop, lock and special-action flags on the CinemaManager's actors.
 * UpdateCinema adds the elapsed time first, then runs the opening script when currentCinema is 0.
 * Each step has its own actionDone slot, so it fires once; the steps fire at 0, 7, 10, 12, 13 and
 * 15 seconds. After 18 seconds the script marks itself over and rewinds the clock.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AGameAboutMyCat
{
    public class CinemaTimeline
    {
        public bool timelineActive = false;

        public float currentTime = 0f;

        public bool[] actionDone = new bool[5 * 10];

        /// <summary>
        /// Once this is true, CinemaOpening does nothing more; Reset clears neither this flag nor
        /// the actionDone flags.
        /// </summary>
        public bool cinemaOver = false;

        public void Reset()
        {
            currentTime = 0f;
        }

        public void UpdateCinema(float elapsed, CinemaManager cinemaManager)
        {
            currentTime += elapsed;

            if (cinemaManager.currentCinema == 0) CinemaOpening(elapsed, cinemaManager);
        }

        private void CinemaOpening(float elapsed, CinemaManager cinemaManager)
        {
            if (!cinemaOver)
            {
                // Time is added before this check, so this step fires on the first update that has
                // a positive elapsed time.
                if (!actionDone[0] && currentTime > 0f)
                {
                    cinemaManager.actorMayor.desiredPos.X = -500f;

                    cinemaManager.actorCatDemon.desiredPos.X = 300f;

                    cinemaManager.actorPixelSamurai.stopNow = true;
                    cinemaManager.actorPixelSamurai.lockLRMove = true;
                    actionDone[0] = true;
                }

                if (!actionDone[1] && currentTime > (0.0f + (1f * 7f)))
                {
                    cinemaManager.actorPixelSamurai.stopNow = false;
                    actionDone[1] = true;
                }

                if (!actionDone[2] && currentTime > (0.0f + (1f * 10f)))
                {
                    cinemaManager.actorCatDemon.stopNow = true;
                    actionDone[2] = true;
                }

                if (!actionDone[3] && currentTime > (0.0f + (1f * 12f)))
                {
                    cinemaManager.actorCatDemon.stopNow = false;
                    cinemaManager.actorPixelSamurai.lockLRMove = false;

                    cinemaManager.actorCatDemon.desiredPos.X = 1500f;

                    cinemaManager.actorPixelSamurai.specialActionNow = true;
                    cinemaManager.actorPixelSamurai.desiredPos.X = 1500f;
                    actionDone[3] = true;
                }

                if (!actionDone[4] && currentTime > (0.0f + (1f * 13f)))
                {
                    cinemaManager.actorPixelSamurai.specialActionNow = false;
                    actionDone[4] = true;
                }

                if (!actionDone[5] && currentTime > (0.0f + (1f * 15f)))
                {
                    cinemaManager.actorPixelSamurai.specialActionNow = true;
                    actionDone[5] = true;
                }

                // No flag guards this step; setting cinemaOver makes the outer check stop it from
                // repeating.
                if (currentTime > (0.0f + (1f * 18f)))
                {
                    cinemaOver = true;
                    Reset();
                }
            }
        }
    }
}
