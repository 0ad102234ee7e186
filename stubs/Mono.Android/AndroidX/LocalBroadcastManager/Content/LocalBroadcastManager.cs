// Stand-in for androidx.localbroadcastmanager LocalBroadcastManager: delivers an intent to the receivers registered for its action, on the UI thread.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace AndroidX.LocalBroadcastManager.Content
{
	public partial class LocalBroadcastManager : Java.Lang.Object
	{
		static LocalBroadcastManager instance;
		readonly List<(BroadcastReceiver r, IntentFilter f)> receivers = new List<(BroadcastReceiver, IntentFilter)> ();
		public static LocalBroadcastManager GetInstance (Context context) => instance ??= new LocalBroadcastManager ();
		public void RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { lock (receivers) receivers.Add ((receiver, filter)); }
		public void UnregisterReceiver (BroadcastReceiver receiver) { lock (receivers) receivers.RemoveAll (x => x.r == receiver); }
		public bool SendBroadcast (Intent intent)
		{
			List<BroadcastReceiver> hit;
			// Only the action is matched, unlike AndroidX, which also checks the filter's data
			// type, scheme, data and categories.
			lock (receivers)
				hit = receivers.Where (x => x.f.HasAction (intent.Action)).Select (x => x.r).ToList ();
			foreach (var r in hit)
				Device.Post (() => r.OnReceive (Application.Context, intent));
			return hit.Count > 0;
		}
	}
}
