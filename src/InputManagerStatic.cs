/*
 * Shares a world offset across the game: a fixed starting part plus a current part that
 * PhysicsObject scrolls, summed by GetFinalOffset.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public class InputManagerStatic
    {
        public static Vector2 globalStartingOffset = new Vector2(0, 0);
        public static Vector2 globalCurrentOffset = new Vector2(0, 0);

        public static float globalOffsetXReset = -1280f;


        public static Vector2 GetFinalOffset()
        {
            return globalStartingOffset + globalCurrentOffset;
        }
    }
}
