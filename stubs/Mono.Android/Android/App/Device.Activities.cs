// The stand-in device: the activity stack and the start of the app, as the Android host does them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public static partial class Device
	{
		static readonly List<Activity> stack = new List<Activity> ();
		/// <summary>Intents no activity of the app handles (a browser, dialer, share sheet would take them).</summary>
		public static List<Intent> ExternalIntents { get; } = new List<Intent> ();

		public static IReadOnlyList<Activity> Activities => Ui (() => stack.ToList ());
		public static Activity TopActivity => Ui (() => stack.LastOrDefault ());

		static ActivityAttribute Info (System.Type t) => t.GetCustomAttribute<ActivityAttribute> ();

		internal static void StartActivity (Intent intent) => Post (() => Launch (new Intent (intent)));

		static void Launch (Intent intent)
		{
			var type = intent.Component;
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				ExternalIntents.Add (intent);
				return;
			}
			var top = stack.LastOrDefault ();
			var singleTop = (intent.Flags & ActivityFlags.SingleTop) != 0 || Info (type)?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop;
			var existing = stack.FindLastIndex (a => a.GetType () == type);
			if ((intent.Flags & ActivityFlags.ClearTop) != 0 && existing >= 0) {
				foreach (var a in stack.Skip (existing + 1).Reverse ().ToList ())
					Remove (a, false);
				if (singleTop) {
					Deliver (stack [existing], intent, top);
					return;
				}
				Remove (stack [existing], false);
			} else if (singleTop && top?.GetType () == type) {
				Deliver (top, intent, top);
				return;
			}
			if ((intent.Flags & ActivityFlags.ClearTask) != 0)
				foreach (var a in stack.AsEnumerable ().Reverse ().ToList ())
					Remove (a, false);
			top = stack.LastOrDefault () is Activity t && !t.IsFinishing ? t : null;
			if (top != null && top.Resumed)
				top.DoPause ();
			var act = (Activity) Activator.CreateInstance (type);
			act.Intent = intent;
			act.Title = Android.Content.Res.Resources.System.Resolve (Info (type)?.Label);
			stack.Add (act);
			act.DoCreate (null);
			if (act.IsFinishing) {
				Remove (act);
				return;
			}
			act.DoStart ();
			act.DoResume ();
			Shown?.Invoke (act);
			if (top != null && stack.Contains (top) && !top.Stopped) {
				top.DoStop ();
				if (Info (top.GetType ())?.NoHistory == true || (top.Intent?.Flags & ActivityFlags.NoHistory) != 0)
					Remove (top);
			}
		}

		static void Deliver (Activity a, Intent intent, Activity top)
		{
			if (top != a && top != null && top.Resumed)
				top.DoPause ();
			if (a.Resumed)
				a.DoPause ();
			a.DoNewIntent (intent);
			Resume (a);
		}

		static void Resume (Activity a)
		{
			if (a.Stopped) {
				a.DoStart ();
			}
			if (!a.Resumed)
				a.DoResume ();
		}

		internal static void Finish (Activity a)
		{
			if (a.IsFinishing)
				return;
			a.IsFinishing = true;
			Post (() => Remove (a));
		}

		/// <summary>Takes an activity off the stack: pause/stop/destroy it, resume the one under it if it was on top.</summary>
		static void Remove (Activity a, bool resumeNext = true)
		{
			a.IsFinishing = true;
			var wasTop = stack.LastOrDefault () == a;
			if (!stack.Remove (a))
				return;
			dialogs.RemoveAll (d => d.Context == a);
			if (a.Resumed)
				a.DoPause ();
			if (wasTop && resumeNext && stack.LastOrDefault () is Activity next)
				Resume (next);
			a.DoStop ();
			a.DoDestroy ();
		}

		/// <summary>Raised on the UI thread when a new activity has resumed: the moment a phone draws its first frame.</summary>
		public static event Action<Activity> Shown;

		/// <summary>Starts the app as the launcher does: its Application class (if any), then the main activity, with an optional data URI and extras.</summary>
		public static Activity Launch (System.Type appClass, System.Type mainActivity, Android.Net.Uri data = null, Bundle extras = null, int waitMillis = 10000)
		{
			if (mainActivity.Assembly.GetType ("MimeRo.Droid.Resource") != null)
				AppAssembly = mainActivity.Assembly;
			Ui (() => {
				var app = appClass == null ? new Application () : (Application) Activator.CreateInstance (appClass, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					appClass.GetConstructor (System.Type.EmptyTypes) != null ? null : new object [] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
				Application.SetCurrent (app);
				app.OnCreate ();
			});
			var intent = new Intent (Application.Context, mainActivity) { Action = data == null ? Intent.ActionMain : Intent.ActionView, Data = data };
			if (extras != null)
				intent.PutExtras (extras);
			Post (() => Launch (intent));
			WaitIdle (waitMillis);
			return TopActivity;
		}

		public static TActivity Start<TActivity> (Android.Net.Uri data = null, Bundle extras = null) where TActivity : Activity => Launch (null, typeof (TActivity), data, extras) as TActivity;

		/// <summary>Closes every activity and forgets dialogs, toasts, errors and delayed posts; optionally moves to another data folder (a fresh install if new).</summary>
		public static void Reset (string dataDir = null)
		{
			Ui (() => {
				foreach (var a in stack.AsEnumerable ().Reverse ().ToList ())
					Remove (a, false);
				dialogs.Clear ();
				toasts.Clear ();
				ExternalIntents.Clear ();
				externalsShown = errorsShown = 0;
			});
			WaitIdle ();
			lock (gate)
				queue.RemoveAll (q => q.due > clock.ElapsedMilliseconds);
			lock (Errors)
				Errors.Clear ();
			if (dataDir != null)
				DataDir = dataDir;
		}
	}
}
