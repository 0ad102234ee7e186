// The stand-in device: the screen as text (top activity, its visible views, dialogs, toasts) and a person's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace Android.App
{
	public static partial class Device
	{
		internal static readonly List<Dialog> dialogs = new List<Dialog> ();
		static readonly List<(string text, long until, bool seen)> toasts = new List<(string, long, bool)> ();
		static int errorsShown, externalsShown;

		internal static void ShowToast (string text, ToastLength length) => Post (() => toasts.Add ((text, clock.ElapsedMilliseconds + (length == ToastLength.Long ? 3500 : 2000), false)));

		/// <summary>The screen as text: the top activity and its visible views, then dialogs, toasts, intents sent out of the app and crashes not yet shown.</summary>
		public static string Screen () => Ui (() => {
			var sb = new StringBuilder ();
			var top = stack.LastOrDefault ();
			if (top == null)
				sb.AppendLine ("(no activity: the app is closed)");
			else {
				sb.AppendLine ("== " + top.GetType ().Name + (string.IsNullOrEmpty (top.Title) ? "" : " \"" + top.Title + "\"") + " ==");
				Render (top.ContentRoot, sb, 1);
			}
			foreach (var d in dialogs) {
				sb.AppendLine ("-- dialog" + (d.TitleText == null ? "" : " \"" + d.TitleText + "\"") + " --");
				if (d is AlertDialog a) {
					if (a.Message != null)
						sb.AppendLine ("  " + a.Message);
					for (int i = 0; i < (a.Items?.Length ?? 0); i++)
						sb.AppendLine ($"  [{i}] {a.Items [i]}");
				}
				Render (d.ContentRoot, sb, 1);
				if (d is AlertDialog b) {
					var buttons = new [] { DialogButtonType.Negative, DialogButtonType.Neutral, DialogButtonType.Positive }.Select (b.ButtonText).Where (t => t != null);
					if (buttons.Any ())
						sb.AppendLine ("  " + string.Join (" ", buttons.Select (t => "[" + t + "]")));
				}
			}
			var now = clock.ElapsedMilliseconds;
			// Each toast remains listed past its time until one Screen call has shown it, and only
			// then is it dropped; on a phone a toast disappears after its duration whether or not
			// anyone looked at it.
			toasts.RemoveAll (t => t.seen && t.until < now);
			for (int i = 0; i < toasts.Count; i++) {
				sb.AppendLine ("-- toast: " + toasts [i].text);
				toasts [i] = (toasts [i].text, toasts [i].until, true);
			}
			for (; externalsShown < ExternalIntents.Count; externalsShown++)
				sb.AppendLine ("-- sent out: " + ExternalIntents [externalsShown].Action + " " + ExternalIntents [externalsShown].DataString);
			lock (Errors)
				for (; errorsShown < Errors.Count; errorsShown++)
					sb.AppendLine ("!! crashed: " + Errors [errorsShown].GetType ().Name + ": " + Errors [errorsShown].Message);
			return sb.ToString ();
		});

		/// <summary>The name of a view's id in the app's Resource.Id, or null.</summary>
		public static string IdName (View v)
		{
			if (v.Id <= 0)
				return null;
			try { return v.Resources.GetResourceEntryName (v.Id); } catch (Exception) { return null; }
		}

		static void Render (View v, StringBuilder sb, int depth)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			var line = Describe (v);
			if (line != null)
				sb.Append (' ', depth * 2).AppendLine (line);
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++) {
					if (g is AdapterView || g is RecyclerView)
						sb.Append (' ', depth * 2 + 2).AppendLine ("[" + i + "]");
					Render (g.GetChildAt (i), sb, depth + (line == null ? 0 : 1) + (g is AdapterView || g is RecyclerView ? 1 : 0));
				}
		}

		static string Describe (View v)
		{
			var parts = new List<string> ();
			var id = IdName (v);
			if (id != null)
				parts.Add ("#" + id);
			parts.Add (v.GetType ().Name);
			if (v is TextView t) {
				if (t.Text.Length > 0)
					parts.Add ("\"" + t.Text.Replace ("\n", "\\n") + "\"");
				else if (v is EditText)
					parts.Add ("\"\"" + (t.Hint == null ? "" : " hint=\"" + t.Hint + "\""));
			}
			if (v is CompoundButton c)
				parts.Add (c.Checked ? "[x]" : "[ ]");
			if (v is ImageView im && im.Image != null)
				parts.Add ("image=" + im.Image);
			if (v is AdapterView av)
				parts.Add ("(" + av.Count + " items" + (v is Spinner s ? ", selected " + s.SelectedItemPosition : "") + ")");
			if (v is RecyclerView rv)
				parts.Add ("(" + (rv.GetAdapter ()?.ItemCount ?? 0) + " items)");
			if (!v.Enabled)
				parts.Add ("(disabled)");
			if (v.IsFocused)
				parts.Add ("(focused)");
			var extra = v.ScreenState ();
			if (extra != null)
				parts.Add (extra);
			return id != null || parts.Count > 1 || v.HasOnClickListeners || v.GetType ().Assembly != typeof (View).Assembly ? string.Join (" ", parts) : null;
		}

		#region Input
		static View Front => dialogs.Count > 0 ? dialogs.Last ().ContentRoot : stack.LastOrDefault ()?.ContentRoot;

		static IEnumerable<View> Visible (View v)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				yield break;
			yield return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					foreach (var c in Visible (g.GetChildAt (i)))
						yield return c;
		}

		/// <summary>The visible view on the front window (dialog, else top activity) with this id name, else with this text.</summary>
		public static View Find (string target) => Ui (() => {
			if (string.IsNullOrWhiteSpace (target))
				throw new ArgumentException ("No target given");
			var all = Visible (Front).ToList ();
			return all.FirstOrDefault (v => IdName (v) == target)
				?? all.FirstOrDefault (v => v is TextView t && string.Equals (t.Text.Trim (), target, StringComparison.OrdinalIgnoreCase))
				?? all.FirstOrDefault (v => v is TextView t && t.Text.Contains (target, StringComparison.OrdinalIgnoreCase))
				?? all.FirstOrDefault (v => v.GetType ().Name == target)
				?? throw new ArgumentException ("No view '" + target + "' on the screen" + (dialogs.Count > 0 ? " (a dialog is in front)" : ""));
		});

		static void Act (Action a, int waitMillis)
		{
			Ui (a);
			WaitIdle (waitMillis);
		}

		/// <summary>Taps a view (id name or text): a dialog button, a list item, or the nearest clickable view from the one hit.</summary>
		public static void Tap (string target, int waitMillis = 10000) => Act (() => {
			if (dialogs.LastOrDefault () is AlertDialog a && PressButton (a, target))
				return;
			var v = Find (target);
			for (var c = v; c != null; c = c.Parent as View) {
				if (c.HasOnClickListeners || c is CompoundButton || c.Parent is RecyclerView) {
					c.PerformClick ();
					return;
				}
				if (c.Parent is AdapterView av) {
					var pos = av.IndexOfChild (c);
					av.PerformItemClick (c, pos, av.RawAdapter.GetItemId (pos));
					return;
				}
			}
			v.PerformClick ();
		}, waitMillis);

		static bool PressButton (AlertDialog a, string text)
		{
			foreach (var which in new [] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
				if (string.Equals (a.ButtonText (which), text, StringComparison.OrdinalIgnoreCase) || string.Equals (which.ToString (), text, StringComparison.OrdinalIgnoreCase)) {
					a.Press (which);
					return true;
				}
			var i = Array.FindIndex (a.Items ?? new string [0], s => string.Equals (s, text, StringComparison.OrdinalIgnoreCase));
			if (i >= 0)
				a.PickItem (i);
			return i >= 0;
		}

		/// <summary>Presses a button of the front dialog by its text (or Positive/Negative/Neutral).</summary>
		public static void PressDialogButton (string text, int waitMillis = 10000) => Act (() => {
			if (!(dialogs.LastOrDefault () is AlertDialog a) || !PressButton (a, text))
				throw new ArgumentException ("No dialog button '" + text + "' on the screen");
		}, waitMillis);

		/// <summary>Focuses a text field and replaces its text as typing would (raising the text events); on a date picker, sets the date (yyyy-MM-dd).</summary>
		public static void Type (string target, string text, int waitMillis = 10000) => Act (() => {
			var v = Find (target);
			if (v is DatePicker dp) {
				dp.Pick (DateTime.ParseExact (text, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
				return;
			}
			var t = v as TextView ?? throw new ArgumentException ("'" + target + "' is not a text field");
			t.RequestFocus ();
			t.Text = text;
		}, waitMillis);

		/// <summary>Presses the keyboard's action key (Go, Done...) in a text field.</summary>
		public static void Ime (string target, Android.Views.InputMethods.ImeAction action = Android.Views.InputMethods.ImeAction.Done, int waitMillis = 10000) => Act (() => {
			var t = Find (target) as TextView ?? throw new ArgumentException ("'" + target + "' is not a text field");
			t.RequestFocus ();
			t.OnEditorAction (action);
		}, waitMillis);

		/// <summary>Picks item `position` of a list, grid, spinner, recycler view (or a dialog's item list).</summary>
		public static void Pick (string target, int position, int waitMillis = 10000) => Act (() => {
			var v = Find (target);
			if (v is AdapterView av && position >= 0 && position < av.Count)
				av.Pick (position);
			else if (v is RecyclerView rv && rv.FindViewHolderForAdapterPosition (position) is RecyclerView.ViewHolder h)
				h.ItemView.PerformClick ();
			else if (!v.PickItem (position))
				throw new ArgumentException ("'" + target + "' has no item " + position);
		}, waitMillis);

		/// <summary>The back key: cancels a cancelable dialog, else goes to the top activity.</summary>
		public static void Back (int waitMillis = 10000) => Act (() => {
			if (dialogs.LastOrDefault () is Dialog d) {
				if (d.Cancelable)
					d.Cancel ();
			} else
				stack.LastOrDefault ()?.OnKeyDown (Keycode.Back, new KeyEvent ());
		}, waitMillis);
		#endregion
	}
}
