// Stand-in for android.widget.ArrayAdapter<T>: one text row per item (the item's ToString), from a framework row layout or the app's own.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public partial class ArrayAdapter<T> : BaseAdapter<T>
	{
		readonly Context context;
		readonly int resource;
		readonly List<T> items;

		public ArrayAdapter (Context context, int resource) : this (context, resource, new List<T> ()) { }
		public ArrayAdapter (Context context, int resource, IList<T> objects) { this.context = context; this.resource = resource; items = objects.ToList (); }
		public ArrayAdapter (Context context, int resource, T [] objects) : this (context, resource, (IList<T>) objects) { }

		public override T this [int position] => items [position];
		public override int Count => items.Count;
		public override long GetItemId (int position) => position;
		public override Java.Lang.Object GetItem (int position) => new Java.Lang.String (items [position]?.ToString ());
		public void Add (T item) { items.Add (item); NotifyDataSetChanged (); }
		public void Clear () { items.Clear (); NotifyDataSetChanged (); }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// Framework row layouts (ids below the app's 0x7f range) give a plain TextView here
			// instead of being inflated as Android does.
			var view = resource >= 0x7f000000 ? LayoutInflater.From (context).Inflate (resource, parent, false) : new TextView (context);
			var text = view as TextView ?? Android.App.Device.Walk (view, v => v is TextView) as TextView;
			if (text != null)
				text.Text = items [position]?.ToString ();
			return view;
		}
	}
}
