// Part of the View stand-in: the Java side of a library view (a replacement in stubs/JavaLibs) runs the host
// constructor's work on a peer that JNI created through (IntPtr, JniHandleOwnership).
using Android.Content;

namespace Android.Views
{
	public partial class View
	{
		/// <summary>What android.view.View(Context) keeps, for a peer built on the Java side.</summary>
		public void InitFromJava (Context context) => Context = context;
	}
}
