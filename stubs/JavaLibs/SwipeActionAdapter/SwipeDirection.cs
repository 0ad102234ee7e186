// Replacement of the Java enum com.calrario.swipeactionadapter.SwipeDirection: where a row swipe ends, left or
// right, past the normal or the far fraction of the list's width, or neutral (not far enough for an action).
using System;
using System.Linq;
using Java.Interop;

namespace com.calrario.swipeactionadapter
{
	[JavaClass ("com/calrario/swipeactionadapter/SwipeDirection")]
	public sealed partial class SwipeDirection : JavaObject
	{
		[JavaMember ("DIRECTION_FAR_LEFT.Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		public static readonly SwipeDirection DIRECTION_FAR_LEFT = new SwipeDirection ("DIRECTION_FAR_LEFT");

		[JavaMember ("DIRECTION_NORMAL_LEFT.Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		public static readonly SwipeDirection DIRECTION_NORMAL_LEFT = new SwipeDirection ("DIRECTION_NORMAL_LEFT");

		[JavaMember ("DIRECTION_NEUTRAL.Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		public static readonly SwipeDirection DIRECTION_NEUTRAL = new SwipeDirection ("DIRECTION_NEUTRAL");

		[JavaMember ("DIRECTION_NORMAL_RIGHT.Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		public static readonly SwipeDirection DIRECTION_NORMAL_RIGHT = new SwipeDirection ("DIRECTION_NORMAL_RIGHT");

		[JavaMember ("DIRECTION_FAR_RIGHT.Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		public static readonly SwipeDirection DIRECTION_FAR_RIGHT = new SwipeDirection ("DIRECTION_FAR_RIGHT");

		readonly string name;

		SwipeDirection (string name)
		{
			this.name = name;
		}

		/// <summary>The direction a swipe by dx reaches: far past farFraction of the width, normal past normalFraction.</summary>
		public static SwipeDirection Of (float dx, float width, float normalFraction, float farFraction)
		{
			float f = Math.Abs (dx) / width;
			if (f >= farFraction)
				return dx < 0 ? DIRECTION_FAR_LEFT : DIRECTION_FAR_RIGHT;
			if (f >= normalFraction)
				return dx < 0 ? DIRECTION_NORMAL_LEFT : DIRECTION_NORMAL_RIGHT;
			return DIRECTION_NEUTRAL;
		}

		[JavaMember ("values.()[Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		static SwipeDirection [] Values () => new [] { DIRECTION_FAR_LEFT, DIRECTION_NORMAL_LEFT, DIRECTION_NEUTRAL, DIRECTION_NORMAL_RIGHT, DIRECTION_FAR_RIGHT };

		[JavaMember ("valueOf.(Ljava/lang/String;)Lcom/calrario/swipeactionadapter/SwipeDirection;")]
		static SwipeDirection ValueOf (string name) => Values ().FirstOrDefault (d => d.name == name)
			?? throw new ArgumentException ("No enum constant com.calrario.swipeactionadapter.SwipeDirection." + name);

		public override string ToString () => name;
	}
}
