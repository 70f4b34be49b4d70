// Replaces XNA's storage (Microsoft.Xna.Framework.Storage), which MonoGame lacks, with plain files:
// the one device is the folder SavedGames under the local application-data folder ($XDG_DATA_HOME, else ~/.local/share),
// each container a subfolder named after it. There is no selector screen, so every Begin... call completes at once.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    class CompletedResult : IAsyncResult
    {
        public readonly object Value;
        private readonly ManualResetEvent waitHandle = new ManualResetEvent(true);

        public CompletedResult(object value, AsyncCallback callback, object state)
        {
            Value = value;
            AsyncState = state;
            // The callback runs inside this constructor, before the Begin... call returns, rather
            // than later as in XNA. Value is set first so that End... calls still work from within
            // it.
            if (callback != null)
                callback(this);
        }

        public object AsyncState { get; }
        public WaitHandle AsyncWaitHandle { get { return waitHandle; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }
    }

    public class StorageDevice
    {
        private readonly string folder;

        private StorageDevice(string folder)
        {
            this.folder = folder;
        }

        public bool IsConnected { get { return Directory.Exists(folder); } }

        /// <summary>
        /// The player argument is ignored and every pad gets the same folder, whereas XNA shows the
        /// device selector to that player.
        /// </summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return new CompletedResult(new StorageDevice(Directory.CreateDirectory(Path.Combine(appData, "SavedGames")).FullName), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return new CompletedResult(new StorageContainer(Directory.CreateDirectory(Path.Combine(folder, displayName)).FullName), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedResult)result).Value;
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }

        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }

        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }

        public Stream OpenFile(string file, FileMode mode) { return File.Open(Path.Combine(folder, file), mode); }

        public string[] GetFileNames() { return Directory.GetFiles(folder).Select(Path.GetFileName).ToArray(); }

        public void Dispose()
        {
        }
    }
}
