// Stand-in for android.content.Intent: target component, action, data URI, flags and extras.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;

namespace Android.Content
{
	public partial class Intent : Java.Lang.Object
	{
		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent (Intent o) { Component = o.Component; Action = o.Action; Data = o.Data; Flags = o.Flags; if (o.extras != null) extras = new Bundle (o.extras); }

		/// <summary>
		/// This is a Type here, whereas Xamarin.Android's Intent.Component is a ComponentName.
		/// </summary>
		public Type Component { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString ();
		public ActivityFlags Flags { get; set; }
		Bundle extras;
		/// <summary>
		/// This gives the intent's own bundle, so changes to it reach the intent; Android's
		/// getExtras returns a copy.
		/// </summary>
		public Bundle Extras => extras;
		Bundle E => extras ??= new Bundle ();

		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtras (Bundle b) { E.PutAll (b); return this; }
		public Intent PutExtra (string key, string value) { E.map [key] = value; return this; }
		public Intent PutExtra (string key, int value) { E.map [key] = value; return this; }
		public Intent PutExtra (string key, long value) { E.map [key] = value; return this; }
		public Intent PutExtra (string key, double value) { E.map [key] = value; return this; }
		public Intent PutExtra (string key, bool value) { E.map [key] = value; return this; }
		public Intent PutExtra (string key, Bundle value) { E.map [key] = value; return this; }
		public string GetStringExtra (string key) => extras?.GetString (key);
		public int GetIntExtra (string key, int def) => extras == null ? def : extras.GetInt (key, def);

		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
	}
}
