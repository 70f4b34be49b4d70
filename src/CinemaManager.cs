using Microsoft.Xna.Framework;


namespace AGameAboutMyCat
{
    public class CinemaManager
    {
        
        public bool cinemaNow = false;

        public CinemaActor actorPixelSamurai = new CinemaActor(0);
        public CinemaActor actorMayor = new CinemaActor(1);
        public CinemaActor actorCatDemon = new CinemaActor(2);


        public CinemaTimeline cinemaTimeline = new CinemaTimeline();

        public bool playerMoveRight = false;
        public bool playerMoveLeft = false;

        public bool timelineActive = false;

        public float currentTime = 0f;

        public int currentCinema = 0;
    }
}
