/*
 * Moves an input-driven object along a scrolling course, and scores and names its tricks on
 * landing. Update runs on each frame. It scrolls the shared world offset by the current speed and
 * starts jumps from the X or A flags. In the OnGround or InAir state, it then changes speed and a
 * vertical factor from how the vertical offset moved since prevFrameOffsetY. CheckFlipsAir and
 * CheckFlipsLand turn accumulated rotation into flip counts. CalculateScore turns those counts,
 * the air time and the landing angle into points and a trick label. UpdatePixelEffect runs a
 * 50-slot ring of particles that spawn while the object is on the ground.
 */
using System;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace AGameAboutMyCat
{
    public class PhysicsObject
    {
        public PhysicsObject(int _type, float _size)
        {
            type = _type;
            size = _size;
          
        }

        #region Calculate Score

        /// <summary>
        /// Clears the trick text, its offset and its display timer, normalises the landing angle,
        /// then scores (front + back) × air time × landing multiplier × 125, truncated to an int.
        /// For example, 2 front flips, 1.5 air time and a good landing give 2 × 1.5 × 2 × 125 =
        /// 750; a bad landing gives 375. With no flips the score is 0.
        /// </summary>
        public int CalculateScore(int timesFlipedF, int timesFlipedB, float airTime, float rotationAtLanding)
        {
            int currentScore = 0;
            float perfectLandingMod = 1f;
                        
            displayTricks = "";
            displayTOff = 0f;
            trickDisplayTimeC = 0f;

            goodLanding = false;


            // These loops shift the angle by whole turns into the range -2pi to 2pi; for example,
            // 7 radians becomes about 0.717.
            while (rotationAtLanding < (MathHelper.Pi * -2f))
            {
                rotationAtLanding += (MathHelper.Pi * 2f);
            }

            while (rotationAtLanding > (MathHelper.Pi * 2f))
            {
                rotationAtLanding -= (MathHelper.Pi * 2f);
            }

            

            // * *** *
            // GOOD LANDING CHECK
            if ((rotationAtLanding >= (MathHelper.Pi * -0.25f) && rotationAtLanding <= (MathHelper.Pi * 0.25f))
                ||
                rotationAtLanding <= (MathHelper.Pi * -1.75f) || rotationAtLanding >= (MathHelper.Pi * 1.75f)
                )
            {
                // A good landing is within pi/4 of level on either side, including near a full
                // turn: 0.717 passes because pi/4 is about 0.785, and -5.8 passes because it is
                // beyond -1.75pi, about -5.498.
                perfectLandingMod = 2f;
                goodLanding = true;
            }

            displayInMethod = rotationAtLanding;
            
            // * *** *
            // SCORE CALCULATION
            currentScore = (int) (((timesFlipedF + timesFlipedB) * airTime * perfectLandingMod) * 125f);
            displayGoodLanding = goodLanding;




            // DISPLAY FLIP NAMES

            ///////////////////
            // IF f = 1

            float flipMod = 2f;
        
            
            // 01 
            if (timesFlipedF == 1f*flipMod || timesFlipedF == (1f * flipMod) - 1f)
            {
                // Because flipMod is 2, names read the front count in pairs: 1–2 is Front Flip,
                // 3–4 Double, 5–6 Triple, 7–8 Quadruple, and 9 or more Insane. Single flips move
                // displayTOff by -100, while joins and bonuses move it by +100.
                displayTOff -= 100;
                displayTricks += "Front Flip";
            }

            // 02 
            if (timesFlipedF == 2f*flipMod || timesFlipedF == (2f * flipMod) - 1f)
            {
                displayTricks += "     Double Front Flip";

            }
            
            // 03 
            if (timesFlipedF == 3f*flipMod || timesFlipedF == (3f * flipMod) - 1f)
            {
                displayTricks += "     Triple Front Flip";

            }

            // 04
            if (timesFlipedF == 4f*flipMod || timesFlipedF == (4f * flipMod) - 1f)
            {
                displayTricks += "     Quadruple Front Flip";

            }

            // 05 
            if (timesFlipedF >= 5f*flipMod || timesFlipedF >= (5f * flipMod) - 1f)
            {
                displayTricks += "     Insane Front Flip";

            }

            ///////////////////




            ///////////////////
            // EVERYTIME
            if(timesFlipedB >= 1 && timesFlipedF >= 1 )
            {
                displayTricks += " + ";
                displayTOff += 100;
            }

            ///////////////////



            ///////////////////
            // IF b = 1

            // 01 
          
            if (timesFlipedB == 1f * flipMod || timesFlipedB == (1f * flipMod) - 1f)
            {
                // Back counts use the same pairing; from Double upward, the five leading spaces
                // are added only when there are no front flips, because otherwise the " + " join
                // already separates the two parts.
                displayTOff -= 100;
                displayTricks += "Back Flip";
            }

            // 02 
            if (timesFlipedB == 2f * flipMod || timesFlipedB == (2f * flipMod) - 1f)
            {
                if (timesFlipedF > 0)
                {
                    displayTricks += "Double Back Flip";
                }

                if (timesFlipedF == 0)
                {
                    displayTricks += "     Double Back Flip";
                }

            }

            // 03 
            if (timesFlipedB == 3f * flipMod || timesFlipedB == (3f * flipMod) - 1f)
            {
                if (timesFlipedF > 0)
                {
                    displayTricks += "Triple Back Flip";
                }

                if (timesFlipedF == 0)
                {
                    displayTricks += "     Triple Back Flip";
                }

            }

            // 04 
            if (timesFlipedB == 4f * flipMod || timesFlipedB == (4f * flipMod) - 1f)
            {
                if (timesFlipedF > 0)
                {
                    displayTricks += "Quadruple Back Flip";
                }

                if (timesFlipedF == 0)
                {
                    displayTricks += "     Quadruple Back Flip";
                }

            }

            // 05 
            if (timesFlipedB >= 5f * flipMod || timesFlipedB >= (5f * flipMod) - 1f)
            {
                if (timesFlipedF > 0)
                {
                    displayTricks += "Insane Back Flip";
                }

                if (timesFlipedF == 0)
                {
                    displayTricks += "     Insane Back Flip";
                }

            }

            ///////////////////

            ///////////////////
            // BIG AIR

            float bigAir = 2.5f;

            // BIG AIR needs air time of at least 2.5 and a raw count of 2 or more, which is a
            // single named flip under the pairing.
            if ((airTime >= bigAir && timesFlipedB >= 2) || (airTime >= bigAir && timesFlipedF >= 2))
            {
                displayTricks += " + BIG AIR!";
                displayTOff += 100;
            }

            ///////////////////



            ///////////////////
            // SPECIAL
            if ((timesFlipedB >= 1 || timesFlipedF >= 1) && goodLanding)
            {
                // This bonus text needs a good landing and at least one counted flip.
                displayTricks += " + Purrfect Landing";
                displayTOff += 100;
            }

            ///////////////////

            return currentScore;
        }

        #endregion

        #region Check Flips

        /// <summary>
        /// A count is the number of whole 8pi units of accumulated rotation, truncated: 30 radians
        /// gives 1 and 20 gives 0. Front is recounted only while the stick value is negative, and
        /// back only while it is positive; otherwise the previous count stays. Both current counts
        /// are added to the totals on every call.
        /// </summary>
        public void CheckFlipsAir(float leftStickFB)
        {
            //AIR LEFT STICK FRONT CHECK
            if (leftStickFB < 0)
            {
                flipFront = (int) (continuousRotationF / (MathHelper.Pi * 8));
            }

            //AIR LEFT STICK BACK CHECK
            if (leftStickFB > 0)
            {
                // Negated, so a negative continuousRotationB such as -30 gives a back count of 1.
                flipBack = -(int)(continuousRotationB / (MathHelper.Pi * 8));
            }

            flipFrontT += flipFront;
            flipBackT += flipBack;
        }

        /// <summary>
        /// Recounts both directions whatever the stick input, then adds both counts to the totals.
        /// </summary>
        public void CheckFlipsLand()
        {
            flipFront = (int)(continuousRotationF / (MathHelper.Pi * 8));
            flipBack = -(int)(continuousRotationB / (MathHelper.Pi * 8));


            flipFrontT += flipFront;
            flipBackT += flipBack;
        }
        
        #endregion

        #region Update Method
        
        public void PhysicsObjectCompare(CourseManager courseManager)
        {
            
        }

        /// <summary>
        /// Order matters here: the scroll uses last frame's speed, and jump input is read before
        /// the state segments, so a press reaches the OnGround launch test in the same call. The
        /// minimum-speed clamp runs last, for both states.
        /// </summary>
        public void Update(CourseManager courseManager, float elapsed, InputManager inputManager)
        {
            lastDrawRotation = currentDrawRotaion;



            //UPDATE TRICK DISPLAYING TIME


            trickDisplayTimeC += elapsed;



            /////////////////////////////
            ///
            /// BASE SPEED + SPEED CURRENT
            /// DEPENDING ON TERRAIN CURRENT Y - VERTICIAL FACTOR
            /// 
            /////////////////////////////

            if (CourseFormulasStatic.GetCourseSectionIndex() < courseManager.numOfSections - 2)
            {
                // Scrolls the shared offset left by base plus current speed (2 + 1 = 3 at the
                // defaults) until the section index reaches numOfSections minus 2.
                InputManagerStatic.globalCurrentOffset.X -= (baseSpeed + speedCurrent);
            }

            if ((inputManager.XPressed && !jumpNow) || (inputManager.APressed && !jumpNow))
            {
                jumpCurrentTime = 0f;
                

                jumpWeightReduction = jumpPower;

                jumpNow = true;
                jumpAddPowOnce = true;

                // Clearing the shared flags consumes the press, so later calls do not see it
                // again.
                inputManager.XPressed = false;
                inputManager.APressed = false;
            }
            
            // The check runs before this frame's time is added, so jumpNow holds until the first
            // call whose timer already exceeds jumpDelay.
            if(jumpCurrentTime > jumpDelay)
            {
                jumpNow = false;
            }

            jumpCurrentTime += elapsed;
            

            //SEGMENT - ON GROUND
            if (state == (int)eePOStates.OnGround)
            {
                timeSinceLastJumped += elapsed;

                // Sets a floor of verticalFactorMax / vertDiv, which is 100 / 2 = 50; the floor is
                // applied again after the branch marked Downhill.
                if(verticalFactor < verticalFactorMax / vertDiv)
                {
                    verticalFactor = verticalFactorMax / vertDiv;
                }

                
                // When the offset dropped and speed is below the maximum, speed rises by the
                // change / 200 and, unless justLanded is set, rotation becomes the change / 25.
                // For example, a drop from 100 to 80 gives +0.1 speed and a rotation of 0.8. The
                // change compares absolute values, so 10 to -10 counts as 0.
                if (speedCurrent < maxSpeed && prevFrameOffsetY > InputManagerStatic.globalCurrentOffset.Y)
                {
                    speedCurrent += ( Math.Abs(Math.Abs(prevFrameOffsetY) - Math.Abs(InputManagerStatic.globalCurrentOffset.Y)) / 200f);

                    if (justLanded == false)
                    {
                        currentRotation = Math.Abs(Math.Abs(prevFrameOffsetY) - Math.Abs(InputManagerStatic.globalCurrentOffset.Y)) / 25f;
                    }

                    inAirAccel = 0f;
                }

                // The rise can overshoot 18 by up to one increment; this clamp pulls speed back
                // within the same call.
                if (speedCurrent >= maxSpeed)
                {
                    speedCurrent = maxSpeed;
                }

                //Downhill
                
                if(prevFrameOffsetY < InputManagerStatic.globalCurrentOffset.Y && speedCurrent > 1.0f)
                {
                    // Speed falls first and the reduced speed is then used: with speed 10 and a
                    // change of 20, speed becomes 9.9 and verticalFactor gains 9.9 × 20 / 100 =
                    // 1.98.
                    speedCurrent -= (Math.Abs(Math.Abs(prevFrameOffsetY) - Math.Abs(InputManagerStatic.globalCurrentOffset.Y)) / 200f);

                    if (justLanded == false)
                    {
                        currentRotation = -Math.Abs(Math.Abs(prevFrameOffsetY) - Math.Abs(InputManagerStatic.globalCurrentOffset.Y)) / 25f;
                    }

                    

                    verticalFactor += speedCurrent * (Math.Abs(Math.Abs(prevFrameOffsetY) - Math.Abs(InputManagerStatic.globalCurrentOffset.Y)) / 100f);
                }

                if (verticalFactor < verticalFactorMax / vertDiv)
                {
                    verticalFactor = verticalFactorMax / vertDiv;
                }


                ////////////////////
                //JUMP PRESSED

                if (jumpAddPowOnce)
                {
                    // Adds jumpPower once per press, so the floor of 50 becomes 80 before the cap
                    // is applied.
                    verticalFactor += jumpPower;
                    jumpAddPowOnce = false;
                }

                if (verticalFactor > verticalFactorMax)
                {
                    verticalFactor = verticalFactorMax;
                }


                ////////////////////

                //IF verticalFactor > weight
                if (verticalFactor > weight  && jumpNow)
                {
                    // With the defaults, the floor of 50 already exceeds weight 1, so the jumpNow
                    // window alone decides the launch.
                    state = (int)eePOStates.InAir;
                    capLaunchHeight = true;

           

                    inAirAccel = 0.75f;

                    framesBeforeOnGroudC = 0;
                }

                if (justLanded)
                {
                    // Clearing this here means justLanded suppresses the slope rotation only for
                    // one ground update.
                    justLanded = false;
                }
            }


            //SEGMENT - IN AIR
            if (state == (int)eePOStates.InAir)
            {
                //AIR TIMER

                if (InputManagerStatic.globalCurrentOffset.Y >= modOffsetY + 5)
                {
                    // Air time grows only while the vertical offset is at least modOffsetY + 5.
                    currentAirTime += elapsed;
                }

                //SPECIAL FLOATING CHANGE
                if (verticalFactor >= 1)
                {
                    // Both checks run in the same call: 80 decays to 70 and then 61.25, while 1
                    // becomes 0.875 and then 0.125 with inAirAccel at 0.75.
                    verticalFactor -= (verticalFactor / 8);
                }

                if (verticalFactor < 1)
                {
                    verticalFactor -= inAirAccel;

                    if (verticalFactor < terminalVelocity)
                    {
                        verticalFactor = terminalVelocity;
                    }
                }


            }

            //SPEED CAP AT MINIMUM
            if (speedCurrent <= minSpeed)
            {
                // Nothing after this changes speedCurrent, so it never ends a call below minSpeed.
                speedCurrent = minSpeed;
            }

            
            if (colUD == false)
            {

            }

            


            if (currentGroundCompareY - 360f > 0)
            {
                
            }

            if (currentGroundCompareY - 360f <= 0)
            {
                
            }


            if (InputManagerStatic.globalCurrentOffset.Y < -300)
            {
                
            }


            
        }



        #endregion

        /// <summary>
        /// While on the ground this call or last, the slot at currentSprite respawns at x from -30
        /// to -6 and y from 40 to 49. Its velocity is x from -5 to -3 and y from -7 to -5, less 4 ×
        /// draw rotation and speed / 10. Every slot then moves, gains 1 of y velocity until that
        /// reaches 10, and raises its lerp value by 0.05, reaching 1 after 20 calls.
        /// </summary>
        public void UpdatePixelEffect(float gameTime)
        {
            if ((state == (int)eePOStates.OnGround) || (lastFrameState == (int)eePOStates.OnGround))
            {
                spriteLocations[currentSprite] = new Vector2(-30 + ran.Next(0, 25), 40 + ran.Next(0, 10));

                spriteVelocity[currentSprite] = new Vector2(-5 + ran.Next(0, 3), -7 + ran.Next(0, 3) - (currentDrawRotaion * 4f) - (speedCurrent / 10f));
                spriteLerpToTran[currentSprite] = 0f;
            }

            int i = 0;
            foreach (Vector2 v in spriteLocations)
            {
                spriteLocations[i] += spriteVelocity[i];

                if (spriteVelocity[i].Y < 10f)
                {
                    spriteVelocity[i].Y += 1f;
                }

                spriteLerpToTran[i] += 0.05f;

                i++;
            }

            // The write index advances on every call, whether or not a particle spawned, and wraps
            // from 49 to 0.
            currentSprite++;

            if(currentSprite > spriteLocations.Length-1)
            {
                currentSprite = 0;
            }

        }

        #region Public/Private Vars


        public int type = 0;
        public float size = 1;

        public float baseSpeed = 2f;

        public float maxSpeed = 18f;
        public float minSpeed = 1f;
        public float speedCurrent = 1;

        public bool capLaunchHeight = false;

        public bool colUD = false;
        
        /// <summary>
        /// The flip checks read these totals; 8pi of rotation counts as one flip.
        /// </summary>
        public float continuousRotationF = 0f;
        public float continuousRotationB = 0f;

        /// <summary>
        /// These hold the latest counts; the T fields are running totals that add them on every
        /// check.
        /// </summary>
        public int flipFront = 0;
        public int flipFrontT = 0;

        public int flipBack = 0;
        public int flipBackT = 0;

        public float currentAirTime = 0f;
        public float totalAirTime = 0f;

        public float currentGroundCompareY = 0f;

        public float terminalVelocity = -50f;

        /// <summary>
        /// These are parallel arrays indexed together; the loop runs over spriteLocations, so the
        /// other two need at least its length.
        /// </summary>
        public Vector2[] spriteVelocity= new Vector2[50];
        public float[] spriteLerpToTran = new float[50];

        public Vector2[] spriteLocations = new Vector2[50];

        public int currentSprite = 0;

        System.Random ran = new System.Random();


        public float currentDrawRotaion = 0;
        public float lastDrawRotation = 0f;
        public float rotLimit = MathHelper.Pi * 0.25f;


        public int indexCenter = 0;

        public bool indexCenterFound = false;
        
        //STATE
        public int state = (int)eePOStates.OnGround;

        //JUMPING
        public float jumpPower = 30f;

        public float jumpCurrentTime = 0f;
        public float jumpDelay = 0.25f;

        public bool jumpNow = false;

        public float jumpWeightReduction = 0f;

        public float currentRotation = 0f;
        public float maxRotBetweenFrames = 0.1f;

        /// <summary>
        /// Caps the ground verticalFactor; divided by vertDiv, it also gives the ground floor of
        /// 50.
        /// </summary>
        public float verticalFactorMax = 100f;
        public float verticalFactorAtLaunch = 0f;
        public float verticalFactor = 0f;

        public float rotMod = 0f;

        public float weight = 1f;
        public float inAirAccel = 1f;

        public float vertDiv = 2f;

        public bool jumpAddPowOnce = false;

        public float modOffsetY = 0f;
        public float timeSinceLastJumped = 0f;

        public bool rotFreeze = false;
        public bool setOnce = false;

        /// <summary>
        /// Offset for the trick text, moved in steps of 100 by CalculateScore.
        /// </summary>
        public float displayTOff = 0f;

        public float displayInMethod = 0f;
        public string displayTricks = "";
        public string displayTricksPrev = "";

        /// <summary>
        /// CalculateScore zeroes this timer and Update adds the elapsed time to it.
        /// </summary>
        public float trickDisplayTimeC = 0f;
        public float trickDisplayTimeL = 2f;

        public int trickPointsCurrent = 100;
        public int trickPointsCurrentDisplay = 0;
        public int trickPointsTotal = 0;

        public bool displayGoodLanding = false;
        private bool goodLanding = false;

        private bool perfectLanding = false;

        //AIR TIME
        public float YTOTAL = 0f;

        public int framesBeforeOnGroud = 10;
        public int framesBeforeOnGroudC = 0;

        public int framesInAir = 0;
        public int framesInAirOnLand = 0;

        public int framesOnGround = 0;

        public int lastFrameState = (int)eePOStates.OnGround;

        public float jumpHeight = 0f;

        public float launchHeight = 0f;

        public bool justLanded = false;
        public float lastJumpedLimit = 0f;

        public float prevFrameOffsetX = 0f;
        /// <summary>
        /// Update compares this with the shared current offset to change speed and rotation.
        /// </summary>
        public float prevFrameOffsetY = 0f;
        
        #endregion
    }
}
