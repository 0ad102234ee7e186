// Stand-in for android.view.accessibility.AccessibilityManager as binding 001 uses it: whether touch exploration is on.
namespace Android.Views.Accessibility
{
	public partial class AccessibilityManager : Java.Lang.Object
	{
		public bool IsTouchExplorationEnabled { get; set; }
	}
}
