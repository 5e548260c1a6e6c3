// Stand-in for XNA 3.1's Microsoft.Xna.Framework.GamerServices (Xbox Guide, marketplace and
// LIVE gamer profiles), which MonoGame does not have. The marketplace answers unpaid: the game
// is in trial mode, and only a test's own call to SimulateTrialMode may change that. Nobody is
// signed in to LIVE. The storage selector picks the one storage device at once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Imitates the XNA gamer services so the game runs without them; the one piece of its own is
    /// the component, which attaches the virtual pad on its first update and then updates it each
    /// frame.
    /// </summary>
    public static class Guide
    {
        private static bool simulateTrialMode = true;

        public static bool SimulateTrialMode
        {
            get { return simulateTrialMode; }
            set { simulateTrialMode = value; }
        }

        public static bool IsTrialMode
        {
            get { return simulateTrialMode; }
        }

        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Unlike XNA, which shows a selector and completes later, this runs the callback before
        /// returning, on the caller's thread.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            StorageSelectorResult result = new StorageSelectorResult(state);
            if (callback != null)
                callback(result);
            return result;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new StorageDevice();
        }

        /// <summary>
        /// Does nothing here, while XNA opens the marketplace screen.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        private class StorageSelectorResult : IAsyncResult
        {
            private readonly object state;
            private readonly ManualResetEvent waitHandle = new ManualResetEvent(true);

            public StorageSelectorResult(object state) { this.state = state; }
            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return waitHandle; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }

    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers =
            new SignedInGamerCollection(new List<SignedInGamer>());

        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        public string Gamertag { get; protected set; }
    }

    public class SignedInGamer : Gamer
    {
        public PlayerIndex PlayerIndex { get; private set; }
        public bool IsSignedInToLive { get { return false; } }
        public GamerPrivileges Privileges { get { return new GamerPrivileges(); } }
    }

    public class SignedInGamerCollection : ReadOnlyCollection<SignedInGamer>
    {
        public SignedInGamerCollection(IList<SignedInGamer> gamers) : base(gamers) { }

        public SignedInGamer this[PlayerIndex index]
        {
            get
            {
                foreach (SignedInGamer gamer in this)
                    if (gamer.PlayerIndex == index)
                        return gamer;
                return null;
            }
        }
    }

    // Also starts the stand-in for the controller, which the Xbox guide would have served.
    public class GamerServicesComponent : GameComponent
    {
        private bool padAttached;

        public GamerServicesComponent(Game game) : base(game) { }

        public override void Update(GameTime gameTime)
        {
            if (!padAttached)
            {
                VirtualGamePad.Attach(Game.Window);
                padAttached = true;
            }
            VirtualGamePad.Update();
        }
    }
}
