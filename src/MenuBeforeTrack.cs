/*
 * Numbers the two entries of the menu shown before track selection.
 */
namespace AGameAboutMyCat
{
        public enum eeMenuBeforeTrack
        {
            HowToPlayANDControls = 0,
            TrackSelect = 1
        }
}
