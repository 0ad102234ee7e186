using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.Tasks.ScheduleMeeting;
using FenroLin.ViewControllers.ScheduleMeeting;
using MimeRo.Droid;
using Newtonsoft.Json;
using static Constants.Text;

namespace FenroLin.Tests
{
    /// <summary>Meeting rooms, assets, cafeteria and speed-test screens on a signed-in, synced device (DESIGN §6).</summary>
    [Collection("Device")]
    public class MeetingRoomsTests : IDisposable
    {
        public MeetingRoomsTests()
        {
            Device.Reset();
            TasksDevice.Start();
        }

        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        static Activity Open<T>(SelfServe ss = null) where T : Activity
        {
            var extras = new Bundle();
            if (ss != null)
                extras.PutString("SSModel", JsonConvert.SerializeObject(ss));
            return Assert.IsType<T>(Device.Launch(typeof(CustomApplication), typeof(T), extras: extras));
        }

        static void Alert(string message)
        {
            Assert.Contains("  " + message + Environment.NewLine, Device.Screen());
            Device.PressDialogButton("OK");
        }

        /// <summary>Rooms and employees as a sync leaves them; rooms are named for the test so the Exchange calendars stay apart.</summary>
        static ScheduleMettingViewController OpenMeetings(string tag)
        {
            new MeetingRooms().Add(new List<MeetingRooms> { new MeetingRooms { Name = "Orion " + tag, Address = "orion." + tag + "@corp-two.example" }, new MeetingRooms { Name = "Vega " + tag, Address = "vega." + tag + "@corp-two.example" } });
            new ChatEmployeeInfo().InsertEmployees(new List<ChatEmployeeInfo> { new ChatEmployeeInfo { FenroLinId = 11, EmpId = "11", EmpName = "Ravi Kumar", EmpEmail = "ravi." + tag + "@corp-two.example" } });
            return (ScheduleMettingViewController)Open<ScheduleMettingViewController>();
        }

        static void PickDate(DateTime date)
        {
            Device.Tap("tvMeetingDate");
            Device.Type("DatePicker", date.ToString("yyyy-MM-dd"));
            Device.PressDialogButton("OK");
        }

        static string Slot(DateTime start) => "\"" + start.ToString("hh:mm tt") + " - " + start.AddMinutes(30).ToString("hh:mm tt");

        [Fact]
        public void MeetingScreen_ListsTheRooms_AndFiltersThemByName()
        {
            OpenMeetings("a");
            var screen = Device.Screen();
            Assert.Contains("#lvRooms ListView (2 items)", screen);
            Assert.Contains("\"Orion a\"", screen);

            Device.Type("txtRoomSearch", "VEG");

            screen = Device.Screen();
            Assert.Contains("#lvRooms ListView (1 items)", screen);
            Assert.Contains("\"Vega a\"", screen);
            Assert.DoesNotContain("\"Orion a\"", screen);
        }

        [Fact]
        public void MeetingScreen_ShowsSlots_ChecksInvitees_BooksASlot_ThenRefusesIt()
        {
            var day = new DateTime(2030, 4, 8);
            OpenMeetings("b");
            PickDate(day);
            Assert.Contains(NoMeetingsFound, Device.Screen());
            Device.Pick("lvRooms", 1);
            Assert.Contains("#lvSlots ListView (48 items)", Device.Screen());
            Device.Pick("lvSlots", 20);
            Device.Type("txtInviteeSearch", "ravi");
            Device.Tap("btnAddInvitee");
            Device.PressDialogButton("Ravi Kumar");
            Assert.Contains("\"Ravi Kumar ravi.b@corp-two.example Available\"", Device.Screen());
            Device.Type("txtScope", "Quarterly plan");

            Device.Tap("btnSendInvite");

            Alert(MeetinInvitationCreatedSuccess);
            var screen = Device.Screen();
            Assert.Contains(Slot(day.AddHours(10)) + " Booked Quarterly plan\"", screen);
            Assert.Contains(Slot(day.AddHours(10.5)) + "\"", screen);
            Assert.Contains("\"" + day.AddHours(10).ToString("hh:mm tt") + " - " + day.AddHours(10.5).ToString("hh:mm tt") + " Quarterly plan\"", screen);
            Device.Pick("lvSlots", 20);
            Alert(MeetingRoomNotAvailable);
            Device.Type("txtInviteeSearch", "ravi");
            Device.Tap("btnAddInvitee");
            Device.PressDialogButton("Ravi Kumar");
            Assert.Contains("\"Ravi Kumar ravi.b@corp-two.example Busy\"", Device.Screen());
        }

        [Fact]
        public void MeetingScreen_ShowsTheMorningOfAnOvernightRoomBooking_AsBooked()
        {
            var day = new DateTime(2030, 4, 9);
            new SendInvitationTask().Execute(new List<string> { "vega.c@corp-two.example" }, new Dictionary<string, object> { { "StartTime", day.AddHours(16) }, { "EndTime", day.AddHours(33) }, { "Scope", "Migration" } });
            OpenMeetings("c");
            PickDate(day.AddDays(1));

            Device.Pick("lvRooms", 1);

            var screen = Device.Screen();
            Assert.Contains(Slot(day.AddHours(32)) + " Booked", screen);
            Assert.Contains(Slot(day.AddHours(33)) + "\"", screen);
        }
    }
}
