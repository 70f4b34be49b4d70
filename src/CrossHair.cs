/*
 * Drives the enemy waves and the cat's motion trail. Each frame UpdateEnemies moves every live
 * enemy in a fixed pool of 100 and pulls it toward the CatManager's position, then decides whether
 * to spawn. UpdateOffSetCurrent, called first, swaps the spawn pattern (base height, spread and
 * formula) at set phases of the 60-unit timeInc cycle. Spawns reuse pool slots in turn and start
 * at X 1350. CatManager holds the cat's position and a ring of ten past positions, whose values
 * CatBlur raises on each call.
 */
namespace AGameAboutMyCat
{
    using Microsoft.Xna.Framework;
    using System;

        public enum eeEnemies
        {
            Chopper = 0,
            Plane = 1,
            Meow = 2,
        }

        /// <summary>
        /// An enemy slot; alive marks whether UpdateEnemies moves it, and slots are reused rather
        /// than freed.
        /// </summary>
        public class Enemy
        {
            public int enemyType = (int)eeEnemies.Chopper;
            public Vector2 enemyPosition = Vector2.Zero;
            public int enemyHP = 100;
            public int enemySpeed = 10;
            public bool alive = false;

            public Enemy()
            {

            }
        }

    public static class EnemyManagerStatic
    {
        /// <summary>
        /// Pool size for enemies, and the point where the spawn index wraps.
        /// </summary>
        public static int numEnemies = 100;
    }

    public class EnemyManager 
        {
            public Enemy[] enemies = new Enemy[EnemyManagerStatic.numEnemies];

            public int[] imageToUseArray = new int[EnemyManagerStatic.numEnemies];

            /// <summary>
            /// Time since the last spawn, counted only while no spawn is pending.
            /// </summary>
            public float lastSpawned = 0;
            public float spawnRate = 0.5f;
            public bool spawnNow = false;
            public int currentSpawned = 0;

            /// <summary>
            /// Time within the current cycle. It is cleared after 60 and by Reset, and it drives
            /// enemy type, speed and pattern phase.
            /// </summary>
            float timeInc = 0;
            float initialSpawnDelay = 3;

            /// <summary>
            /// Spread and base height for the Y of new spawns, both set by UpdateOffSetCurrent.
            /// </summary>
            float offSetCurrent = 0;
            float offSetBase = 0;
            /// <summary>
            /// True during the first 0.5 of each whenToChange window; it blocks spawning and
            /// enables pattern changes.
            /// </summary>
            bool spawnFreeze = false;
            float spawnFreezeTime = 0;
            /// <summary>
            /// Length of a pattern phase in timeInc units; the pattern table itself switches it
            /// between 2 and 1.
            /// </summary>
            public int whenToChange = 2;
            /// <summary>
            /// Sum of finished 60-unit cycles, so enemy speed keeps changing after timeInc resets.
            /// </summary>
            float keepSpeed = 0;

            int formToUse = (int)eeFormulaToUse.Sin;
            public int imageToUse = 0;

            /// <summary>
            /// Total time, never reset here; it speeds up spawning, and after 50 it forces random
            /// spawn heights.
            /// </summary>
            public float timeIncForever = 0;

            enum eeFormulaToUse
            {
                Sin = 0,
                Cos = 1,
                Tan = 2,
                SPECIAL = 3
            }

            /// <summary>
            /// Sign applied to each spawn's base height and formula argument, chosen per spawn.
            /// </summary>
            float signSwap = 1;

            bool attackRear = false;
            float signSwapAttackRear = 1;

            int timesSpawenFreezed = 0;

            bool[] changeDone = new bool[1000];

            /// <summary>
            /// Scales every spread value: 100 becomes 90, 25 becomes 22.5, 20 becomes 18.
            /// </summary>
            float offSetMod = 0.9f;

            Random ran = new Random();

            public EnemyManager()
            {
                // The foreach only counts slots; the array starts as nulls and each slot is filled
                // by index.
                int index = 0;
                foreach (Enemy e in enemies)
                {
                    enemies[index] = new Enemy();
                    index += 1;
                }
            }

            public void Reset()
            {
                // Clears only the cycle clock; keepSpeed, timeIncForever, spawn state and live
                // enemies carry over.
                timeInc = 0;
            }

            public void UpdateEnemies(float elapsedTime, CatManager catManager)
            {
                int currentEnemyIndex = 0;
                timeInc += elapsedTime;

                timeIncForever += elapsedTime;

                // Example: at timeInc 60.02, keepSpeed grows by 60.02 and the cycle restarts from
                // 0.
                if (timeInc > 60)
                {
                    keepSpeed += timeInc;
                    timeInc = 0;
                }

                // Runs before spawnFreeze is recomputed below, so it reads the freeze flag from
                // the previous call.
                UpdateOffSetCurrent(timeInc, spawnFreeze);

                foreach (Enemy value in enemies)
                {
                    if (enemies[currentEnemyIndex].alive)
                    {
                        // Horizontal step is 20 minus max(timeInc, keepSpeed)/500. With keepSpeed
                        // 120 an enemy moves 19.76 left, or 20.24 right when attackRear is set.
                        if (!attackRear)
                            enemies[currentEnemyIndex].enemyPosition.X -= (20 - Math.Max(timeInc, keepSpeed) / 500);

                        if (attackRear)
                            enemies[currentEnemyIndex].enemyPosition.X += (20 + Math.Max(timeInc, keepSpeed) / 500);


                        // Per-enemy bob of at most 2 per call; the index offsets the sine so that
                        // neighbours move out of step.
                        enemies[currentEnemyIndex].enemyPosition.Y -= 2*(float)Math.Sin(timeInc + currentEnemyIndex);

                        // Closes 1/50 of the vertical gap each call, so a gap of 90 moves the
                        // enemy by 1.8.
                        if (enemies[currentEnemyIndex].enemyPosition.Y > catManager.position.Y)
                        {
                            enemies[currentEnemyIndex].enemyPosition.Y -= (enemies[currentEnemyIndex].enemyPosition.Y - catManager.position.Y) / 50;
                        }

                        if (enemies[currentEnemyIndex].enemyPosition.Y < catManager.position.Y)
                        {
                            enemies[currentEnemyIndex].enemyPosition.Y += (catManager.position.Y - enemies[currentEnemyIndex].enemyPosition.Y) / 50;
                        }

                        // Horizontal homing is slower, 1/125 of the gap, and comes after the fixed
                        // step.
                        if (enemies[currentEnemyIndex].enemyPosition.X > catManager.position.X)
                        {
                            enemies[currentEnemyIndex].enemyPosition.X -= (enemies[currentEnemyIndex].enemyPosition.X - catManager.position.X) / 125;
                        }

                        if (enemies[currentEnemyIndex].enemyPosition.X < catManager.position.X)
                        {
                            enemies[currentEnemyIndex].enemyPosition.X += (catManager.position.X - enemies[currentEnemyIndex].enemyPosition.X) / 125;
                        }
                    }
                    currentEnemyIndex += 1;
                }

                // Holding this timer while a spawn is pending keeps that spawn queued until the
                // delay and freeze gates allow it.
                if (!spawnNow)
                    lastSpawned += elapsedTime;

                // The interval is spawnRate minus timeIncForever/100, floored at 10% of spawnRate.
                // At timeIncForever 20 it is 0.3, and from 45 on it stays at 0.05.
                if (lastSpawned > spawnRate - Math.Min(timeIncForever/100, spawnRate*0.9f))
                {
                    lastSpawned = 0;
                    spawnNow = true;
                }

                // With whenToChange 2, spawning pauses for timeInc in [0, 0.5), [2, 2.5), [4, 4.5)
                // and so on.
                if (timeInc%whenToChange < 0.5f)
                    spawnFreeze = true;
                else
                    spawnFreeze = false;

                // No spawns happen in the first 3 units of each cycle.
                if (spawnNow && timeInc >initialSpawnDelay && !spawnFreeze)
                {
                    enemies[currentSpawned].alive = true;

                    // This local shadows the field. The modulus is 2 or 3 at random, and a zero
                    // result puts the spawn on the negative side; slot 6 always gives 0.
                    int signSwap = currentSpawned % ran.Next(2,4);

                    if (signSwap == 0)
                        this.signSwap = -1;
                    else
                        this.signSwap = 1;

                    // Type by cycle time: Meow up to 20, Chopper from 20 to 22, then Chopper or
                    // Plane at random, because the upper bound of Next is exclusive.
                    enemies[currentSpawned].enemyType = (int)eeEnemies.Meow;
                    if (timeInc > 20)
                        enemies[currentSpawned].enemyType = (int)eeEnemies.Chopper;

                    if (timeInc > 22)
                        enemies[currentSpawned].enemyType = ran.Next(0, 2);

                    // Y = base × sign + spread × formula(slot × sign). Example: the Sin pattern
                    // with base 400, spread 90, slot 3 and sign 1 gives 400 + 90 × sin 3 ≈ 412.7.
                    if (formToUse == (int)eeFormulaToUse.Sin)
                        enemies[currentSpawned].enemyPosition = new Vector2(1350, offSetBase*this.signSwap + offSetCurrent * (float)Math.Sin(currentSpawned * this.signSwap));

                    if (formToUse == (int)eeFormulaToUse.Tan)
                        enemies[currentSpawned].enemyPosition = new Vector2(1350, offSetBase * this.signSwap + offSetCurrent * (float)Math.Tan(currentSpawned * this.signSwap));

                    // Checked last, so it overrides the Sin or Tan result; the cosine of a random
                    // integer from -100 to 99 scatters the height within ±spread.
                    if (timeIncForever > 50 || formToUse == (int)eeFormulaToUse.SPECIAL)
                        enemies[currentSpawned].enemyPosition = new Vector2(1350, offSetBase * this.signSwap + offSetCurrent * (float)Math.Cos(ran.Next(-100,100)));

                    // Ring index: after slot 99 the next spawn reuses slot 0, even if that enemy
                    // is alive.
                    currentSpawned += 1;

                    if (currentSpawned >= EnemyManagerStatic.numEnemies)
                        currentSpawned = 0;

                    spawnNow = false;
                }
            }

            /// <summary>
            /// Phase is (int)(timeInc / whenToChange), and changes apply only while frozen. Phases
            /// k and 30 − k share settings for k up to 14, with 0 paired with 30; 15, 31 and 32
            /// stand alone. Blocks run in order and whenToChange can change midway, so later blocks
            /// test a recomputed phase.
            /// </summary>
            public void UpdateOffSetCurrent(float timeInc, bool spawnFreeze)
            {

                if (((int)(timeInc / whenToChange) == 0 && spawnFreeze) || ((int)(timeInc / whenToChange) == 30 && spawnFreeze))
                {
                    offSetCurrent = 25*offSetMod;
                    offSetBase = 300;
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 1 && spawnFreeze) || ((int)(timeInc / whenToChange) == 29 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 400;
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 2 && spawnFreeze) || ((int)(timeInc / whenToChange) == 28 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 300+ran.Next(-1000,1000);
                    formToUse = (int)eeFormulaToUse.Tan;
                    // Example: timeInc 4.2 with whenToChange 2 is phase 2. After this line the
                    // phase reads 4, so the phase-4 block below also runs, replaces offSetBase
                    // with 400 and keeps Tan.
                    whenToChange = 1;
                }

                if (((int)(timeInc / whenToChange) == 3 && spawnFreeze) || ((int)(timeInc / whenToChange) == 27 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 150;
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 4 && spawnFreeze) || ((int)(timeInc / whenToChange) == 26 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 400;
                }

                if (((int)(timeInc / whenToChange) == 5 && spawnFreeze) || ((int)(timeInc / whenToChange) == 25 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 200;
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 6 && spawnFreeze) || ((int)(timeInc / whenToChange) == 24 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 600+ran.Next(-1000,1000);
                }

                if (((int)(timeInc / whenToChange) == 7 && spawnFreeze) || ((int)(timeInc / whenToChange) == 23 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 0;
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 8 && spawnFreeze) || ((int)(timeInc / whenToChange) == 22 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 300+ran.Next(-1000,1000);
                    // Restores 2-unit phases. At timeInc 8.2 under whenToChange 1, the recomputed
                    // phase is 4, which no later block matches.
                    whenToChange = 2;
                }

                if (((int)(timeInc / whenToChange) == 9 && spawnFreeze) || ((int)(timeInc / whenToChange) == 21 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 100;
                    formToUse = (int)eeFormulaToUse.SPECIAL;
                }

                if (((int)(timeInc / whenToChange) == 10 && spawnFreeze) || ((int)(timeInc / whenToChange) == 20 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 200;
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 11 && spawnFreeze) || ((int)(timeInc / whenToChange) == 19 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 400+ran.Next(-1000,1000);
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 12 && spawnFreeze) || ((int)(timeInc / whenToChange) == 18 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 500;
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 13 && spawnFreeze) || ((int)(timeInc / whenToChange) == 17 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 200;
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 14 && spawnFreeze) || ((int)(timeInc / whenToChange) == 16 && spawnFreeze))
                {
                    offSetCurrent = 100*offSetMod;
                    offSetBase = 400+ran.Next(-1000,1000);
                    formToUse = (int)eeFormulaToUse.Sin;
                }

                if (((int)(timeInc / whenToChange) == 15 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 100;
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 31 && spawnFreeze))
                {
                    offSetCurrent = 20*offSetMod;
                    offSetBase = 500 + ran.Next(-1000, 1000);
                    formToUse = (int)eeFormulaToUse.Tan;
                }

                if (((int)(timeInc / whenToChange) == 32 && spawnFreeze))
                {
                    offSetCurrent = 100* offSetMod;
                    offSetBase = 500 + ran.Next(-1000, 1000);
                    formToUse = (int)eeFormulaToUse.Sin;
                }
            }
        }

    public static class CatManagerStatic
    {
        public static float size = 50;
        public static int numBlur = 10;
    }

    /// <summary>
    /// Cat state: the position that enemies home in on, plus lives, experience and the trail ring.
    /// </summary>
    public class CatManager
    {
        public Vector2 position = new Vector2(590, 310);
        public float size = CatManagerStatic.size;
        public int catLives = 9;
        public int catEXP = 0;
        public float catSpeed = 8;
        public Color catColor = Color.White;

        /// <summary>
        /// Trail ring holding a position and a value per slot, written at blurIndex and wrapping
        /// after numBlur.
        /// </summary>
        public Vector2[] blurPositions = new Vector2[CatManagerStatic.numBlur];
        public float[] blurTran = new float[CatManagerStatic.numBlur];
        public float blurTranInc = 0.05f;
        public int blurIndex = 0;
        /// <summary>
        /// Minimum time between trail samples; at 0, every call with positive time records one.
        /// </summary>
        public float blurInc = 0;
        public float blurCurTime = 0;

        public CatManager()
        {
        }

        public void CatBlurIni(float gameTime)
        {

        }
        /// <summary>
        /// Raises every slot's value by blurTranInc before writing the newest sample at 0.5. With
        /// 10 slots and one sample per call, a slot climbs 0.5, 0.55 … 0.95, then reaches 1.0 just
        /// as it is overwritten back to 0.5.
        /// </summary>
        public void CatBlur(float gameTime)
        {
            blurCurTime += gameTime;

            int index = 0;
            foreach (Vector2 v in blurPositions)
            {
                blurTran[index] += blurTranInc;
                index += 1;
            }

            if (blurCurTime > blurInc)
            {
                blurCurTime = 0;
                blurPositions[blurIndex] = position;
                blurTran[blurIndex] = 0.5f;
                blurIndex += 1;

                if (blurIndex >= CatManagerStatic.numBlur)
                {
                    blurIndex = 0;
                }
            }
        }
    }
}
