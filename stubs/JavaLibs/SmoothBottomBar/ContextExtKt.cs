// Replacement of the Kotlin file class me.valdatec.lib.ext.ContextExtKt (SmoothBottomBar), written from the
// one call binding 003 makes: d2p, dp to px by the display density of the context's device.
using Android.Content;
using Android.Util;
using Java.Interop;

namespace me.valdatec.lib.ext
{
	[JavaClass ("me/valdatec/lib/ext/ContextExtKt")]
	public partial class ContextExtKt : JavaObject
	{
		[JavaMember ("d2p.(Landroid/content/Context;F)F")]
		static float D2p (Context context, float dp) => TypedValue.ApplyDimension (ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
	}
}
