// Stand-in for android.content.Context members the app's data layer calls (see Context.cs).
using Android.OS;

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual Looper MainLooper => Looper.MainLooper;
	}
}
