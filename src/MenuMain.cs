/*
 * Numbers the five main menu entries in list order, starting at zero.
 */
namespace AGameAboutMyCat
{
        public enum eeMenuMain
        {
            Litter_Box_Sledding = 0,
            Laser_Pointer_Cat_Toy = 1,
            Photos_of_My_Cat = 2,
            About_My_Cat = 3,
            Exit = 4
        }
}
