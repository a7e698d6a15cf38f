// Stand-in for the Xbox 360 Guide and gamer profiles (Microsoft.Xna.Framework.GamerServices),
// which only an Xbox has. The storage selector hands out the one storage device (a folder, see
// Storage.cs); the on-screen keyboard is a line read from standard input; the title always runs
// as an unpaid trial; nobody can sign in, as there is no Xbox Live here.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        private static Task<string> keyboard;

        /// <summary>
        /// Whether the title runs as a trial. The program never changes it; only a test's own
        /// call may set it to false (paid).
        /// </summary>
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>
        /// True while the keyboard waits for its line.
        /// </summary>
        public static bool IsVisible
        {
            get { return keyboard != null && !keyboard.IsCompleted; }
        }

        /// <summary>
        /// Completes at once with the one storage device, whose folder is made if it is missing
        /// (the memory unit is put back in).
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            StorageDevice device = new StorageDevice(StorageDevice.RootFolder());
            System.IO.Directory.CreateDirectory(device.Root);
            return Task.FromResult(device);
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        /// <summary>
        /// Prints the title, description and default text, then reads one line from standard
        /// input in the background. The end of input cancels the keyboard (null).
        /// </summary>
        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description, string defaultText, AsyncCallback callback, object state)
        {
            Console.WriteLine(title);
            Console.WriteLine(description);
            Console.WriteLine("[" + defaultText + "]");
            keyboard = Task.Run(() => Console.In.ReadLine());
            return keyboard;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((Task<string>)result).Result;
        }

        /// <summary>
        /// There is no Marketplace here: nothing is sold and the title stays a trial.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("The Marketplace is not available.");
        }
    }

    public enum GamerPresenceMode
    {
    }

    public sealed class GamerPresence
    {
        public GamerPresenceMode PresenceMode { get; set; }
    }

    public sealed class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }

    public sealed class SignedInGamer
    {
        public GamerPresence Presence { get; } = new GamerPresence();
        public bool IsSignedInToLive { get; internal set; }
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
        internal PlayerIndex PlayerIndex { get; set; }
    }

    public sealed class SignedInGamerCollection : List<SignedInGamer>
    {
        /// <summary>
        /// The gamer signed in on that controller, or null.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return Find(gamer => gamer.PlayerIndex == index); }
        }
    }

    public abstract class Gamer
    {
        /// <summary>
        /// The profiles signed in; with no Xbox Live and no profiles here, nobody.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public sealed class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
