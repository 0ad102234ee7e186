// Stand-in for android.app.TimePickerDialog: a dialog holding a TimePicker whose OK reports the time.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
	public partial class TimePickerDialog : AndroidX.AppCompat.App.AlertDialog
	{
		/// <summary>
		/// is24HourView is ignored; Android uses it to choose a 24-hour or AM/PM clock.
		/// </summary>
		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base (context)
		{
			var picker = new TimePicker (context) { Hour = hourOfDay, Minute = minute };
			SetContentView (picker);
			buttons [1] = ("Cancel", null);
			buttons [0] = ("OK", (s, e) => callBack?.Invoke (this, new TimeSetEventArgs (picker.Hour, picker.Minute)));
		}

		public partial class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}
}
