/*
 * Loads one pay cycle's summary and shows it in two fragments. OnCreate sets the title from the
 * "month" extra and attaches the information and details fragments. It then starts
 * GetPaySlipSummaryTask with the "cycleId" extra. The task reports to OnTaskStatus together with
 * the progress bar, and its success callback passes the first returned entry through ShowDetail to
 * both fragments.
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
using MimeRo.Droid.Activities.PaySlips;

namespace FenroLin.ViewControllers.Payslips
{
    /// <summary>
    /// One pay cycle ("cycleId", titled with "month"): its summary shown by the payment
    /// information and payment details fragments under the section headers.
    /// </summary>
    [Activity(Label = "PaySlipDetailViewController")]
    public class PaySlipDetailViewController : CustomAppCompactActivity
    {
        ProgressBar loading;
        /// <summary>
        /// Both fragments are created along with the activity and kept in fields, so ShowDetail
        /// updates the same instances that the transaction in OnCreate attaches.
        /// </summary>
        PaymentInformationFragment information = new PaymentInformationFragment();
        PaymentDetailsFragment details = new PaymentDetailsFragment();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.payslip_detail);
            Title = Intent.GetStringExtra("month");
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            var sections = FindViewById<RecyclerView>(Resource.Id.rvSections);
            sections.SetLayoutManager(new LinearLayoutManager(this));
            // The sections list starts with an adapter over an empty list of headers.
            sections.SetAdapter(new PaySlipDetailAdapter(this, new List<string>(), 0));
            SupportFragmentManager.BeginTransaction()
                .Add(Resource.Id.paymentInformation, information)
                .Add(Resource.Id.paymentDetails, details)
                .Commit();
            // The task starts only after the fragment transaction is committed, so the fragments
            // it will update are already scheduled for attachment when data can arrive.
            var task = new GetPaySlipSummaryTask();
            task.StatusListener += PaySlipSummary_StatusListener;
            task.ExecuteinThreadPool(new PaySlipInputModel { CycleId = Intent.GetStringExtra("cycleId") });
        }

        void PaySlipSummary_StatusListener(CustomTask<PaySlipInputModel, List<PaySlipDetail>> task, CustomTaskStatus status)
        {
            // Only the first PaySlipDetail of the task's list reaches the fragments; any later
            // entries are not shown.
            OnTaskStatus(status, loading, () => ShowDetail(task.Result.Data[0]));
        }

        /// <summary>
        /// Hands the pay slip to both fragments (their views exist once they are attached).
        /// </summary>
        public void ShowDetail(PaySlipDetail paySlipDetail)
        {
            information.UpdateData(paySlipDetail);
            details.UpdateData(paySlipDetail);
        }
    }
}
