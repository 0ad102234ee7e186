using System;
using System.Collections.Generic;
using SQLite;
using MimeRo.Utils;
using FenroLin.Exceptions;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// Roster and attendance data for one month, keyed by the year-month string.
    /// </summary>
    public class RosterAttendance : AbstractConnection
    {
        public RosterAttendance()
        {
        }

        [PrimaryKey]
        public string CalendarYearMonth
        {
            get; set;
        }

        public DateTime LastSyncDate
        {
            get; set;
        }

        public string CalendarData
        {
            get; set;
        }

        /// <summary>
        /// The incoming data is wrapped in "[...]" so that the stored value is a JSON array. A wrapped
        /// copy is stored and the caller's object is left as it is, so saving it twice wraps it once.
        /// </summary>
        public int SaveRosterAttendanceData(RosterAttendance aRosterAttendance)
        {
            var row = new RosterAttendance { CalendarYearMonth = aRosterAttendance.CalendarYearMonth, LastSyncDate = aRosterAttendance.LastSyncDate, CalendarData = "[" + aRosterAttendance.CalendarData + "]" };
            lock (GetConnection)
            {
                return GetConnection.InsertOrReplace(row);
            }
        }

        /// <summary>
        /// Never returns null. When there is no row, a new object with CalendarData "" and a null
        /// key is returned.
        /// </summary>
        public RosterAttendance GetRosterAttendanceOfYearMonth(string yearMonth)
        {
            List<RosterAttendance> rosterAttendanceList = new List<RosterAttendance>();
            RosterAttendance rosterAttendance = new RosterAttendance();
            lock (GetConnection)
            {
                rosterAttendanceList = GetConnection.Query<RosterAttendance>("Select * From [RosterAttendance] where CalendarYearMonth=?", yearMonth);
            }
            if (rosterAttendanceList.Count > 0)
            {
                rosterAttendance = rosterAttendanceList[0];
            }
            else{
                 rosterAttendance.CalendarData = "";
            }
            return rosterAttendance;
        }
    }
}
