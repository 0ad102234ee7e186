using System;
using System.IO;
using SQLite;

namespace MimeRo.Droid.Sqlite
{
    /// <summary>
    /// Base of every table class. All instances share one SQLiteConnection on a file in the app's
    /// files folder; callers lock on it. It is neither a column nor serialized.
    /// </summary>
    public class Connection
    {
        public const string DatabaseFileName = "FenroLin.db3";
        private static readonly object openLock = new object();
        private static SQLiteConnection shared;

        [Ignore, Newtonsoft.Json.JsonIgnore]
        public SQLiteConnection GetConnection
        {
            get
            {
                lock (openLock)
                {
                    if (shared == null)
                    {
                        var folder = Android.App.Application.Context.FilesDir.AbsolutePath;
                        Directory.CreateDirectory(folder);
                        shared = new SQLiteConnection(Path.Combine(folder, DatabaseFileName));
                    }
                    return shared;
                }
            }
        }

        /// <summary>
        /// Closes the shared connection, as the process ending does; the next use reopens the file.
        /// </summary>
        public static void Close()
        {
            lock (openLock)
            {
                shared?.Close();
                shared = null;
            }
        }
    }
}
