/*
 * Hosts the notification list and its filter drawer for the table named in the "table" extra, or
 * for the inbox when that extra is missing. Both fragments get the same table argument, so the
 * drawer works on the table that is listed. The filter button opens the drawer, and the
 * clear-filter icon resets the list and hides itself. The archive, trash and acknowledgement
 * buttons start this activity again for their table and finish the current one. Other code calls
 * SetClearFilterIconVisibiliy and CloseDrawyer.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// The notification list of one table (extra "table", the inbox by default) with the filter
    /// drawer for that table. A filter picked in the drawer shows the clear-filter icon; the
    /// drawer's archive, trash and acknowledgement links put that table's list in this one's place.
    /// </summary>
    [Activity(Label = "NotificationsListActivity")]
    public class NotificationsListActivity : CustomAppCompactActivity
    {
        View drawer, clearFilter;
        NotificationsListView listView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notifications_list_activity);
            Title = Constants.Text.NotificationsTab;
            drawer = FindViewById(Resource.Id.drawer);
            clearFilter = FindViewById(Resource.Id.clearFilter);
            // The table is named by the enum's ToString text, the same form the links below pass
            // on.
            var table = Intent.GetStringExtra("table") ?? NotificationCategory.NotificationsInfo.ToString();
            listView = new NotificationsListView { Arguments = TableArguments(table) };
            SupportFragmentManager.BeginTransaction()
                .Add(Resource.Id.nsListContainer, listView)
                .Add(Resource.Id.drawer, new NotificationsFilterView { Arguments = TableArguments(table) })
                .Commit();
            FindViewById(Resource.Id.btnFilter).Click += (s, e) => drawer.Visibility = ViewStates.Visible;
            clearFilter.Click += (s, e) =>
            {
                listView.ClearFilter();
                SetClearFilterIconVisibiliy(false);
            };
            // Each pair joins a button id to the table it opens.
            foreach (var (link, linked) in new[] { (Resource.Id.btnArchive, NotificationCategory.NotificationsArchiveInfo), (Resource.Id.btnTrash, NotificationCategory.NotificationsTrashInfo), (Resource.Id.btnAcknowledged, NotificationCategory.NotificationsAckInfo) })
                FindViewById(link).Click += (s, e) =>
                {
                    StartActivity(new Intent(this, typeof(NotificationsListActivity)).PutExtra("table", linked.ToString()));
                    // Finishing means the new list replaces this one on the back stack instead of
                    // sitting above it.
                    Finish();
                };
        }

        static Bundle TableArguments(string table)
        {
            var args = new Bundle();
            args.PutString("table", table);
            return args;
        }

        public void SetClearFilterIconVisibiliy(bool visible)
        {
            clearFilter.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void CloseDrawyer()
        {
            drawer.Visibility = ViewStates.Gone;
        }
    }
}
