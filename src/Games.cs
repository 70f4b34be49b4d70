/*
 * Lists two position states, on the ground or in the air.
 */
namespace AGameAboutMyCat
{
        public enum eePOStates
        {
            OnGround = 0,
            InAir = 1
        }
}
