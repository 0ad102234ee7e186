/*
 * Holds an SOS request: user ids, time and message, latitude and longitude as strings, an auth
 * token and an address.
 */
namespace FenroLin
{
	public class TransportSOSInputRequest
	{
		public TransportSOSInputRequest()
		{
		}

		public int FenroLinId { get; set; }
		public string userId { get; set; }
		public string time { get; set; }
		public string message { get; set; }
		public string latitude { get; set; }
		public string longitude { get; set; }
		public string AuthToken { get; set; }
		/// <summary>
		/// The address is a plain field rather than a property, and it starts as an empty string.
		/// </summary>
		public string address = "";

		/// <summary>
		/// Lists each property but leaves out the address field.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[TransportSOSInputRequest: FenroLinId={0}, userId={1}, time={2}, message={3}, latitude={4}, longitude={5}, AuthToken={6}]", FenroLinId, userId, time, message, latitude, longitude, AuthToken);
		}
	}
}
