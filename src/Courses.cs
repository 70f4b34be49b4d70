/*
 * Names the six courses plus a test course, numbered from zero.
 */
namespace AGameAboutMyCat
{
    public enum eeCourses
    {
        HCM1,
        HCM2,
        HCM3,
        MK1,
        MK2,
        MK3,
        TestCourse
    }
}
