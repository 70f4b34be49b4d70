/*
 * Computes course geometry. It finds which 1280-wide section the X of InputManagerStatic's final
 * offset falls in, and gives the height of the course curve at an index. GetYCoord chooses its
 * formula from CourseManagerStatic.currentCourse, so MK2 and HCM2 get a different shape from the
 * same parameters.
 */
namespace AGameAboutMyCat
{
    using Microsoft.Xna.Framework;
    using System;

        public class CourseSection
        {
            public float waveLengh = 1;
            public float amplitude = 1;
            public float startingOffset = 0;
            public float slopeDownBias = 10;
            public int index = 0;

            public CourseSection(int _index)
            {
                index = _index;
            }
        }

        public static class CourseFormulasStatic
        {

            public static int GetCourseSectionIndex()
            {
                // The cast truncates toward zero before Math.Abs, so an X of -2600 gives -2.03,
                // then -2, then section 2.
                return Math.Abs((int)(InputManagerStatic.GetFinalOffset().X / 1280f));
            }

            public static float GetXCoord(float currentIndex, float currentOffset)
            {
                return currentIndex + currentOffset;
            }


        public static float GetYCoord(float waveLengh, float amplitude, float startingOffset, float slopeDownBias, float currentIndex)
            {
                float returnValue = 0;

            // Exactly one branch runs, since the two conditions are complementary. With defaults
            // (1, 1, 0, 10) at index 30, other courses give cos(30) + 3 ≈ 3.15, while MK2/HCM2
            // multiply by bias/3 and give sin(30) + 100 ≈ 99.01.
            if (CourseManagerStatic.currentCourse != (int)eeCourses.MK2 && CourseManagerStatic.currentCourse != (int)eeCourses.HCM2)
                returnValue = (float)Math.Cos(currentIndex / waveLengh) * amplitude + currentIndex / slopeDownBias + startingOffset;

            if (CourseManagerStatic.currentCourse == (int)eeCourses.MK2 || CourseManagerStatic.currentCourse == (int)eeCourses.HCM2)
                returnValue = (float)Math.Sin(currentIndex / waveLengh) * amplitude + currentIndex * slopeDownBias/3.0f + startingOffset;

            return returnValue;
            }

        }
}
