// Stand-in for android.os: Looper, Handler (posting to the device's UI queue), IBinder, Build.
using System;
using Android.App;
using Android.Runtime;

namespace Android.OS
{
	public partial interface IBinder : IJavaObject { }

	public enum BuildVersionCodes { JellyBean = 16, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33 }

	public static partial class Build
	{
		public static partial class VERSION
		{
			/// <summary>
			/// Fixed at API 33 in this stub; Android reports the running device's level.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
		public const string Model = "device";
	}

	public partial class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
	}

	public partial class Handler : Java.Lang.Object
	{
		public Handler () { }
		/// <summary>
		/// The looper is ignored; every post goes to the device's single UI queue, unlike Android,
		/// which posts to the given looper.
		/// </summary>
		public Handler (Looper looper) { }
		public bool Post (Action action) { Device.Post (action); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Device.Post (action, delayMillis); return true; }
	}
}

namespace Android.OS
{
	public partial interface IParcelable : IJavaObject
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, ParcelableWriteFlags flags);
	}

	public partial interface IParcelableCreator : IJavaObject
	{
		Java.Lang.Object CreateFromParcel (Parcel source);
		Java.Lang.Object [] NewArray (int size);
	}

	[System.Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	/// <summary>Stand-in for android.os.Parcel: values read back in the order written.</summary>
	public partial class Parcel : Java.Lang.Object
	{
		readonly System.Collections.Generic.Queue<object> values = new System.Collections.Generic.Queue<object> ();
		public void WriteInt (int v) => values.Enqueue (v);
		public int ReadInt () => (int) values.Dequeue ();
	}
}
