/*
 * Drives the self-serve payroll, payslip, leave, roster and adherence screens on a simulated
 * device, using Open and Alert imported from TasksDevice. The constructor and Dispose reset the
 * device and start or stop the task runner around each test. Server calls fail and show the
 * connectivity alert, so the tests check screen routing, intent extras, local validation order and
 * data the test hands in directly. The date helpers drive the date-picker dialog by typing an ISO
 * date into it and confirming.
 */
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using FenroLin.Models.PaySlips;
using FenroLin.NonAdherence;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.Payslips;
using FenroLin.ViewControllers.Selfserve.CovidLeaveForms;
using FenroLin.ViewControllers.Selfserve.SalaryPlus;
using FenroLin.ViewControllers.Timezone;
using FenroLin.ViewControllers.Vacation;
using MimeRo.Droid;
using MimeRo.Droid.Activities.LatestDashboard;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;
using static Constants.Text;
using static FenroLin.Tests.TasksDevice;

namespace FenroLin.Tests
{
    /// <summary>Payroll, payslips, leave, roster and non-adherence screens on a signed-in, synced device (DESIGN §6).</summary>
    [Collection("Device")]
    public class PayrollTests : IDisposable
    {
        public PayrollTests()
        {
            Device.Reset();
            TasksDevice.Start();
        }

        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>
        /// Builds a self-serve tile with an empty form. The id doubles as the server order id and
        /// GeoId is 0.
        /// </summary>
        static SelfServe Tile(int id, string name, string type) =>
            new SelfServe { SSId = id, SSName = name, SSRequestType = type, GeoId = 0, ServerOrderId = id, SSFormContent = "" };

        /// <summary>
        /// Presses OK until no dialog with an OK button remains, because several start-up fetches
        /// can each raise one alert.
        /// </summary>
        static void DismissAlerts()
        {
            while (Device.Screen().Contains("[OK]"))
                Device.PressDialogButton("OK");
        }

        /// <summary>
        /// Opens a date field's picker, enters the date as yyyy-MM-dd and confirms.
        /// </summary>
        static void PickDate(string field, DateTime date)
        {
            Device.Tap(field);
            Device.Type("DatePicker", date.ToString("yyyy-MM-dd"));
            Device.PressDialogButton("OK");
        }

        /// <summary>Picks a date in the form's index-th date field.</summary>
        static void PickFormDate(int index, DateTime date)
        {
            Device.Ui(() =>
            {
                var fields = new List<Android.Views.View>();
                // Collects the txtTopLabel views in the order the walk visits them. Index 0 is the
                // first date field found, and an index past the end throws.
                Device.Walk(Device.TopActivity.ContentRoot, v => { if (Device.IdName(v) == "txtTopLabel") fields.Add(v); return false; });
                fields[index].PerformClick();
            });
            // Waits for the picker dialog opened by the click before typing into it.
            Device.WaitIdle();
            Device.Type("DatePicker", date.ToString("yyyy-MM-dd"));
            Device.PressDialogButton("OK");
        }

        [Fact]
        public void EachTile_OpensItsScreen_WithSSModelWhereTheDashboardPutsIt()
        {
            // Stores the current app version as the installed version before launching from the
            // splash screen, which is expected to land on home.
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = Constants.Configuration.AppVersion }.SaveKey();
            // Each tuple is a tile, the screen its request type should open, and whether that
            // screen's intent carries the tile serialized as the SSModel extra.
            var tiles = new (SelfServe ss, Type screen, bool model)[]
            {
                (Tile(31, "Payroll", "PayslipGua"), typeof(PayrollListViewController), false),
                (Tile(32, "Vacation", "VacationGua"), typeof(LeaveDashboardViewController), false),
                (Tile(33, "Roster", "Calendar"), typeof(RosterViewController), true),
                (Tile(34, "Apply Leave", "ApplyLeaveIND"), typeof(ApplyLeaveController), true),
                (Tile(35, "Payslip", "PayslipIND"), typeof(PayslipController), true),
                (Tile(36, "Zest leave", "ApplyLeaveZEST"), typeof(ZestApplyLeaveController), true),
                (Tile(37, "Trip adherence", "NonAdherence"), typeof(NonAdherenceDetailViewController), true),
            };
            new SelfServe().SaveSelfServe(tiles.Select(t => t.ss).ToList());
            Assert.IsType<LatestHomeViewController>(Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView)));
            foreach (var (ss, screen, model) in tiles)
            {
                DismissAlerts();
                Device.Tap("Self Serve");
                Device.Tap(ss.SSName);
                var top = Device.TopActivity;
                Assert.IsType(screen, top);
                if (model)
                    Assert.Equal(ss.SSId, JsonConvert.DeserializeObject<SelfServe>(top.Intent.GetStringExtra("SSModel")).SSId);
                else
                    Assert.Null(top.Intent.GetStringExtra("SSModel"));
                // Dismisses the opened screen's own failure alerts before going back to home.
                DismissAlerts();
                Device.Back();
            }
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void PayrollAndLeaveScreens_RunTheirTasks_AndShowTheFailureOfTheHiddenAddress()
        {
            Open<PayrollListViewController>();
            Alert(ServerConnectivityIssue);
            Open<LeaveDashboardViewController>();
            Alert(ServerConnectivityIssue);
            // Opening the approval count and the history each start a request that fails on its
            // own.
            Device.Tap("tvApprovalCount");
            Alert(ServerConnectivityIssue);
            Device.Tap("History");
            Alert(ServerConnectivityIssue);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void PayslipDetail_ForANonStaffAccount_StillRunsAndShowsTheFailure()
        {
            TasksDevice.Stop();
            // Uses a fresh temporary data directory, so that only the tables created here and the
            // non-employee account saved next exist.
            Device.DataDir = Path.Combine(Path.GetTempPath(), "fenrolin-payroll-" + Guid.NewGuid().ToString("N"));
            new TablesStructure().Create();
            // Saving the account must succeed before the payslip detail is launched with a cycle
            // id and a month.
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(new EmployeeData { NonEmpLoginId = "guest@mail.example", NonEmpId = "77", NonEmpPwd = "pwd", UserToken = "tok", FenroLinKey = "key", ADStatus = 1 }));
            var extras = new Bundle();
            extras.PutString("cycleId", "C-3");
            extras.PutString("month", "March");
            Device.Launch(typeof(CustomApplication), typeof(PaySlipDetailViewController), extras: extras);
            Alert(ServerConnectivityIssue);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void PayslipList_OpensTheCyclesDetail_AndTheDetailShowsAPaySlipHandedToIt()
        {
            var list = (PayrollListViewController)Open<PayrollListViewController>();
            Alert(ServerConnectivityIssue);
            var cycles = new List<PaySlipCycle>
            {
                new PaySlipCycle { id = "1", cycle_id = "C-3", month = "March", cycle_name = "01/03 - 31/03", total_salary = Crypto.SimpleEncryptWithPassword("1500.00") },
                new PaySlipCycle { id = "2", cycle_id = "C-4", month = "April", cycle_name = "01/04 - 30/04", total_salary = Crypto.SimpleEncryptWithPassword("1600.00") }
            };
            // The list's own fetch has failed, so the test sets an adapter with two cycles
            // directly. The test expects the April cycle on screen.
            Device.Ui(() => list.FindViewById<RecyclerView>(Resource.Id.rvPayslips).SetAdapter(new PaySlipsListAdapter(list, cycles, 0)));
            var screen = Device.Screen();
            // The month label joins month and cycle id, giving "April C-4".
            Assert.Contains("#tvMonth TextView \"April C-4\"", screen);
            Assert.Contains("#tvPay TextView \"GTQ 1600.00\"", screen);
            Assert.Contains("01/04 - 30/04", screen);

            Device.Tap("April C-4");
            var detail = Assert.IsType<PaySlipDetailViewController>(Device.TopActivity);
            // The tap passes the cycle id as an extra and uses the month as the screen title.
            Assert.Equal("C-4", detail.Intent.GetStringExtra("cycleId"));
            Assert.Equal("April", detail.Title);
            Alert(ServerConnectivityIssue);

            // Hands a payslip straight to the detail. Net pay and each income or discount amount
            // are encrypted, except the Loan amount, which is empty.
            Device.Ui(() => detail.ShowDetail(new PaySlipDetail
            {
                empid = "1001", employee_name = "Asha Rao", nit = "NIT-9", program = "Care", subprogram = "Voice", period_of_payment = "April",
                ot = "4", double_ot = "1", start_date = "2024-05-02", actual_working_days = "21", schedule = "9-6", hours_to_deduct = "2",
                netPay = Crypto.SimpleEncryptWithPassword("1234.50"),
                incommes = new List<PaySlipDetail.Incommes> { new PaySlipDetail.Incommes { name = "Base", amount = Crypto.SimpleEncryptWithPassword("1400.00") } },
                discounts = new List<PaySlipDetail.Incommes> { new PaySlipDetail.Incommes { name = "Tax", amount = Crypto.SimpleEncryptWithPassword("165.50") }, new PaySlipDetail.Incommes { name = "Loan", amount = "" } }
            }));
            Device.WaitIdle();
            screen = Device.Screen();
            foreach (var shown in new[] { "#tvEmpName RobotoTextView \"Asha Rao\"", "#tvNiT RobotoTextView \"NIT-9\"", "#tvActualhours RobotoTextView \"21\"", "#tvDOJ RobotoTextView \"2024-05-02\"",
                "#tvTotal TextView \"GTQ 1234.50\"", "#rvBonus RecyclerView (1 items)", "\"GTQ 1400.00\"", "#rvDiscount RecyclerView (2 items)", "\"GTQ 165.50\"", "#tvValue TextView \"0\"", "#rvSections RecyclerView (3 items)" })
                Assert.Contains(shown, screen);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void LeaveDashboard_ChecksTypeDatesHalfDayAndReason_BeforeAskingAndSending()
        {
            Open<LeaveDashboardViewController>();
            Alert(ServerConnectivityIssue);
            // Three days ahead keeps the chosen dates in the future.
            var day = DateTime.Today.AddDays(3);

            Device.Tap("Apply");
            // The checks run in a fixed order: leave type first, then from date, end date, end not
            // before start, half day and reason. Each Apply stops at the first one that fails.
            Alert(InvalidLeaveType);
            Device.Tap("tvLeaveType");
            Device.Tap(LeaveType[1]);
            // Choosing a leave type starts a request, and its failure alert must be dismissed.
            Alert(ServerConnectivityIssue);
            Device.Tap("Apply");
            Alert(SelectFromDate);
            Device.Tap("tvLeaveTo");
            // Opening the end date before a start date is chosen raises its own alert.
            Alert(DateStartFirst);
            PickDate("tvLeaveFrom", day);
            Device.Tap("Apply");
            Alert(SelectEndDate);
            // An end date one day before the start date triggers the end-date check.
            PickDate("tvLeaveTo", day.AddDays(-1));
            Device.Tap("Apply");
            Alert(EndValidation);
            PickDate("tvLeaveTo", day.AddDays(1));
            Device.Tap("tvHalfDay");
            // On this three-day range, option 3 of the half-day list fails the half-day check and
            // option 0 passes it.
            Device.Tap(HalfDay[3]);
            Device.Tap("Apply");
            Alert(HalfDayValidation);
            Device.Tap("tvHalfDay");
            Device.Tap(HalfDay[0]);
            Device.Tap("Apply");
            Alert(InvalidLeaveReason);
            Device.Tap("tvReason");
            Device.Tap(Reason[3]);
            Device.Tap("Apply");
            // Once every check passes, Apply asks for confirmation and sends only after Yes, and
            // that send then fails.
            Assert.Contains(LeaveConfirmation, Device.Screen());
            Device.PressDialogButton("Yes");
            Alert(ServerConnectivityIssue);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void ApplyLeaveAndZestLeave_CheckTheirDates_TypeAndReason()
        {
            // Builds a form row. A mandatory row carries a Mandatory validation whose alert reads
            // Fill followed by the control name, and the Send button is built without one.
            object Row(int id, string type, string name, object content, bool mandatory = true) => new
            {
                id, viewType = type, controlName = name,
                validations = mandatory ? new[] { new { type = "Mandatory", data = new Dictionary<string, object> { ["alertMessage"] = "Fill " + name } } } : null,
                data = new { family = "Parent", dataSource = "Local", placeHolder = name, content }
            };
            // Both date pickers allow dates within this range, so the dates chosen below fall
            // inside it.
            var dates = new { minAllowedDate = "2020-01-01", maxAllowedDate = "2035-12-31" };
            var form = JsonConvert.SerializeObject(new
            {
                formID = 4, childsLayoutOrder = new[] { 1, 2, 3, 4 },
                rows = new[]
                {
                    Row(1, "Picker", "LeaveType", new { options = new[] { new { key = "1", value = "Sick" } } }),
                    Row(2, "DatePicker", "FromDate", dates),
                    Row(3, "DatePicker", "ToDate", dates),
                    Row(4, "Button", "Send", new { title = "Send", actionId = 1 }, false)
                }
            });
            var leave = Tile(34, "Apply Leave", "ApplyLeaveIND");
            leave.SSFormContent = form;
            Open<ApplyLeaveController>(leave);
            Device.Tap("Send");
            // The first mandatory field that fails, LeaveType, raises its message.
            Alert("Fill LeaveType");
            Device.Pick("Spinner", 1);
            // A from date 40 days back, with today as the to date, fails the backdated-leave
            // check.
            PickFormDate(0, DateTime.Today.AddDays(-40));
            PickFormDate(1, DateTime.Today);
            Device.Tap("Send");
            Alert(BackdatedLeavesValidation);
            // Moving the from date two days ahead puts it after the to date (today), which fails
            // the end-date check.
            PickFormDate(0, DateTime.Today.AddDays(2));
            Device.Tap("Send");
            Alert(EndDateValidation);

            Open<ZestApplyLeaveController>(Tile(36, "Zest leave", "ApplyLeaveZEST"));
            Alert(ServerConnectivityIssue);
            Device.Tap("Submit");
            // Submitting without a time type fails the Zest form's first check.
            Alert(InvalidTimeType);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Roster_ShowsTheMonthsSavedRows_MovesBetweenMonths_AndRefreshShowsTheFailure()
        {
            var now = DateTime.Today;
            // Saves the current month with one roster entry as a JSON object, and the previous
            // month with two entries, both under their yyyy-MM keys.
            new RosterAttendance().SaveRosterAttendanceData(new RosterAttendance { CalendarYearMonth = now.ToString("yyyy-MM"), CalendarData = "{\"Date\":\"" + now.ToString("yyyy-MM") + "-02\",\"Shift\":\"09:00-18:00\",\"Status\":\"P\"}", LastSyncDate = now });
            new RosterAttendance().SaveRosterAttendanceData(new RosterAttendance { CalendarYearMonth = now.AddMonths(-1).ToString("yyyy-MM"), CalendarData = "{\"Date\":\"d1\",\"Status\":\"A\"},{\"Date\":\"d2\",\"Status\":\"P\"}", LastSyncDate = now });

            Open<RosterViewController>(Tile(33, "Roster", "Calendar"));
            var screen = Device.Screen();
            Assert.Contains(now.ToString("MMMM yyyy"), screen);
            Assert.Contains("#lvRoster ListView (1 items)", screen);
            // Each saved entry shows as one list row, formatted as Field: value pairs.
            Assert.Contains("Shift: 09:00-18:00, Status: P", screen);
            Device.Tap("btnPrevMonth");
            screen = Device.Screen();
            Assert.Contains(now.AddMonths(-1).ToString("MMMM yyyy"), screen);
            Assert.Contains("Date: d1, Status: A", screen);
            Assert.Contains("Date: d2, Status: P", screen);
            Device.Tap("btnNextMonth");
            // Two steps forward from the previous month reach the month after the current one,
            // which has no saved rows and so shows an empty list.
            Device.Tap("btnNextMonth");
            Assert.Contains("#lvRoster ListView (0 items)", Device.Screen());
            Device.Tap("Refresh");
            Alert(ServerConnectivityIssue);
            Assert.Empty(Device.Errors);
        }
    }
}
