/*
 * Holds shared grid dimensions of 128 by 72, plus a LevelGrid type built from an element count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace AGameAboutMyCat
{
    public static class LevelGridStatic
    {
        public static int gridSizeX = 128;
        public static int gridSizeY = 72;
    }

    public class LevelGrid
    {
        public LevelGrid(int numElements)
        {

        }
    }
}
