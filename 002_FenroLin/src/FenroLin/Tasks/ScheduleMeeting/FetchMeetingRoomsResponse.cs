/*
 * JSON shape of the rooms response, whose value array holds the rooms.
 */
namespace FenroLin.Tasks.ScheduleMeeting
{
    public class FetchMeetingRoomsResponse
    {
        public System.Collections.Generic.List<SQLiteTables.ScheduleMeeting.MeetingRooms> value { get; set; }

        public FetchMeetingRoomsResponse()
        {
        }
    }
}
