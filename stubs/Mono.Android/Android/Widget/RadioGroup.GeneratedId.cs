// Stand-in for android.widget.RadioGroup giving a radio button added without an id a generated one, as the phone does.
using System.Threading;
using Android.Views;

namespace Android.Widget
{
	public partial class RadioGroup
	{
		static int generatedId;

		public override void AddView (View child, int index, ViewGroup.LayoutParams lp)
		{
			if (child is RadioButton && child.Id == NoId)
				child.Id = Interlocked.Increment (ref generatedId);
			base.AddView (child, index, lp);
		}
	}
}
