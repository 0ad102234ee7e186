/*
 * Displays a pay slip's employee and period details as text fields in a fragment. OnCreateView
 * inflates fragment_payment_information and caches twelve views. UpdateData then copies the
 * matching string properties of a PaySlipDetail into them, so it works only after OnCreateView has
 * run for the current view. Unlike the net pay and amounts shown in PaymentDetailsFragment,
 * nothing here is decrypted; each value is shown as received.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Models.PaySlips;
using FenroLin.Utils;
using MimeRo.Droid.Helpers;
using AndroidX.Fragment.App;
using Xamarin.Essentials;

namespace MimeRo.Droid.Activities.PaySlips
{
    public class PaymentInformationFragment : Fragment
    {
        TextView tvEmpName;
        TextView tvEmpId;
        TextView tvNiT;
        TextView tvProgrm;
        TextView tvSubPrgrm;
        TextView tvPeriod;
        TextView tvOT;
        TextView tvDot;
        TextView tvDOJ;
        TextView tvActualWorkinghours;
        TextView tvSchedule;
        TextView tvHoursToDeduct;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.fragment_payment_information, container, false);
            // Each view is looked up as RobotoTextView and stored as its TextView base type, so
            // UpdateData only needs the Text property.
            tvEmpName = view.FindViewById<RobotoTextView>(Resource.Id.tvEmpName);
            tvEmpId = view.FindViewById<RobotoTextView>(Resource.Id.tvEmpId);
            tvNiT = view.FindViewById<RobotoTextView>(Resource.Id.tvNiT);
            tvProgrm = view.FindViewById<RobotoTextView>(Resource.Id.tvProgram);
            tvSubPrgrm = view.FindViewById<RobotoTextView>(Resource.Id.tvSubProgram);
            tvPeriod = view.FindViewById<RobotoTextView>(Resource.Id.tvPaymentPeriod);
            tvOT = view.FindViewById<RobotoTextView>(Resource.Id.tvOT);
            tvDot = view.FindViewById<RobotoTextView>(Resource.Id.tvDot);
            tvActualWorkinghours = view.FindViewById<RobotoTextView>(Resource.Id.tvActualhours);
            tvHoursToDeduct = view.FindViewById<RobotoTextView>(Resource.Id.tvHoursToDeduct);
            tvSchedule = view.FindViewById<RobotoTextView>(Resource.Id.tvSchedule);
            tvDOJ = view.FindViewById<RobotoTextView>(Resource.Id.tvDOJ);
            return view;
        }
        /// <summary>
        /// Each call overwrites all twelve fields from the given detail, so a later call fully
        /// replaces an earlier one.
        /// </summary>
        public void UpdateData(PaySlipDetail paySlipDetail)
        {
            tvEmpId.Text = paySlipDetail.empid;
            tvEmpName.Text = paySlipDetail.employee_name;
            tvHoursToDeduct.Text = paySlipDetail.hours_to_deduct;
            tvProgrm.Text = paySlipDetail.program;
            tvSchedule.Text = paySlipDetail.schedule;
            tvSubPrgrm.Text = paySlipDetail.subprogram;
            tvPeriod.Text = paySlipDetail.period_of_payment;
            tvOT.Text = paySlipDetail.ot;
            // tvDOJ shows the start_date value.
            tvDOJ.Text = paySlipDetail.start_date;
            tvDot.Text = paySlipDetail.double_ot;
            tvNiT.Text = paySlipDetail.nit;
            // tvActualWorkinghours shows the actual_working_days value.
            tvActualWorkinghours.Text = paySlipDetail.actual_working_days;
        }
    }
}
