// Stand-in for androidx FragmentActivity (see AppCompatActivity.cs): its fragments pause and resume with it.
using System.Collections.Generic;

namespace AndroidX.Fragment.App
{
	public partial class FragmentActivity
	{
		readonly HashSet<Fragment> pausedFragments = new HashSet<Fragment> ();

		protected override void OnPause ()
		{
			base.OnPause ();
			foreach (var f in SupportFragmentManager.Fragments)
				if (pausedFragments.Add (f))
					f.OnPause ();
		}

		protected override void OnPostResume ()
		{
			base.OnPostResume ();
			foreach (var f in SupportFragmentManager.Fragments)
				if (pausedFragments.Remove (f))
					f.OnResume ();
		}
	}
}
