/*
 * Feeds the dashboard grid with self-serve services, one tile per entry. Each tile's icon is
 * loaded from the web with Picasso.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SelfServe = FenroLin.SQLiteTables.SelfServe;

namespace MimeRo.Droid.Activities.Selfserve
{
    /// <summary>
    /// The self-serve tiles of the dashboard grid: each tile shows the service's icon and name.
    /// </summary>
    public class SelfserveDashboardAdapter : BaseAdapter<SelfServe>
    {
        private readonly List<SelfServe> items;

        public SelfserveDashboardAdapter(List<SelfServe> items)
        {
            // A null list is treated as empty, so Count is 0 instead of throwing.
            this.items = items ?? new List<SelfServe>();
        }

        public override SelfServe this[int position] => items[position];

        public override int Count => items.Count;

        /// <summary>
        /// Item ids are the services' SSId values, not their positions.
        /// </summary>
        public override long GetItemId(int position) => items[position].SSId;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(parent.Context).Inflate(Resource.Layout.selfserve_dashboard_item, parent, false);
            var ss = items[position];
            view.FindViewById<TextView>(Resource.Id.ssName).Text = ss.SSName;
            // The icon URL is SSImageUrl and SSImgFile joined with no separator, and the default
            // icon shows while the image loads.
            Picasso.With(parent.Context)
                .Load(ss.SSImageUrl + ss.SSImgFile)
                .Placeholder(Resource.Drawable.ss_default_icon)
                .Into(view.FindViewById<ImageView>(Resource.Id.ssIcon));
            return view;
        }
    }
}
