/*
 * Exercises the weapons, cannon and enemy timer of the laser pointer mode without a window, one
 * 60-per-second frame at a time. The shots are placed relative to a CatManager. xUnit builds a new
 * instance for each test, so each test starts with the guns just equipped by the constructor.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace AGameAboutMyCat.Tests
{
    // Laser Pointer Cat Toy after its prepare step (Game1, state 4), which equips the guns and resets the enemy timer.
    public class LaserPointerTests
    {
        const float Frame = 1f / 60f;
        readonly WeaponManager guns = new WeaponManager();
        readonly CatManager cat = new CatManager();

        public LaserPointerTests()
        {
            guns.equipWeapon(0, 1);
            guns.equipWeapon(1, 0);
        }

        /// <summary>
        /// Holds both triggers for the given number of frames, firing the right slot before the
        /// left in each frame.
        /// </summary>
        void Shoot(int frames)
        {
            var input = new InputManager { RTDown = true, LTDown = true };
            for (int n = 0; n < frames; n++)
            {
                guns.ShootWeapon(Frame, input, cat, (int)eeEquipSlots.Right);
                guns.ShootWeapon(Frame, input, cat, (int)eeEquipSlots.Left);
            }
        }

        [Fact]
        public void RTShotsFlyRightAndLTHeartsFall()
        {
            Shoot(1);
            Vector2 laser = guns.weapons[(int)eeEquipSlots.Right].bulletsPositions[0];
            Vector2 heart = guns.weapons[(int)eeEquipSlots.Left].bulletsPositions[0];
            Assert.Equal(cat.position + new Vector2(100, 60), laser);

            guns.UpdateBullets(Frame, (int)eeEquipSlots.Right, cat);
            guns.UpdateBullets(Frame, (int)eeEquipSlots.Left, cat);
            Assert.Equal(laser + new Vector2(15, 0), guns.weapons[(int)eeEquipSlots.Right].bulletsPositions[0]);
            Assert.Equal(heart + new Vector2(1, 3), guns.weapons[(int)eeEquipSlots.Left].bulletsPositions[0]);
        }

        [Fact]
        public void BeforeTheyAreEquippedEachGunMovesItsShotsByItsOwnType()
        {
            // Unequipped, the left slot's shot moves (15, 0) per update, the step the right slot's
            // shot takes once equipped, so the step follows the gun in the slot and not the slot.
            var fresh = new WeaponManager(); // left slot: the swirl gun, right slot: the heart gun
            fresh.ShootWeapon(Frame, new InputManager { LTDown = true }, cat, (int)eeEquipSlots.Left);
            Vector2 shot = fresh.weapons[(int)eeEquipSlots.Left].bulletsPositions[0];
            fresh.UpdateBullets(Frame, (int)eeEquipSlots.Left, cat);
            Assert.Equal(shot + new Vector2(15, 0), fresh.weapons[(int)eeEquipSlots.Left].bulletsPositions[0]);
        }

        [Fact]
        public void UpOrDownTurnsTheCannonASmallStepBetweenStraightUpAndLevel()
        {
            // One Up call lowers currentRot by less than 0.1 from rotDefault, and one Down call
            // returns it to rotDefault.
            var cannon = new Cannon();
            cannon.RotateCannon(new InputManager { upPressedPlayer = true });
            Assert.InRange(cannon.currentRot, CannonStatic.rotDefault - 0.1f, CannonStatic.rotDefault);
            cannon.RotateCannon(new InputManager { downPressedPlayer = true });
            Assert.Equal(CannonStatic.rotDefault, cannon.currentRot, 3);
        }

        [Fact]
        public void TheEyeLasersFireEveryFrameAndTheHeartsInABurstOfSixThenCool()
        {
            // Over 26 frames the right slot fires once a frame while the left stops at 6 and
            // overheats; within 14 more frames the left fires again.
            Shoot(26);
            Assert.Equal(26, guns.currentBulletR);
            Assert.Equal(6, guns.currentBulletL);
            Assert.True(guns.overheatL);

            Shoot(14);
            Assert.Equal(40, guns.currentBulletR);
            Assert.True(guns.currentBulletL > 6);
        }

        [Fact]
        public void EnemiesSpawnAfterTheFirstDelayWhichResetRestarts()
        {
            var enemies = new EnemyManager();
            // 174 frames is 2.9 seconds with nothing spawned; 186 more make 6 seconds, by which
            // the first enemy is alive.
            for (int n = 0; n < 174; n++)
                enemies.UpdateEnemies(Frame, cat);
            Assert.Equal(0, enemies.currentSpawned);
            for (int n = 0; n < 186; n++)
                enemies.UpdateEnemies(Frame, cat);
            Assert.True(enemies.enemies[0].alive);

            enemies.Reset();
            // The count just after Reset is the baseline, so the check holds whatever Reset does
            // to the count.
            int spawned = enemies.currentSpawned;
            for (int n = 0; n < 174; n++)
                enemies.UpdateEnemies(Frame, cat);
            Assert.Equal(spawned, enemies.currentSpawned);
            for (int n = 0; n < 186; n++)
                enemies.UpdateEnemies(Frame, cat);
            Assert.NotEqual(spawned, enemies.currentSpawned);
        }
    }
}
