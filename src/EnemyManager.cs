using Microsoft.Xna.Framework;

namespace AGameAboutMyCat
{
    public class EmemyManager
    {

        public EmemyManager()
        {
          

        }

    }
}
