/*
 * Plain view data for one cell: id, image URL, title, location, start text and rating, plus flags
 * for map, share and like visibility and for the liked state.
 */
namespace FenroLin.ViewModels.NewsEvents
{
	public class NECell
	{
		public NECell()
		{
		}

		public int ID { get; set; }
		public string ImageUrl { get; set; }
		public string Title { get; set; }
		public string Location { get; set; }
		public string StartedOn { get; set; }
		public float Rating { get; set; }

		public bool IsMapVisible { get; set; }
		public bool IsShareVisible { get; set; }
		public bool IsLikeVisible { get; set; }

		public bool Liked { get; set; }
	}
}
