// Stand-in for XNA's Xbox sign-in and marketplace services (Microsoft.Xna.Framework.GamerServices), which MonoGame lacks:
// a local profile is signed in on every pad, the game is always the trial, and no store can be reached.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return true; } }
    }

    public class SignedInGamer
    {
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        private readonly SignedInGamer localProfile = new SignedInGamer();

        public SignedInGamer this[PlayerIndex index] { get { return localProfile; } }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public static class Guide
    {
        public static bool IsTrialMode { get { return true; } }

        public static bool IsVisible { get { return false; } }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.Error.WriteLine("Guide.ShowMarketplace(" + player + "): no marketplace can be reached here; the game stays the trial.");
        }
    }
}
