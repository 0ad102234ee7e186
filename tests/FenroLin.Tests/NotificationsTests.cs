/*
 * Drives the notification screens on a simulated device through taps and screen dumps, and checks
 * them against the local SQLite notification tables. The constructor resets the device and seeds
 * two apps and three notifications, and each test starts from that data. Most tests open the inbox
 * through home with OpenList and then read the list with Rows or the raw screen text. Server calls
 * made by the screens fail and show the connectivity alert, which Alert waits for and dismisses.
 * Store-change tests write to a table first and then raise the matching change event or local
 * broadcast, so the open list reloads from stored rows.
 */
using Android.App;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.SocialInteractions;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Droid;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.Tests
{
    /// <summary>The notification list, its filter drawer, actions and detail on a signed-in device holding saved notifications (DESIGN §6).</summary>
    [Collection("Device")]
    public class NotificationsTests : IDisposable
    {
        /// <summary>
        /// Seeds app 25 and app 30, and notifications 101 and 103 as unread with 102 as read, so
        /// the unread count starts at 2. App 30 holds two of the three rows, one of them unread.
        /// </summary>
        public NotificationsTests()
        {
            Device.Reset();
            TasksDevice.Start();
            new Applications().SaveApplications(new List<Applications> { new Applications { AppId = 25, AppName = "Bulletin", AppImgFile = "Bulletin.png" }, new Applications { AppId = 30, AppName = "Leave", AppImgFile = "leave.png" } });
            new NotificationsInfo().SaveNotificationsInfo(false, new List<NotificationsInfo>
            {
                Ns(101, "Town hall", 0, 4, 25),
                Ns(102, "Leave approved", 1, 2, 30),
                Ns(103, "Approve travel", 0, 1, 30),
            });
        }

        /// <summary>
        /// Resets the device and stops the task runner so that the next test in the shared Device
        /// collection starts empty.
        /// </summary>
        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>
        /// Builds a notification whose mapping id and request id both equal id. Its caption and
        /// token are derived from the subject and the id, and its image is Bulletin.png only for
        /// app 25. CreatedAt is taken from the clock at call time, so rows built together carry
        /// nearly equal times.
        /// </summary>
        static NotificationsInfo Ns(int id, string subject, int isRead, int actionId, int appId, string content = "Body of the notice") => new NotificationsInfo
        {
            NRIUMDeviceMappingId = id, NotificationRequestId = id, NotificationSubject = subject, NotificationCaption = subject + " note",
            IsRead = isRead, ActionId = actionId, AppId = appId, AppImgFile = appId == 25 ? "Bulletin.png" : "leave.png",
            CreatedAt = DateTime.UtcNow, NotificationContent = content, NotificationToken = "tok" + id
        };

        /// <summary>The inbox from home's NOTIFICATIONS tab; another table's list through the drawer's link to it.</summary>
        static void OpenList(string tableLink = null)
        {
            Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.LatestHomeViewController));
            while (Device.Screen().Contains("[OK]"))
                Device.PressDialogButton("OK"); // home's news and self-serve fetches, their address hidden
            Device.Tap("NOTIFICATIONS");
            Assert.IsType<NotificationsListActivity>(Device.TopActivity);
            if (tableLink != null)
            {
                Device.Tap("btnFilter");
                Device.Tap(tableLink);
            }
        }

        /// <summary>The list rows' subjects, top to bottom.</summary>
        static List<string> Rows() => Device.Ui(() =>
        {
            // Reads only the row views the ListView has attached (ChildCount), not every adapter
            // item, so this sees only the rows on screen.
            var list = (Android.Widget.ListView)Device.Find("nsList");
            return Enumerable.Range(0, list.ChildCount).Select(i => ((Android.Widget.TextView)list.GetChildAt(i).FindViewById(Resource.Id.subject)).Text).ToList();
        });

        /// <summary>
        /// Loads the stored row by id to check what the screens wrote, apart from what they
        /// display.
        /// </summary>
        static NotificationsInfo Stored(int id) => new NotificationsInfo().GetAllDetailsOfNS<NotificationsInfo>(id);

        /// <summary>
        /// Polls up to 100 times, sleeping 50 ms and waiting for the UI thread each time, which
        /// gives about five seconds. On timeout the final assertion fails with the screen dump as
        /// its message.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(50);
                Device.WaitIdle();
            }
            Assert.True(done(), Device.Screen());
        }

        /// <summary>
        /// Waits for a dialog with an OK button, checks that its text includes message, and
        /// dismisses it so later taps reach the screen below.
        /// </summary>
        static void Alert(string message)
        {
            WaitFor(() => Device.Screen().Contains("[OK]"));
            Assert.Contains(message, Device.Screen());
            Device.PressDialogButton("OK");
        }

        [Fact]
        public void List_ShowsTheInboxNewestFirst_WithUnreadMarksAndTheUnreadBadge()
        {
            OpenList();
            // The ids are 103, 102, 101 from top to bottom, the reverse of the seeding order, even
            // though the creation times are nearly equal.
            Assert.Equal(new[] { "Approve travel", "Leave approved", "Town hall" }, Rows());
            var screen = Device.Screen();
            Assert.Contains("#nsBadge TextView \"2\"", screen);
            // Split(...).Length - 1 counts the occurrences of a marker in the dump. Here the two
            // unread rows, 101 and 103, each carry an is_read mark.
            Assert.Equal(2, screen.Split("#is_read").Length - 1);
            // The dump shows image=DefaultBulletin for the app 25 row, while the seeded file name
            // is Bulletin.png.
            Assert.Contains("#col1 ImageView image=DefaultBulletin", screen);
        }

        [Fact]
        public void DrawerFromTheNotificationsTab_FiltersByReadStateActionAppAndSearch_Clears_AndOpensTheAcknowledgedList()
        {
            OpenList();
            Device.Tap("btnFilter");
            var drawer = Device.Screen();
            // The drawer lists an unread count and a total for each entry. For Unread the first
            // figure is empty and the total is 2, matching the two unread rows.
            Assert.Matches("\"Unread\"\\s+#filterUnreadCount TextView\\s+#filterCount TextView \"2\"", drawer);
            // Leave is app 30, which has 1 unread row (103) and 2 rows in all (102, 103).
            Assert.Matches("\"Leave\"\\s+#filterUnreadCount TextView \"1\"\\s+#filterCount TextView \"2\"", drawer);
            Device.Tap("Unread");
            Assert.Equal(new[] { "Approve travel", "Town hall" }, Rows());
            // Choosing a filter closes the drawer and shows the Clear filter bar.
            Assert.DoesNotContain("#drawer", Device.Screen());
            Assert.Contains("Clear filter", Device.Screen());

            Device.Tap("btnFilter");
            Device.Tap("Alerts");
            // Only 102 remains, the single seeded row with ActionId 2.
            Assert.Equal(new[] { "Leave approved" }, Rows());

            Device.Tap("btnFilter");
            Device.Tap("Leave");
            Assert.Equal(new[] { "Approve travel", "Leave approved" }, Rows());
            // Search narrows within the active app filter, so only the app 30 row whose subject
            // contains travel remains.
            Device.Type("searchText", "travel");
            Assert.Equal(new[] { "Approve travel" }, Rows());

            Device.Tap("clearFilter");
            Assert.Equal(new[] { "Approve travel", "Leave approved", "Town hall" }, Rows());
            Assert.DoesNotContain("Clear filter", Device.Screen());

            // Saved while the inbox is open. The acknowledged list reads its own table when the
            // drawer opens it.
            new NotificationsAckInfo().SaveNotificationsAcknowledgements(false, new List<NotificationsAckInfo> { Ns(401, "Signed policy", 1, 5, 25).ConvertToAcknowledgeInfo() });
            Device.Tap("btnFilter");
            Device.Tap("btnAcknowledged");
            Assert.Equal(new[] { "Signed policy" }, Rows());
            Device.Back();
            // Back from the acknowledged list lands on home, not on the inbox it was opened from.
            Assert.IsType<FenroLin.ViewControllers.LatestHomeViewController>(Device.TopActivity);
        }

        [Fact]
        public void Actions_OnSelectedInboxRows_ReportTheHiddenAddressFailure_AndLeaveRowsAndTables()
        {
            OpenList();
            // The action buttons appear only while rows are selected.
            Assert.DoesNotContain("#btnRead", Device.Screen());
            // A long tap starts selection with that row, and later plain taps add rows to it.
            Device.LongTap("Town hall");
            Device.Tap("Approve travel");
            Assert.Contains("#btnRead", Device.Screen());
            Assert.Equal(2, Device.Screen().Split("image=notificationselected").Length - 1);

            Device.Tap("btnRead");
            Alert(Constants.Text.ServerConnectivityIssue);
            // The failed read request leaves the stored flag and both unread marks unchanged.
            Assert.Equal(0, Stored(101).IsRead);
            Assert.Equal(2, Device.Screen().Split("#is_read").Length - 1);

            Device.Tap("btnUnread");
            Alert(Constants.Text.ServerConnectivityIssue);

            Device.Tap("btnDelete");
            Alert(Constants.Text.ServerConnectivityIssue);
            // A failed delete neither removes row 103 nor copies it into the trash table.
            Assert.NotNull(Stored(103));
            Assert.Null(new NotificationsTrashInfo().GetAllDetailsOfNS<NotificationsTrashInfo>(103));
            Assert.Equal(3, Rows().Count);

            // Tapping selected rows again deselects them, and once none are selected the action
            // buttons go away.
            Device.Tap("Town hall");
            Device.Tap("Approve travel");
            Assert.DoesNotContain("#btnRead", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void ArchiveAndTrash_DeleteTheSelectedRows_OnlyAfterTheServerTakesIt_TrashAsksFirst()
        {
            // The archive and trash lists read their own tables. Each is seeded with one row
            // converted from an inbox notification.
            var archived = Ns(201, "Archived memo", 1, 4, 25).ConvertToNotificationsArchiveInfo();
            archived.SaveNotificationsArchiveInfo(archived);
            OpenList("btnArchive");
            Assert.Equal(new[] { "Archived memo" }, Rows());
            Device.LongTap("Archived memo");
            Device.Tap("btnDelete");
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.Equal(new[] { "Archived memo" }, Rows());

            // Resets between the two parts so that the trash list opens on a fresh launch.
            Device.Reset();
            var trashed = Ns(301, "Old survey", 1, 4, 25).ConvertToNotificationsTrashInfo();
            trashed.SaveNotificationsTrashInfo(trashed);
            OpenList("btnTrash");
            Device.LongTap("Old survey");
            Device.Tap("btnDelete");
            // Deleting from trash shows a permanent-delete confirmation before any request is
            // sent.
            Assert.Contains(Constants.Text.DeleteNotificationsPermanently, Device.Screen());
            Device.PressDialogButton("Positive");
            Alert(Constants.Text.ServerConnectivityIssue);
            // After the failed request the row stays both on screen and in the trash table.
            Assert.Equal(new[] { "Old survey" }, Rows());
            Assert.NotNull(new NotificationsTrashInfo().GetAllDetailsOfNS<NotificationsTrashInfo>(301));
        }

        [Fact]
        public void StoreChanges_InsertReadSavedDeleteAndDeleteAll_ShowInTheOpenList()
        {
            OpenList();
            var table = new NotificationsInfo();
            var added = new List<NotificationsInfo> { Ns(104, "Quarterly results", 0, 3, 25) };
            // The store write comes first and the change event after it, so the list's reload can
            // find the new row.
            table.SaveNotificationsInfo(true, added);
            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsInfo, NSActions.Insert), added.Cast<AbstractNotification>().ToList());
            WaitFor(() => Rows().FirstOrDefault() == "Quarterly results");
            // Row 104 is unread, so the badge goes from 2 to 3.
            Assert.Contains("#nsBadge TextView \"3\"", Device.Screen());

            table.ReadOrUnreadNS(new List<int> { 101 }, 1);
            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsInfo, NSActions.Read), new List<int> { 101 });
            // Marking 101 read drops the unread marks from 3 to 2 and the badge with them.
            WaitFor(() => Device.Screen().Split("#is_read").Length - 1 == 2);
            Assert.Contains("#nsBadge TextView \"2\"", Device.Screen());

            table.SaveNotificationsInfo(false, new List<NotificationsInfo> { Ns(99, "Welcome pack", 1, 4, 25) });
            // A save with false followed by the SaveNSSuccess broadcast reloads the list. Row 99
            // has the lowest id, so it shows last.
            LocalNotificationManager.Send(LocaNotificationActions.SaveNSSuccess);
            WaitFor(() => Rows().LastOrDefault() == "Welcome pack");

            table.DeleteNotification(true, 102);
            // No change event is raised here. The list still drops 102 after
            // DeleteNotification(true, ...).
            WaitFor(() => !Rows().Contains("Leave approved"));

            // Deletes every row left after 102's removal, so the all-deleted event is expected to
            // leave an empty list and the no-notification text.
            table.BulkDeleteNotificationsFromTable("99,101,103,104");
            NotificationChangeFactory.RaiseAllNotificationsDeleteEvent(NotificationCategory.NotificationsInfo);
            WaitFor(() => Rows().Count == 0);
            Assert.Contains(Constants.Text.NoNotificationFound, Device.Screen());
        }

        [Fact]
        public void StoreInsert_OfTwoNewerNotifications_ShowsBothInIdOrder()
        {
            OpenList();
            // Inserted in the order 105 then 104. The expected list has both above the existing
            // rows, in descending id order.
            var added = new List<NotificationsInfo> { Ns(105, "Budget memo", 0, 4, 25), Ns(104, "Quarterly results", 0, 3, 25) };
            new NotificationsInfo().SaveNotificationsInfo(true, added);
            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsInfo, NSActions.Insert), added.Cast<AbstractNotification>().ToList());
            WaitFor(() => Rows().Count == 5);
            Assert.Equal(new[] { "Budget memo", "Quarterly results", "Approve travel", "Leave approved", "Town hall" }, Rows());
        }

        [Fact]
        public void Tap_OpensTheDetail_MarksItRead_AndShowsItsContent_OrDownloadsIt()
        {
            OpenList();
            Device.Tap("Town hall");
            var screen = Device.Screen();
            Assert.Contains("== NotificationDetailViewController", screen);
            Assert.Contains("#nsSubject TextView \"Town hall\"", screen);
            Assert.Contains("#nsContent TextView \"Body of the notice\"", screen);
            // Opening the detail marks the row read in the table, and the test expects
            // IsOthersReadAcknoledged to be set to 2.
            Assert.Equal(1, Stored(101).IsRead);
            Assert.Equal(2, Stored(101).IsOthersReadAcknoledged);

            Device.Back();
            Assert.Contains("#nsBadge TextView \"1\"", Device.Screen());
            // Only 103 is still unread, so the badge and the unread marks both drop to 1.
            Assert.Equal(1, Device.Screen().Split("#is_read").Length - 1);

            // Empty content makes the detail try to download the body. That request fails, so the
            // subject shows and the stored content stays empty.
            new NotificationsInfo().SaveNotificationInfo(Ns(105, "Policy update", 0, 4, 25, content: ""));
            // Relaunches so that the newly saved row 105 is loaded into the list.
            Device.Reset();
            OpenList();
            Device.Tap("Policy update");
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.Contains("#nsSubject TextView \"Policy update\"", Device.Screen());
            Assert.Equal("", Stored(105).NotificationContent);
        }

        /// <summary>
        /// Builds one form row in the JSON shape the detail screen parses. The row's control name
        /// is c followed by its id.
        /// </summary>
        static object Row(int id, string type, object content) =>
            new { id, viewType = type, controlName = "c" + id, data = new { family = "Parent", dataSource = "Local", content } };

        /// <summary>
        /// Serializes form 41 with three rows: two label pairs and an Approve button with actionId
        /// 1. The social flag decides whether the detail shows the chat composer. The second row's
        /// right value "5" and formID 41 match the InstanceId and DynamicFormId given to the
        /// matching chat messages.
        /// </summary>
        static string Form(int social) => JsonConvert.SerializeObject(new
        {
            formID = 41, AllowSocialInteraction = social, childsLayoutOrder = new[] { 1, 2, 3 },
            rows = new[]
            {
                Row(1, "LeftRightLabel", new { lblLeftValue = "Trip", lblRightValue = "Pune to Delhi" }),
                Row(2, "LeftRightLabel", new { lblLeftValue = "instance_Type_Id", lblRightValue = "5" }),
                Row(3, "Button", new { title = "Approve", actionId = 1 }),
            }
        });

        [Fact]
        public void FormContent_ShowsAsAJsonForm_AndItsSubmitRunsTheSubmitTask()
        {
            new NotificationsInfo().SaveNotificationInfo(Ns(106, "Travel approval", 0, 1, 30, Form(0)));
            OpenList();
            Device.Tap("Travel approval");
            var screen = Device.Screen();
            Assert.Contains("Pune to Delhi", screen);
            // With AllowSocialInteraction 0 no compose view is shown.
            Assert.DoesNotContain("#composeView", screen);
            Device.Tap("Approve");
            Alert(Constants.Text.ServerConnectivityIssue);
            // The failed submit leaves the detail screen open and keeps the notification stored.
            Assert.Contains("== NotificationDetailViewController", Device.Screen());
            Assert.NotNull(Stored(106));
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Chat_ShowsTheSavedMessagesOfTheFormInstance_AndSendsOne()
        {
            new NotificationsInfo().SaveNotificationInfo(Ns(107, "Travel discussion", 0, 1, 30, Form(1)));
            var connection = new MimeRo.Droid.Sqlite.Connection().GetConnection;
            // Messages 1 and 2 match form 41 and instance 5. Message 3 has instance 6 and is
            // expected to stay hidden.
            new SocialMessage { SocialMsgId = 1, DynamicFormId = 41, InstanceId = 5, SocialMsg = "Booked the flight?", MsgBy = "Ravi", SubmittedAt = "2026-12-13T10:00:00", IsEmployee = 1, FenroLinId = 8 }.InsertMessage(connection);
            new SocialMessage { SocialMsgId = 2, DynamicFormId = 41, InstanceId = 5, SocialMsg = "Not yet", MsgBy = "Ravi", SubmittedAt = "2026-12-13T10:01:00", IsEmployee = 1, FenroLinId = 8 }.InsertMessage(connection);
            new SocialMessage { SocialMsgId = 3, DynamicFormId = 41, InstanceId = 6, SocialMsg = "Other trip", MsgBy = "Mina", SubmittedAt = "2026-12-13T10:02:00", IsEmployee = 1, FenroLinId = 9 }.InsertMessage(connection);
            OpenList();
            Device.Tap("Travel discussion");
            WaitFor(() => Device.Screen().Contains("Not yet"));
            var screen = Device.Screen();
            Assert.Contains("#messagesList RecyclerView (2 items)", screen);
            Assert.Contains("#name TextView \"Ravi\"", screen);
            // Two messages from one sender show a single name view.
            Assert.Equal(1, screen.Split("#name").Length - 1);
            Assert.DoesNotContain("Other trip", screen);

            Device.Type("edtMsg", "Booking today");
            Device.Tap("imageButton");
            Alert(Constants.Text.ServerConnectivityIssue);
            // After the failed send the typed text stays in the box, the progress bar goes away,
            // and the list still has two items.
            WaitFor(() => Device.Screen().Contains("#edtMsg EditText \"Booking today\"") && !Device.Screen().Contains("#progressBar"));
            Assert.Contains("#messagesList RecyclerView (2 items)", Device.Screen());
        }
    }
}
