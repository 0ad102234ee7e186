/*
 * A list item with a ticket number, a summary and a numeric creation time; UniqueValue returns the
 * ticket number.
 */
using FenroLin.Models;

namespace FenroLin.ViewModels
{
	public class JiraTicket : IListViewModel
	{
		public JiraTicket()
		{
		}

		//Defining the models
		public int TicketNo { get; set; }
		public string TicketSummary { get; set; }
		public long CreatedTime { get; set; }


		public int UniqueValue => TicketNo;
	}
}
