/*
 * Turns a cannon angle from the player's up and down flags, kept near maxUP (-pi) and minUP (0)
 * and starting at the shared default of -pi/2; drawing position and size are stored alongside.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public static class CannonStatic
    {
        public static float rotDefault = MathHelper.Pi / -2f;
    }

    public class Cannon
    {
        public void RotateCannon(InputManager inputManager)
        {
            if (inputManager.upPressedPlayer && currentRot > maxUP)
            {
                // Each step is 1 / rotInc, which is 0.02 at 50; the bound is tested before the
                // step, so the angle can pass a limit by one step.
                currentRot -= 1 / rotInc;
            }

            if (inputManager.downPressedPlayer && currentRot < minUP)
            {
                currentRot += 1 / rotInc;
            }
        }

        public float currentRot = CannonStatic.rotDefault;

        public float maxUP = MathHelper.Pi * -1;
        public float minUP = 0f;
        public float rotInc = 50f;

        //For draw
        public int startX = 640;
        public int startY = 650;
        public int size = 400;

        public float deadZone = 0.025f;
    }
}
