// Stand-in for android.widget.AdapterView's long press on an item (performItemLongClick).
using Android.Views;

namespace Android.Widget
{
	public abstract partial class AdapterView
	{
		public virtual bool PerformItemLongClick (View view, int position, long id)
		{
			if (ItemLongClick == null)
				return false;
			var e = new ItemLongClickEventArgs (true, this, view, position, id);
			ItemLongClick (this, e);
			return e.Handled;
		}
	}
}
