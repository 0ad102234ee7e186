/*
 * Defines a rating question with id, icon and text. Also defines a response describing one trip:
 * its numeric id, pick/drop text, integer cancel flag, numeric time, list of questions and header
 * title.
 */
using System.Collections.Generic;
using MimeRo.Models;

namespace FenroLin
{
	public class TransportRatingQues
	{
		public int QuestionId { get; set; }
		public string QuestionIcon { get; set; }
		public string Question { get; set; }
	}

	public class TransportRatingExistsResponse
	{
		public TransportRatingExistsResponse()
		{
		}
		public double TripId { get; set; }
		public string PickDrop { get; set; }
		public int IsCancelled { get; set; }
		public long TripTime { get; set; }
		public List<TransportRatingQues> RatingQues { get; set; }
		public string HederTitle { get; set; }
	}
}
