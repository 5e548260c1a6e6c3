// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage (the Xbox storage device), which
// MonoGame does not have. The storage device is a folder: ABDUCTION_STORAGE names its root,
// by default "AbductionAction" under the user's local data folder. A container is a folder in it.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("ABDUCTION_STORAGE");
                if (string.IsNullOrEmpty(root))
                    root = System.IO.Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AbductionAction");
                return root;
            }
        }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Directory.CreateDirectory(System.IO.Path.Combine(Root, titleName)).FullName);
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string path;

        public StorageContainer(string path) { this.path = path; }

        public string Path
        {
            get { return path; }
        }

        public static string TitleLocation
        {
            get { return AppContext.BaseDirectory; }
        }

        public void Dispose() { }
    }
}
