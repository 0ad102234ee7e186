// Stand-in for android.animation.ObjectAnimator as binding 001 and its Java side use it: an animation of a property of
// a target; on the text screen it ends as soon as it starts.
using System;
using Android.Runtime;

namespace Android.Animation
{
	public partial class ObjectAnimator : Java.Lang.Object
	{
		public ObjectAnimator () { }
		protected ObjectAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Java.Lang.Object Target { get; set; }
		public string PropertyName { get; set; }
		public float [] Values { get; private set; }
		public long Duration { get; private set; } = 300;

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float [] values)
			=> new ObjectAnimator { Target = target, PropertyName = propertyName, Values = values };

		public ObjectAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public void Start () { }
	}
}
