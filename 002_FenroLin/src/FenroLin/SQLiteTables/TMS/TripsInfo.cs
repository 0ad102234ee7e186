/*
 * SQLite table of trips keyed by TripId. Trips are written by deleting any row with the same id
 * and inserting a fresh one stamped with the current time. They are read newest refresh first.
 * CancelTrip and UpdateTripFeedback set a 0/1 flag column and return the number of changed rows,
 * so 0 means no trip had that id.
 */
using System;
using System.Collections.Generic;
using SQLite;
namespace FenroLin.SQLiteTables.TMS
{
    public class TripsInfo : AbstractConnection
    {
        public TripsInfo()
        {
        }
        [PrimaryKey]
        public double TripId { get; set; }
        public string TripLabel { get; set; }
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public int Distance { get; set; }
        public bool IsEscort { get; set; }
        public string DriverName { get; set; }
        public string LicenseNumber { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public string CabCode { get; set; }
        public int CabCapacity { get; set; }
        public string BoardingPoint { get; set; }
        public string Destination { get; set; }
        public string TripTitle { get; set; }
        public string TripIcon { get; set; }
        public int IsCancelled { get; set; }
        public int IsFeedbackSubmitted { get; set; }
        public string PIN { get; set; }
        public DateTime LastRefreshDate { get; set; }
        /// <summary>
        /// Not a column; a trip's stops are stored in TripEmpStopInfo under the same TripId.
        /// </summary>
        [Ignore]
        public List<TripEmpStopInfo> tripEmpStopInfoList { get; set; }
        public int CancelTrip(double TripId)
        {
            lock (GetConnection)
            {
                // TripId is joined into the SQL text with the current culture's number format.
                return GetConnection.Execute("update [TripsInfo] set IsCancelled = 1 where TripId = " + TripId);
            }
        }
        public int UpdateTripFeedback(double TripId)
        {
            lock (GetConnection)
            {
                // Formatted with the invariant culture, so a decimal id always uses a dot.
                return GetConnection.Execute("update [TripsInfo] set IsFeedbackSubmitted = 1 where TripId =" + TripId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        public void InsertTripsInfo(TripsInfo trip)
        {
            lock (GetConnection)
            {
                // The refresh time is written onto the caller's object before it is stored.
                trip.LastRefreshDate = DateTime.Now;
                // Delete then Insert under one lock replaces an existing trip with the same id.
                GetConnection.Execute("delete from [TripsInfo] where TripId = " + trip.TripId.ToString(System.Globalization.CultureInfo.InvariantCulture));
                GetConnection.Insert(trip);
            }
        }
        public List<TripsInfo> GetEmpTripsInfo()
        {
            List<TripsInfo> tripsInfo = new List<TripsInfo>();
            lock (GetConnection)
            {
                // An empty table skips the query and returns the empty list made above.
                int count = GetConnection.Table<TripsInfo>().Count();
                if (count > 0)
                {
                    // Sorted by LastRefreshDate descending, with ties broken by higher TripId
                    // first.
                    tripsInfo = GetConnection.Query<TripsInfo>("Select * From [TripsInfo] order by  LastRefreshDate desc,TripId desc");
                }
                return tripsInfo;
            }
        }
        public List<TripsInfo> GetEmpTripInfo(double TripId)
        {
            lock (GetConnection)
            {
                // Returns an empty list when no trip has the id; TripId is joined into the SQL
                // text with the current culture's number format.
                return GetConnection.Query<TripsInfo>("Select * From [TripsInfo] where TripId =" + TripId);
            }
        }
    }
}
