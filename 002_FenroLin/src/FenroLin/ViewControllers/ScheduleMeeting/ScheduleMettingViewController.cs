/*
 * Drives meeting-room booking through a chain of background tasks, all started through Run.
 * OnCreate wires the views, downloads the rooms and the employee details, and loads the current
 * date. Picking a date reloads my calendar and the slots, and picking a room reloads the slots.
 * Picking a free slot makes it the selection and refreshes every invitee's availability for it.
 * The steps share selectedRoom, selectedDateTime and selectedSlot, along with slotList, whose
 * order matches the slot rows, and inviteeList, which SendInvite_Click books.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Constants;
using FenroLin.Models;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.Tasks;
using FenroLin.Tasks.ScheduleMeeting;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.ScheduleMeeting;
using MimeRo.Models;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.ScheduleMeeting
{
    /// <summary>
    /// Meeting-room booking, opened from the meeting self-serve tile: the rooms (searchable by
    /// name), my calendar and the room's half-hour slots for a date, the invitees with their
    /// availability for the chosen slot, and the booking through Exchange.
    /// </summary>
    [Activity(Label = "ScheduleMettingViewController")]
    public class ScheduleMettingViewController : CustomAppCompactActivity
    {
        TextView meetingDate, noMeetings;
        EditText roomSearch, inviteeSearch, scope;
        ListView rooms, myCalendar, slots, invitees;
        Button sendInvite;
        ProgressBar loading;
        MeetingRoomsAdapter roomsAdapter;
        MeetingRooms selectedRoom;
        /// <summary>
        /// Starts at the current time, so on first load today's slots start from now; Date_Selected
        /// applies the same rule to later picks.
        /// </summary>
        DateTime selectedDateTime = DateTime.Now;
        /// <summary>
        /// Holds the slots in the same order as the slot rows, so Slots_ItemClick can index it with
        /// the clicked position.
        /// </summary>
        List<ConnectAppointment> slotList = new List<ConnectAppointment>();
        /// <summary>
        /// Holds one entry per invitee email, because adding the same invitee again replaces the
        /// earlier entry.
        /// </summary>
        List<ConnectAppointment> inviteeList = new List<ConnectAppointment>();
        /// <summary>
        /// Stays null while no slot is chosen, and SlotTimes then falls back to the whole selected
        /// day.
        /// </summary>
        ConnectAppointment selectedSlot;
        EmployeeData ed;

        #region Lifecycle
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.schedule_meeting);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            roomSearch = FindViewById<EditText>(Resource.Id.txtRoomSearch);
            rooms = FindViewById<ListView>(Resource.Id.lvRooms);
            meetingDate = FindViewById<TextView>(Resource.Id.tvMeetingDate);
            myCalendar = FindViewById<ListView>(Resource.Id.lvMyCalendar);
            noMeetings = FindViewById<TextView>(Resource.Id.tvNoMeetings);
            slots = FindViewById<ListView>(Resource.Id.lvSlots);
            inviteeSearch = FindViewById<EditText>(Resource.Id.txtInviteeSearch);
            invitees = FindViewById<ListView>(Resource.Id.lvInvitees);
            scope = FindViewById<EditText>(Resource.Id.txtScope);
            sendInvite = FindViewById<Button>(Resource.Id.btnSendInvite);
            ed = EmployeeData.GetInstance();

            roomsAdapter = new MeetingRoomsAdapter(this, new List<MeetingRooms>());
            rooms.Adapter = roomsAdapter;
            // Each keystroke refilters the rooms adapter with the full typed text.
            roomSearch.TextChanged += (s, e) => roomsAdapter.Filter.InvokeFilter(roomSearch.Text);
            rooms.ItemClick += Rooms_ItemClick;
            // The picker opens at the current selection and reports the chosen date back to
            // Date_Selected.
            meetingDate.Click += (s, e) => DatePickerFragment.NewInstance(Date_Selected, selectedDateTime, 0, 0).Show(FragmentManager, "DATETIMEPICKER");
            slots.ItemClick += Slots_ItemClick;
            FindViewById<Button>(Resource.Id.btnAddInvitee).Click += AddInvitee_Click;
            sendInvite.Click += SendInvite_Click;
            // Send stays disabled until SelectSlot receives a non-null slot.
            sendInvite.Enabled = false;
            noMeetings.Text = Text.NoMeetingsFound;

            // The rooms go to ShowRooms. The employee download passes no onSuccess, so nothing
            // runs here when it finishes; AddInvitee_Click later reads names from
            // ChatEmployeeInfo.
            Run(new DownloadMeetingRoomsTask(), ed, null, ShowRooms);
            Run(new DownloadEmployeesDetailsTask(), new ChatEmployeeInfoInput(), null, null);
            // Loading the initial date fills my calendar. With no room chosen yet, LoadSlots only
            // clears the slot choice.
            Date_Selected(selectedDateTime);
        }
        #endregion

        /// <summary>
        /// Starts a meeting task; its data goes to onSuccess on the UI thread, a failure shows the
        /// app's message for it.
        /// </summary>
        void Run<TIn, TOut>(CustomTask<TIn, TOut> task, TIn input, Dictionary<string, object> extras, Action<TOut> onSuccess)
        {
            // When onSuccess is absent, a null callback goes to OnTaskStatus rather than a lambda
            // that would invoke a null delegate.
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, onSuccess == null ? null : () => onSuccess(t.Result.Data));
            task.ExecuteinThreadPool(input, extras);
        }

        #region Rooms
        /// <summary>
        /// The rooms Exchange lists; when it lists none, the rooms saved on the device.
        /// </summary>
        void ShowRooms(List<MeetingRooms> list)
        {
            // A null or empty list falls back to the saved rooms. For a null list, list?.Count is
            // null and null > 0 is false, so the fallback is used.
            roomsAdapter.data = list?.Count > 0 ? list : new MeetingRooms().GetAllMeetingRooms();
            // Refiltering with the current search text makes the new data match whatever was typed
            // before the download finished.
            roomsAdapter.Filter.InvokeFilter(roomSearch.Text);
        }

        void Rooms_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter indexer gives the name at the filtered position, so the room is looked
            // up by name in the full data. If names repeat, First takes the earliest match.
            var name = roomsAdapter[e.Position];
            selectedRoom = roomsAdapter.data.First(x => x.Name == name);
            // Setting the search text also fires TextChanged, which narrows the list to that name.
            roomSearch.Text = name;
            LoadSlots();
        }
        #endregion

        #region Date, calendar and slots
        /// <summary>
        /// Today's slots start from the current hour, another day's from midnight.
        /// </summary>
        void Date_Selected(DateTime date)
        {
            // For example, picking today at 14:20 keeps 14:20, while picking tomorrow gives
            // tomorrow at 00:00; the displayed text shows only the date.
            selectedDateTime = date.Date == DateTime.Today ? DateTime.Now : date.Date;
            meetingDate.Text = selectedDateTime.ToString("dd MMM yyyy");
            Run(new DownloadMyCalendarTask(), ed, new Dictionary<string, object> { { "selectedDateTime", selectedDateTime } }, list =>
            {
                // UpdateModel runs on each appointment before DisplayTime is read for the rows.
                list.ForEach(x => x.UpdateModel());
                myCalendar.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, list.Select(x => x.DisplayTime + " " + x.Subject).ToList());
                noMeetings.Visibility = list.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            });
            // The slots request is started right after the calendar request, so both tasks run at
            // the same time.
            LoadSlots();
        }

        void LoadSlots()
        {
            // Clearing the slot first stops a previous slot's times from carrying over to a new
            // room or date, and Send stays disabled while the new slots load.
            SelectSlot(null);
            if (selectedRoom == null)
                return;
            Run(new CreateSlotsTask(), ed, new Dictionary<string, object> { { "selectedDateTime", selectedDateTime }, { "selectectdRoom", selectedRoom } }, list =>
            {
                slotList = list;
                slotList.ForEach(x => x.UpdateModel());
                // A row is the time, " Booked" when the slot is unavailable, and the subject if
                // one is present. For example, a booked slot with subject "Review" shows its
                // DisplayTime followed by " Booked Review".
                slots.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1,
                    slotList.Select(x => x.DisplayTime + (x.isAvailable ? "" : " Booked") + (string.IsNullOrEmpty(x.Subject) ? "" : " " + x.Subject)).ToList());
            });
        }

        /// <summary>
        /// A slot the room has booked, or that clashes with my calendar, cannot be chosen.
        /// </summary>
        void Slots_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The clicked position indexes slotList directly because the rows were built from it
            // in order.
            var slot = slotList[e.Position];
            if (!slot.isAvailable)
                CustomAlert.ShowSimpleAlert(this, Text.MeetingRoomNotAvailable);
            else if (slot.hasClash)
                CustomAlert.ShowSimpleAlert(this, Text.MeetingClashString);
            else
            {
                SelectSlot(slot);
                // Every current invitee is rechecked against the new slot's times. The callback
                // ignores the returned data and redraws from inviteeList.
                Run(new UpdateAllUserAvailabilities(), inviteeList, SlotTimes, _ => ShowInvitees());
            }
        }

        void SelectSlot(ConnectAppointment slot)
        {
            selectedSlot = slot;
            sendInvite.Enabled = slot != null;
            sendInvite.Text = slot == null ? "Send Invite" : "Send Invite " + slot.DisplayTime;
        }

        /// <summary>
        /// A new dictionary is built on every read, so SendInvite_Click can add "Scope" without
        /// affecting later reads. With no slot, it spans the selected day: for 5 March it runs from
        /// 5 March 00:00 to 6 March 00:00.
        /// </summary>
        Dictionary<string, object> SlotTimes => new Dictionary<string, object>
        {
            { "StartTime", selectedSlot?.StartTime ?? selectedDateTime.Date },
            { "EndTime", selectedSlot?.EndTime ?? selectedDateTime.Date.AddDays(1) }
        };
        #endregion

        #region Invitees and booking
        /// <summary>
        /// Offers the employees whose names hold the typed text; the one picked joins the invitees
        /// with the availability Exchange reports for the chosen slot (or the whole day).
        /// </summary>
        void AddInvitee_Click(object sender, EventArgs e)
        {
            // Matching is a case-insensitive containment check on the trimmed text, so an empty
            // search offers every non-null name.
            var names = new ChatEmployeeInfo().GetListOfEmp().Where(x => x != null && x.Contains(inviteeSearch.Text.Trim(), StringComparison.OrdinalIgnoreCase)).ToArray();
            if (names.Length == 0)
            {
                CustomAlert.ShowSimpleAlert(this, Text.NoMemberFound);
                return;
            }
            new AlertDialog.Builder(this).SetItems(names, (s, a) =>
            {
                // The picked name is mapped back to an email, and that email is the input to the
                // availability check over SlotTimes.
                var emp = new ChatEmployeeInfo().GetEmployeeEmail(names[a.Which]);
                inviteeSearch.Text = "";
                Run(new GetUserAvailabilities(), emp, SlotTimes, invitee =>
                {
                    // Removing by email first means an invitee added twice keeps only the latest
                    // availability.
                    inviteeList.RemoveAll(x => x.InviteeEmailId == invitee.InviteeEmailId);
                    inviteeList.Add(invitee);
                    ShowInvitees();
                });
            }).Show();
        }

        void ShowInvitees()
        {
            invitees.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1,
                inviteeList.Select(x => x.BookedBy + " " + x.InviteeEmailId + (x.isAvailable ? " Available" : " Busy")).ToList());
        }

        /// <summary>
        /// Books the chosen slot with the invitees and the room as attendees, then shows the room's
        /// slots again.
        /// </summary>
        void SendInvite_Click(object sender, EventArgs e)
        {
            // Scope is checked before invitees. A slot is always chosen here, because the button
            // is enabled only after SelectSlot receives one.
            if (string.IsNullOrWhiteSpace(scope.Text))
            {
                CustomAlert.ShowSimpleAlert(this, Text.MeetingScopeRequired);
                return;
            }
            if (inviteeList.Count == 0)
            {
                CustomAlert.ShowSimpleAlert(this, Text.MeetinInviteesRequired);
                return;
            }
            var extras = SlotTimes;
            extras.Add("Scope", scope.Text);
            // The room's address is appended after all invitee emails as the last attendee.
            var emails = inviteeList.Select(x => x.InviteeEmailId).Append(selectedRoom.Address).ToList();
            Run(new SendInvitationTask(), emails, extras, _ =>
            {
                CustomAlert.ShowSimpleAlert(this, Text.MeetinInvitationCreatedSuccess);
                scope.Text = "";
                inviteeList.Clear();
                ShowInvitees();
                // Re-running Date_Selected reloads my calendar and the room's slots so the new
                // booking shows, and it clears the slot choice through LoadSlots.
                Date_Selected(selectedDateTime);
            });
        }
        #endregion
    }
}
