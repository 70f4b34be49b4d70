/*
 * Lists the two ice looks, rainbow and blue, numbered from zero.
 */
namespace AGameAboutMyCat
{
        public enum eeIceToDraw
        {
            rainbow = 0,
            blue = 1,
        }
}
