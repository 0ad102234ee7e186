// Part of the MotionEvent stand-in: an event made at a point of the screen (binding 005's swipes).
namespace Android.Views
{
	public partial class MotionEvent
	{
		public float RawX { get; private set; }
		public float RawY { get; private set; }

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
			=> new MotionEvent { Action = action, RawX = x, RawY = y };
	}

	[System.Flags]
	public enum MetaKeyStates { None = 0 }
}
