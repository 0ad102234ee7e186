/*
 * Holds one vehicle position: its name, coordinates, address, a numeric time and a course, all as
 * settable properties.
 */
using MimeRo.Models;

namespace FenroLin
{
	public class SafeTraxVehicle
	{
		public SafeTraxVehicle() {

		}

		public string vehicle { get; set; }
		public double latitude { get; set; }
		public double longitude { get; set; }
		public string address { get; set; }
		public long time { get; set; }
		public double course { get; set; }
	}
}
