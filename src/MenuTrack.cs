/*
 * Course entries sit one above their eeCourses values, because How2Play takes 0.
 */
namespace AGameAboutMyCat
{
        public enum eeMenuTrack
        {
            How2Play = 0,
            HCM1 = 1,
            HCM2 = 2,
            HCM3 = 3,
            MK1 = 4,
            MK2 = 5,
            MK3 = 6,
        }
}
