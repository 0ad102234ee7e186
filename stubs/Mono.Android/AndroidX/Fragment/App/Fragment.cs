// Stand-in for androidx.fragment.app Fragment, DialogFragment and FragmentManager: fragments attach into their container view.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Bundle Arguments { get; set; }
		public FragmentActivity Activity { get; internal set; }
		public Context Context => Activity;
		public View View { get; internal set; }
		public string Tag { get; internal set; }
		public bool IsAdded => Activity != null;
		public FragmentManager ParentFragmentManager => Activity?.SupportFragmentManager;
		public FragmentManager FragmentManager => ParentFragmentManager;
		/// <summary>
		/// A detached fragment falls back to the system resources here; Android throws
		/// IllegalStateException because the fragment has no context.
		/// </summary>
		public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.Content.Res.Resources.System;
		public LayoutInflater LayoutInflater => LayoutInflater.From (Activity);
		public string GetString (int resId) => Resources.GetString (resId);
		public void StartActivity (Intent intent) => Activity.StartActivity (intent);
		/// <summary>
		/// No prompt is shown in this stub: every permission is reported as granted in a later
		/// posted callback.
		/// </summary>
		public void RequestPermissions (string [] permissions, int requestCode) => Device.Post (() => OnRequestPermissionsResult (requestCode, permissions, Array.ConvertAll (permissions, p => Android.Content.PM.Permission.Granted)));

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }
	}

	public partial class DialogFragment : Fragment
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Dialog Dialog { get; private set; }
		public bool Cancelable { get; set; } = true;
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity);
		public virtual void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();
		public virtual void Dismiss () => ParentFragmentManager?.BeginTransaction ().Remove (this).Commit ();
		internal void ShowDialog (ViewGroup container)
		{
			Dialog = OnCreateDialog (null);
			Dialog.SetCancelable (Cancelable);
			if (View != null)
				Dialog.SetContentView (View);
			Dialog.DismissEvent += (s, e) => { if (IsAdded) Dismiss (); };
			Dialog.Show ();
		}
	}

	public partial class FragmentManager : Java.Lang.Object
	{
		readonly FragmentActivity activity;
		readonly List<Fragment> fragments = new List<Fragment> ();
		readonly Dictionary<Fragment, int> containers = new Dictionary<Fragment, int> ();
		internal FragmentManager (FragmentActivity activity) { this.activity = activity; }
		public IList<Fragment> Fragments => fragments.ToList ();
		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		internal void Attach (Fragment f, int containerId, string tag, ViewGroup container = null)
		{
			f.Activity = activity;
			f.Tag = tag;
			fragments.Add (f);
			containers [f] = containerId;
			f.OnAttach (activity);
			// The fragment's arguments are passed in as the saved state here; Android passes the
			// saved instance state, which is null on first creation.
			f.OnCreate (f.Arguments);
			container ??= containerId == 0 ? null : activity.FindViewById (containerId) as ViewGroup;
			f.View = f.OnCreateView (LayoutInflater.From (activity), container, null);
			if (f.View != null && container != null)
				container.AddView (f.View);
			if (f is DialogFragment df)
				df.ShowDialog (container);
			f.OnStart ();
			f.OnResume ();
		}

		internal void Detach (Fragment f)
		{
			if (!fragments.Remove (f))
				return;
			f.OnPause ();
			f.OnStop ();
			if (f is DialogFragment df && df.Dialog?.IsShowing == true)
				df.Dialog.Dismiss ();
			if (f.View?.Parent is ViewGroup g)
				g.RemoveView (f.View);
			f.OnDestroyView ();
			f.View = null;
			f.OnDestroy ();
			f.Activity = null;
			containers.Remove (f);
		}

		internal IEnumerable<Fragment> In (int containerId) => fragments.Where (f => containers.TryGetValue (f, out var c) && c == containerId).ToList ();
	}

	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager fm;
		readonly List<Action> ops = new List<Action> ();
		internal FragmentTransaction (FragmentManager fm) { this.fm = fm; }
		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Add (containerViewId, fragment, null);
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) { ops.Add (() => fm.Attach (fragment, containerViewId, tag)); return this; }
		public FragmentTransaction Add (Fragment fragment, string tag) => Add (0, fragment, tag);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Replace (containerViewId, fragment, null);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add (() => { foreach (var f in fm.In (containerViewId)) fm.Detach (f); fm.Attach (fragment, containerViewId, tag); });
			return this;
		}
		public FragmentTransaction Remove (Fragment fragment) { ops.Add (() => fm.Detach (fragment)); return this; }
		/// <summary>
		/// Returns 0 in this stub; Android returns the back stack id, or a negative number when the
		/// transaction was not added to the back stack.
		/// </summary>
		public int Commit () { var o = ops.ToList (); Device.Post (() => o.ForEach (a => a ())); return 0; }
	}
}
