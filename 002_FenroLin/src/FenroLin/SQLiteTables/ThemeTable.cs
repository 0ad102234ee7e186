/*
 * Stores theme settings as key/value rows, using the static key names AnimationJson, BannerImg and
 * ThemeColor. An instance writes itself with SaveKey, and GetUserPreferenceOfKey reads a value
 * back by key. CreateTable makes sure the table exists before these calls.
 */
using SQLite;
using System.Collections.Generic;
using MimeRo.Utils;
using FenroLin.Exceptions;
using System.Linq;

namespace FenroLin.SQLiteTables
{
    public class ThemeTable : AbstractConnection
    {
        public ThemeTable()
        {
        }

        /// <summary>
        /// The table has no primary key. Under SQLite's INSERT OR REPLACE, a clash on this unique
        /// Key removes the old row and inserts the new one.
        /// </summary>
        [Unique]
        public string Key
        {
            get; set;
        }
        public string Value
        {
            get; set;
        }

        [Ignore]
        public static string AnimationJson
        {
            get { return "AnimationJson"; }
        }
        [Ignore]
        public static string BannerImg
        {
            get { return "BannerImg"; }
        }
        [Ignore]
        public static string ThemeColor
        {
            get { return "ThemeColor"; }
        }

        /// <summary>
        /// sqlite-net's CreateTable creates the table, or adds missing columns, and keeps existing
        /// rows.
        /// </summary>
        public void CreateTable()
        {
            lock (GetConnection)
            {
                GetConnection.CreateTable<ThemeTable>();
            }
        }

        public void SaveKey()
        {
            lock (GetConnection)
            {
                GetConnection.InsertOrReplace(this);
            }
        }
        public ThemeTable GetUserPreferenceOfKey(string key)
        {
            lock (GetConnection)
            {
                // Only Value is selected, so the returned row has Key left null. It returns null
                // when the key is absent.
                List<ThemeTable> themeRows = GetConnection.Query<ThemeTable>("Select Value from [ThemeTable]  where Key = ?", key);
                if (themeRows.Count > 0)
                {
                    return themeRows.First();
                }
            }
            return null;
        }
    }
}
