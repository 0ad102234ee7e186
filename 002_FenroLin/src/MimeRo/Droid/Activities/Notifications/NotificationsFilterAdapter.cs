/*
 * Binds the notification filter sections to list rows and keeps the panel's empty state in step.
 * The adapter listens to the collection, so any change redraws the list. Each read of Count also
 * reports whether the list is empty to the callback.
 */
using System;
using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Models;

namespace MimeRo.Droid.Activities.Notifications
{
    /// <summary>
    /// Rows of the notification filter panel: titles (viewType 1), separators (2) and filter rows
    /// (3) with their counts, refreshed whenever the collection changes.
    /// </summary>
    public class NotificationsFilterAdapter : BaseAdapter<FilterSection>
    {
        private NotificationsFilterObservableColledtion items;
        Action<bool> NoItemsViewListener;

        public NotificationsFilterAdapter(NotificationsFilterObservableColledtion data, Action<bool> noItemsViewListener)
        {
            items = data;
            NoItemsViewListener = noItemsViewListener;
            items.CollectionChanged += (s, e) => NotifyDataSetChanged();
        }

        public override FilterSection this[int position] => items[position];

        public override int Count
        {
            get
            {
                // This runs on every Count read, not only on change, so the listener gets repeated
                // calls with the same value.
                NoItemsViewListener?.Invoke(items.Count == 0);
                return items.Count;
            }
        }

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Recycled rows keep their old text, which is why all three fields are set in every
            // case below.
            var view = convertView ?? LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.NotificationsFilterItemView, parent, false);
            var item = items[position];
            var title = view.FindViewById<TextView>(Resource.Id.filterTitle);
            var count = view.FindViewById<TextView>(Resource.Id.filterCount);
            var unread = view.FindViewById<TextView>(Resource.Id.filterUnreadCount);
            // Separators (viewType 2) show no title. Only filter rows (3) show counts, and they
            // show the unread count only when it is above zero.
            title.Text = item.viewType == 2 ? "" : item.Title;
            count.Text = item.viewType == 3 ? item.Count.ToString() : "";
            unread.Text = item.viewType == 3 && item.UnreadCount > 0 ? item.UnreadCount.ToString() : "";
            return view;
        }
    }
}
