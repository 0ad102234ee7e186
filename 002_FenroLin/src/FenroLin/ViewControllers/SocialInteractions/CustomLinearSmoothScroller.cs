/*
 * A smooth scroller whose vertical scrolls align the target item's top with the list's start (-1
 * is SNAP_TO_START).
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace FenroLin.ViewControllers.SocialInteractions
{
    public class CustomLinearSmoothScroller : LinearSmoothScroller
    {
        public CustomLinearSmoothScroller(Context context) : base(context)
        {

        }
        protected override int VerticalSnapPreference => -1;
    }
}
