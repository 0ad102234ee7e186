// Part of the View stand-in: a touch event reaching a view goes to its touch listener, then its Touch handlers.
namespace Android.Views
{
	public partial class View
	{
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (Enabled && TouchListener != null && TouchListener.OnTouch (this, e))
				return true;
			var args = new TouchEventArgs (true, e);
			Touch?.Invoke (this, args);
			return Touch != null && args.Handled;
		}
	}
}
