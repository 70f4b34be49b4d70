/*
 * Holds cutscene state shared with CinemaTimeline: three actors built from actor enum values, the
 * timeline, movement flags and a clock.
 */
using Microsoft.Xna.Framework;


namespace AGameAboutMyCat
{
    public class CinemaManager
    {
        
        public bool cinemaNow = false;

        public CinemaActor actorPixelSamurai = new CinemaActor((int)eeCinemaActors.PixelSamurai);
        public CinemaActor actorMayor = new CinemaActor((int)eeCinemaActors.Mayor);
        public CinemaActor actorCatDemon = new CinemaActor((int)eeCinemaActors.CatDemon);


        public CinemaTimeline cinemaTimeline = new CinemaTimeline();

        public bool playerMoveRight = false;
        public bool playerMoveLeft = false;

        public bool timelineActive = false;

        public float currentTime = 0f;

        /// <summary>
        /// CinemaTimeline.UpdateCinema plays its opening script only while this is 0.
        /// </summary>
        public int currentCinema = 0;
    }
}
