/*
 * Holds a message to show and an integer success flag.
 */
namespace FenroLin
{
	public class UserActionResponse
	{
		public UserActionResponse()
		{
		}
		public string ShowMessage { get; set; }
		public int IsSuccess { get; set; }
	}
}
