/*
 * Holds one sync record per SyncId, with SyncTable unique. SaveSyncInfo upserts this row under the
 * connection lock, replacing any row that conflicts on either key.
 */
using System;
using SQLite;

namespace FenroLin.SQLiteTables
{
	public class SyncTablesInfo : AbstractConnection
    {
		[PrimaryKey]
		public int SyncId { get; set; }

		[Unique]
		public string SyncTable { get; set; }

		public DateTime SyncDate { get; set; }

		public string SyncLabel { get; set; }

        public int IsClientSync { get; set; }

		public SyncTablesInfo() { }

        public void SaveSyncInfo()
        {
            lock (GetConnection)
            {
                GetConnection.InsertOrReplace(this);
            }
        }
    }
}
