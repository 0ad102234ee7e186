/*
 * Holds a live flag and a last sync date, with no logic.
 */
using System;

namespace FenroLin
{
	public class ChatEmployeeInfoInput
	{
		public ChatEmployeeInfoInput()
		{
		}
		public int IsLive { get; set; }
		public DateTime iLastSyncDate { get; set; }
	}
}
