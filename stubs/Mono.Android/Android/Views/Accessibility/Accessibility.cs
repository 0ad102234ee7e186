// Stand-in for android.view.accessibility event and node info (the class name they carry).
namespace Android.Views.Accessibility
{
	public partial class AccessibilityEvent : Java.Lang.Object
	{
		public string ClassName { get; set; }
	}

	public partial class AccessibilityNodeInfo : Java.Lang.Object
	{
		public string ClassName { get; set; }
	}
}
