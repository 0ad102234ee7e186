// The stand-in device itself (no Android counterpart): data folder, the UI thread and its queue, waiting for idle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Android.App
{
	public static partial class Device
	{
		#region Data folder
		static string dataDir;
		/// <summary>The installed app's private storage; from FENROLIN_DATA (or the console's --data). A fresh folder is a fresh install.</summary>
		public static string DataDir {
			get {
				if (dataDir == null)
					DataDir = Environment.GetEnvironmentVariable ("FENROLIN_DATA") ?? Path.Combine (Path.GetTempPath (), "fenrolin-device");
				return dataDir;
			}
			set {
				dataDir = Path.GetFullPath (value);
				Directory.CreateDirectory (dataDir);
			}
		}

		/// <summary>A sub-folder of the data folder ("files", "cache", "databases", "shared_prefs"), created on demand.</summary>
		public static string Dir (string sub)
		{
			var d = Path.Combine (DataDir, sub);
			Directory.CreateDirectory (d);
			return d;
		}
		#endregion

		#region App assembly
		static Assembly appAssembly;
		/// <summary>The assembly holding the app's resources (the one declaring MimeRo.Droid.Resource).</summary>
		public static Assembly AppAssembly {
			get => appAssembly ??= AppDomain.CurrentDomain.GetAssemblies ().FirstOrDefault (a => a.GetType ("MimeRo.Droid.Resource") != null);
			set { appAssembly = value; Resources.ResetSystem (); }
		}

		public static string PackageName {
			get {
				using var s = AppAssembly?.GetManifestResourceNames ().Where (n => n.EndsWith ("AndroidManifest.xml")).Select (AppAssembly.GetManifestResourceStream).FirstOrDefault ();
				return s == null ? "app" : (string) System.Xml.Linq.XDocument.Load (s).Root.Attribute ("package") ?? "app";
			}
		}
		#endregion

		#region UI thread
		static readonly object gate = new object ();
		static readonly List<(long due, long seq, Action action)> queue = new List<(long, long, Action)> ();
		static readonly Stopwatch clock = Stopwatch.StartNew ();
		static long seq;
		static bool running;
		static Thread ui;
		static int busy;
		static readonly object marker = new object ();
		// Counts pool threads running work that flowed from the UI thread (tasks, timers, continuations the app started).
		static readonly AsyncLocal<object> flow = new AsyncLocal<object> (e => {
			if (!e.ThreadContextChanged || Thread.CurrentThread == ui)
				return;
			if (e.PreviousValue == null && e.CurrentValue != null)
				Interlocked.Increment (ref busy);
			else if (e.PreviousValue != null && e.CurrentValue == null)
				Interlocked.Decrement (ref busy);
		});

		/// <summary>Exceptions thrown on the UI thread (on a phone each would crash the app).</summary>
		public static List<Exception> Errors { get; } = new List<Exception> ();

		public static bool IsUiThread => Thread.CurrentThread == ui;

		public static void Post (Action action, long delayMillis = 0)
		{
			lock (gate) {
				if (ui == null) {
					ui = new Thread (Loop) { IsBackground = true, Name = "main" };
					ui.Start ();
				}
				queue.Add ((clock.ElapsedMilliseconds + Math.Max (0, delayMillis), seq++, action));
				Monitor.PulseAll (gate);
			}
		}

		static void Loop ()
		{
			flow.Value = marker;
			SynchronizationContext.SetSynchronizationContext (new UiContext ());
			while (true) {
				Action a;
				lock (gate) {
					while (true) {
						var next = queue.Count == 0 ? default : queue.OrderBy (q => q.due).ThenBy (q => q.seq).First ();
						var wait = next.action == null ? Timeout.Infinite : next.due - clock.ElapsedMilliseconds;
						if (next.action != null && wait <= 0) {
							queue.Remove (next);
							a = next.action;
							running = true;
							break;
						}
						Monitor.Wait (gate, (int) wait);
					}
				}
				try {
					a ();
				} catch (Exception e) {
					lock (Errors)
						Errors.Add (e);
					Console.Error.WriteLine ("FATAL EXCEPTION: main\n" + e);
				} finally {
					lock (gate) {
						running = false;
						Monitor.PulseAll (gate);
					}
				}
			}
		}

		sealed class UiContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => Device.Post (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => Ui (() => d (state));
			public override SynchronizationContext CreateCopy () => this;
		}

		/// <summary>Runs f on the UI thread and returns its result (inline when already there).</summary>
		public static T Ui<T> (Func<T> f)
		{
			if (IsUiThread)
				return f ();
			var done = new ManualResetEventSlim ();
			T result = default;
			Exception error = null;
			Post (() => {
				try { result = f (); } catch (Exception e) { error = e; } finally { done.Set (); }
			});
			done.Wait ();
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (error).Throw ();
			return result;
		}

		public static void Ui (Action a) => Ui<object> (() => { a (); return null; });

		/// <summary>Lets the UI queue and the app's background work run until all is quiet (true) or the timeout passes (false).</summary>
		public static bool WaitIdle (int timeoutMillis = 10000)
		{
			if (IsUiThread)
				throw new InvalidOperationException ("WaitIdle on the UI thread");
			var end = clock.ElapsedMilliseconds + timeoutMillis;
			var quietSince = -1L;
			while (clock.ElapsedMilliseconds < end) {
				bool idle;
				lock (gate)
					idle = !running && queue.Count == 0 && Volatile.Read (ref busy) <= 0 && ThreadPool.PendingWorkItemCount == 0;
				var now = clock.ElapsedMilliseconds;
				if (!idle)
					quietSince = -1;
				else if (quietSince < 0)
					quietSince = now;
				else if (now - quietSince >= 150)
					return true;
				Thread.Sleep (10);
			}
			return false;
		}
		#endregion

		#region Layout passes
		static readonly HashSet<View> changedWindows = new HashSet<View> ();
		static bool inLayout;
		static int relayouts;

		/// <summary>A view of a window's tree was added, removed, shown or hidden: that window is laid out on a later UI turn.</summary>
		internal static void TreeChanged (View v)
		{
			while (v.Parent is View p)
				v = p;
			if (!v.WindowRoot)
				return;
			lock (gate) {
				// Listeners that change the tree on every pass get a few more passes, then the window settles.
				if (inLayout && relayouts >= 8 || !changedWindows.Add (v) || changedWindows.Count > 1)
					return;
			}
			Post (LayoutPass);
		}

		/// <summary>The layout pass of the changed windows: raises GlobalLayout on every observer in their trees, once.</summary>
		static void LayoutPass ()
		{
			var observers = new List<ViewTreeObserver> ();
			lock (gate) {
				foreach (var w in changedWindows)
					Walk (w, v => { if (v.Observer != null) observers.Add (v.Observer); return false; });
				changedWindows.Clear ();
			}
			inLayout = true;
			try {
				foreach (var o in observers)
					o.DispatchOnGlobalLayout ();
			} finally {
				inLayout = false;
				lock (gate)
					relayouts = changedWindows.Count > 0 ? relayouts + 1 : 0;
			}
		}
		#endregion

		/// <summary>Walks a view tree depth-first and returns the first view matching.</summary>
		public static View Walk (View root, Func<View, bool> match)
		{
			if (root == null)
				return null;
			if (match (root))
				return root;
			if (root is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++) {
					var v = Walk (g.GetChildAt (i), match);
					if (v != null)
						return v;
				}
			return null;
		}

		internal static Java.Lang.Object SystemService (Context context, string name)
		{
			switch (name) {
			case Context.LayoutInflaterService: return LayoutInflater.From (context);
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case Context.LocationService: return Android.Locations.LocationManager.Instance;
			default: return null;
			}
		}
	}
}
