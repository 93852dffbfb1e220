// Small stand-in for XNA's storage API (Microsoft.Xna.Framework.Storage), which MonoGame lacks.
// A container is a plain folder under the user's home: ~/SavedGames/<containerName>, created
// when the container is opened. The Begin*/End* calls finish at once: the IAsyncResult handed out
// is already complete, its wait handle is set and the callback (if any) has been called.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        private StorageDevice()
        {
        }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return CompletedResult.Finish(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)CompletedResult.ValueOf(result);
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SavedGames", displayName);
            Directory.CreateDirectory(folder);
            return CompletedResult.Finish(new StorageContainer(folder), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)CompletedResult.ValueOf(result);
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        private readonly string pFolder;

        internal StorageContainer(string folder)
        {
            pFolder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(pFolder, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(pFolder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return new FileStream(Path.Combine(pFolder, file), fileMode);
        }

        /// <summary>Names of the files in the container, without folder.</summary>
        public string[] GetFileNames()
        {
            string[] files = Directory.GetFiles(pFolder);
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = Path.GetFileName(files[i]);
            }
            return files;
        }

        public void Dispose()
        {
            // Nothing is held open; files are opened and closed by the caller.
        }
    }

    /// <summary>An IAsyncResult that is complete from the start and carries the call's value.</summary>
    internal sealed class CompletedResult : IAsyncResult
    {
        private readonly object pValue;
        private readonly object pState;
        private readonly ManualResetEvent pWaitHandle = new ManualResetEvent(true);

        private CompletedResult(object value, object state)
        {
            pValue = value;
            pState = state;
        }

        public static IAsyncResult Finish(object value, AsyncCallback callback, object state)
        {
            CompletedResult result = new CompletedResult(value, state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static object ValueOf(IAsyncResult result)
        {
            CompletedResult completed = result as CompletedResult;
            if (completed == null)
            {
                throw new ArgumentException("The IAsyncResult does not come from this storage API.", "result");
            }
            return completed.pValue;
        }

        public object AsyncState { get { return pState; } }
        public WaitHandle AsyncWaitHandle { get { return pWaitHandle; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }
    }
}
