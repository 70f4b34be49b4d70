/*
 * Provides static geometry helpers for hit tests; CircleCircle uses DistanceFromCenterXY to
 * compare the Euclidean distance between two centres with the sum of the radii.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace AGameAboutMyCat
{
    public static class CollisionTest
    {
        public static bool ResgionRegion(float AoriginX, float AoriginY, float AsizeX, float AsizeY, float BoriginX, float BoriginY, float BsizeX, float BsizeY)
        {
            return false;
        }

        public static bool CircleCircle(float X1, float Y1, float R1, float X2, float Y2, float R2)
        {
            bool temp = false;

            float distance = DistanceFromCenterXY(X1, Y1, X2, Y2);

            // Touching counts as a hit: centres (0,0) and (3,4) are 5 apart, so radii 2 and 3 give
            // true.
            if (distance <= R1 + R2)
                temp = true;

            return temp;
        }

        public static float DistanceFromCenterXY(float X1, float Y1, float X2, float Y2)
        {
            float xDist = X1 - X2;
            float yDist = Y1 - Y2;

            // The differences are squared, so the order of the two points does not change the
            // result.
            return (float)Math.Sqrt((xDist * xDist) + (yDist * yDist));
        }

        public static bool PointRegion(float PX, float PY, float RX, float RY)
        {
            return false;
        }
    }
}
