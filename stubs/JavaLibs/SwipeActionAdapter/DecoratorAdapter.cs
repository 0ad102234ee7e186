// Replacement of the Java class com.calrario.swipeactionadapter.DecoratorAdapter: a BaseAdapter (its managed
// peer is the binding's stand-in adapter) that answers from the adapter it wraps.
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace com.calrario.swipeactionadapter
{
	[JavaClass ("com/calrario/swipeactionadapter/DecoratorAdapter")]
	public partial class DecoratorAdapter : JavaObject
	{
		protected BaseAdapter mBaseAdapter;

		[JavaMember ("<init>.(Landroid/widget/BaseAdapter;)V")]
		void Init (BaseAdapter baseAdapter) => mBaseAdapter = baseAdapter;

		[JavaMember ("getCount.()I")]
		int GetCount () => mBaseAdapter.Count;

		[JavaMember ("getItem.(I)Ljava/lang/Object;")]
		Java.Lang.Object GetItem (int position) => mBaseAdapter.GetItem (position);

		[JavaMember ("getItemId.(I)J")]
		long GetItemId (int position) => mBaseAdapter.GetItemId (position);

		[JavaMember ("getView.(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;")]
		protected virtual View GetView (int position, View convertView, ViewGroup parent) => mBaseAdapter.GetView (position, convertView, parent);
	}
}
