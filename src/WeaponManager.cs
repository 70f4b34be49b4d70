/*
 * Handles the cat's two guns: firing, overheat lockouts and bullet movement. ShootWeapon is called
 * per slot (an eeEquipSlots value) to advance that slot's timers and, while its trigger flag is
 * down, place a bullet in the next ring slot of that Weapon. UpdateBullets then moves live bullets
 * in a pattern chosen by weapon type. Weapon allocates the bullet arrays, and PixelEffectStats
 * fills a PixelEffect with hit or kill settings.
 */
namespace AGameAboutMyCat
{
    using Microsoft.Xna.Framework;
    using System;

        public class WeaponManager
        {
            public int equippedWeaponL = (int)eeWeapons.HeartGun;
            public int equippedWeaponR = (int)eeWeapons.HeartGun;
            public float lastShotL = 0;
            public float lastShotR = 0;
            public bool canShootL = true;
            public bool canShootR = true;
            public int currentBulletR = 0;
            public int currentBulletL = 0;

            /// <summary>
            /// Indexed by eeEquipSlots; the constructor puts a HeartGun in Right and a SwirlGun in
            /// Left.
            /// </summary>
            public Weapon[] weapons = new Weapon[2];

            public bool overheatR = false;
            public int overheatRAmount = 0;
            public float overTCR = 0;
            public bool overheatL = false;
            public int overheatLAmount = 0;
            public float overTCL = 0;
            /// <summary>
            /// Extra cool-down for the left gun: its lockout lasts until overTCL exceeds
            /// overheatWait + 0.25, which is 0.35 by default.
            /// </summary>
            public float overheatWait = 0.1f;
            float rotate = 0;
            Random ran = new Random();
            /// <summary>
            /// Shifts the left gun's overheat threshold (5 + burstLimit); it starts at 0 and is
            /// redrawn on each overheat.
            /// </summary>
            int burstLimit = 0;

        public WeaponManager()
        {
            weapons[(int)eeEquipSlots.Right] = new Weapon((int)eeWeapons.HeartGun);
            weapons[(int)eeEquipSlots.Left] = new Weapon((int)eeWeapons.SwirlGun);
        }

        public void equipWeapon (int weaponType, int weaponSlot)
        {
            weapons[weaponSlot].weaponType = weaponType;
        }

        /// <summary>
        /// weaponLR is a slot index. Each bullet's slot index works as a fixed motion phase: sine
        /// and cosine of the index set that bullet's step per call, so bullets fan out.
        /// </summary>
        public void UpdateBullets(float elapsed, int weaponLR, CatManager catManager)
        {
            int currentIndex = 0;
            foreach(Vector2 bullet in weapons[weaponLR].bulletsPositions) //handle movement code here
            {   
                    if (weapons[weaponLR].bulletsAlive[currentIndex])
                    {
                    if (weapons[weaponLR].weaponType == (int)eeWeapons.SwirlGun)
                    { 
                        // SwirlGun moves 15 to the right per call, with a vertical drift between
                        // -0.5 and 0.5 fixed by the slot.
                        weapons[weaponLR].bulletsPositions[currentIndex].X += (15);
                        weapons[weaponLR].bulletsPositions[currentIndex].Y += ((float)Math.Sin(currentIndex)/2);
                    }

                    if (weapons[weaponLR].weaponType == (int)eeWeapons.HeartGun)
                    {
                        
                        // HeartGun with bulletSpeed 1: slot 0 moves (1, 3) per call and slot 1
                        // about (0.54, 7.21); Y always grows by at least 3.
                        weapons[weaponLR].bulletsPositions[currentIndex].X += (0 + weapons[weaponLR].bulletSpeed) * (float)Math.Cos(currentIndex);
                        weapons[weaponLR].bulletsPositions[currentIndex].Y += (3 + Math.Abs((float)(weapons[weaponLR].bulletSpeed*5) * (float)Math.Sin(currentIndex)));
                    }
                    }
                    currentIndex += 1;
            }
        }


        public void ShootWeapon(float gameTime, InputManager inputManager,  CatManager catManager, int weaponLR)
        {
            if (weaponLR == (int)eeEquipSlots.Right)
            {
                lastShotR += gameTime;

                // With the default fireRate of 0, any positive gameTime re-arms the gun, so it can
                // fire on every call.
                if (lastShotR > weapons[weaponLR].fireRate)
                {
                    canShootR = true;
                    lastShotR = 0;
                }

                // This check comes before firing, so the 16th shot still goes out and the overheat
                // is detected on the next call.
                if (overheatRAmount > 15 && overheatR == false)
                {
                    overheatR = true;
                    overTCR = 0;
                }

                if (overheatR)
                    overTCR += gameTime;

                // The threshold is zero and the timer is fed just above, so with positive gameTime
                // an overheat set in this call clears in the same call and resets overheatRAmount
                // before the fire check.
                if (overheatR && overTCR > 0)
                { 
                    overheatRAmount = 0;
                    overheatR = false;
                }

                // Firing drops canShootR to false, and only the fire-rate timer sets it back.
                if (inputManager.RTDown && canShootR && overheatR == false)
                {
                    canShootR = false;
                    overheatRAmount += 1;

                    weapons[weaponLR].bulletsAlive[currentBulletR] = true;
                    weapons[weaponLR].bulletsPositions[currentBulletR] = catManager.position + new Vector2(100, 60);
                    currentBulletR += 1;

                    // Wraps to slot 0 and reuses the oldest slot, whether or not its bullet is
                    // alive.
                    if (currentBulletR >= weapons[weaponLR].numBullets)
                        currentBulletR = 0;
                }
            }

            if (weaponLR == (int)eeEquipSlots.Left)
            {
                lastShotL += gameTime;
                if (lastShotL > weapons[weaponLR].fireRate)
                {
                    canShootL = true;
                    lastShotL = 0;
                }

                // The first lockout comes after the 6th shot (count above 5). burstLimit is then
                // redrawn from -30 to 49, so the next threshold lies between -25 and 54; a
                // negative one is already exceeded by the reset count of 0.
                if (overheatLAmount > (5+this.burstLimit) && overheatL == false)
                {
                    overheatL = true;
                    this.burstLimit = ran.Next(-30, 50);
                    overTCL = 0;
                }

                if (overheatL)
                    overTCL += gameTime;

                if (overheatL && overTCL > overheatWait+0.25f)
                {
                    overheatLAmount = 0;
                    overheatL = false;
                }


                if (inputManager.LTDown && canShootL && overheatL == false)
                {
                    canShootL = false;
                    overheatLAmount += 1;
                    weapons[weaponLR].bulletsAlive[currentBulletL] = true;
                    // Left bullets start at an offset of (30, 60) from the cat position, against
                    // (100, 60) for the right gun.
                    weapons[weaponLR].bulletsPositions[currentBulletL] = catManager.position + new Vector2(30, 60);
                    currentBulletL += 1;

                    if (currentBulletL >= weapons[weaponLR].numBullets)
                        currentBulletL = 0;
                }
            }
        }
    }

        public static class WeaponStats 
        {
            public static void GetStats(Weapon w)
            {
                if (w.weaponType == (int)eeWeapons.HeartGun)
                {
                }
            }
        }

        public static class PixelEffectStats 
        {
            /// <summary>
            /// Sets a PixelEffect to the fixed values of its type and leaves other types unchanged.
            /// Hit and Kill share timing and differ in pixel count and radius.
            /// </summary>
            public static void GetStats(PixelEffect p, int effectType)
            {
                if (effectType == (int)eePixelEffectTypes.Hit)
                {
                    p.numPixels = 10;
                    p.origin = Vector2.Zero;
                    p.aliveArray = new bool[10];
                    p.positionArray = new Vector2[10];
                    p.timeCurrent = 0;
                    p.timeInc = 0.05f;
                    p.timeLimit = 1;
                    p.radius = 35;
                    p.alive = false;
                }
                else if (effectType == (int)eePixelEffectTypes.Kill)
                {
                    p.numPixels = 20;
                    p.origin = Vector2.Zero;
                    p.aliveArray = new bool[10];
                    p.positionArray = new Vector2[10];
                    p.timeCurrent = 0;
                    p.timeInc = 0.05f;
                    p.timeLimit = 1;
                    p.radius = 25;
                    p.alive = false;
                }
            }
        }

        public class Weapon
        {

            public Vector2[] bulletsPositions = null;
            public bool[] bulletsAlive = null;
            public int bulletDamange = 100;
            public float bulletSize = 10;
            public float bulletSpeed = 1;
            public float fireRate = 0;
            public int weaponType = 0;
            public int numBullets = 1000;
            public Color color1 = Color.White;
            public Color color2 = Color.White;
            public Vector2 offset = Vector2.Zero;

            public Weapon(int weaponType)
            {
                this.weaponType = weaponType;
                // Both known types replace the default of 1000 with 200-slot arrays and numBullets
                // 200, which keeps numBullets equal to the array length that the shot ring indexes
                // wrap on.
                if (weaponType == (int)eeWeapons.SwirlGun)
                {
                    bulletsPositions = new Vector2[200];
                    bulletsAlive = new bool[200];
                    numBullets = 200;
                }

                if (weaponType == (int)eeWeapons.HeartGun)
                {
                    bulletsPositions = new Vector2[200];
                    bulletsAlive = new bool[200];
                    numBullets = 200;
                }

                int index = 0;
                foreach (Vector2 v in bulletsPositions)
                {
                    bulletsPositions[index] = Vector2.Zero;
                    bulletsAlive[index] = false;
                    index += 1;
                }
            }

        }
}
