/*
 * Keeps two fixed pools of effects, ten for hits and ten for kills, built once at construction
 * with their effect type. UpdatePixelEffectsALL advances the clock of every effect in both pools
 * on each call, and switches off those that reach their time limit.
 */
namespace AGameAboutMyCat
{
    using Microsoft.Xna.Framework;

        public static class PixelEffectManagerStatic
        {
            public static int maxEffectsHit = 10;
            public static int maxEffectsKill = 10;
        }

        public class PixelEffectManager
        {
            public PixelEffect[] pixelEffectHit = new PixelEffect[PixelEffectManagerStatic.maxEffectsHit];
            public int hitActiveIndex = 0;
            public PixelEffect[] pixelEffectKill = new PixelEffect[PixelEffectManagerStatic.maxEffectsKill];
            public int killActiveIndex = 0;

            public PixelEffectManager()
            {
                InitializeEffects();
            }

            public void InitializeEffects()
            {
                int indexHit = 0;

                // The foreach only counts slots; the array starts full of nulls and each slot is
                // replaced by index.
                foreach (PixelEffect value in pixelEffectHit)
                {
                    pixelEffectHit[indexHit] = new PixelEffect((int)eePixelEffectTypes.Hit);
                    indexHit += 1;
                }
                int indexKill = 0;

                foreach (PixelEffect value in pixelEffectKill)
                {
                    pixelEffectKill[indexKill] = new PixelEffect((int)eePixelEffectTypes.Kill);
                    indexKill += 1;
                }
            }

            public void UpdatePixelEffectsALL()
            {
                UpdatePixelEffect(pixelEffectHit);
                UpdatePixelEffect(pixelEffectKill);
            }

            /// <summary>
            /// Every slot's clock advances whether alive or not, and timeCurrent is never reset
            /// here. With the PixelEffectStats step of 0.05 and limit of 1, an effect goes dead
            /// after about 20 calls.
            /// </summary>
            public void UpdatePixelEffect(PixelEffect[] pc)
            {
                int index = 0;
                foreach (PixelEffect value in pc)
                {
                    pc[index].timeCurrent += pc[index].timeInc;
                    if (pc[index].timeCurrent >= pc[index].timeLimit)
                        pc[index].alive = false;

                    index += 1;
                }
            }
        }

        public enum eePixelEffectTypes
        {
            Hit = 0,
            Kill = 1
        }
}
