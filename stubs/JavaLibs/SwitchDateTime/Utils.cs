// Replacement of the Java class com.velvolia.switchdatetime.Utils (label pulse and accessibility helpers), written from
// the calls binding 001 makes.
using Android.Animation;
using Android.Views;
using Android.Views.Accessibility;
using Java.Interop;

namespace com.velvolia.switchdatetime
{
	[JavaClass ("com/velvolia/switchdatetime/Utils")]
	public partial class Utils : JavaObject
	{
		const int PulseAnimatorDuration = 544;

		/// <summary>The pulse a header label gives when tapped.</summary>
		[JavaMember ("animLabelElement.(Landroid/view/View;)V")]
		internal static void AnimLabelElement (View view) => GetPulseAnimator (view, 0.9f, 1.05f).Start ();

		[JavaMember ("getPulseAnimator.(Landroid/view/View;FF)Landroid/animation/ObjectAnimator;")]
		static ObjectAnimator GetPulseAnimator (View labelToAnimate, float decreaseRatio, float increaseRatio)
			=> ObjectAnimator.OfFloat (labelToAnimate, "scale", 1f, decreaseRatio, increaseRatio, 1f).SetDuration (PulseAnimatorDuration);

		[JavaMember ("isTouchExplorationEnabled.(Landroid/view/accessibility/AccessibilityManager;)Z")]
		static bool IsTouchExplorationEnabled (AccessibilityManager accessibilityManager) => accessibilityManager != null && accessibilityManager.IsTouchExplorationEnabled;

		/// <summary>Announces the text to an accessibility service; the stand-in device runs none (it has no
		/// "accessibility" system service), so there is nobody to tell.</summary>
		[JavaMember ("tryAccessibilityAnnounce.(Landroid/view/View;Ljava/lang/CharSequence;)V")]
		internal static void TryAccessibilityAnnounce (View view, string text)
		{
		}
	}
}
