/*
 * Pairs an AppRequestInputs with a PostRequestData in public fields.
 */
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin
{
	public class SyncRequest
	{
		public AppRequestInputs appreqData;
		public PostRequestData postreqData;

		public SyncRequest ()
		{

		}
	}
}
