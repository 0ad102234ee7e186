/*
 * Lists pay slip cycles in a RecyclerView, one row_payslip row per PaySlipCycle in the list given
 * to the constructor. Each row shows the month with its cycle id, the cycle name, and the total
 * salary, which arrives encrypted and is decrypted with Crypto.SimpleDecryptWithPassword just
 * before display. Every holder keeps the same list reference, so a tap reads the cycle at the
 * holder's bound position and opens PaySlipDetailViewController with its cycle id and month.
 */
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using FenroLin.Models.PaySlips;
using System;
using Android.Views;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Provider;
using Android.Webkit;
using Android.Widget;
using FenroLin.ViewControllers.Payslips;
using MimeRo.Models.NewsEvents;
using FenroLin.Utils;
using MimeRo.Utils;
using Google.Android.Material.Card;

namespace MimeRo.Droid.Activities.LatestDashboard
{
    public class PaySlipsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Replaced by the constructor's list, so the adapter displays and indexes the caller's
        /// list object.
        /// </summary>
        List<PaySlipCycle> items = new List<PaySlipCycle>();
        Typeface font;
        int type;
        private int currentPos;
        private PayrollListViewController context;
        NEMainInfo item;

        /// <summary>
        /// Only the controller, list and typeface are kept; the type argument is not stored.
        /// </summary>
        public PaySlipsListAdapter(PayrollListViewController controller, List<PaySlipCycle> data, int type)
        {
            context = controller;
            items = data;
            font = Typeface.CreateFromAsset(CustomApplication.AppContext.Assets, "Fonts/FontAwesome6FreeSolid.otf");
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_payslip, parent, false);
            // All holders share the adapter's list, so ItemCount, binding and taps index one list.
            var recyclerHolder = new RecyclerHolder(itemView, items, context, font);
            return recyclerHolder;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            RecyclerHolder holder = viewHolder as RecyclerHolder;
            try
            {
                int color = AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorPrimary);
                // Unsubscribing first keeps a single ShowDetails handler on a recycled row;
                // otherwise each rebind would add one more and a tap would start the detail screen
                // repeatedly.
                holder.Item.Click -= holder.ShowDetails;
                holder.Item.Click += holder.ShowDetails;
                // Alternates the logo tint by position: 0, 2 and 4 get colorPrimary, 1 and 3 get
                // teal500.
                if (position % 2 == 0)
                {
                    holder.tvLogo.SetTextColor(new Color(color));
                }
                else
                {
                    holder.tvLogo.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.teal500)));
                }
                // Month and cycle id are joined by one space.
                holder.tvMonth.Text = items[position].month +" "+ items[position].cycle_id;
               // The decrypted total is shown after a "GTQ " prefix.
               holder.tvPay.Text = "GTQ " + Crypto.SimpleDecryptWithPassword(items[position].total_salary);
                holder.tvPeriod.Text = items[position].cycle_name;
            }
            catch (Exception ex)
            {
                // A failure is written to the console and the row keeps any fields set before the
                // exception.
                System.Console.Write(ex.Message);
            }
        }

        public override int ItemCount
        {
            get { return items.Count; }
        }

        public class RecyclerHolder : RecyclerView.ViewHolder
        {
            List<PaySlipCycle> items;
            PayrollListViewController context;
            public TextView tvMonth { get; private set; }
            public TextView tvPeriod { get; private set; }
            public TextView tvPay { get; private set; }
            public TextView tvLogo { get; private set; }
            public RelativeLayout relativeLayout { get; private set; }
            public View Item { get; private set; }
            public MaterialCardView cardView { get; private set; }

            public RecyclerHolder(View itemView, List<PaySlipCycle> items, PayrollListViewController context, Typeface font) : base(itemView)
            {
                this.items = items;
                this.context = context;

                Item = itemView;
                tvPay = (TextView)itemView.FindViewById(Resource.Id.tvPay);
                tvPeriod = (TextView)itemView.FindViewById(Resource.Id.tvPeriod);
                cardView = (MaterialCardView)itemView.FindViewById(Resource.Id.cardview);
                tvMonth = (TextView)itemView.FindViewById(Resource.Id.tvMonth);
                relativeLayout = (RelativeLayout)itemView.FindViewById(Resource.Id.relativeLayout);
                tvLogo = (TextView)itemView.FindViewById(Resource.Id.tvLogo);
                // Both the logo view and the imgIcon view get the icon typeface, so row_payslip
                // must contain both ids or the assignment throws.
                TextView imgIcon = (TextView)itemView.FindViewById(Resource.Id.tvLogo);
                imgIcon.Typeface = font;
                Android.Widget.TextView lblJobDescription = itemView.FindViewById<TextView>(Resource.Id.imgIcon);
                lblJobDescription.Typeface = font;

               

            }
            /// <summary>
            /// A tap on a row that is being removed or not yet bound (no position) opens nothing.
            /// </summary>
            public void ShowDetails(object sender, EventArgs e)
            {
                if (this.BindingAdapterPosition == RecyclerView.NoPosition)
                    return;
                // BindingAdapterPosition was checked above, so it is a valid index into the shared
                // list at tap time.
                Intent intent = new Intent(context, typeof(PaySlipDetailViewController));
                intent.PutExtra("cycleId", items[this.BindingAdapterPosition].cycle_id);
                intent.PutExtra("month", items[this.BindingAdapterPosition].month);
                // ClearTop means that if a PaySlipDetailViewController is already in the task, the
                // activities above it are closed and this intent goes to that instance instead of
                // stacking a new one.
                intent.AddFlags(ActivityFlags.ClearTop);
                context.StartActivity(intent);
            }
        }
    }
}
