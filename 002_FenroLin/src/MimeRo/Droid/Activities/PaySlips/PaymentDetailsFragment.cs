/*
 * Shows a pay slip's net pay plus its incomes and discounts in two RecyclerViews inside a
 * fragment. OnCreateView inflates the layout and wires both lists with vertical layout managers;
 * on first creation the adapter fields are still null, so the lists start empty. UpdateData writes
 * views found in OnCreateView, so it needs that to have run first. It decrypts the net pay, builds
 * an IncomesListAdapter for each list and swaps them in. Each row decrypts its amount and shows
 * "0" when the result is null or empty.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FenroLin.Models.PaySlips;
using FenroLin.Utils;
using MimeRo.Utils;
using AndroidX.Fragment.App;
using System.Collections.Generic;
using Xamarin.Essentials;
using MimeRo.Droid.Helpers;

namespace MimeRo.Droid.Activities.PaySlips
{
    public class PaymentDetailsFragment : Fragment
    {
        RecyclerView rvDiscounts;
        RecyclerView rvBonus;
        IncomesListAdapter incomesListAdapter;
        IncomesListAdapter discountsListAdapter;
        TextView tvFixed;
        TextView tvTotal;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_payment_details, container, false);
            SetRecyclerView(view);
            return view;
        }
        void SetRecyclerView(View view)
        {
            tvTotal = view.FindViewById<TextView>(Resource.Id.tvTotal);
            rvDiscounts = view.FindViewById<RecyclerView>(Resource.Id.rvDiscount);
            rvBonus = view.FindViewById<RecyclerView>(Resource.Id.rvBonus);
            // Each RecyclerView gets its own LinearLayoutManager because a layout manager can be
            // attached to only one RecyclerView at a time.
            var manager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            rvDiscounts.SetLayoutManager(manager);
            // HasFixedSize tells RecyclerView that adapter content changes do not alter its own
            // size, so it can skip a full relayout.
            rvDiscounts.HasFixedSize = true;
            rvDiscounts.SetAdapter(discountsListAdapter);
            var manager2 = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            rvBonus.SetLayoutManager(manager2);
            rvBonus.SetAdapter(incomesListAdapter);
            rvBonus.HasFixedSize = true;
        }
        public void UpdateData(PaySlipDetail paySlipDetail)
        {
            // Net pay arrives encrypted and is shown decrypted after a "GTQ " prefix.
            tvTotal.Text = "GTQ " + Crypto.SimpleDecryptWithPassword(paySlipDetail.netPay);
            // Each call builds fresh adapters instead of updating the old lists, so both lists are
            // redrawn entirely from the given detail.
            incomesListAdapter = new IncomesListAdapter(paySlipDetail.incommes);
            discountsListAdapter = new IncomesListAdapter(paySlipDetail.discounts);
            rvBonus.SetAdapter(incomesListAdapter);
            rvDiscounts.SetAdapter(discountsListAdapter);
        }
    }
    /// <summary>
    /// Serves both the incomes and the discounts list, since both are lists of
    /// PaySlipDetail.Incommes.
    /// </summary>
    public class IncomesListAdapter : RecyclerView.Adapter
    {
        public List<PaySlipDetail.Incommes> mList;
        public IncomesListAdapter(List<PaySlipDetail.Incommes> mList)
        {
            this.mList = mList;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_piad_detail, parent, false);
            IncomeViewHolder viewHolder = new IncomeViewHolder(view);
            return viewHolder;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            IncomeViewHolder viewHolder = holder as IncomeViewHolder;
            viewHolder.tvName.Text = mList[position].name;
            var amount = Crypto.SimpleDecryptWithPassword(mList[position].amount);
            // A null or empty decryption result shows a bare "0" with no currency prefix;
            // otherwise a decrypted "1500.00" shows as "GTQ 1500.00".
            if (string.IsNullOrEmpty(amount))
                viewHolder.tvValue.Text = "0";
            else
                viewHolder.tvValue.Text = "GTQ " + amount;
        }
        /// <summary>
        /// The count follows the list passed in, so an empty list shows no rows.
        /// </summary>
        public override int ItemCount { get { return mList.Count; } }
        public class IncomeViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvName { get; private set; }
            public TextView tvValue { get; private set; }
            /// <summary>
            /// Caches the name and value views once per inflated row for reuse on every bind.
            /// </summary>
            public IncomeViewHolder(View itemView) : base(itemView)
            {
                tvName = itemView.FindViewById<TextView>(Resource.Id.tvName);
                tvValue = itemView.FindViewById<TextView>(Resource.Id.tvValue);
            }
        }

    }
}
