/*
 * Adapter for a spinner whose first entry is a hint, drawing each entry into a row whose root is a
 * single TextView.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace MimeRo.Droid.Activities
{
    /// <summary>
    /// Spinner rows inflated from a layout holding one TextView. The first item is the hint
    /// ("Select NT Domain") and is shown grey.
    /// </summary>
    public class SpinnerHintTextAdapter : BaseAdapter<string>
    {
        readonly Context context;
        readonly int layoutId;
        readonly List<string> items;

        public SpinnerHintTextAdapter(Context context, int layoutId, List<string> items)
        {
            this.context = context;
            this.layoutId = layoutId;
            this.items = items;
        }

        public override string this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position) => position;

        /// <summary>
        /// GetItem has to return a Java object, so the string is wrapped.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(items[position]);

        /// <summary>
        /// BaseAdapter's default GetDropDownView calls GetView, so the hint is grey in the open
        /// dropdown too.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The layout's root must be a TextView, or this cast throws.
            var row = (TextView)(convertView ?? LayoutInflater.From(context).Inflate(layoutId, parent, false));
            row.Text = items[position];
            // The colour is set on every call because recycled rows keep the previous one.
            row.SetTextColor(position == 0 ? Color.Gray : Color.Black);
            return row;
        }
    }
}
