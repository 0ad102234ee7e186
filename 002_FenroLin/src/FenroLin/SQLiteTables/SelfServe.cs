/*
 * Stores the self-serve entries in a local SQLite table through the connection from
 * AbstractConnection, and reads them back filtered by geography and ordered by rank. Saving
 * replaces the whole table. Before that, it carries each entry's LocalRank over from the stored
 * rows, so a locally set order survives a resync. Every database call here runs inside a lock on
 * GetConnection, which serializes callers on that object.
 */
using System;
using System.Collections.Generic;
using MimeRo;
using MimeRo.Utils;
using SQLite;


namespace FenroLin.SQLiteTables
{
    public class SelfServe : AbstractConnection
    {
        [PrimaryKey]
        public int SSId { get; set; }
        public string SSName { get; set; }
        public string SSImgFile { get; set; }
        /// <summary>
        /// Each new instance runs this decryption, including every row the query layer builds. A
        /// column value read from the table then replaces it.
        /// </summary>
        public string SSImageUrl { get; set; } = Crypto.SimpleDecryptWithPassword(Constants.URLS.SSImageUrl);
        public int FixAt { get; set; }
        public int LocalRank { get; set; }
        public int ServerRank { get; set; }
        public int ServerOrderId { get; set; }
        public string SSFormContent { get; set; }
        public int PostAppId { get; set; }
        public int PostActId { get; set; }
		public string SSRequestType { get; set; }
        public int GetAppId { get; set; }
        public int GetActId { get; set; }
		public int GeoId { get; set; }
        public int ShowToGlobalUser { get; set; }
        public int IsModule { get; set; }
        public string SSMessage { get; set; }

        public override int GetSyncId()
        {
            return Constants.Configuration.SyncIdSelfServe;
        }

        public override string ToString()
        {
            return string.Format("[SelfServe: SSId={0}, SSName={1}, SSImgFile={2}, FixAt={3}, LocalRank={4},ServerRank={5} ServerOrderId={6}, SSFormContent={7}, PostAppId={8}, PostActId={9}, SSRequestType={10}, GetAppId={11}, GetActId={12}, GeoId={13}]", SSId, SSName, SSImgFile, FixAt, LocalRank,ServerRank, ServerOrderId, SSFormContent, PostAppId, PostActId, SSRequestType, GetAppId, GetActId, GeoId);
        }

        
		/// <summary>
		/// Ranks have to be merged before DeleteAll, because UpdateLocalRanks reads the very rows
		/// DeleteAll removes. Failures are reported through Debug.SendToServer, and the method
		/// returns 0 either way.
		/// </summary>
		public int SaveSelfServe(List<SelfServe> ssList)
		{
			try
			{
				UpdateLocalRanks("SelfServe", ssList);

                lock (GetConnection)
                {
                    GetConnection.DeleteAll<SelfServe>();
                    // The true argument runs all inserts in one transaction.
                    GetConnection.InsertAll(ssList, true);
                }
			}
			catch (Exception exc)
			{
				Exceptions.Debug.SendToServer(exc);
			}
			return 0;
		}

		/// <summary>
		/// Changes the incoming items in place. An item whose SSId is already stored takes the
		/// stored LocalRank. A new SSId that shares a ServerOrderId with a stored row gets that
		/// row's LocalRank + 1: stored {SSId 5, ServerOrderId 3, LocalRank 2} gives new SSId 9 with
		/// ServerOrderId 3 a LocalRank of 3. Other items, and all items when the table is empty,
		/// keep their own LocalRank. The generic constraint lets SubSelfServe lists reuse this with
		/// their own table name.
		/// </summary>
		protected void UpdateLocalRanks<T>(string tableName, List<T> ssList) where T : FenroLin.SQLiteTables.SelfServe
		{
			try
			{
				foreach (T ss in ssList)
				{
                    Console.WriteLine("SS is saving ====>" + ss.ToString());
				}

                lock (GetConnection)
                {
					// Only the three columns the matching needs are read, and tableName is
					// concatenated into the SQL text.
					List<SelfServe> ssListInDB = GetConnection.Query<SelfServe>("select SSId,ServerOrderId,LocalRank from " + tableName);
					if (ssListInDB != null && ssListInDB.Count > 0)
					{
						foreach (T ss in ssList)
						{
							SelfServe currentSS = ssListInDB.Find(x => x.SSId == ss.SSId);
							if (currentSS != null)
							{
								ss.LocalRank = currentSS.LocalRank;
							}
							else
							{
								SelfServe prevSs = ssListInDB.Find(x => x.ServerOrderId == ss.ServerOrderId);
								if (prevSs != null)
								{
									ss.LocalRank = prevSs.LocalRank + 1;
								}
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Exceptions.Debug.SendToServer(exc);
			}

		}



		#region MyRegion
		/// <summary>
		/// Returns rows for geoID and for GeoId 0, plus rows for localGeoID only when
		/// ShowToGlobalUser is 1. Higher LocalRank comes first and ServerOrderId breaks ties.
		/// Returns null if the query throws.
		/// </summary>
		public List<SelfServe> GetAllSelfServe(int geoID, int localGeoID)
		{
			List<SelfServe> ssList = null;
            lock (GetConnection)
            {
                try
                {
                    ssList = GetConnection.Query<SelfServe>("Select * from [SelfServe] where (GeoId=? OR GeoId=0 OR (GeoId=? AND ShowToGlobalUser=1)) ORDER BY LocalRank DESC, ServerOrderId ASC", geoID, localGeoID);
                }
                catch (Exception exc)
                {
                    Exceptions.Debug.SendToServer(exc);
                }
                return ssList;
            }
		}

		/// <summary>
		/// Changes no row when ssId isn't stored.
		/// </summary>
		public void UpdateServerRank(int serverRank, int ssId)
		{
            lock (GetConnection)
            {
                GetConnection.Execute("Update [SelfServe] set ServerRank=?  where SSId=?", serverRank, ssId);
            }
		}

		public void UpdateLocalRank(int localRank, int ssId)
		{
            lock (GetConnection)
            {
                GetConnection.Execute("Update [SelfServe] set LocalRank=?  where SSId=?", localRank, ssId);
            }
		}

        public int GetLocalRank(int ssId)
        {
            int localRank = 0;
            lock (GetConnection)
            {
                // ExecuteScalar yields the default 0 when no row has this SSId, so a missing entry
                // and a stored rank of 0 look the same.
                localRank = GetConnection.ExecuteScalar<int>("Select LocalRank From [SelfServe] where SSId=?", ssId);
            }
            return localRank;
        }
        #endregion MyRegion
    }
}
