/*
 * Holds a user id, a numeric trip id and an auth token as plain data.
 */
namespace FenroLin
{
	public class TripCancelRequest
	{
		public TripCancelRequest()
		{
		}
		public string UserId { get; set; }
		public double TripId { get; set; }
		public string AuthToken { get; set; }
	}
}
