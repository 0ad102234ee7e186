// Stand-in for androidx.appcompat.app.AlertDialog and its Builder: title, message, optional view, up to three buttons.
using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
		public string Message { get; private set; }
		public string [] Items { get; private set; }
		internal EventHandler<DialogClickEventArgs> itemsHandler;
		internal readonly (string text, EventHandler<DialogClickEventArgs> handler) [] buttons = new (string, EventHandler<DialogClickEventArgs>) [3];
		public void SetMessage (string message) => Message = message;

		/// <summary>The button's text for Positive (-1), Negative (-2) or Neutral (-3), null if absent.</summary>
		public string ButtonText (DialogButtonType which) => buttons [-1 - (int) which].text;

		/// <summary>Presses a button: its handler runs, then the dialog closes.</summary>
		public void Press (DialogButtonType which)
		{
			var b = buttons [-1 - (int) which];
			b.handler?.Invoke (this, new DialogClickEventArgs ((int) which));
			Dismiss ();
		}

		public void PickItem (int which)
		{
			itemsHandler?.Invoke (this, new DialogClickEventArgs (which));
			Dismiss ();
		}

		public partial class Builder : Java.Lang.Object
		{
			readonly AlertDialog d;
			public Builder (Context context) { d = new AlertDialog (context); }
			/// <summary>
			/// The theme id is ignored in this stub.
			/// </summary>
			public Builder (Context context, int themeResId) : this (context) { }
			public Context Context => d.Context;
			public Builder SetTitle (string title) { d.SetTitle (title); return this; }
			public Builder SetTitle (int resId) => SetTitle (d.Context.GetString (resId));
			public Builder SetMessage (string message) { d.SetMessage (message); return this; }
			public Builder SetMessage (int resId) => SetMessage (d.Context.GetString (resId));
			public Builder SetCancelable (bool cancelable) { d.SetCancelable (cancelable); return this; }
			public Builder SetView (Android.Views.View view) { d.SetContentView (view); return this; }
			public Builder SetView (int layoutResId) { d.SetContentView (layoutResId); return this; }
			public Builder SetItems (string [] items, EventHandler<DialogClickEventArgs> handler) { d.Items = items; d.itemsHandler = handler; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { d.buttons [0] = (text, handler); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { d.buttons [1] = (text, handler); return this; }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { d.buttons [2] = (text, handler); return this; }
			/// <summary>
			/// Hands back the single dialog this builder has been filling in, so a second Create
			/// gives the same object; Android builds a new dialog on each call.
			/// </summary>
			public AlertDialog Create () => d;
			public AlertDialog Show () { d.Show (); return d; }
		}
	}
}
