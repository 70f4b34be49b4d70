/*
 * Stores a particle effect's timing, alive flags, origin and positions; the constructor fills them
 * through PixelEffectStats.GetStats, chosen by effect type.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public class PixelEffect
    {
        public int numPixels = 0;

        public float timeCurrent;
        public float timeLimit;
        public float timeInc;

        public bool[] aliveArray;
        public bool alive;

        public Vector2 origin;

        public Vector2[] positionArray;

        public float radius = 0f;

        public PixelEffect(int effectType)
        {
            PixelEffectStats.GetStats(this, effectType);
        }
    }
}
