/*
 * Builds one course as an array of sections, fills each section's waveLengh, amplitude and
 * slopeDownBias from a hard-coded table chosen by courseID, then chains their startingOffset
 * values through CourseFormulasStatic.GetYCoord. Each later section is shifted by the gap between
 * the previous section sampled at 1279 and itself sampled at 0. After construction, Update counts
 * timeLeft down, raises a brief low-time warning and switches the GameManager to S_WrapUp at zero.
 * UpdateWrapUp then records a new high score and can request a save. GetMedalType and SetIce2Draw
 * use courseID to pick a medal number and an ice style in shared CourseManagerStatic state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace AGameAboutMyCat
{
    /// <summary>
    /// Nothing in the class resets gameSaveAttempted or adds to timeLeft, so a fresh instance is
    /// what gives a run a new timer and a new chance to record a high score. courseID drives every
    /// course-specific choice made here: the section table in the constructor, the medal
    /// thresholds, the ice style and the highscores slot.
    /// </summary>
    public class CourseManager
    {
        /// <summary>
        /// Set to true the first time UpdateWrapUp stores a new high score. After that UpdateWrapUp
        /// never stores or requests a save again for this instance, even if the points keep rising.
        /// It starts false in the constructor.
        /// </summary>
        public bool gameSaveAttempted;
        /// <summary>
        /// Number of sections requested by the caller, equal to courseSections.Length once the
        /// constructor has run.
        /// </summary>
        public int numOfSections;
        /// <summary>
        /// True only while timeLeft is above 9 and at most 11, because Update recomputes it from
        /// scratch on every call. For example 10.2 gives true, while 8.7 and 11.5 give false.
        /// </summary>
        public bool showlowTimeWarn;
        /// <summary>
        /// Remaining time for the run, starting at the constructor's time limit and reduced by each
        /// elapsed value passed to Update. It is not clamped, so it goes below zero once the limit
        /// passes, and Update keeps assigning the wrap-up state while it stays there.
        /// </summary>
        public float timeLeft;
        /// <summary>
        /// Compared with the eeCourses values cast to int to choose the section table, medal
        /// thresholds and ice style. UpdateWrapUp also uses it directly as the index into
        /// CourseManagerStatic.highscores, so it must be a valid index there.
        /// </summary>
        public int courseID;
        /// <summary>
        /// One CourseSection per index, each built with its own index. SetSectionFormulas writes
        /// the four curve parameters into an element, and SetStartingOffsets later rewrites
        /// startingOffset for every element after the first.
        /// </summary>
        public CourseSection[] courseSections;
        /// <summary>
        /// numSections sizes the section array, _courseID selects which table fills it and
        /// _timeLimit becomes the starting timeLeft. Every table writes sections 0 to 99, so a
        /// recognised course needs numSections of at least 100, otherwise SetSectionFormulas throws
        /// IndexOutOfRangeException at index numSections. With more than 100, sections past 99 keep
        /// their constructed values but still get chained offsets. For an id matching none of the
        /// six courses, the sections keep what the CourseSection constructor gives them and no
        /// offsets are chained.
        /// </summary>
        public CourseManager(int numSections, int _courseID, float _timeLimit)
        {
            // Every field is first reset to a neutral value. numOfSections, courseSections,
            // timeLeft and courseID are then overwritten from the arguments below, while
            // gameSaveAttempted and showlowTimeWarn stay false for the new run.
            gameSaveAttempted = false;
            numOfSections = 0;
            timeLeft = 0f;
            courseSections = null;
            courseID = 0;
            showlowTimeWarn = false;
            // Taken as given with no range check; its only effect on the logic is through the
            // array size allocated next.
            numOfSections = numSections;
            // The array must exist before any table runs, because SetSectionFormulas indexes into
            // it. A negative numSections throws OverflowException here. Zero gives an empty array,
            // which then fails at index 0 for a recognised course.
            courseSections = new CourseSection[numSections];
            // Loop counter for filling the array; it counts up to numSections so every slot is
            // visited exactly once.
            int index = 0;
            // The full time limit becomes the starting timeLeft that Update counts down from.
            timeLeft = _timeLimit;
            // Stored before the table checks below, since each if block compares against this
            // field rather than the argument.
            courseID = _courseID;
            // Each slot gets a CourseSection built with its own index. That way every element is
            // non-null before SetSectionFormulas dereferences it through courseSections[section].
            while (index < numSections)
            {
                courseSections[index] = new CourseSection(index);
                index++;
            }

            // HCM1 table: 100 calls, one per section in ascending order. Each passes
            // startingOffset 0 because SetStartingOffsets replaces that value afterwards for
            // sections 1 and up, while section 0 keeps 0. The number comment above each call names
            // the section it fills.
            if (courseID == (int)eeCourses.HCM1)
            {
                // num3 is the section index. Each call writes index num3 before the increment
                // after it, so the first call fills section 0 and the hundredth fills section 99,
                // leaving num3 at 100. Inserting or removing a call shifts every later section by
                // one.
                int num3 = 0;
                // 0
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                // Each increment belongs to the call just above it. Moving a call without its
                // increment would make two calls write the same section and leave another one with
                // its constructed values.
                num3++;
                // 1
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 2
                SetSectionFormulas(150f, 200f, 0f, 1.5f, num3);
                num3++;
                // 3
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(300f, 300f, 0f, 1000f, num3);
                num3++;
                // 6
                SetSectionFormulas(45f, 25f, 0f, -10f, num3);
                num3++;
                // 7
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 8
                SetSectionFormulas(300f, 100f, 0f, 5f, num3);
                num3++;
                // 9
                SetSectionFormulas(150f, 100f, 0f, 5f, num3);
                // Sections 10 to 14 repeat the parameters of sections 0 to 4 exactly: (100, 10,
                // 5), (150, 200, 0.4), (150, 200, 1.5), (100, 50, 5) and (200, 100, 1) for
                // wavelength, amplitude and bias.
                num3++;
                // 10
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(150f, 200f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 14
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 15
                SetSectionFormulas(300f, 100f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(450f, 500f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(50f, 100f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(100f, 150f, 0f, 5f, num3);
                num3++;
                // 20
                SetSectionFormulas(500f, 50f, 0f, 5f, num3);
                num3++;
                // 21
                SetSectionFormulas(200f, 100f, 0f, -5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 100f, 0f, 2f, num3);
                num3++;
                // 23
                SetSectionFormulas(200f, 100f, 0f, -5f, num3);
                num3++;
                // 24
                SetSectionFormulas(150f, 100f, 0f, 2f, num3);
                num3++;
                // 25
                SetSectionFormulas(100f, 10f, 0f, -100f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 100f, 0f, 3f, num3);
                num3++;
                // 27
                SetSectionFormulas(100f, 10f, 0f, -10f, num3);
                num3++;
                // 28
                SetSectionFormulas(100f, 50f, 0f, 10f, num3);
                num3++;
                // 29
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 30
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(250f, 100f, 0f, 2f, num3);
                num3++;
                // 33
                SetSectionFormulas(500f, 100f, 0f, 2f, num3);
                num3++;
                // 34
                SetSectionFormulas(150f, 200f, 0f, -2f, num3);
                num3++;
                // 35
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(100f, 10f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 41
                SetSectionFormulas(150f, 100f, 0f, 2f, num3);
                num3++;
                // 42
                SetSectionFormulas(150f, 100f, 0f, -5f, num3);
                num3++;
                // 43
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 44
                SetSectionFormulas(100f, 100f, 0f, 1f, num3);
                num3++;
                // 45
                SetSectionFormulas(300f, 250f, 0f, 1000f, num3);
                num3++;
                // 46
                SetSectionFormulas(415f, 125f, 0f, -10f, num3);
                num3++;
                // 47
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 48
                SetSectionFormulas(100f, 100f, 0f, 4f, num3);
                num3++;
                // 49
                SetSectionFormulas(150f, 100f, 0f, 5f, num3);
                num3++;
                // 50
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 51
                SetSectionFormulas(50f, 25f, 0f, 2f, num3);
                num3++;
                // 52
                SetSectionFormulas(150f, 100f, 0f, 2.5f, num3);
                num3++;
                // 53
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 54
                SetSectionFormulas(100f, 50f, 0f, -3f, num3);
                num3++;
                // 55
                SetSectionFormulas(100f, 50f, 0f, 3f, num3);
                num3++;
                // 56
                SetSectionFormulas(50f, 25f, 0f, -10f, num3);
                num3++;
                // 57
                SetSectionFormulas(50f, 100f, 0f, 5f, num3);
                num3++;
                // 58
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 59
                SetSectionFormulas(50f, 10f, 0f, 2f, num3);
                num3++;
                // 60
                SetSectionFormulas(163f, 50f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(250f, 100f, 0f, -3f, num3);
                num3++;
                // 63
                SetSectionFormulas(500f, 200f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(150f, 190f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 66
                SetSectionFormulas(40f, 10f, 0f, 4f, num3);
                num3++;
                // 67
                SetSectionFormulas(200f, 50f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 69
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 70
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(200f, 100f, 0f, 4f, num3);
                num3++;
                // 72
                SetSectionFormulas(250f, 100f, 0f, 4f, num3);
                num3++;
                // 73
                SetSectionFormulas(80f, 30f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(150f, 100f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 10f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 77
                SetSectionFormulas(100f, 10f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(206f, 100f, 0f, 10f, num3);
                num3++;
                // 79
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 100f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 100f, 0f, 1000f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 25f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(300f, 100f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(350f, 100f, 0f, 1000f, num3);
                num3++;
                // 90
                SetSectionFormulas(100f, 50f, 0f, 7f, num3);
                num3++;
                // 91
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 92
                SetSectionFormulas(200f, 100f, 0f, 20f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 200f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(150f, 200f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(100f, 10f, 0f, 6f, num3);
                num3++;
                // 98
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // Runs only after all 100 formulas for this course are in place, because each
                // offset is derived from the previous section's finished parameters. Calling it
                // earlier would chain from values that a later SetSectionFormulas call overwrites,
                // and that later call would also reset startingOffset to 0.
                SetStartingOffsets();

            }
            // HCM2 table, filled in the same way as HCM1. Compared with HCM1 it changes many
            // wavelengths and amplitudes; for example section 19 uses wavelength 1200 where HCM1
            // uses 100, and several stretches use wavelength 20 with amplitude 8.
            if (courseID == (int)eeCourses.HCM2)
            {
                // Each if block declares its own num3, so the tables share no counter and each one
                // starts again at section 0.
                int num3 = 0;
                // 0
                SetSectionFormulas(75f, 75f, 0f, 5f, num3);
                num3++;
                // 1
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 2
                SetSectionFormulas(250f, 200f, 0f, 1.5f, num3);
                num3++;
                // 3
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(200f, 300f, 0f, 3f, num3);
                num3++;
                // 6
                SetSectionFormulas(200f, 25f, 0f, -10f, num3);
                // Sections 7 to 10 all use wavelength 20, amplitude 8 and bias 5. The same
                // wavelength and amplitude pair returns at sections 28 to 30, 68 to 71 and 87 to
                // 89, there with biases that vary between 4 and 10.
                num3++;
                // 7
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 8
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 9
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 10
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(250f, 200f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(250f, 200f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(200f, 100f, 0f, 5f, num3);
                // Section 14 uses the set wavelength 200, amplitude 100, bias 0.25. HCM2 reuses it
                // at sections 23, 32, 41, 52, 62, 72, 78 and 85, and section 98 pairs bias 0.25
                // with wavelength 100 and amplitude 100.
                num3++;
                // 14
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 15
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(250f, 500f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(250f, 100f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(250f, 100f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(1200f, 150f, 0f, 5f, num3);
                num3++;
                // 20
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 21
                SetSectionFormulas(200f, 100f, 0f, -5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 100f, 0f, 2f, num3);
                num3++;
                // 23
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 24
                SetSectionFormulas(250f, 100f, 0f, 2f, num3);
                num3++;
                // 25
                SetSectionFormulas(200f, 10f, 0f, -10f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 100f, 0f, 3f, num3);
                num3++;
                // 27
                SetSectionFormulas(200f, 10f, 0f, -10f, num3);
                num3++;
                // 28
                SetSectionFormulas(20f, 8f, 0f, 10f, num3);
                num3++;
                // 29
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 30
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 33
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 34
                SetSectionFormulas(250f, 200f, 0f, -2f, num3);
                num3++;
                // 35
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(200f, 10f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 41
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 42
                SetSectionFormulas(250f, 100f, 0f, -5f, num3);
                num3++;
                // 43
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 44
                SetSectionFormulas(100f, 100f, 0f, 1f, num3);
                num3++;
                // 45
                SetSectionFormulas(200f, 250f, 0f, 10f, num3);
                num3++;
                // 46
                SetSectionFormulas(215f, 125f, 0f, -10f, num3);
                num3++;
                // 47
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 48
                SetSectionFormulas(200f, 100f, 0f, 4f, num3);
                num3++;
                // 49
                SetSectionFormulas(250f, 100f, 0f, 5f, num3);
                num3++;
                // 50
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 51
                SetSectionFormulas(250f, 25f, 0f, 2f, num3);
                num3++;
                // 52
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 53
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 54
                SetSectionFormulas(200f, 50f, 0f, -3f, num3);
                num3++;
                // 55
                SetSectionFormulas(200f, 50f, 0f, 3f, num3);
                num3++;
                // 56
                SetSectionFormulas(250f, 25f, 0f, -10f, num3);
                num3++;
                // 57
                SetSectionFormulas(250f, 100f, 0f, 5f, num3);
                num3++;
                // 58
                SetSectionFormulas(250f, 100f, 0f, 0.5f, num3);
                num3++;
                // 59
                SetSectionFormulas(250f, 10f, 0f, 2f, num3);
                num3++;
                // 60
                SetSectionFormulas(263f, 50f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 63
                SetSectionFormulas(100f, 200f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(250f, 190f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 66
                SetSectionFormulas(240f, 10f, 0f, 4f, num3);
                num3++;
                // 67
                SetSectionFormulas(100f, 50f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(20f, 8f, 0f, 10f, num3);
                num3++;
                // 69
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 70
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(20f, 8f, 0f, 4f, num3);
                num3++;
                // 72
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 73
                SetSectionFormulas(280f, 30f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(250f, 100f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 10f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 77
                SetSectionFormulas(200f, 10f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 79
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 100f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(250f, 100f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(250f, 100f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 100f, 0f, 0.25f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 25f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(20f, 8f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(20f, 8f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(20f, 8f, 0f, 10f, num3);
                num3++;
                // 90
                SetSectionFormulas(200f, 50f, 0f, 7f, num3);
                num3++;
                // 91
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 92
                SetSectionFormulas(200f, 100f, 0f, 0.1f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 200f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(250f, 200f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(200f, 10f, 0f, 6f, num3);
                num3++;
                // 98
                SetSectionFormulas(100f, 100f, 0f, 0.25f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // Chains the HCM2 offsets once its table is complete, just as the HCM1 block does.
                SetStartingOffsets();

            }
            // HCM3 table. In every section it keeps HCM1's wavelength and slopeDownBias, and most
            // amplitudes are doubled; for example section 3 goes from 50 to 100 and section 16
            // from 500 to 1000. The exceptions are section 0 (10 to 50), sections 1 and 2 (both
            // stay 200), section 45 (250 to 300) and section 64 (190 to 360).
            if (courseID == (int)eeCourses.HCM3)
            {
                // Fresh section counter for HCM3, starting at 0.
                int num3 = 0;
                // 0
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 1
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 2
                SetSectionFormulas(150f, 200f, 0f, 1.5f, num3);
                num3++;
                // 3
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 200f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(300f, 600f, 0f, 1000f, num3);
                num3++;
                // 6
                SetSectionFormulas(45f, 50f, 0f, -10f, num3);
                num3++;
                // 7
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 8
                SetSectionFormulas(300f, 200f, 0f, 5f, num3);
                num3++;
                // 9
                SetSectionFormulas(150f, 200f, 0f, 5f, num3);
                num3++;
                // 10
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(150f, 400f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(150f, 400f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 14
                SetSectionFormulas(200f, 200f, 0f, 1f, num3);
                num3++;
                // 15
                SetSectionFormulas(300f, 200f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(450f, 1000f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(50f, 200f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(150f, 200f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(100f, 300f, 0f, 5f, num3);
                num3++;
                // 20
                SetSectionFormulas(500f, 100f, 0f, 5f, num3);
                num3++;
                // 21
                SetSectionFormulas(200f, 200f, 0f, -5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 200f, 0f, 2f, num3);
                num3++;
                // 23
                SetSectionFormulas(200f, 200f, 0f, -5f, num3);
                num3++;
                // 24
                SetSectionFormulas(150f, 200f, 0f, 2f, num3);
                num3++;
                // 25
                SetSectionFormulas(100f, 20f, 0f, -100f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 200f, 0f, 3f, num3);
                num3++;
                // 27
                SetSectionFormulas(100f, 20f, 0f, -10f, num3);
                num3++;
                // 28
                SetSectionFormulas(100f, 100f, 0f, 10f, num3);
                num3++;
                // 29
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 30
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 200f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(250f, 200f, 0f, 2f, num3);
                num3++;
                // 33
                SetSectionFormulas(500f, 200f, 0f, 2f, num3);
                num3++;
                // 34
                SetSectionFormulas(150f, 400f, 0f, -2f, num3);
                num3++;
                // 35
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(100f, 20f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 200f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 41
                SetSectionFormulas(150f, 200f, 0f, 2f, num3);
                num3++;
                // 42
                SetSectionFormulas(150f, 200f, 0f, -5f, num3);
                num3++;
                // 43
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 44
                SetSectionFormulas(100f, 200f, 0f, 1f, num3);
                num3++;
                // 45
                SetSectionFormulas(300f, 300f, 0f, 1000f, num3);
                num3++;
                // 46
                SetSectionFormulas(415f, 250f, 0f, -10f, num3);
                num3++;
                // 47
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 48
                SetSectionFormulas(100f, 200f, 0f, 4f, num3);
                num3++;
                // 49
                SetSectionFormulas(150f, 200f, 0f, 5f, num3);
                num3++;
                // 50
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 51
                SetSectionFormulas(50f, 50f, 0f, 2f, num3);
                num3++;
                // 52
                SetSectionFormulas(150f, 200f, 0f, 2.5f, num3);
                num3++;
                // 53
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 54
                SetSectionFormulas(100f, 100f, 0f, -3f, num3);
                num3++;
                // 55
                SetSectionFormulas(100f, 100f, 0f, 3f, num3);
                num3++;
                // 56
                SetSectionFormulas(50f, 50f, 0f, -10f, num3);
                num3++;
                // 57
                SetSectionFormulas(50f, 200f, 0f, 5f, num3);
                num3++;
                // 58
                SetSectionFormulas(150f, 200f, 0f, 0.5f, num3);
                num3++;
                // 59
                SetSectionFormulas(50f, 20f, 0f, 2f, num3);
                num3++;
                // 60
                SetSectionFormulas(163f, 100f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 200f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(250f, 200f, 0f, -3f, num3);
                num3++;
                // 63
                SetSectionFormulas(500f, 400f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(150f, 360f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 66
                SetSectionFormulas(40f, 20f, 0f, 4f, num3);
                num3++;
                // 67
                SetSectionFormulas(200f, 100f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(200f, 200f, 0f, 10f, num3);
                num3++;
                // 69
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 70
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(200f, 200f, 0f, 4f, num3);
                num3++;
                // 72
                SetSectionFormulas(250f, 200f, 0f, 4f, num3);
                num3++;
                // 73
                SetSectionFormulas(80f, 60f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(150f, 200f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 20f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 77
                SetSectionFormulas(100f, 20f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(206f, 200f, 0f, 10f, num3);
                num3++;
                // 79
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 200f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(150f, 200f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(150f, 200f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 100f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 200f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 200f, 0f, 1000f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 50f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(300f, 200f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(350f, 200f, 0f, 1000f, num3);
                num3++;
                // 90
                SetSectionFormulas(100f, 100f, 0f, 7f, num3);
                num3++;
                // 91
                SetSectionFormulas(200f, 200f, 0f, -2f, num3);
                num3++;
                // 92
                SetSectionFormulas(200f, 200f, 0f, 20f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 400f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(150f, 400f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(100f, 20f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(100f, 20f, 0f, 6f, num3);
                num3++;
                // 98
                SetSectionFormulas(200f, 200f, 0f, 10f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 20f, 0f, 5f, num3);
                num3++;
                // Chains HCM3's offsets after its last section, as in the other course blocks.
                SetStartingOffsets();

            }
            // MK1 table, filled in the same ascending order. Several stretches follow a pattern:
            // sections 29 to 32 repeat wavelength 200, amplitude 100, bias -2; 41 to 49 alternate
            // the bias sign; 50 to 59 ramp the amplitude; and 89 to 92 repeat wavelength 350,
            // amplitude 100, bias 1000.
            if (courseID == (int)eeCourses.MK1)
            {
                // Section counter for MK1, starting at 0 like every other table.
                int num3 = 0;
                // 0
                SetSectionFormulas(128f, 20f, 0f, 4f, num3);
                num3++;
                // 1
                SetSectionFormulas(128f, 256f, 0f, 0.5f, num3);
                num3++;
                // 2
                SetSectionFormulas(128f, 40f, 0f, 1f, num3);
                num3++;
                // 3
                SetSectionFormulas(128f, 50f, 0f, 1f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(300f, 200f, 0f, -2f, num3);
                num3++;
                // 6
                SetSectionFormulas(450f, 25f, 0f, -5f, num3);
                num3++;
                // 7
                SetSectionFormulas(100f, 10f, 0f, 2f, num3);
                num3++;
                // 8
                SetSectionFormulas(300f, 100f, 0f, 2f, num3);
                num3++;
                // 9
                SetSectionFormulas(150f, 100f, 0f, 2f, num3);
                num3++;
                // 10
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(150f, 200f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 14
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 15
                SetSectionFormulas(300f, 300f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(450f, 500f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(500f, 500f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(50f, 25f, 0f, -10f, num3);
                // Sections 19 and 20 share wavelength 50, amplitude 25, bias -10. Sections 23 to
                // 28 all use bias 10, with wavelength and amplitude changing between them.
                num3++;
                // 20
                SetSectionFormulas(50f, 25f, 0f, -10f, num3);
                num3++;
                // 21
                SetSectionFormulas(250f, 100f, 0f, -1.5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 100f, 0f, 0.25f, num3);
                num3++;
                // 23
                SetSectionFormulas(150f, 100f, 0f, 10f, num3);
                num3++;
                // 24
                SetSectionFormulas(150f, 100f, 0f, 10f, num3);
                num3++;
                // 25
                SetSectionFormulas(100f, 10f, 0f, 10f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 27
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 28
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 29
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 30
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 33
                SetSectionFormulas(200f, 100f, 0f, 0.5f, num3);
                num3++;
                // 34
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 35
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(100f, 10f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                // Sections 41 to 49 keep wavelength 150 and amplitude 100, while slopeDownBias
                // alternates in sign and shrinks in size: 1, -1, 0.9, -0.9, 0.8, -0.8, 0.7, -0.7,
                // 0.6.
                num3++;
                // 41
                SetSectionFormulas(150f, 100f, 0f, 1f, num3);
                num3++;
                // 42
                SetSectionFormulas(150f, 100f, 0f, -1f, num3);
                num3++;
                // 43
                SetSectionFormulas(150f, 100f, 0f, 0.9f, num3);
                num3++;
                // 44
                SetSectionFormulas(150f, 100f, 0f, -0.9f, num3);
                num3++;
                // 45
                SetSectionFormulas(150f, 100f, 0f, 0.8f, num3);
                num3++;
                // 46
                SetSectionFormulas(150f, 100f, 0f, -0.8f, num3);
                num3++;
                // 47
                SetSectionFormulas(150f, 100f, 0f, 0.7f, num3);
                num3++;
                // 48
                SetSectionFormulas(150f, 100f, 0f, -0.7f, num3);
                num3++;
                // 49
                SetSectionFormulas(150f, 100f, 0f, 0.6f, num3);
                // Sections 50 to 59 keep wavelength 100 and bias 4 and raise the amplitude by 10
                // per section, from 10 at section 50 to 100 at section 59.
                num3++;
                // 50
                SetSectionFormulas(100f, 10f, 0f, 4f, num3);
                num3++;
                // 51
                SetSectionFormulas(100f, 20f, 0f, 4f, num3);
                num3++;
                // 52
                SetSectionFormulas(100f, 30f, 0f, 4f, num3);
                num3++;
                // 53
                SetSectionFormulas(100f, 40f, 0f, 4f, num3);
                num3++;
                // 54
                SetSectionFormulas(100f, 50f, 0f, 4f, num3);
                num3++;
                // 55
                SetSectionFormulas(100f, 60f, 0f, 4f, num3);
                num3++;
                // 56
                SetSectionFormulas(100f, 70f, 0f, 4f, num3);
                num3++;
                // 57
                SetSectionFormulas(100f, 80f, 0f, 4f, num3);
                num3++;
                // 58
                SetSectionFormulas(100f, 90f, 0f, 4f, num3);
                num3++;
                // 59
                SetSectionFormulas(100f, 100f, 0f, 4f, num3);
                num3++;
                // 60
                SetSectionFormulas(163f, 50f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(250f, 100f, 0f, -3f, num3);
                num3++;
                // 63
                SetSectionFormulas(250f, 200f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(150f, 190f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(100f, 10f, 0f, 1f, num3);
                num3++;
                // 66
                SetSectionFormulas(40f, 10f, 0f, 1f, num3);
                num3++;
                // 67
                SetSectionFormulas(200f, 50f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(200f, 100f, 0f, -1f, num3);
                num3++;
                // 69
                SetSectionFormulas(100f, 10f, 0f, 0.25f, num3);
                num3++;
                // 70
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 72
                SetSectionFormulas(250f, 100f, 0f, -2f, num3);
                num3++;
                // 73
                SetSectionFormulas(80f, 30f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(150f, 100f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 10f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(250f, 100f, 0f, 4f, num3);
                num3++;
                // 77
                SetSectionFormulas(100f, 10f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(206f, 100f, 0f, 10f, num3);
                num3++;
                // 79
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 100f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 100f, 0f, 1000f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 25f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(300f, 100f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(350f, 100f, 0f, 1000f, num3);
                num3++;
                // 90
                SetSectionFormulas(350f, 100f, 0f, 1000f, num3);
                num3++;
                // 91
                SetSectionFormulas(350f, 100f, 0f, 1000f, num3);
                num3++;
                // 92
                SetSectionFormulas(350f, 100f, 0f, 1000f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 200f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(150f, 200f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 98
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // Chains MK1's offsets once all 100 sections are set.
                SetStartingOffsets();

            }
            // MK2 table. Most sections copy MK1; the changes include section 5's bias -1 instead
            // of -2 and section 6's amplitude 250 instead of 25. They also include amplitude 200
            // instead of 500 at sections 16 and 17, bias -1 instead of -10 at section 19, bias 2
            // instead of 10 at sections 24 to 28, wavelength 50 instead of 200 at section 67, and
            // biases 10, 10, 10, 5 and 1 at sections 85 and 89 to 92 where MK1 has 1000.
            if (courseID == (int)eeCourses.MK2)
            {
                // Section counter for MK2, independent of the other blocks' counters.
                int num3 = 0;
                // 0
                SetSectionFormulas(128f, 20f, 0f, 4f, num3);
                num3++;
                // 1
                SetSectionFormulas(128f, 256f, 0f, 0.5f, num3);
                num3++;
                // 2
                SetSectionFormulas(128f, 40f, 0f, 1f, num3);
                num3++;
                // 3
                SetSectionFormulas(128f, 50f, 0f, 1f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(300f, 200f, 0f, -1f, num3);
                num3++;
                // 6
                SetSectionFormulas(450f, 250f, 0f, -5f, num3);
                num3++;
                // 7
                SetSectionFormulas(100f, 10f, 0f, 2f, num3);
                num3++;
                // 8
                SetSectionFormulas(300f, 100f, 0f, 2f, num3);
                num3++;
                // 9
                SetSectionFormulas(150f, 100f, 0f, 2f, num3);
                num3++;
                // 10
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(150f, 200f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(150f, 200f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 14
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 15
                SetSectionFormulas(300f, 300f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(450f, 200f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(500f, 200f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(50f, 25f, 0f, -1f, num3);
                num3++;
                // 20
                SetSectionFormulas(50f, 25f, 0f, -10f, num3);
                num3++;
                // 21
                SetSectionFormulas(250f, 100f, 0f, -1.5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 100f, 0f, 0.25f, num3);
                num3++;
                // 23
                SetSectionFormulas(150f, 100f, 0f, 10f, num3);
                num3++;
                // 24
                SetSectionFormulas(150f, 100f, 0f, 2f, num3);
                num3++;
                // 25
                SetSectionFormulas(100f, 10f, 0f, 2f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 27
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 28
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 29
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 30
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 33
                SetSectionFormulas(200f, 100f, 0f, 0.5f, num3);
                num3++;
                // 34
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 35
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(100f, 10f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 100f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 41
                SetSectionFormulas(150f, 100f, 0f, 1f, num3);
                num3++;
                // 42
                SetSectionFormulas(150f, 100f, 0f, -1f, num3);
                num3++;
                // 43
                SetSectionFormulas(150f, 100f, 0f, 0.9f, num3);
                num3++;
                // 44
                SetSectionFormulas(150f, 100f, 0f, -0.9f, num3);
                num3++;
                // 45
                SetSectionFormulas(150f, 100f, 0f, 0.8f, num3);
                num3++;
                // 46
                SetSectionFormulas(150f, 100f, 0f, -0.8f, num3);
                num3++;
                // 47
                SetSectionFormulas(150f, 100f, 0f, 0.7f, num3);
                num3++;
                // 48
                SetSectionFormulas(150f, 100f, 0f, -0.7f, num3);
                num3++;
                // 49
                SetSectionFormulas(150f, 100f, 0f, 0.6f, num3);
                num3++;
                // 50
                SetSectionFormulas(100f, 10f, 0f, 4f, num3);
                num3++;
                // 51
                SetSectionFormulas(100f, 20f, 0f, 4f, num3);
                num3++;
                // 52
                SetSectionFormulas(100f, 30f, 0f, 4f, num3);
                num3++;
                // 53
                SetSectionFormulas(100f, 40f, 0f, 4f, num3);
                num3++;
                // 54
                SetSectionFormulas(100f, 50f, 0f, 4f, num3);
                num3++;
                // 55
                SetSectionFormulas(100f, 60f, 0f, 4f, num3);
                num3++;
                // 56
                SetSectionFormulas(100f, 70f, 0f, 4f, num3);
                num3++;
                // 57
                SetSectionFormulas(100f, 80f, 0f, 4f, num3);
                num3++;
                // 58
                SetSectionFormulas(100f, 90f, 0f, 4f, num3);
                num3++;
                // 59
                SetSectionFormulas(100f, 100f, 0f, 4f, num3);
                num3++;
                // 60
                SetSectionFormulas(163f, 50f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 100f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(250f, 100f, 0f, -3f, num3);
                num3++;
                // 63
                SetSectionFormulas(250f, 200f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(150f, 190f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(100f, 10f, 0f, 1f, num3);
                num3++;
                // 66
                SetSectionFormulas(40f, 10f, 0f, 1f, num3);
                num3++;
                // 67
                SetSectionFormulas(50f, 50f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(200f, 100f, 0f, -1f, num3);
                num3++;
                // 69
                SetSectionFormulas(100f, 10f, 0f, 0.25f, num3);
                num3++;
                // 70
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 72
                SetSectionFormulas(250f, 100f, 0f, -2f, num3);
                num3++;
                // 73
                SetSectionFormulas(80f, 30f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(150f, 100f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 10f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(250f, 100f, 0f, 4f, num3);
                num3++;
                // 77
                SetSectionFormulas(100f, 10f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(206f, 100f, 0f, 10f, num3);
                num3++;
                // 79
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 100f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(150f, 100f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 100f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 100f, 0f, 10f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 25f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(300f, 100f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(350f, 100f, 0f, 10f, num3);
                num3++;
                // 90
                SetSectionFormulas(350f, 100f, 0f, 10f, num3);
                num3++;
                // 91
                SetSectionFormulas(350f, 100f, 0f, 5f, num3);
                num3++;
                // 92
                SetSectionFormulas(350f, 100f, 0f, 1f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 200f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(150f, 200f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(100f, 10f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 98
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 10f, 0f, 5f, num3);
                num3++;
                // Chains MK2's offsets after its table, the same call every recognised course ends
                // with.
                SetStartingOffsets();

            }
            // MK3 table. In every section it keeps MK1's wavelength and slopeDownBias, and most
            // amplitudes are five times MK1's; for example section 2 goes from 40 to 200 and
            // section 5 from 200 to 1000. The exceptions are sections 0 and 1 (unchanged at 20 and
            // 256), sections 16 and 17 (500 to 1000) and section 64 (190 to 870).
            if (courseID == (int)eeCourses.MK3)
            {
                int num3 = 0;
                // 0
                SetSectionFormulas(128f, 20f, 0f, 4f, num3);
                num3++;
                // 1
                SetSectionFormulas(128f, 256f, 0f, 0.5f, num3);
                num3++;
                // 2
                SetSectionFormulas(128f, 200f, 0f, 1f, num3);
                num3++;
                // 3
                SetSectionFormulas(128f, 250f, 0f, 1f, num3);
                num3++;
                // 4
                SetSectionFormulas(200f, 500f, 0f, 1f, num3);
                num3++;
                // 5
                SetSectionFormulas(300f, 1000f, 0f, -2f, num3);
                num3++;
                // 6
                SetSectionFormulas(450f, 125f, 0f, -5f, num3);
                num3++;
                // 7
                SetSectionFormulas(100f, 50f, 0f, 2f, num3);
                num3++;
                // 8
                SetSectionFormulas(300f, 500f, 0f, 2f, num3);
                num3++;
                // 9
                SetSectionFormulas(150f, 500f, 0f, 2f, num3);
                num3++;
                // 10
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 11
                SetSectionFormulas(150f, 1000f, 0f, 0.4f, num3);
                num3++;
                // 12
                SetSectionFormulas(150f, 1000f, 0f, 1.5f, num3);
                num3++;
                // 13
                SetSectionFormulas(100f, 250f, 0f, 5f, num3);
                num3++;
                // 14
                SetSectionFormulas(200f, 500f, 0f, 1f, num3);
                num3++;
                // 15
                SetSectionFormulas(300f, 1500f, 0f, 1f, num3);
                num3++;
                // 16
                SetSectionFormulas(450f, 1000f, 0f, -10f, num3);
                num3++;
                // 17
                SetSectionFormulas(500f, 1000f, 0f, 5f, num3);
                num3++;
                // 18
                SetSectionFormulas(150f, 500f, 0f, 0.5f, num3);
                num3++;
                // 19
                SetSectionFormulas(50f, 125f, 0f, -10f, num3);
                num3++;
                // 20
                SetSectionFormulas(50f, 125f, 0f, -10f, num3);
                num3++;
                // 21
                SetSectionFormulas(250f, 500f, 0f, -1.5f, num3);
                num3++;
                // 22
                SetSectionFormulas(250f, 500f, 0f, 0.25f, num3);
                num3++;
                // 23
                SetSectionFormulas(150f, 500f, 0f, 10f, num3);
                num3++;
                // 24
                SetSectionFormulas(150f, 500f, 0f, 10f, num3);
                num3++;
                // 25
                SetSectionFormulas(100f, 50f, 0f, 10f, num3);
                num3++;
                // 26
                SetSectionFormulas(200f, 500f, 0f, 10f, num3);
                num3++;
                // 27
                SetSectionFormulas(200f, 500f, 0f, 10f, num3);
                num3++;
                // 28
                SetSectionFormulas(200f, 500f, 0f, 10f, num3);
                num3++;
                // 29
                SetSectionFormulas(200f, 500f, 0f, -2f, num3);
                num3++;
                // 30
                SetSectionFormulas(200f, 500f, 0f, -2f, num3);
                num3++;
                // 31
                SetSectionFormulas(200f, 500f, 0f, -2f, num3);
                num3++;
                // 32
                SetSectionFormulas(200f, 500f, 0f, -2f, num3);
                num3++;
                // 33
                SetSectionFormulas(200f, 500f, 0f, 0.5f, num3);
                num3++;
                // 34
                SetSectionFormulas(200f, 500f, 0f, 10f, num3);
                num3++;
                // 35
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 36
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 37
                SetSectionFormulas(100f, 50f, 0f, 4f, num3);
                num3++;
                // 38
                SetSectionFormulas(200f, 500f, 0f, 1f, num3);
                num3++;
                // 39
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 40
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 41
                SetSectionFormulas(150f, 500f, 0f, 1f, num3);
                num3++;
                // 42
                SetSectionFormulas(150f, 500f, 0f, -1f, num3);
                num3++;
                // 43
                SetSectionFormulas(150f, 500f, 0f, 0.9f, num3);
                num3++;
                // 44
                SetSectionFormulas(150f, 500f, 0f, -0.9f, num3);
                num3++;
                // 45
                SetSectionFormulas(150f, 500f, 0f, 0.8f, num3);
                num3++;
                // 46
                SetSectionFormulas(150f, 500f, 0f, -0.8f, num3);
                num3++;
                // 47
                SetSectionFormulas(150f, 500f, 0f, 0.7f, num3);
                num3++;
                // 48
                SetSectionFormulas(150f, 500f, 0f, -0.7f, num3);
                num3++;
                // 49
                SetSectionFormulas(150f, 500f, 0f, 0.6f, num3);
                // Sections 50 to 59 repeat MK1's ramp scaled by five. The amplitude rises by 50
                // per section from 50 to 500, at wavelength 100 and bias 4.
                num3++;
                // 50
                SetSectionFormulas(100f, 50f, 0f, 4f, num3);
                num3++;
                // 51
                SetSectionFormulas(100f, 100f, 0f, 4f, num3);
                num3++;
                // 52
                SetSectionFormulas(100f, 150f, 0f, 4f, num3);
                num3++;
                // 53
                SetSectionFormulas(100f, 200f, 0f, 4f, num3);
                num3++;
                // 54
                SetSectionFormulas(100f, 250f, 0f, 4f, num3);
                num3++;
                // 55
                SetSectionFormulas(100f, 300f, 0f, 4f, num3);
                num3++;
                // 56
                SetSectionFormulas(100f, 350f, 0f, 4f, num3);
                num3++;
                // 57
                SetSectionFormulas(100f, 400f, 0f, 4f, num3);
                num3++;
                // 58
                SetSectionFormulas(100f, 450f, 0f, 4f, num3);
                num3++;
                // 59
                SetSectionFormulas(100f, 500f, 0f, 4f, num3);
                num3++;
                // 60
                SetSectionFormulas(163f, 250f, 0f, 5f, num3);
                num3++;
                // 61
                SetSectionFormulas(200f, 500f, 0f, -2f, num3);
                num3++;
                // 62
                SetSectionFormulas(250f, 500f, 0f, -3f, num3);
                num3++;
                // 63
                SetSectionFormulas(250f, 1000f, 0f, 2f, num3);
                num3++;
                // 64
                SetSectionFormulas(150f, 870f, 0f, -10f, num3);
                num3++;
                // 65
                SetSectionFormulas(100f, 50f, 0f, 1f, num3);
                num3++;
                // 66
                SetSectionFormulas(40f, 50f, 0f, 1f, num3);
                num3++;
                // 67
                SetSectionFormulas(200f, 250f, 0f, -10f, num3);
                num3++;
                // 68
                SetSectionFormulas(200f, 500f, 0f, -1f, num3);
                num3++;
                // 69
                SetSectionFormulas(100f, 50f, 0f, 0.25f, num3);
                num3++;
                // 70
                SetSectionFormulas(100f, 250f, 0f, 5f, num3);
                num3++;
                // 71
                SetSectionFormulas(100f, 250f, 0f, 5f, num3);
                num3++;
                // 72
                SetSectionFormulas(250f, 500f, 0f, -2f, num3);
                num3++;
                // 73
                SetSectionFormulas(80f, 150f, 0f, -2f, num3);
                num3++;
                // 74
                SetSectionFormulas(150f, 500f, 0f, 3f, num3);
                num3++;
                // 75
                SetSectionFormulas(100f, 50f, 0f, -5f, num3);
                num3++;
                // 76
                SetSectionFormulas(250f, 500f, 0f, 4f, num3);
                num3++;
                // 77
                SetSectionFormulas(100f, 50f, 0f, -10f, num3);
                num3++;
                // 78
                SetSectionFormulas(206f, 500f, 0f, 10f, num3);
                num3++;
                // 79
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 80
                SetSectionFormulas(300f, 500f, 0f, 5f, num3);
                num3++;
                // 81
                SetSectionFormulas(150f, 500f, 0f, 0.5f, num3);
                num3++;
                // 82
                SetSectionFormulas(150f, 500f, 0f, 0.5f, num3);
                num3++;
                // 83
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 84
                SetSectionFormulas(200f, 500f, 0f, 2f, num3);
                num3++;
                // 85
                SetSectionFormulas(200f, 500f, 0f, 1000f, num3);
                num3++;
                // 86
                SetSectionFormulas(450f, 125f, 0f, -10f, num3);
                num3++;
                // 87
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 88
                SetSectionFormulas(300f, 500f, 0f, 10f, num3);
                num3++;
                // 89
                SetSectionFormulas(350f, 500f, 0f, 1000f, num3);
                num3++;
                // 90
                SetSectionFormulas(350f, 500f, 0f, 1000f, num3);
                num3++;
                // 91
                SetSectionFormulas(350f, 500f, 0f, 1000f, num3);
                num3++;
                // 92
                SetSectionFormulas(350f, 500f, 0f, 1000f, num3);
                num3++;
                // 93
                SetSectionFormulas(500f, 1000f, 0f, 4f, num3);
                num3++;
                // 94
                SetSectionFormulas(150f, 1000f, 0f, -2f, num3);
                num3++;
                // 95
                SetSectionFormulas(100f, 50f, 0f, 5f, num3);
                num3++;
                // 96
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 97
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 98
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // 99
                SetSectionFormulas(200f, 50f, 0f, 5f, num3);
                num3++;
                // This is the last table. An id matching none of the six blocks reaches the end of
                // the constructor without any SetStartingOffsets call.
                SetStartingOffsets();
            }
        }
        /// <summary>
        /// Maps the object's trickPointsTotal to a medal number for this course: 0 below the first
        /// threshold, and 3, 2 or 1 as it reaches thresholds [0], [1] and [2]. The checks are plain
        /// ifs, not else-if, so each satisfied check overwrites the one before and the last
        /// satisfied threshold wins. With ascending thresholds, more points give a smaller number.
        /// </summary>
        public int GetMedalType(PhysicsObject po)
        {
            // Stays 0 when no threshold is reached, and also for any course id outside the six
            // handled below.
            int result = 0;
            // Every course block has the same three-step shape and differs only in where the
            // thresholds come from. Each CourseManagerStatic array read here needs at least three
            // elements.
            if (courseID == (int)eeCourses.HCM1)
            {
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM1[0])
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM1[1])
                {
                    result = 2;
                }
                // Checked last, so reaching threshold [2] yields 1 whatever the two earlier checks
                // assigned.
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM1[2])
                {
                    result = 1;
                }
            }
            if (courseID == (int)eeCourses.HCM2)
            {
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM2[0])
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM2[1])
                {
                    result = 2;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM2[2])
                {
                    result = 1;
                }
            }
            if (courseID == (int)eeCourses.HCM3)
            {
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM3[0])
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM3[1])
                {
                    result = 2;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medHCM3[2])
                {
                    result = 1;
                }
            }
            if (courseID == (int)eeCourses.MK1)
            {
                if (po.trickPointsTotal >= CourseManagerStatic.medMK1[0])
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medMK1[1])
                {
                    result = 2;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medMK1[2])
                {
                    result = 1;
                }
            }
            if (courseID == (int)eeCourses.MK2)
            {
                if (po.trickPointsTotal >= CourseManagerStatic.medMK2[0])
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medMK2[1])
                {
                    result = 2;
                }
                if (po.trickPointsTotal >= CourseManagerStatic.medMK2[2])
                {
                    result = 1;
                }
                
            }
            // MK3 uses literal thresholds instead of a CourseManagerStatic array. Traced: 55000
            // points passes 40000 (giving 3) and 50000 (giving 2) but not 60000, so the result is
            // 2. 65000 ends at 1, and 39999 keeps 0.
            if (courseID == (int)eeCourses.MK3)
            {
                if (po.trickPointsTotal >= 40000)
                {
                    result = 3;
                }
                if (po.trickPointsTotal >= 50000)
                {
                    result = 2;
                }
                if (po.trickPointsTotal >= 60000)
                {
                    result = 1;
                }

            }
            return result;
        }

        /// <summary>
        /// Writes the shared CourseManagerStatic.iceToDraw from courseID: the three HCM courses
        /// choose the rainbow style and the three MK courses the blue style. For any other id
        /// nothing is written, so whatever value was already there remains.
        /// </summary>
        public void SetIce2Draw() {
            if ( courseID == (int)eeCourses.HCM1 || courseID == (int)eeCourses.HCM2 || courseID == (int)eeCourses.HCM3 ) {
                CourseManagerStatic.iceToDraw = (int)eeIceToDraw.rainbow;
            }
            if ( courseID == (int)eeCourses.MK1 || courseID == (int)eeCourses.MK2 || courseID == (int)eeCourses.MK3 ) {
                CourseManagerStatic.iceToDraw = (int)eeIceToDraw.blue;
            }
        }

        /// <summary>
        /// Stores four curve parameters on one section with no checks. section must lie between 0
        /// and courseSections.Length - 1 or the indexing throws, and a second call for the same
        /// section overwrites the first. If SetStartingOffsets runs afterwards, the startingOffset
        /// written here is replaced for every section except 0.
        /// </summary>
        public void SetSectionFormulas(float waveLengh, float amplitude, float startingOffset, float slopeDownBias,
            int section)
        {
            courseSections[section].waveLengh = waveLengh;
            courseSections[section].amplitude = amplitude;
            courseSections[section].startingOffset = startingOffset;
            courseSections[section].slopeDownBias = slopeDownBias;
        }

        /// <summary>
        /// Walks the sections in order. For each one after the first, it compares GetYCoord of the
        /// previous section at position 1279 with GetYCoord of this section at position 0, each
        /// computed from that section's own four parameters, and stores the difference as this
        /// section's startingOffset. Section 0's offset is never changed here.
        /// </summary>
        public void SetStartingOffsets()
        {
            // index is kept apart from the foreach element because each step needs both the
            // current section and the previous one from the array.
            int index = 0;
            foreach (CourseSection t in courseSections)
            {
                // Skipping index 0 is required, since there is no previous section to read at
                // index - 1.
                if (index > 0)
                {
                    // The previous section's startingOffset passed here is the value this loop
                    // wrote on the preceding pass. Offsets therefore build on each other down the
                    // course instead of each section being matched against an unshifted neighbour.
                    float yCoord = CourseFormulasStatic.GetYCoord(courseSections[index - 1].waveLengh,
                        courseSections[index - 1].amplitude, courseSections[index - 1].startingOffset,
                        courseSections[index - 1].slopeDownBias, 1279f);
                    // This section is sampled at position 0 with its current startingOffset. That
                    // is 0 when SetSectionFormulas has just set it, but a repeated call of
                    // SetStartingOffsets would pass the already-chained offset instead.
                    float yCoord2 = CourseFormulasStatic.GetYCoord(courseSections[index].waveLengh,
                        courseSections[index].amplitude, courseSections[index].startingOffset,
                        courseSections[index].slopeDownBias, 0f);
                    // Whichever comparison holds, the offset becomes yCoord - yCoord2. It is
                    // positive when the previous end value is larger and negative otherwise:
                    // yCoord 40 with yCoord2 15 gives 25, and yCoord 10 with yCoord2 30 gives -20.
                    // If either value is NaN, neither comparison is true and the offset keeps its
                    // old value.
                    if (yCoord >= yCoord2)
                    {
                        courseSections[index].startingOffset = yCoord - yCoord2;
                    }
                    if (yCoord < yCoord2)
                    {
                        courseSections[index].startingOffset = yCoord - yCoord2;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Advances the run timer by elapsed, recomputes the low-time warning and, once time has
        /// run out, sets gameManager.currentGameState to S_WrapUp. It changes no other GameManager
        /// field.
        /// </summary>
        public void Update(float elapsed, GameManager gameManager)
        {
            // elapsed is subtracted as it is, so it must be in the same unit as the time limit
            // given to the constructor; a negative value would add time.
            timeLeft -= elapsed;
            // Cleared first so that the two checks below decide it afresh on each call; only a
            // timeLeft in (9, 11] leaves it true.
            showlowTimeWarn = false;
            // At 10.5 this check sets the warning and the next one leaves it set.
            if (timeLeft <= 11f)
            {
                showlowTimeWarn = true;
            }
            // At 9 or below this check clears the warning again, so it never stays on during the
            // final 9 units.
            if (timeLeft <= 9f)
            {
                showlowTimeWarn = false;
            }
            // The test is <= 0, so reaching exactly 0 also ends the run. Because timeLeft keeps
            // falling, each later call assigns S_WrapUp again.
            if (timeLeft <= 0f)
            {
                gameManager.currentGameState = (int)eeGameStates.S_WrapUp;
            }
        }

        /// <summary>
        /// Compares the object's trickPointsTotal with this course's stored high score. On a first
        /// strictly higher result it records the score, marks the attempt and asks for a save when
        /// saving is enabled. highScoreYay is reset to false at the start of every call, so it is
        /// true only right after the call that records the score.
        /// </summary>
        public void UpdateWrapUp(PhysicsObject pO)
        {
            CourseManagerStatic.highScoreYay = false;
            // Strictly greater, so a total equal to the stored score does not count.
            // gameSaveAttempted limits storing and saving to once per CourseManager instance, and
            // courseID indexes highscores directly.
            if (pO.trickPointsTotal > CourseManagerStatic.highscores[courseID] &&
                !gameSaveAttempted)
            {
                CourseManagerStatic.highScoreYay = true;
                // The stored value is what later calls compare against, so a following call with
                // the same total fails the strict check and leaves highScoreYay false.
                CourseManagerStatic.highscores[courseID] = pO.trickPointsTotal;
                // Set even when saving is disabled, so a save that was not requested here is not
                // requested later in the same run either.
                gameSaveAttempted = true;
                // Only raises GameManagerStatic.saveGameNow. With savingEnabled false, this method
                // requests no save, although the new score is still written to
                // CourseManagerStatic.highscores above.
                if (GameManagerStatic.savingEnabled)
                {
                    GameManagerStatic.saveGameNow = true;
                }
            }
        }
    }
}
