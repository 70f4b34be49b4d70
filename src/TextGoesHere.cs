/*
 * Holds a shared static sentence of text about the cat.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public static class TextGoesHere
    {
        public static string aboutMycat = "My cat is a very friendly cat.";
    }
}
