/*
 * Lists the payroll cycles of the signed-in employee. OnCreate prepares the list and runs
 * GetPayrollCyclesTask with a query string built from the employee id in EmployeeData. The task
 * reports to OnTaskStatus with the progress bar, and its success callback turns the returned
 * cycles into a PaySlipsListAdapter.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FenroLin.Models.PaySlips;
using FenroLin.Tasks;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.LatestDashboard;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Payslips
{
    /// <summary>
    /// The payroll cycles, opened from the PayslipGua self-serve tile; a cycle opens its detail.
    /// </summary>
    [Activity(Label = "PayrollListViewController")]
    public class PayrollListViewController : CustomAppCompactActivity
    {
        RecyclerView payslips;
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.payroll_list);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            payslips = FindViewById<RecyclerView>(Resource.Id.rvPayslips);
            payslips.SetLayoutManager(new LinearLayoutManager(this));
            var task = new GetPayrollCyclesTask();
            task.StatusListener += PayrollCycles_StatusListener;
            // The task's input is a ready-made query string. For example, an EmpId of 1234 gives
            // "?EmpId=1234".
            task.ExecuteinThreadPool("?EmpId=" + EmployeeData.GetInstance().EmpId);
        }

        void PayrollCycles_StatusListener(CustomTask<string, List<PaySlipCycle>> task, CustomTaskStatus status)
        {
            // The adapter is set only from the callback handed to OnTaskStatus, so the list has no
            // adapter before then.
            OnTaskStatus(status, loading, () => payslips.SetAdapter(new PaySlipsListAdapter(this, task.Result.Data, 0)));
        }
    }
}
