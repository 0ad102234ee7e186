/*
 * Holds a trip rating submission: two user ids, a numeric trip id, rating data and a response as
 * text, an auth token and an integer success flag.
 */
namespace FenroLin
{
	public class TransportRatingInputRequest
	{
		public TransportRatingInputRequest()
		{
		}

		public int FenroLinId { get; set; }
		public string userId { get; set; }
		public double TripId { get; set; }
		public string RatingData { get; set; }
		public string APIResponse { get; set; }
		public string AuthToken { get; set; }
		public int IsSuccess { get; set; }
	}
}
