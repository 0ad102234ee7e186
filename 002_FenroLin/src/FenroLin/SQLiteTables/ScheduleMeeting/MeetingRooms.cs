/*
 * SQLite and JSON shape for a meeting room with a display name and an email address. The class
 * offers single and bulk insert-or-replace and a read of every stored room, each under a lock on
 * GetConnection.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;

namespace FenroLin.SQLiteTables.ScheduleMeeting
{
    public class MeetingRooms:AbstractConnection
    {
        /// <summary>
        /// JsonProperty maps the JSON keys displayName and emailAddress onto Name and Address.
        /// </summary>
        [JsonProperty("displayName")]
        public string Name { get; set; }
        [JsonProperty("emailAddress")]
        public string Address { get; set; }

        public void Add(MeetingRooms room)
        {
            lock (GetConnection)
            {
                // The type is passed explicitly, so the row goes to the MeetingRooms table
                // whatever the runtime type of room.
                GetConnection.InsertOrReplace(room, typeof(MeetingRooms)); 
            }
        }
        public List<MeetingRooms> GetAllMeetingRooms()
        {
            List<MeetingRooms> rooms; 
            lock (GetConnection)
            {
                rooms = GetConnection.Query<MeetingRooms>("select * from MeetingRooms");
            }
            // An empty query result is swapped for a new empty list.
            if (rooms.Count == 0)
            {
                return new List<MeetingRooms>();
            }
            return rooms;

        }

        public void Add(List<MeetingRooms> rooms)
        {
            lock (GetConnection)
            {
                foreach (MeetingRooms meetingRooms in rooms)
                {
                    GetConnection.InsertOrReplace(meetingRooms);
                }
            }

        }
    }
}
