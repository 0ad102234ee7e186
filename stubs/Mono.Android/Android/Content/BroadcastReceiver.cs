// Stand-in for android.content BroadcastReceiver, IntentFilter, and ISharedPreferences and ClipData (named by the code).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
	}

	public partial class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { actions.Add (action); }
		/// <summary>
		/// A repeated action is stored twice; Android's addAction skips duplicates.
		/// </summary>
		public void AddAction (string action) => actions.Add (action);
		public bool HasAction (string action) => actions.Contains (action);
	}

	public partial interface ISharedPreferences : IJavaObject { }
}

namespace Android.Content
{
	public partial class ClipData : Java.Lang.Object { }
}
