using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using FenroLin.Exceptions;
using FenroLin.SQLite;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using MimeRo.Droid;
using Java.Lang;
using static Android.Views.ViewGroup;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// Row adapter for the notification list; the row style shows read or unread and selected
    /// state.
    /// </summary>
    public class NotificationsListAdapter : BaseAdapter<AbstractNotification>
    {
        private NotificationsObseravableCollection items;
        Action<bool> NoItemsViewListener;
        Color primaryDark;

        Typeface boldTypeface;
        Typeface regularTypeface;
        int subjectMaxWidth = 0;

        public NotificationsListAdapter(NotificationsObseravableCollection data, Action<bool> noItemsViewListener)
        {
            items = data;
            NoItemsViewListener = noItemsViewListener;
            // Gray used for the caption text in both read and unread rows.
            primaryDark = ColorConversion.ToColor("#6e6e6e");
            boldTypeface = Typeface.Create("Roboto-Bold.ttf", TypefaceStyle.Bold);
            regularTypeface = Typeface.Create("Roboto-Regular.ttf", TypefaceStyle.Normal);
        }

        public override AbstractNotification this[int position]
        {
            get
            {
                return items.GetItem(position);
            }
        }

        /// <summary>
        /// Every time the list asks for the count, the listener is told whether the list is empty,
        /// which lets the screen flip its empty view.
        /// </summary>
        public override int Count
        {
            get
            {
                var count = items.GetCount();
                if (count > 0)
                {
                    NoItemsViewListener?.Invoke(false);
                }
                else
                {
                    NoItemsViewListener?.Invoke(true);
                }
                return count;
            }
        }

        public void ClearStatus()
        { 
            items.ClearSelectedStatus();
        }

        public bool GetSelectedState(int index)
        {
           return items.GetSelectedState(index);      
        }

        public override long GetItemId(int position)
        {
            // The mapping id serves as the stable row id.
            return items.GetItem(position).NRIUMDeviceMappingId;
        }

        class ViewHolder : Java.Lang.Object
        {
            public TextView subject;
            public TextView content;
            public TextView time;
            public TextView isRead;
            public ImageView icon;
            public ImageView actionedFrom;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder holder;
            if (convertView == null)
            {
                convertView = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.NotificationsListItemView, parent, false);
                holder = new ViewHolder();
                holder.subject = convertView.FindViewById(Resource.Id.subject) as TextView;
                holder.content = convertView.FindViewById(Resource.Id.notification_content) as TextView;
                holder.isRead = convertView.FindViewById(Resource.Id.is_read) as TextView;
                holder.time = convertView.FindViewById(Resource.Id.time) as TextView;
                holder.icon = convertView.FindViewById(Resource.Id.col1) as ImageView;
                holder.actionedFrom = convertView.FindViewById(Resource.Id.actionedFrom) as ImageView;
                convertView.Tag = holder;
                // Subject width is the screen width minus 160dp; for example at density 2 on
                // 1080px this gives 1080 - 320 = 760px.
                float temp = parent.Context.Resources.DisplayMetrics.Density * 160f;
                int screenWidth = parent.Context.Resources.DisplayMetrics.WidthPixels;
                subjectMaxWidth = (int)(screenWidth - temp);
            }
            else
            {
                holder = (ViewHolder)convertView.Tag;
            }

            var notification = this[position];
            // Refreshes the model's derived fields, such as time and icon names, before they are
            // bound.
            notification.UpdateModel();

            holder.subject.Text = notification.NotificationSubject;
            holder.content.Text = notification.NotificationCaption;
            holder.time.Text = notification.time;

            holder.subject.SetMaxWidth(subjectMaxWidth);

            try
            {
                // The icon is looked up by drawable field name through reflection; a missing name
                // makes GetField return null and the call throws.
                holder.icon.SetImageResource((int)typeof(MimeRo.Droid.Resource.Drawable)
                       .GetField(notification.LIcon)
                       .GetValue(null));
            }
            catch (System.Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
                // Falls back to a substitute icon name and binds that; if it is missing as well,
                // the exception leaves GetView.
                notification.LIconNotFound();
                holder.icon.SetImageResource((int)typeof(MimeRo.Droid.Resource.Drawable)
                       .GetField(notification.LIcon)
                       .GetValue(null));
            }

            if (notification.RIcon != null)
            {
                holder.actionedFrom.SetImageResource((int)typeof(MimeRo.Droid.Resource.Drawable)
                           .GetField(notification.RIcon)
                           .GetValue(null));
            }
            else
            {
                // Clears the previous image, because recycled rows would otherwise keep another
                // notification's icon.
                holder.actionedFrom.SetImageBitmap(null);
            }

            // Both branches set every style property, so a recycled row never keeps the styling of
            // its previous item.
            if (notification.ReadStatus)
            {
                holder.isRead.Visibility = ViewStates.Invisible;
                holder.subject.Typeface = regularTypeface;
                holder.subject.SetTextSize(ComplexUnitType.Sp, 16f);
                holder.subject.SetTextColor(Color.Black);

                holder.content.Typeface = regularTypeface;
                holder.content.SetTextSize(ComplexUnitType.Sp, 15f);
                holder.content.SetTextColor(primaryDark);
            }
            else
            {
                holder.isRead.Visibility = ViewStates.Visible;
                holder.content.Typeface = boldTypeface;
                holder.content.SetTextSize(ComplexUnitType.Sp, 15f);
                holder.content.SetTextColor(primaryDark);

                holder.subject.Typeface = boldTypeface;
                holder.subject.SetTextSize(ComplexUnitType.Sp, 16f);
                holder.subject.SetTextColor(Color.Black);
            }


            if (notification.Selected == true)
            {
                convertView.SetBackgroundColor(Color.Rgb(236, 233, 233));
            }
            else
            {
                convertView.SetBackgroundColor(Color.White);
            }

            return convertView;
        }
    }
}
