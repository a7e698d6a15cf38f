// Stand-in for the Xbox 360 storage device (Microsoft.Xna.Framework.Storage): the memory unit is
// a folder on disk. Its root is the setting STORAGE_DEVICE_ROOT (an environment variable), by
// default "Xbox_360_Test_One/StorageDevice" under the user's local data folder. Deleting the
// folder while the program runs is pulling the memory unit out.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        internal StorageDevice(string root)
        {
            Root = root;
        }

        internal string Root { get; }

        /// <summary>
        /// The device's folder, as the setting gives it now.
        /// </summary>
        internal static string RootFolder()
        {
            string root = Environment.GetEnvironmentVariable("STORAGE_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Xbox_360_Test_One", "StorageDevice");
            return root;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(Root); }
        }

        /// <summary>
        /// Opens the title's container: a sub-folder of the device, made if it is missing.
        /// </summary>
        public StorageContainer OpenContainer(string titleName)
        {
            string path = System.IO.Path.Combine(Root, titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        internal StorageContainer(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// The folder the program runs from.
        /// </summary>
        public static string TitleLocation
        {
            get { return AppContext.BaseDirectory; }
        }

        public void Dispose()
        {
        }
    }
}
