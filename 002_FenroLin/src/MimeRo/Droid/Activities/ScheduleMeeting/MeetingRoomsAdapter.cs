using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using FenroLin.SQLiteTables.ScheduleMeeting;

namespace MimeRo.Droid.Activities.ScheduleMeeting
{
    /// <summary>
    /// Room names in a list; data keeps every room, so NameSearchFilter can narrow the names shown.
    /// </summary>
    class MeetingRoomsAdapter : ArrayAdapter<string>, IFilterable
    {
        public List<MeetingRooms> data;

        public MeetingRoomsAdapter(Context context, List<MeetingRooms> rooms) : base(context, Android.Resource.Layout.SimpleListItem1, rooms.Select(x => x.Name).ToList())
        {
            data = rooms;
        }

        public Filter Filter => new NameSearchFilter(this);
    }
}
