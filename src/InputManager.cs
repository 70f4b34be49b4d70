/*
 * Holds per-frame button and direction flags, plus timers that pace left-stick menu movement.
 * Other code sets and consumes the flags; for example, PhysicsObject.Update clears XPressed and
 * APressed when it starts a jump. Reset clears every button flag but leaves the timers alone. For
 * menus, UpdateLeftStickLastMoved ages all four direction timers, CompareLeftStickDelay reports
 * whether one of them has passed leftStickDelay, and ResetLeftStick sets them back to 1.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public class InputManager
    {
        //Player 1
        public bool upPressed = false;
        public bool downPressed = false;
        public bool rightPressed = false;
        public bool leftPressed = false;

        /// <summary>
        /// Cannon.RotateCannon reads these flags to turn the cannon.
        /// </summary>
        public bool upPressedPlayer = false;
        public bool downPressedPlayer = false;
        public bool rightPressedPlayer = false;
        public bool leftPressedPlayer = false;
        
        //gamepad
        public bool APressed = false;
        public bool BPressed = false;
        public bool XPressed = false;
        public bool YPressed = false;

        public bool RTDown = false;
        public bool LTDown = false;

        public bool startPressed = false;
        // GAMEPAD STUFF

        #region Left Stick For Menus


        public float leftStickDeadZone = 0.075f;

        //Menu Stick
        public float leftStickDelay = 0.25f;

        // Last time moved Input Globals
        public float leftStickUpLastMoved = 1f;
        public float leftStickRightLastMoved = 1f;
        public float leftStickDownLastMoved = 1f;
        public float leftStickLeftLastMoved = 1f;

        #endregion
        // METHODS FOR LEFT STICK DELAY

        public void Reset()
        {
            upPressed = false;
            downPressed = false;
            rightPressed = false;
            leftPressed = false;

            upPressedPlayer = false;
            downPressedPlayer = false;
            rightPressedPlayer = false;
            leftPressedPlayer = false;

            APressed = false;
            BPressed = false;
            XPressed = false;
            YPressed = false;

            RTDown = false;
            LTDown = false;

            startPressed = false;
        }

        /// <summary>
        /// Sets each timer to 1, which is above the 0.25 delay, so the next stick move in any
        /// direction is accepted at once.
        /// </summary>
        public void ResetLeftStick()
        {
            //Menu Stick
            // Last time moved Input Globals
            leftStickUpLastMoved = 1f;
            leftStickRightLastMoved = 1f;
            leftStickDownLastMoved = 1f;
            leftStickLeftLastMoved = 1f;
        }

        /// <summary>
        /// Adds the given time step to all four timers alike.
        /// </summary>
        public void UpdateLeftStickLastMoved(float gameTime)
        {
            //Menu Stick
            // Last time moved Input Globals
            leftStickUpLastMoved += gameTime;
            leftStickRightLastMoved += gameTime;
            leftStickDownLastMoved += gameTime;
            leftStickLeftLastMoved += gameTime;
        }

        public bool CompareLeftStickDelay(float lastMoved)
        {
            //Menu Stick

            bool temp = false;

            // The test is strictly greater: with the 0.25 delay, a timer of exactly 0.25 gives
            // false and 0.26 gives true.
            if (lastMoved > leftStickDelay)
            {
                temp = true;
            }

            return temp;
        }

        // METHODS FOR LEFT STICK DELAY
    }
}
