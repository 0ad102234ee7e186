/*
 * Runs the meeting-scheduling tasks against a test device that is started for each test and
 * stopped afterwards. Meetings are booked through SendInvitationTask in the Book helper, then the
 * calendar, availability and slot tasks run and their Result data is checked against the booked
 * hours. Each test books on a separate day so that its queries do not see other tests' meetings.
 * The shared "Device" collection stops these tests from running in parallel with other tests that
 * use the device.
 */
using FenroLin.Models;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.Tasks;
using FenroLin.Tasks.ScheduleMeeting;
using MimeRo.Models;

namespace FenroLin.Tests
{
    /// <summary>Meeting rooms through the Exchange stand-in; each test books on its own day.</summary>
    [Collection("Device")]
    public class TasksMeetingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs before every test. The employee
        /// it returns is the calendar owner passed to the tasks.
        /// </summary>
        readonly EmployeeData me = TasksDevice.Start();

        public void Dispose() => TasksDevice.Stop();

        /// <summary>
        /// Fails the test unless SendInvitationTask reports Success among its statuses. The
        /// listener is attached before Execute so that it catches the statuses raised during the
        /// call. The subject is passed under the key "Scope".
        /// </summary>
        static void Book(DateTime start, DateTime end, string subject, params string[] attendees)
        {
            var task = new SendInvitationTask();
            var seen = new List<CustomTaskStatus>();
            task.StatusListener += (t, s) => seen.Add(s);
            task.Execute(attendees.ToList(), new Dictionary<string, object> { { "StartTime", start }, { "EndTime", end }, { "Scope", subject } });
            Assert.Contains(CustomTaskStatus.Success, seen);
        }

        [Fact]
        public void DownloadMeetingRoomsTask_EndsWithNoRooms_SinceTheTokenAddressIsHidden()
        {
            var task = new DownloadMeetingRoomsTask();
            // With an empty parameter dictionary, the task is expected to succeed but return no
            // rooms.
            task.Execute(me, new Dictionary<string, object>());
            Assert.Equal(CustomTaskStatus.Success, task.Result.Status);
            Assert.Empty(task.Result.Data);
        }

        [Fact]
        public void SendInvitationTask_BooksAMeeting_ThatMyCalendarThenReturns()
        {
            var day = new DateTime(2030, 3, 4);
            Book(day.AddHours(10), day.AddHours(11), "Sprint review", "room.orion@corp-two.example", "ravi@corp-two.example");

            var calendar = new DownloadMyCalendarTask();
            // The selected time, 09:00, is an hour before the meeting, yet the test expects the
            // meeting in the result.
            calendar.Execute(me, new Dictionary<string, object> { { "selectedDateTime", day.AddHours(9) } });
            var dayBefore = new DownloadMyCalendarTask();
            // The previous day must come back empty, so results are limited to the selected day.
            dayBefore.Execute(me, new Dictionary<string, object> { { "selectedDateTime", day.AddDays(-1) } });

            var meeting = Assert.Single(calendar.Result.Data);
            Assert.Equal("Sprint review", meeting.Subject);
            Assert.Equal(day.AddHours(10), meeting.StartTime);
            Assert.Equal(day.AddHours(11), meeting.EndTime);
            Assert.True(meeting.isMyCalander);
            Assert.Empty(dayBefore.Result.Data);
        }

        /// <summary>In a zone ahead of UTC, as an invitee's times are local.</summary>
        [Fact]
        public void GetUserAvailabilities_ReportsAnInviteeBusyOnlyWhileBooked()
        {
            // The old TZ value is saved so the finally block can restore it; restoring null
            // removes the variable. ClearCachedData makes TimeZoneInfo.Local read the zone again
            // instead of using the cached one.
            var zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
            TimeZoneInfo.ClearCachedData();
            try { InviteeBusyOnlyWhileBooked(); }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        void InviteeBusyOnlyWhileBooked()
        {
            // Confirms the zone switch took effect. At a zero offset, local and UTC times are the
            // same, so the test would not check how the invitee's times are converted.
            Assert.NotEqual(TimeSpan.Zero, TimeZoneInfo.Local.BaseUtcOffset);
            var day = new DateTime(2030, 3, 5);
            Book(day.AddHours(14), day.AddHours(15), "Design sync", "meera@corp-two.example");
            var meera = new ChatEmployeeInfo { EmpName = "Meera", EmpEmail = "meera@corp-two.example" };

            var busy = new GetUserAvailabilities();
            // 14:30–15:30 overlaps the 14:00–15:00 booking by half an hour, so the invitee should
            // be busy.
            busy.Execute(meera, new Dictionary<string, object> { { "StartTime", day.AddHours(14.5) }, { "EndTime", day.AddHours(15.5) } });
            var free = new GetUserAvailabilities();
            // This window starts exactly when the booking ends, so it should count as free.
            free.Execute(meera, new Dictionary<string, object> { { "StartTime", day.AddHours(15) }, { "EndTime", day.AddHours(16) } });
            var all = new List<ConnectAppointment> { new ConnectAppointment { InviteeEmailId = "meera@corp-two.example" }, new ConnectAppointment { InviteeEmailId = "john@corp-two.example" } };
            // Sets isAvailable on each appointment in place: false for the booked invitee and true
            // for the one with no booking.
            new UpdateAllUserAvailabilities().Execute(all, new Dictionary<string, object> { { "StartTime", day.AddHours(14) }, { "EndTime", day.AddHours(14.5) } });

            Assert.False(busy.Result.Data.isAvailable);
            Assert.True(free.Result.Data.isAvailable);
            Assert.Equal("Meera", busy.Result.Data.BookedBy);
            Assert.False(all[0].isAvailable);
            Assert.True(all[1].isAvailable);
        }

        [Fact]
        public void AvailabilityTasks_WithoutTimesTheyCanRead_ReportAnException()
        {
            var seen = new List<CustomTaskStatus>();
            var one = new GetUserAvailabilities();
            one.StatusListener += (t, s) => seen.Add(s);
            // An empty dictionary gives the task no times to read.
            one.Execute(new ChatEmployeeInfo { EmpName = "Meera", EmpEmail = "meera@corp-two.example" }, new Dictionary<string, object>());
            var all = new UpdateAllUserAvailabilities();
            all.StatusListener += (t, s) => seen.Add(s);
            // Passes strings where the task expects DateTime values.
            all.Execute(new List<ConnectAppointment>(), new Dictionary<string, object> { { "StartTime", "ten" }, { "EndTime", "eleven" } });

            // Each task is expected to report Started, Exception, Ended, in that order, instead of
            // throwing out of Execute.
            Assert.Equal(new[] { CustomTaskStatus.Started, CustomTaskStatus.Exception, CustomTaskStatus.Ended, CustomTaskStatus.Started, CustomTaskStatus.Exception, CustomTaskStatus.Ended }, seen);
        }

        /// <summary>A night shift (15:00 to 08:00), a three-day offsite and a two-night migration, each day they touch.</summary>
        [Fact]
        public void CreateSlotsTask_MarksALongOwnEventOnlyWhileItRuns()
        {
            var day = new DateTime(2030, 3, 11);
            (double from, double to, string subject)[] events = { (15, 32, "Night shift"), (57, 113, "Offsite"), (136, 177, "Migration") };
            foreach (var e in events)
                Book(day.AddHours(e.from), day.AddHours(e.to), e.subject);

            // Covers eight days, from the first day to the seventh day after it, including days
            // that no event touches.
            for (var date = day; date <= day.AddDays(7); date = date.AddDays(1))
            {
                var task = new CreateSlotsTask();
                task.Execute(me, new Dictionary<string, object> { { "selectedDateTime", date }, { "selectectdRoom", new MeetingRooms { Name = "Lyra", Address = "room.lyra@corp-two.example" } } });
                foreach (var slot in task.Result.Data)
                    Assert.True(events.Any(e => slot.StartTime >= day.AddHours(e.from) && slot.StartTime < day.AddHours(e.to)) == slot.hasClash, slot.StartTime.ToString("s"));
            }
        }

        [Fact]
        public void CreateSlotsTask_MarksTheBookedHalfHoursOfTheRoom()
        {
            var day = new DateTime(2030, 3, 6);
            Book(day.AddHours(10), day.AddHours(11), "Planning", "room.vega@corp-two.example");
            var task = new CreateSlotsTask();

            // The time 09:15 is expected to round down to a 09:00 first slot. Thirty half-hour
            // slots run from there to midnight (15 hours × 2).
            task.Execute(me, new Dictionary<string, object> { { "selectedDateTime", day.AddHours(9.25) }, { "selectectdRoom", new MeetingRooms { Name = "Vega", Address = "room.vega@corp-two.example" } } });

            var slots = task.Result.Data;
            Assert.Equal(30, slots.Count);
            Assert.Equal(day.AddHours(9), slots[0].StartTime);
            Assert.Equal(day.AddDays(1), slots[^1].EndTime);
            foreach (var slot in slots)
            {
                // Only the 10:00 and 10:30 slots are booked; the 11:00 slot is free because the
                // interval is half-open.
                bool booked = slot.StartTime >= day.AddHours(10) && slot.StartTime < day.AddHours(11);
                Assert.Equal(!booked, slot.isAvailable);
                Assert.Equal(booked, slot.hasClash);
                Assert.Equal(booked ? "Planning" : "", slot.Subject);
            }
        }
    }
}
