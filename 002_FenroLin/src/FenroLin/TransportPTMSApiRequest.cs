/*
 * Two data shapes. The output holds a list of trips, a user id, a numeric date, and login and
 * logout offices with numeric times. The input holds an auth token, a user id and a selected date.
 */
using System;

namespace FenroLin
{
	public class TransportFetchTripsOutputRequest
	{
		public TransportFetchTripsOutputRequest()
		{
		}
		public System.Collections.Generic.List<SQLiteTables.TMS.TripsInfo> TripsInfo { get; set; }
		public string userId { get; set; }
		public long date { get; set; }
		public string loginOffice { get; set; }
		public long loginTime { get; set; }
		public string logoutOffice { get; set; }
		public long logoutTime { get; set; }
	}

	public class TransportFetchTripsInputRequest
	{
		public TransportFetchTripsInputRequest()
		{
		}

		public string AuthToken { get; set; }
		public string UserId { get; set; }
		public DateTime SelectDate { get; set; }
	}
}
