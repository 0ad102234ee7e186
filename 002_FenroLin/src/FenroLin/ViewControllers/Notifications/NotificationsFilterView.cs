/*
 * Shows a drawer list of notification filters for one notification category, which is passed in
 * the fragment arguments under "table". On every resume the shared item collection is cleared and
 * rebuilt from the NotificationsInfo table: fixed All, Unread and Read rows, then an optional
 * ACTIONS section of type filters that have notifications, then one row per application with
 * downloaded notifications, with separator rows between entries. If every item reports a Count of
 * zero, an empty-state image and message are shown instead of the list. Tapping a row broadcasts
 * the chosen category, filter, title and app id inside the app, shows the clear-filter icon on the
 * hosting NotificationsListActivity and closes its drawer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using FenroLin.Exceptions;
using FenroLin.SQLite;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using FenroLin.ViewControllers.Helpdesk;
using FenroLin.ViewControllers.Preferences;
using MimeRo.Droid;
using MimeRo.Droid.HelperClasses;
using MimeRo.Droid.Helpers;
using MimeRo.Models;
using AndroidX.Fragment.App;
using MimeRo.Droid.Helpers.HomeModule;
using MimeRo.Droid.Activities.Notifications;
using AndroidX.LocalBroadcastManager.Content;
using static Android.Views.ViewGroup;
using AndroidX.RecyclerView.Widget;
using Filter = MimeRo.Models.Filter;

namespace FenroLin.ViewControllers.Notifications
{
    public class NotificationsFilterView : AndroidX.Fragment.App.Fragment, IECViewController
    {

        /// <summary>
        /// Category parsed from the "table" argument; it picks the empty-state message, decides
        /// whether the ACTIONS section is built, and is stamped on every filter row.
        /// </summary>
        NotificationCategory tableName;

        ListView lstView;
        ImageView noImageView;
        TextView noText;

        /// <summary>
        /// Created once in OnCreate through InitializeViewController; OnScreenAppear clears and
        /// refills this same instance, and the adapter built in OnCreateView is handed this
        /// instance, so OnCreate must run first.
        /// </summary>
        NotificationsFilterObservableColledtion items;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The "table" argument must hold a NotificationCategory name, since it is converted
            // straight into the enum.
            string tableNameString = Arguments.GetString("table");
            tableName = Utils.EnumConversion.ConvertToEnum<NotificationCategory>(tableNameString);
            InitializeViewController();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Pairs with the subscription in OnCreateView, so a recreated view does not leave a
            // handler attached to the old list.
            lstView.ItemClick -= LstView_ItemClick;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.NotificationsFilter, container, false);
            lstView = view.FindViewById<ListView>(Resource.Id.listView);

            lstView.DividerHeight = 0;           

            lstView.VerticalScrollBarEnabled = false;

            lstView.ItemClick += LstView_ItemClick;

            lstView.Adapter = new MimeRo.Droid.Activities.Notifications.NotificationsFilterAdapter(items, null);

            noImageView = view.FindViewById<ImageView>(Resource.Id.noImageview);
            noImageView.SetImageResource(Resource.Drawable.emptynotification_img);
            noText = view.FindViewById<TextView>(Resource.Id.noText);

            // Categories not listed keep whatever text the layout gives noText.
            switch (tableName)
            {
                case NotificationCategory.NotificationsInfo:
                    noText.Text = "No Notification Found";
                    break;
                case NotificationCategory.NotificationsAckInfo:
                    noText.Text = "No Acknowledgement Found";
                    break;
                case NotificationCategory.NotificationsTrashInfo:
                    noText.Text = "No Notification Trashed";
                    break;
                case NotificationCategory.NotificationsArchiveInfo:
                    noText.Text = "No Notification Archived";
                    break;
                default:
                    break;
            }
            return view;
        }

        private void LstView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter indexer returns the FilterSection at the tapped position, and its fields
            // become the broadcast extras.
            var data = (this.lstView.Adapter as NotificationsFilterAdapter)[e.Position];
            var intent = new Intent(NSFilterChangeReceiver.FilterChangedIntent);
            // Category and filter travel as enum names, so the receiver gets text rather than enum
            // values; AppId is only set on application rows.
            intent.PutExtra("table", data.Category.ToString());
            intent.PutExtra("filter", data.filter.ToString());
            intent.PutExtra("Title", data.Title);
            intent.PutExtra("AppId", data.AppId);

            (this.Activity as NotificationsListActivity).SetClearFilterIconVisibiliy(true);
            // Sent through LocalBroadcastManager, so only receivers inside this app registered for
            // FilterChangedIntent get it; the host activity must be a NotificationsListActivity
            // for the icon and drawer calls around this line.
            LocalBroadcastManager.GetInstance(this.Activity).SendBroadcast(intent);
            (this.Activity as NotificationsListActivity).CloseDrawyer();
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Counts are rebuilt before the visibility check below, so the check always uses fresh
            // data.
            OnScreenAppear();

            // All returns true on an empty collection, so if OnScreenAppear failed before adding
            // any row the empty state is shown; with only All, Unread and Read at zero and no
            // other rows, the empty state is shown too.
            if (items.All(x => x.Count == 0))
            {
                noImageView.Visibility = ViewStates.Visible;            
                noText.Visibility = ViewStates.Visible;
                // Invisible rather than Gone keeps the list's space in the layout.
                lstView.Visibility = ViewStates.Invisible;
            }
            else
            {
                noImageView.Visibility = ViewStates.Invisible;            
                noText.Visibility = ViewStates.Invisible;
                lstView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The view-controller interface members for teardown and loading do nothing in this
        /// fragment.
        /// </summary>
        public void DeInitializeViewController()
        {

        }

        public void HideLoading()
        {

        }

        public void InitializeViewController()
        {
            // Called from OnCreate, so a new empty collection exists before OnCreateView builds
            // the adapter.
            items = new NotificationsFilterObservableColledtion();
        }

        public void ShowLoading()
        {

        }

        private void AddSeperator(int section)
        {
            // viewType 2 marks a separator row; Section ties it to the group it sits in.
            FilterSection f = new FilterSection()
            {
                Section = section,
                viewType = 2,
            };
            items.AddItem(f);
        }

        private void AddTitle(int section, string title)
        {
            // viewType 1 marks a section header row, while selectable filter rows use viewType 3.
            FilterSection f = new FilterSection()
            {
                Section = section,
                viewType = 1,
                Title = title
            };
            items.AddItem(f);
        }

        private void OnScreenAppear()
        {
            try
            {
                // Clearing first keeps repeated resumes from stacking duplicate rows.
                items.Clear();            

                // One table helper answers every count query below; its Table property is only set
                // later, before the application query.
                NotificationsInfo nsTable = new FenroLin.SQLiteTables.NotificationsInfo();

                FilterSection all = new FilterSection()
                {
                    Section=0,
                    Title = "All" ,
                    Icon = "all",
                    viewType =3,
                };
                all.filter = Filter.ALL;
                all.Category = tableName;
                // GetFilterCounts returns both the existing and unread totals for the section's
                // filter and category; Count is what the empty-state check and the action rows
                // test.
                FilterCount ac = nsTable.GetFilterCounts(all);
                all.Count = ac.ExisistingNsCount;
                all.UnreadCount = ac.UnReadNSCount;

                items.AddItem(all);
                // Separators follow All and Unread but not Read, which closes section 0.
                AddSeperator(0);

                FilterSection unread = new FilterSection()
                {
                    Section = 0,
                    Title = "Unread",
                    Icon = "unread",
                    viewType =3,
                };
                unread.filter = Filter.UNREAD;
                unread.Category = tableName;
                FilterCount uc = nsTable.GetFilterCounts(unread);
                unread.Count = uc.ExisistingNsCount;
                unread.UnreadCount = uc.UnReadNSCount;
                items.AddItem(unread);
                AddSeperator(0);

                FilterSection read = new FilterSection()
                {
                    Section = 0,
                    Title = "Read",
                    Icon = "read",
                    viewType = 3,
                };
                read.filter = Filter.READ;
                read.Category = tableName;
                FilterCount rc = nsTable.GetFilterCounts(read);
                read.Count = rc.ExisistingNsCount;
                read.UnreadCount = rc.UnReadNSCount;
                items.AddItem(read);

                // The acknowledgement category gets no ACTIONS section, so its list holds only
                // section 0 and the application rows.
                if (NotificationCategory.NotificationsAckInfo != tableName)
                {
                    // The header is added before it is known whether any action row qualifies; it
                    // is removed further down when none does.
                    AddTitle(2, "ACTIONS");
                    FilterSection approvals = new FilterSection()
                    {
                        Section = 2,
                        Title = "Advetorials",
                        Icon = "advertorials",
                        viewType = 3,
                    };
                    approvals.filter = Filter.Advetorials;
                    approvals.Category = tableName;
                    FilterCount af = nsTable.GetFilterCounts(approvals);
                    approvals.Count = af.ExisistingNsCount;
                    approvals.UnreadCount = af.UnReadNSCount;
                    // Action rows are added only when they have notifications, each followed by a
                    // separator; Acknowledgements, the last one checked, gets none.
                    if (approvals.Count > 0)
                    {
                        items.AddItem(approvals);
                        AddSeperator(2);
                    }

                    FilterSection chat = new FilterSection()
                    {
                        Section = 2,
                        Title = "Approvals",
                        Icon = "approvals",
                        viewType = 3,
                    };
                    chat.filter = Filter.Approvals;
                    chat.Category = tableName;
                    FilterCount cf = nsTable.GetFilterCounts(chat);
                    chat.Count = cf.ExisistingNsCount;
                    chat.UnreadCount = cf.UnReadNSCount;
                    if (chat.Count > 0)
                    {
                        items.AddItem(chat);
                        AddSeperator(2);
                    }

                    FilterSection core = new FilterSection()
                    {
                        Section = 2,
                        Title = "Alerts",
                        Icon = "alerts",
                        viewType = 3,
                    };
                    core.filter = Filter.Alerts;
                    core.Category = tableName;
                    FilterCount alc = nsTable.GetFilterCounts(core);
                    core.Count = alc.ExisistingNsCount;
                    core.UnreadCount = alc.UnReadNSCount;
                    if (core.Count > 0)
                    {
                        items.AddItem(core);
                        AddSeperator(2);
                    }

                    FilterSection giving = new FilterSection()
                    {
                        Section = 2,
                        Title = "Others",
                        Icon = "others",
                        viewType = 3,
                    };
                    giving.filter = Filter.Others;
                    giving.Category = tableName;
                    FilterCount of = nsTable.GetFilterCounts(giving);
                    giving.Count = of.ExisistingNsCount;
                    giving.UnreadCount = of.UnReadNSCount;
                    if (giving.Count > 0)
                    {
                        items.AddItem(giving);
                        AddSeperator(2);
                    }
                    FilterSection acknowledgements = new FilterSection()
                    {
                        Section = 2,
                        Title = "Acknowledgements",
                        Icon = "acknowledgementfilter",
                        viewType = 3,
                    };
                    acknowledgements.filter = Filter.Acknowledgements;
                    acknowledgements.Category = tableName;
                    FilterCount af1 = nsTable.GetFilterCounts(acknowledgements);
                    acknowledgements.Count = af1.ExisistingNsCount;
                    acknowledgements.UnreadCount = af1.UnReadNSCount;
                    if (acknowledgements.Count > 0)
                    {
                        items.AddItem(acknowledgements);
                    }
                }
                // Counts only selectable rows in section 2, so the ACTIONS header alone does not
                // count as content.
                var actions = items.Where(x => x.Section == 2 && x.viewType == 3);
                if (actions != null && actions.Count() == 0)
                {
                    try
                    {
                        // Iterating over a ToList copy lets rows be removed from items without
                        // changing the collection being enumerated.
                        foreach (var act in items.ToList())
                        {
                            if (act.Section == 2 && act.Title == "ACTIONS")
                                items.Remove(act);
                        }
                    }
                    catch (Exception e)
                    {
                        FenroLin.Exceptions.Debug.SendToServer(e);
                    }
                }
               

                // The employee's EmpGeoId selects icon variants for a few application ids below.
                EmployeeData empData = MimeRo.Models.EmployeeData.GetInstance();



                // Sets the category on the helper before asking which applications have downloaded
                // notifications.
                nsTable.Table = tableName;
                List<NotificationsInfo> filteredItems = nsTable.GetApplicationsOfDownloadedNS();
                // i counts separators so they go only between application rows: with three apps,
                // separators follow the first and second rows, and after the third, 3 < 3 is
                // false.
                int i = 1;
                int count = filteredItems.Count;
                if (filteredItems.Count > 0)
                {
                    AddTitle(1, "APPLICATION");

                    foreach (var item in filteredItems)
                    {
                        var icon = item.AppImgFile;
                        // The icon name is the image file name up to its first dot plus "filter",
                        // so "mail.png" gives "mailfilter"; a null AppImgFile throws here and the
                        // outer catch ends the rebuild.
                        var arr = icon.Split('.');
                        FilterSection application = new FilterSection()
                        {
                            Section = 1,
                            Title = item.AppName,
                            Icon = arr[0] + "filter",
                            AppId = item.AppId,
                            viewType = 3,
                        };

                        // Application ids 25 and -1 use one icon pair and 21 another, chosen by
                        // EmpGeoId and replacing the name built from the image file.
                        if (application.AppId == 25 || application.AppId == -1)
                        {
                            if (empData.EmpGeoId == 2) application.Icon = "Bulletinfilter";
                            else application.Icon = "DefaultBulletinfilter";
                        }
                        else if (application.AppId == 21)
                        {
                            if (empData.EmpGeoId == 4) application.Icon = "notificationfilter";
                            else application.Icon = "DefaultBulletinfilter";
                        }

                        // Filter.None together with AppId makes the row filter by application
                        // rather than by notification type.
                        application.filter = Filter.None;
                        application.Category = tableName;
                        FilterCount anc = nsTable.GetFilterCounts(application);
                        application.Count = anc.ExisistingNsCount;
                        application.UnreadCount = anc.UnReadNSCount;
                        items.AddItem(application);
                        if (i < count)
                        {
                            AddSeperator(1);
                            i++;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure is reported through SendToServer and swallowed; items keeps the rows
                // added before the failure, and OnResume still runs its visibility check.
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }
    }
}
