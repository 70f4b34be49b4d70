/*
 * Defines a cinema actor: current and desired positions, an int type matching eeCinemaActors, and
 * control flags. The enum gives the three actor kinds fixed numbers.
 */
namespace AGameAboutMyCat
{
    using Microsoft.Xna.Framework;

        public class CinemaActor
        {
            public Vector2 currentPos = Vector2.Zero;
            public Vector2 desiredPos = Vector2.Zero;
            public int actorType = 0;
            public bool stopNow = false;
            public bool specialActionNow = false;
            public bool lockLRMove = false;


            public CinemaActor(int _actorType)
            {
                actorType = _actorType;
            }

    }

    public enum eeCinemaActors
        {
            PixelSamurai = 0,
            Mayor = 1,
            CatDemon = 2
        }
}
