// Stand-in for android.app DatePickerDialog and the platform DialogFragment/FragmentManager: a dialog holding a DatePicker whose OK reports the date.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
	public partial class DatePickerDialog : AndroidX.AppCompat.App.AlertDialog
	{
		/// <summary>
		/// themeResId is ignored here, while Android styles the dialog with that theme.
		/// </summary>
		public DatePickerDialog (Context context, int themeResId, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base (context)
		{
			DatePicker = new DatePicker (context);
			DatePicker.UpdateDate (year, month, dayOfMonth);
			SetContentView (DatePicker);
			buttons [1] = ("Cancel", null);
			buttons [0] = ("OK", (s, e) => listener?.OnDateSet (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
		}
		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : this (context, 0, listener, year, month, dayOfMonth) { }
		public DatePicker DatePicker { get; }

		public partial interface IOnDateSetListener : IJavaObject
		{
			void OnDateSet (DatePicker view, int year, int month, int dayOfMonth);
		}
	}

	public partial class FragmentManager : Java.Lang.Object
	{
		internal FragmentManager (Activity activity) { Activity = activity; }
		internal Activity Activity { get; }
	}

	public partial class DialogFragment : Java.Lang.Object
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Activity Activity { get; private set; }
		public Dialog Dialog { get; private set; }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity);
		public void Show (FragmentManager manager, string tag) => Device.Post (() => {
			Activity = manager.Activity;
			OnCreate (null);
			Dialog = OnCreateDialog (null);
			Dialog.Show ();
		});
		/// <summary>
		/// Only the dialog closes here; Android's DialogFragment.Dismiss also removes the fragment
		/// from its FragmentManager.
		/// </summary>
		public void Dismiss () => Dialog?.Dismiss ();
	}

	public partial class Activity
	{
		FragmentManager fragmentManager;
		public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager (this);
	}
}
