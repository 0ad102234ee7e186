/*
 * SQLite table of employee stops for each trip, linked to TripsInfo by TripId. The TripId values
 * in SQL text are formatted with the invariant culture, so 12.5 is always written as "12.5", never
 * "12,5". Each write replaces a trip's whole stop set.
 */
using System.Collections.Generic;
using SQLite;
namespace FenroLin.SQLiteTables.TMS
{
    public class TripEmpStopInfo : AbstractConnection
    {
        public TripEmpStopInfo()
        {
        }

        /// <summary>
        /// AutoIncrement gives each inserted stop a new id, since InsertEmpTripsStopInfo deletes
        /// before inserting.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int AutoId { get; set; }

        public double TripId { get; set; }
        public string StopType { get; set; }
        public string EmpId { get; set; }
        public string EmpName { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public string StopName { get; set; }
        public string StopAddress { get; set; }
        public long StopTime { get; set; }

        public long boardedConfirmationTime { get; set; }
        public string boardedConfirmationMode { get; set; }
        public long reachedConfirmationTime { get; set; }
        public string reachedConfirmationMode { get; set; }
        public List<TripEmpStopInfo> GetEmpTripStopInfo(double TripId)
        {
            lock (GetConnection)
            {
                // Stops come back in ascending StopTime order.
                return GetConnection.Query<TripEmpStopInfo>("Select * From [TripEmpStopInfo] where TripId =" + TripId.ToString(System.Globalization.CultureInfo.InvariantCulture) + " order by StopTime ASC");
            }
        }
        public void InsertEmpTripsStopInfo(List<TripEmpStopInfo> empStops)
        {
            lock (GetConnection)
            {
                // Takes the trip id from the first item only. An empty list throws at empStops[0]
                // before anything is deleted.
                GetConnection.Execute("delete from [TripEmpStopInfo] where TripId = " + empStops[0].TripId.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // The true argument runs all the inserts in one transaction.
                GetConnection.InsertAll(empStops, true);
            }
        }
        public int GetCountOfEmpTripStopInfoWhere(double TripId)
        {
            lock (GetConnection)
            {
                // Returns 0 when the trip has no stops.
                return GetConnection.ExecuteScalar<int>("Select count(TripId) From [TripEmpStopInfo] where TripId =" + TripId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
