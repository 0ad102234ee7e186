/*
 * Feeds trips to an Android list view, one row per TripsInfo, and reuses the notification row
 * layout for them. Each read of Count also tells a callback whether the list is empty, so the
 * caller can show or hide an empty-state view whenever the list asks for its size. GetView
 * recycles rows through a ViewHolder kept in the row's Tag and fills in the time, label, icon and
 * status from the trip.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using FenroLin.SQLiteTables.TMS;
using FenroLin.Utils;
using static FenroLin.ViewControllers.TMS.MyTripsView;
using Android.Content;
using static Resource.Drawable;
using Java.Lang;

namespace MimeRo.Droid.Activities.TMS
{
    public class MyTripsAdapter: BaseAdapter<TripsInfo>
    {
        List<TripsInfo> data;
        System.Action<bool> NoItemsViewListener;

        public MyTripsAdapter(List<TripsInfo> items, System.Action<bool> noItemsViewListener)
        {
            data = items;
            NoItemsViewListener = noItemsViewListener;
        }

        public override TripsInfo this[int position] => data.ElementAt(position);

        /// <summary>
        /// The list reads Count repeatedly, and each read invokes the callback: true when there are
        /// no trips, false otherwise.
        /// </summary>
        public override int Count
        {
            get {
                int count = data.Count;
                if (count > 0)
                {
                    NoItemsViewListener?.Invoke(false);
                }
                else
                {
                    NoItemsViewListener?.Invoke(true);
                }
               
                return count;}
        }

        public override long GetItemId(int position)
        {
            return (long)data.ElementAt(position).TripId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder viewHolder;
            if (convertView == null)
            {
                convertView = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.notifications_list_row_view, parent, false);
                viewHolder = new ViewHolder();
                viewHolder.subject = convertView.FindViewById<TextView>(Resource.Id.subject);
                viewHolder.content = convertView.FindViewById<TextView>(Resource.Id.content);
                viewHolder.isRead = convertView.FindViewById<TextView>(Resource.Id.isread);
                // The unread marker of the shared layout has no use for trips, so it is hidden
                // once when the row is created and stays hidden when the row is reused.
                viewHolder.isRead.Visibility = ViewStates.Invisible;
                viewHolder.time = convertView.FindViewById<TextView>(Resource.Id.timeinfo);
                viewHolder.icon = convertView.FindViewById<ImageView>(Resource.Id.icon);
                viewHolder.actionedFrom = convertView.FindViewById<ImageView>(Resource.Id.actionedfrom);
                convertView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (ViewHolder)convertView.Tag;
            }
            var item = data.ElementAt(position);
            DateTime dt;
            // A login trip is shown at its end time and any other trip at its start time; both are
            // Unix timestamps.
            if (item.TripLabel == "Login trip")
            {
                dt = TimeConversions.UnixTimeStampToDateTime(item.EndTime);
            }
            else
            {
                dt = TimeConversions.UnixTimeStampToDateTime(item.StartTime);
            }
            viewHolder.time.Text = TimeConversions.NSListViewTimeFormat(dt);
            viewHolder.subject.Text = item.TripLabel + " @ "+ TimeConversions.CovertToLocalTimezone(dt).ToString("h:mm tt");
            // The icon is looked up by reflection on Resource.Drawable, using the TripIcon file
            // name up to its first dot: for example "cab.png" gives the field cab. A name with no
            // matching drawable makes GetField return null, and the call then throws.
            viewHolder.icon.SetImageResource((int)typeof(Resource.Drawable).GetField(item.TripIcon.Split('.')[0]).GetValue(null));

            // IsCancelled is a flag: 0 shows the trip title in grey, and any other value replaces
            // it with "Cancelled" in red. Both branches set text and colour, because a recycled
            // row still carries the previous trip's settings.
            if (item.IsCancelled == 0)
            {
                viewHolder.content.Text = item.TripTitle;
                viewHolder.content.SetTextColor(Android.Graphics.Color.ParseColor("#6e6e6e"));
            }
            else
            {
                viewHolder.content.Text = "Cancelled";
                viewHolder.content.SetTextColor(Android.Graphics.Color.ParseColor("#C12F00"));
            }

           
            return convertView;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that an instance can be stored in View.Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView subject;
            public TextView content;
            public TextView time;
            public TextView isRead;
            public ImageView icon;
            public ImageView actionedFrom;
        }
    }
}
