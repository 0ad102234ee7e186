/*
 * Token response read by GetRooms, whose access_token becomes the Bearer value.
 */
namespace FenroLin.Tasks.ScheduleMeeting
{
    public class GraphAccessToken
    {
        public GraphAccessToken()
        {
        }

        public string token_type { get; set; }
        public int expires_in { get; set; }
        public int ext_expires_in { get; set; }
        public string access_token { get; set; }
    }
}
