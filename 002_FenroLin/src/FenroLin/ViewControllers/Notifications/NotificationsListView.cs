/*
 * Fragment listing one table's notifications from the static collection shared by all instances.
 * OnCreate points the collection's filter at every notification of the table and wires the two
 * receivers. OnResume registers them with LocalBroadcastManager and hooks the collection and
 * read-status events; OnPause undoes all of this, so updates reach the fragment only while it is
 * visible. Reload always empties the collection and refills it under the filter and the search
 * text. Actions and refresh run tasks in the thread pool, and their callbacks post view changes
 * through Activity?.RunOnUiThread, which does nothing once the fragment is detached.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using Constants;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Utils;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// The notifications of one table (argument "table", the inbox when none is given) under the
    /// collection's filter and a subject search, with the unread badge. A tap opens the detail; a
    /// long press selects a row, and while rows are selected a tap selects too and the read,
    /// unread and delete actions act on them.
    /// </summary>
    public partial class NotificationsListView : AndroidX.Fragment.App.Fragment
    {
        ListView lstView;
        TextView noItems, badge;
        EditText search;
        View actions, loading;
        NotificationsListAdapter adapter;
        /// <summary>
        /// Both receivers are created once per fragment and are registered only between OnResume
        /// and OnPause.
        /// </summary>
        readonly NSFilterChangeReceiver filterReceiver = new NSFilterChangeReceiver();
        readonly SavedNotificationsReceiver savedReceiver = new SavedNotificationsReceiver();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var table = Arguments?.GetString("table");
            // notifications is static, so setting its filter here replaces the filter for every
            // other list that uses the collection.
            notifications.Filter = FilterFactory.GetAllNotificationsOf(table == null ? NotificationCategory.NotificationsInfo : EnumConversion.ConvertToEnum<NotificationCategory>(table), MimeRo.Models.Filter.ALL);
            // A filter broadcast replaces the whole filter section and reloads the list.
            filterReceiver.FilterChanged += section =>
            {
                notifications.Filter = section;
                Reload();
            };
            savedReceiver.Saved += Reload;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.notifications_list, container, false);
            lstView = view.FindViewById<ListView>(Resource.Id.nsList);
            noItems = view.FindViewById<TextView>(Resource.Id.nsNoItems);
            noItems.Text = Text.NoNotificationFound;
            badge = view.FindViewById<TextView>(Resource.Id.nsBadge);
            search = view.FindViewById<EditText>(Resource.Id.searchText);
            actions = view.FindViewById(Resource.Id.nsActions);
            loading = view.FindViewById(Resource.Id.loading);
            // The adapter calls back with whether the list is empty, and that decides whether the
            // "no notifications" label is shown.
            adapter = new NotificationsListAdapter(notifications, empty => noItems.Visibility = empty ? ViewStates.Visible : ViewStates.Gone);
            lstView.Adapter = adapter;
            lstView.ItemClick += LstView_ItemClick;
            // A long press toggles the row's selection, which puts the list into selection mode.
            lstView.ItemLongClick += (s, e) => ToggleSelection(e.Position);
            // The list reloads on every keystroke in the search box.
            search.TextChanged += (s, e) => Reload();
            view.FindViewById(Resource.Id.btnRefresh).Click += (s, e) => Refresh();
            // Read sends 1 and unread sends 0; both use the same URL.
            view.FindViewById(Resource.Id.btnRead).Click += (s, e) => PerformAction(NSActions.Read, 1, URLS.UpdateReadStatusByIds);
            view.FindViewById(Resource.Id.btnUnread).Click += (s, e) => PerformAction(NSActions.UnRead, 0, URLS.UpdateReadStatusByIds);
            view.FindViewById(Resource.Id.btnDelete).Click += BtnDelete_Click;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            notifications.CollectionUpdated += Notifications_CollectionUpdated;
            AbstractNotification.ReadStatusChange += UpdateBadge;
            var filter = new IntentFilter(NSFilterChangeReceiver.FilterChangedIntent);
            LocalBroadcastManager.GetInstance(Activity).RegisterReceiver(filterReceiver, filter);
            LocalBroadcastManager.GetInstance(Activity).RegisterReceiver(savedReceiver, new IntentFilter(LocaNotificationActions.SaveNSSuccess));
            // Reloading here picks up changes made while paused, such as a notification marked
            // read in the detail screen.
            Reload();
            UpdateBadge();
        }

        public override void OnPause()
        {
            base.OnPause();
            notifications.CollectionUpdated -= Notifications_CollectionUpdated;
            AbstractNotification.ReadStatusChange -= UpdateBadge;
            LocalBroadcastManager.GetInstance(Activity).UnregisterReceiver(filterReceiver);
            LocalBroadcastManager.GetInstance(Activity).UnregisterReceiver(savedReceiver);
        }

        /// <summary>
        /// Refills the list from the table under the filter and the search text.
        /// </summary>
        void Reload()
        {
            // SearcjItems is called after Clear, so it must build its items from the filter and
            // not from the entries that were just cleared.
            notifications.Clear();
            notifications.AddItems(notifications.SearcjItems(search.Text));
        }

        /// <summary>
        /// Back to every notification of the shown table, with no search.
        /// </summary>
        public void ClearFilter()
        {
            // Keeps the table category and resets only the filter to ALL.
            notifications.Filter = FilterFactory.GetAllNotificationsOf(notifications.Filter.Category, MimeRo.Models.Filter.ALL);
            search.Text = "";
            Reload();
        }

        void Notifications_CollectionUpdated()
        {
            Activity?.RunOnUiThread(() =>
            {
                adapter.NotifyDataSetChanged();
                // The action bar stays visible while at least one row is selected.
                actions.Visibility = notifications.GetSelectedNS().Count > 0 ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        void UpdateBadge()
        {
            // The badge always counts the NotificationsInfo table, whichever table is listed.
            Activity?.RunOnUiThread(() => badge.Text = new NotificationsInfo().GetBadgeCount().ToString());
        }

        void ToggleSelection(int position)
        {
            var item = adapter[position];
            item.Selected = !item.Selected;
            Notifications_CollectionUpdated();
        }

        private void LstView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // While any row is selected, a tap changes the selection instead of opening the
            // detail.
            if (notifications.GetSelectedNS().Count > 0)
            {
                ToggleSelection(e.Position);
                return;
            }
            var item = adapter[e.Position];
            var intent = new Intent(Activity, typeof(NotificationDetailViewController));
            intent.PutExtra("NRIUMDeviceMappingId", item.NRIUMDeviceMappingId);
            intent.PutExtra("ActionId", item.ActionId);
            StartActivity(intent);
        }

        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
            // Only the trash table asks for confirmation; in the other tables delete runs at once.
            if (notifications.Filter.Category == NotificationCategory.NotificationsTrashInfo)
                CustomAlert.ShowYesNoAlert(Activity, Text.DeleteNotificationsPermanently, yes =>
                {
                    if (yes)
                        PerformAction(NSActions.Delete, 0, URLS.DeleteNotifications);
                });
            else
                PerformAction(NSActions.Delete, 0, URLS.DeleteNotifications);
        }

        /// <summary>
        /// Sends the action for the selected rows of the shown table; once the server takes it, the
        /// task changes the tables and the rows here are removed or marked.
        /// </summary>
        void PerformAction(NSActions action, int isReadOrUnread, string actionUrl)
        {
            var task = new PerformNSActionsTask();
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Started || status == CustomTaskStatus.Ended)
                    ShowLoading(status == CustomTaskStatus.Started);
                else if (status == CustomTaskStatus.Success)
                {
                    // On success a delete removes the selected rows, and read or unread marks them
                    // with isReadOrUnread (1 or 0).
                    if (action == NSActions.Delete)
                        notifications.RemoveSelectedItems(true);
                    else
                        notifications.ReadOrUnreadSelectedItems(isReadOrUnread);
                }
                else
                    CustomAlert.ShowFailure(Activity, status);
            };
            // The selected ids are read when the task starts. The listed category is sent with
            // them, so the task knows which table to change.
            task.ExecuteinThreadPool(new AppRequestInputs { NRIUMDeviceMappingIds = notifications.GetSelectedNS() }, new Dictionary<string, object>
            {
                { "nsAction", action },
                { "actionUrl", actionUrl },
                { "IsReadOrUnread", isReadOrUnread },
                { "NSFilterSectionCategory", notifications.Filter.Category }
            });
        }

        /// <summary>
        /// Syncs the shown table with the server, then reloads it.
        /// </summary>
        void Refresh()
        {
            CustomTask<AppRequestInputs, SyncNotificationsLists> task;
            // Any category not listed, the inbox included, syncs through
            // SyncNotificationsInfoTask.
            switch (notifications.Filter.Category)
            {
                case NotificationCategory.NotificationsArchiveInfo:
                    task = new SyncNotificationsArchiveInfoTask();
                    break;
                case NotificationCategory.NotificationsTrashInfo:
                    task = new SyncNotificationsTrashInfoTask();
                    break;
                case NotificationCategory.NotificationsAckInfo:
                    task = new SyncNotificationsAckInfoTask();
                    break;
                default:
                    task = new SyncNotificationsInfoTask();
                    break;
            }
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Started || status == CustomTaskStatus.Ended)
                    ShowLoading(status == CustomTaskStatus.Started);
                else if (status == CustomTaskStatus.Success || status == CustomTaskStatus.RefreshData)
                    Activity?.RunOnUiThread(Reload);
                else
                    CustomAlert.ShowFailure(Activity, status);
            };
            // The sync task is started without input.
            task.ExecuteinThreadPool(null);
        }

        void ShowLoading(bool show)
        {
            Activity?.RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        /// <summary>
        /// Told through LocalNotificationManager that notifications were saved.
        /// </summary>
        class SavedNotificationsReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Raised for each SaveNSSuccess broadcast that arrives while the fragment is resumed,
            /// and used to reload the list.
            /// </summary>
            public event System.Action Saved;

            public override void OnReceive(Context context, Intent intent) => Saved?.Invoke();
        }
    }
}
