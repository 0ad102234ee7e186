/*
 * Holds an app version, a log type, a user id and a latitude/longitude pair as plain data.
 */
namespace FenroLin
{
	public class SOSTrackInfo
	{
		public SOSTrackInfo()
		{
		}

		public string AppVersion { get; set; }
		public int LogType { get; set; }
		public int FenroLinId { get; set; }
		public double LattitudeVal { get; set; }
		public double LongitudeVal { get; set; }
	}
}
