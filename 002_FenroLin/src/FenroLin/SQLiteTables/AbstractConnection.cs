/*
 * Gives every table-row class the same way to write itself through the shared connection from
 * Connection. Each write locks on the object GetConnection returns, so calls that lock on that
 * same object don't interleave.
 */
using System.Collections.Generic;
using MimeRo.Droid.Sqlite;
using SQLite;

namespace FenroLin.SQLiteTables
{
    public abstract class AbstractConnection : Connection
    {
        public virtual int Save<T>(T item)
        {
            var r = 0;
            lock (GetConnection)
            {
                r = GetConnection.InsertOrReplace(item);
            }
            return r;
        }

        /// <summary>
        /// Returns only the count from the last InsertOrReplace, not a total. An empty list returns
        /// 0, and a failing item stops the loop with earlier items already written.
        /// </summary>
        public virtual int Save<T>(List<T> items)
        {
            var r = 0;
            lock (GetConnection)
            {
                foreach (var item in items)
                {
                    r = GetConnection.InsertOrReplace(item);
                }
            }
            return r;
        }

        /// <summary>
        /// By default the sync name is the runtime class name, so a subclass gets its own name
        /// unless it overrides this.
        /// </summary>
        public virtual string GetSyncTableName() { return this.GetType().Name; }

        public virtual int GetSyncId() { return 0; }

    }
}
