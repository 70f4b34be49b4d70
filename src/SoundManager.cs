/*
 * Holds sound settings as static fields: a song index, three volume levels, and play and stop
 * request flags.
 */
namespace AGameAboutMyCat
{
        public static class SoundManagerStatic
        {
            public static int song2Play = 0;
            public static float[] volumeArray = { 0.4f, 0.4f, 0.4f };
            public static bool playSongNow = false;
            public static bool stopSongNow = false;
        }

    public class SoundManager
    {
        public SoundManager()
        {


        }

    }
}
