/*
 * SQLite table of cafeteria counters, reached through the connection that AbstractConnection
 * exposes as GetConnection. Every method locks on that connection object, so calls from different
 * threads that share it run one at a time. CreateTables must run before the other methods touch
 * the table. SaveCounters keys each row by its counter id, so saving the same counter again
 * replaces it. The read methods select only some columns, so the remaining fields of the returned
 * objects keep their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.SQLiteTables;
using SQLite;

namespace FenroLin.SQLiteTables.CafteriaFeedback
{
    public class CafeCountersData: AbstractConnection
    {
        public CafeCountersData()
        {
        }
        /// <summary>
        /// Filled from CafeCounterId on save, so the two always match for stored rows.
        /// </summary>
        [PrimaryKey]
        public int AutoId { get; set; }
        /// <summary>
        /// Unique constraint: two rows cannot hold the same counter id.
        /// </summary>
        [Unique]
        public int CafeCounterId { get; set; }
        public string CounterNo { get; set; }
        public string CounterDescription { get; set; }
        public string BackFillColor { get; set; }
        public int isAdmin { get; set; }
        public int IsCafeAdmin { get; set; }
        /// <summary>
        /// When no row has the id, an empty object comes back with CafeCounterId 0 and null strings
        /// rather than null.
        /// </summary>
        public CafeCountersData GetCounterDetailsOf(int counterid)
        {
            lock (GetConnection)
            {
                var detCountersList = GetConnection.Table<CafeCountersData>().Where(x => x.CafeCounterId == counterid);
                // Count() and First() each run their own query against the table.
                if (detCountersList != null && detCountersList.Count() > 0)
                {
                    return detCountersList.First();
                }
                else
                {
                    return new CafeCountersData();
                }
            }
        }
        public List<CafeCountersData> GetCountersList()
        {
            List<CafeCountersData> detCountersList;
            lock (GetConnection)
            {
                // IsCafeAdmin and AutoId are not selected, so they read as 0 in the result.
                detCountersList = GetConnection.Query<CafeCountersData>("select isAdmin,CafeCounterId,CounterNo,CounterDescription,BackFillColor from CafeCountersData  order by CafeCounterId");
            }
            // Callers always get a list object, never null.
            if (detCountersList == null) return new List<CafeCountersData>();
            else if (detCountersList.Count == 0) return new List<CafeCountersData>();
            else return detCountersList;
        }
        public void SaveCounters(List<CafeCountersData> data)
        {
            lock (GetConnection)
            {
                foreach (CafeCountersData ce in data)
                {
                    // Copying the counter id into the key makes InsertOrReplace replace an earlier
                    // copy instead of adding a row.
                    ce.AutoId = ce.CafeCounterId;
                    GetConnection.InsertOrReplace(ce);
                }
            }
        }
        public void DeleteCounters()
        {
            lock (GetConnection)
            {
                GetConnection.DeleteAll<CafeCountersData>();
            }
        }
        public void CreateTables()
        {
            lock (GetConnection)
            {
                GetConnection.CreateTable<CafeCountersData>();
            }
        }
        public List<CafeCountersData> GetAllDistinctCounters()
        {
            List<CafeCountersData> detCountersList = new List<CafeCountersData>();
            lock (GetConnection)
            {
                // Returns one entry per stored row with only CounterNo and CounterDescription set.
                detCountersList = GetConnection.Query<CafeCountersData>("select  CounterNo,CounterDescription from CafeCountersData  ");
            }
            return detCountersList;
        }
    }
}
