/*
 * Drives the leave screen. It loads the dashboard (balances, approval count and the employee's own
 * requests), lets the user pick leave type, dates, half day and reason through dialogs, validates
 * and sends an application, and lists either history or pending approvals. Every server call goes
 * through Run, which ties the task's status to the base class's OnTaskStatus, so the shared
 * progress bar and failure alerts behave the same way for all of them. showingApprovals records
 * what the list holds, and only pending approvals open the approve or reject dialog. A successful
 * apply or decision reloads the dashboard once its message is dismissed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Constants;
using FenroLin.Models.Vacation;
using FenroLin.Tasks;
using FenroLin.Tasks.Vacation;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.Vacation
{
    /// <summary>
    /// The leave dashboard, opened from the VacationGua self-serve tile: balances and requests,
    /// applying for leave, the approvals waiting (approve or reject with remarks) and the history.
    /// Leave type, reason and half day are sent as their positions in Text.LeaveType, Text.Reason
    /// and Text.HalfDay.
    /// </summary>
    [Activity(Label = "LeaveDashboardViewController")]
    public class LeaveDashboardViewController : CustomAppCompactActivity
    {
        TextView vacationBalance, compOffBalance, approvalCount, leaveType, leaveBalance, leaveFrom, leaveTo, halfDay, reason;
        ListView leaves;
        ProgressBar loading;
        List<Request_list> requests = new List<Request_list>();
        bool showingApprovals;
        /// <summary>
        /// -1 means not chosen yet and fails validation in Apply_Click; half day starts at 0, the
        /// first Text.HalfDay option, which matches the label set in OnCreate, so it needs no
        /// choice.
        /// </summary>
        int leaveTypeIndex = -1, reasonIndex = -1, halfDayIndex;
        /// <summary>
        /// Null until picked; To can be picked only after From has been set.
        /// </summary>
        DateTime? fromDate, toDate;
        string empId;

        #region Lifecycle
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.leave_dashboard);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            vacationBalance = FindViewById<TextView>(Resource.Id.tvVacationBalance);
            compOffBalance = FindViewById<TextView>(Resource.Id.tvCompOffBalance);
            approvalCount = FindViewById<TextView>(Resource.Id.tvApprovalCount);
            leaveType = FindViewById<TextView>(Resource.Id.tvLeaveType);
            leaveBalance = FindViewById<TextView>(Resource.Id.tvLeaveBalance);
            leaveFrom = FindViewById<TextView>(Resource.Id.tvLeaveFrom);
            leaveTo = FindViewById<TextView>(Resource.Id.tvLeaveTo);
            halfDay = FindViewById<TextView>(Resource.Id.tvHalfDay);
            reason = FindViewById<TextView>(Resource.Id.tvReason);
            leaves = FindViewById<ListView>(Resource.Id.lvLeaves);
            // Read once here; every query and request on this screen uses this id.
            empId = EmployeeData.GetInstance().EmpId;
            halfDay.Text = Text.HalfDay[0];

            leaveType.Click += (s, e) => Choose(Text.LeaveType, i =>
            {
                leaveTypeIndex = i;
                leaveType.Text = Text.LeaveType[i];
                // Each type choice starts a new task that fetches that type's balance into the
                // balance label.
                Run(new GetLeaveBalanceTask(), new LeaveBalanceInput { EmpId = empId, LeaveType = Text.LeaveType[i] }, data => leaveBalance.Text = data.balance);
            });
            reason.Click += (s, e) => Choose(Text.Reason, i => { reasonIndex = i; reason.Text = Text.Reason[i]; });
            halfDay.Click += (s, e) => Choose(Text.HalfDay, i => { halfDayIndex = i; halfDay.Text = Text.HalfDay[i]; });
            // Picking a new From date leaves an earlier To date as it is, so the order of the two
            // dates is checked again in Apply_Click.
            leaveFrom.Click += (s, e) => PickDate(d => { fromDate = d; leaveFrom.Text = d.ToString("yyyy-MM-dd"); });
            leaveTo.Click += LeaveTo_Click;
            // Approvals are listed with approvals set to true, which enables row taps; history and
            // the dashboard list use false.
            approvalCount.Click += (s, e) => Run(new GetApprovalsRequestTask(), Query, data => ShowRequests(data.request_list, true));
            FindViewById<Button>(Resource.Id.btnHistory).Click += (s, e) => Run(new GetAllLeaveHistoryApi(), Query, data => ShowRequests(data.request_list, false));
            FindViewById<Button>(Resource.Id.btnApply).Click += Apply_Click;
            leaves.ItemClick += Leaves_ItemClick;
            LoadDashboard();
        }
        #endregion

        /// <summary>
        /// An id of 1234 gives "?empid=1234".
        /// </summary>
        string Query => "?empid=" + empId;

        void LoadDashboard()
        {
            Run(new GetLeaveDashboardTask(), Query, data =>
            {
                vacationBalance.Text = data.vacation_leave_balance;
                compOffBalance.Text = data.compensatory_off_balance;
                approvalCount.Text = data.approval_req_count;
                // The dashboard's own requests replace whatever list was shown and leave approval
                // mode.
                ShowRequests(data.request_list, false);
            });
        }

        /// <summary>
        /// Starts a leave task; its data goes to onSuccess on the UI thread, a failure shows the
        /// app's message for it.
        /// </summary>
        void Run<TIn, TOut>(CustomTask<TIn, TOut> task, TIn input, Action<TOut> onSuccess)
        {
            // t.Result.Data is read only on Success, because OnTaskStatus calls onSuccess only
            // then, on the UI thread; Started and Ended just move the shared progress bar.
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () => onSuccess(t.Result.Data));
            task.ExecuteinThreadPool(input);
        }

        void ShowRequests(List<Request_list> list, bool approvals)
        {
            // A null list shows as empty and does not throw in Select below.
            requests = list ?? new List<Request_list>();
            showingApprovals = approvals;
            // Each row joins name, type, "from - to", the day count in brackets and the status,
            // separated by spaces.
            leaves.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1,
                requests.Select(r => r.emp_name + " " + r.Leave_Type + " " + r.from_date + " - " + r.to_date + " (" + r.Days + ") " + r.status).ToList());
        }

        void Choose(List<string> options, Action<int> chosen)
        {
            // e.Which is the tapped option's position; callers store it as the index sent to the
            // server.
            new AlertDialog.Builder(this).SetItems(options.ToArray(), (s, e) => chosen(e.Which)).Show();
        }

        void PickDate(Action<DateTime> picked)
        {
            DatePickerFragment.NewInstance(picked, DateTime.Now, 0, 0).Show(FragmentManager, "DATETIMEPICKER");
        }

        void LeaveTo_Click(object sender, EventArgs e)
        {
            // From must be picked first; whether To comes after it is still checked on apply.
            if (fromDate == null)
            {
                CustomAlert.ShowSimpleAlert(this, Text.DateStartFirst);
                return;
            }
            PickDate(d => { toDate = d; leaveTo.Text = d.ToString("yyyy-MM-dd"); });
        }

        #region Apply
        /// <summary>
        /// Checks type, dates, half day and reason, asks for confirmation, then sends the leave.
        /// </summary>
        void Apply_Click(object sender, EventArgs e)
        {
            // The first failing check wins, in this order. Half day (any index above 0) is allowed
            // only when From equals To: equal dates with half day 1 pass, while To one day after
            // From gives HalfDayValidation.
            string invalid = leaveTypeIndex < 0 ? Text.InvalidLeaveType
                : fromDate == null ? Text.SelectFromDate
                : toDate == null ? Text.SelectEndDate
                : toDate < fromDate ? Text.EndValidation
                : halfDayIndex > 0 && toDate != fromDate ? Text.HalfDayValidation
                : reasonIndex < 0 ? Text.InvalidLeaveReason
                : null;
            if (invalid != null)
            {
                CustomAlert.ShowSimpleAlert(this, invalid);
                return;
            }
            // Nothing is sent until Yes; No closes the dialog and keeps every choice.
            CustomAlert.ShowYesNoAlert(this, Text.LeaveConfirmation, yes =>
            {
                if (!yes)
                    return;
                // .Value cannot throw here, because the checks above return on either date being
                // null; both go out as yyyy-MM-dd.
                var input = new LeaveApplyInput
                {
                    empid = empId,
                    leave_type = leaveTypeIndex,
                    reason = reasonIndex,
                    half_day = halfDayIndex,
                    leave_from = fromDate.Value.ToString("yyyy-MM-dd"),
                    leave_to = toDate.Value.ToString("yyyy-MM-dd")
                };
                // The server's message is shown, and after OK the dashboard reloads so the new
                // request and balances appear.
                Run(new ApplyVacationTask(), input, data => CustomAlert.ShowSimpleAlert(this, data.message, LoadDashboard));
            });
        }
        #endregion

        #region Approvals
        /// <summary>
        /// A request waiting for approval is approved or rejected with remarks.
        /// </summary>
        void Leaves_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Rows from history or the dashboard list do nothing when tapped.
            if (!showingApprovals)
                return;
            // e.Position indexes requests, which ShowRequests sets together with the adapter's
            // rows, so both stay in the same order.
            var request = requests[e.Position];
            // The remarks are read when a button is pressed, not when the dialog is built.
            var remarks = new EditText(this) { Hint = "Remarks" };
            new AlertDialog.Builder(this)
                .SetView(remarks)
                .SetPositiveButton("Approve", (s, a) => ApproveReject(request, "Approve", remarks.Text))
                .SetNegativeButton("Reject", (s, a) => ApproveReject(request, "Reject", remarks.Text))
                .SetNeutralButton("Cancel", (s, a) => { })
                .Show();
        }

        void ApproveReject(Request_list request, string approveType, string remarks)
        {
            // Approve and reject both need remarks; on a blank entry the dialog has already
            // closed, so the row has to be tapped again.
            if (string.IsNullOrWhiteSpace(remarks))
            {
                CustomAlert.ShowSimpleAlert(this, Text.EnterRemarks);
                return;
            }
            // Both ids go out: empid_login is this screen's user and empid_request is the employee
            // who made the request.
            var input = new LeaveApproveRejectInput
            {
                empid_login = empId,
                leave_request_id = request.leave_request_id,
                approve_type = approveType,
                remarks = remarks,
                empid_request = request.emp_ID
            };
            // As with applying, the server's message is shown first and the dashboard reloads
            // after OK, which refreshes the approval count.
            Run(new ApproveRejectApi(), input, data => CustomAlert.ShowSimpleAlert(this, data.message, LoadDashboard));
        }
        #endregion
    }
}
