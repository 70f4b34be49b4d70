/*
 * Holds a single menu identifier, Main, with the value zero.
 */
namespace AGameAboutMyCat
{
        public enum eeMenus
        {
            Main = 0
        }
}
