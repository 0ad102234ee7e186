/*
 * Backs a RecyclerView on the pay slip detail screen with row_section_header rows and a fixed
 * count of three. Binding writes no text, so each row shows the layout's own content. The string
 * list and controller given to the constructor are handed to each holder, whose constructor looks
 * up the row's views.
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
using Google.Android.Material.Card;

namespace MimeRo.Droid.Activities.LatestDashboard
{
    public class PaySlipDetailAdapter : RecyclerView.Adapter
    {
        List<string> items = new List<string>();
        Typeface font;
        int type;
        private int currentPos;
        private PaySlipDetailViewController context;
        NEMainInfo item;

        /// <summary>
        /// The type argument is not stored, so the type field keeps its default of 0.
        /// </summary>
        public PaySlipDetailAdapter(PaySlipDetailViewController controller, List<string> data, int type)
        {
            context = controller;
            items = data;
            font = Typeface.CreateFromAsset(CustomApplication.AppContext.Assets, "Fonts/FontAwesome6FreeSolid.otf");
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Every row uses the same section header layout regardless of viewType.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_section_header, parent, false);
            var recyclerHolder = new RecyclerHolder(itemView, items, context, font);
            return recyclerHolder;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            
            // The try wraps only the color lookup; the holder's views are left as inflated.
            try
            {
                int color = AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorPrimary);
            }
            catch (Exception ex)
            {

            }
        }

        public override int ItemCount
        {
            get
            {
                // Both branches return 3, so the count is three for any type value and any list
                // length, including an empty list.
                if (type == 1)
                    return 3;
                else
                    return 3;
            }
        }

        public class RecyclerHolder : RecyclerView.ViewHolder
        {
            List<string> items;
            PaySlipDetailViewController context;
            public TextView tvMonth { get; private set; }
            public TextView tvPeriod { get; private set; }
            public TextView tvPay { get; private set; }
            public TextView tvLogo { get; private set; }
            public RelativeLayout relativeLayout { get; private set; }
            public View Item { get; private set; }
            public MaterialCardView cardView { get; private set; }

            /// <summary>
            /// tvMonth is bound to the tvCaption id here; ids absent from row_section_header come
            /// back null from FindViewById.
            /// </summary>
            public RecyclerHolder(View itemView, List<string> items, PaySlipDetailViewController context, Typeface font) : base(itemView)
            {
                this.items = items;
                this.context = context;

                Item = itemView;
                tvPay = (TextView)itemView.FindViewById(Resource.Id.tvPay);
                tvPeriod = (TextView)itemView.FindViewById(Resource.Id.tvPeriod);
                cardView = (MaterialCardView)itemView.FindViewById(Resource.Id.cardview);
                tvMonth = (TextView)itemView.FindViewById(Resource.Id.tvCaption);
                relativeLayout = (RelativeLayout)itemView.FindViewById(Resource.Id.relativeLayout);
                tvLogo = (TextView)itemView.FindViewById(Resource.Id.tvLogo);

               

            }
            /// <summary>
            /// Has the click handler signature of the list holder but does nothing when called.
            /// </summary>
            public void ShowDetails(object sender, EventArgs e)
            {
            }

        }
    }
}
