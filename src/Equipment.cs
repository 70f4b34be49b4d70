/*
 * Numbers the two equipment slots and the two weapon kinds from zero.
 */
namespace AGameAboutMyCat
{
        public enum eeEquipSlots
        {
            Right = 0,
            Left =1
        }

        public enum eeWeapons
        {
            HeartGun = 0,
            SwirlGun = 1
        }
}
