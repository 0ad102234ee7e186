/*
 * Stores key/value pairs in the AppVersion table, with Key kept unique. An instance writes itself
 * with SaveKey, and GetUserPreferenceOfKey reads a row back by key.
 */
using SQLite;
using System.Collections.Generic;
using MimeRo.Utils;
using FenroLin.Exceptions;
using System.Linq;
using MimeRo.Droid;

namespace FenroLin.SQLiteTables
{
    public class AppVersion : AbstractConnection
    {

        public AppVersion()
        {
        }

        [PrimaryKey]
        public int AutoId
        {
            get; set;
        }

        [Unique]
        public string Key
        {
            get; set;
        }
        public string Value
        {
            get; set;
        }

        /// <summary>
        /// Ignore keeps this out of the table's columns; it is only the key name that callers can
        /// pass to GetUserPreferenceOfKey.
        /// </summary>
        [Ignore]
        public static string InstalledAppVersion
        {
            get { return "AppVersion"; }
        }


        /// <summary>
        /// Writes this instance as a row. If the row has the same Key or AutoId as an existing row,
        /// it replaces that row.
        /// </summary>
        public void SaveKey()
        {
            lock (GetConnection)
            {
                GetConnection.InsertOrReplace(this);
            }
        }
        public AppVersion GetUserPreferenceOfKey(string key)
        {
            lock (GetConnection)
            {
                // The query selects only Value, so the returned object carries the stored Value
                // while Key and AutoId keep their defaults. It returns null when no row matches.
                List<AppVersion> appVersionLst = GetConnection.Query<AppVersion>("Select Value from [AppVersion]  where Key = ?", key);
                if (appVersionLst.Count > 0)
                {
                    return appVersionLst.First();
                }
            }
            return null;
        }
    }
}
