// Replacement of the Java class com.velvolia.switchdatetime.SwitchDateTimeDialogFragment (a DialogFragment that picks a
// date and a time) and its nested classes, written from the calls binding 001 makes. Its managed peer is the binding's
// fragment, a stand-in DialogFragment: onCreateDialog builds an AlertDialog whose header (time, month-and-day, year)
// switches between a time picker, a month of days and the year list; the buttons hand the chosen Date to the listener.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace com.velvolia.switchdatetime
{
	[JavaClass ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment",
		"com/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener", "com/velvolia/switchdatetime/date/OnYearSelectedListener")]
	public partial class SwitchDateTimeDialogFragment : JavaObject
	{
		const string ListenerSig = "(Ljava/util/Date;)V";
		const string NeutralListener = "com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonWithNeutralClickListener";

		string label, positiveButton, negativeButton, neutralButton;
		DateTime value = DateTime.Today.AddMinutes ((int) DateTime.Now.TimeOfDay.TotalMinutes);
		DateTime minimum = new DateTime (1970, 1, 1), maximum = new DateTime (2200, 12, 31, 23, 59, 0);
		TimeZoneInfo timeZone = TimeZoneInfo.Local;
		Java.Text.SimpleDateFormat monthAndDayFormat = new Java.Text.SimpleDateFormat ("MMMM dd");
		bool is24HoursMode, highlightAMPMSelection;
		int alertStyle, startPosition = HeaderViewsPosition.VIEW_MONTH_AND_DAY.position;
		object listener;

		// The dialog's views, once onCreateDialog has built them.
		TextView timeLabel, monthAndDayLabel, yearLabel, monthTitle;
		View timeView, calendarView, yearView;
		LinearLayout days;
		time.SwitchTimePicker timePicker;
		date.widget.ListPickerYearView yearList;
		DateTime shownMonth;

		[JavaMember ("newInstance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;")]
		static SwitchDateTimeDialogFragment NewInstance (string label, string positiveButton, string negativeButton)
			=> NewInstance (label, positiveButton, negativeButton, null);

		[JavaMember ("newInstance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;")]
		static SwitchDateTimeDialogFragment NewInstance (string label, string positiveButton, string negativeButton, string neutralButton)
			=> new SwitchDateTimeDialogFragment { label = label, positiveButton = positiveButton, negativeButton = negativeButton, neutralButton = neutralButton };

		#region Value
		/// <summary>Takes a new value only inside [minimum, maximum]; anything else is refused and the old value stays.</summary>
		bool TrySet (DateTime candidate)
		{
			if (candidate < minimum || candidate > maximum) {
				Refresh ();
				return false;
			}
			value = candidate;
			Refresh ();
			return true;
		}

		/// <summary>The value with one field changed; the day shrinks to the length of a shorter month.</summary>
		bool TrySet (int year, int month, int day, int hour, int minute)
		{
			if (year < 1 || year > 9999 || month < 0 || month > 11 || day < 1 || hour < 0 || hour > 23 || minute < 0 || minute > 59)
				return false;
			return TrySet (new DateTime (year, month + 1, Math.Min (day, DateTime.DaysInMonth (year, month + 1)), hour, minute, 0));
		}

		DateTime FromDate (Java.Util.Date date) => TimeZoneInfo.ConvertTime (DateTimeOffset.FromUnixTimeMilliseconds (date.Time), timeZone).DateTime;

		Java.Util.Date ToDate (DateTime local) => new Java.Util.Date (new DateTimeOffset (local, timeZone.GetUtcOffset (local)).ToUnixTimeMilliseconds ());

		[JavaMember ("getYear.()I")] int GetYear () => value.Year;
		[JavaMember ("getMonth.()I")] int GetMonth () => value.Month - 1;
		[JavaMember ("getDay.()I")] int GetDay () => value.Day;
		[JavaMember ("getHourOfDay.()I")] int GetHourOfDay () => value.Hour;
		[JavaMember ("getMinute.()I")] int GetMinute () => value.Minute;

		[JavaMember ("setYear.(I)V"), JavaMember ("setDefaultYear.(I)V")]
		void SetYear (int year) => TrySet (year, value.Month - 1, value.Day, value.Hour, value.Minute);

		[JavaMember ("setMonth.(I)V"), JavaMember ("setDefaultMonth.(I)V")]
		void SetMonth (int month) => TrySet (value.Year, month, value.Day, value.Hour, value.Minute);

		// A day past the end of the month is refused, not shortened.
		[JavaMember ("setDay.(I)V"), JavaMember ("setDefaultDay.(I)V")]
		void SetDay (int day) => TrySet (value.Year, value.Month - 1, day > DateTime.DaysInMonth (value.Year, value.Month) ? 0 : day, value.Hour, value.Minute);

		[JavaMember ("setDefaultHourOfDay.(I)V"), JavaMember ("setHour.(I)V")]
		void SetHourOfDay (int hourOfDay) => TrySet (value.Year, value.Month - 1, value.Day, hourOfDay, value.Minute);

		[JavaMember ("setMinute.(I)V"), JavaMember ("setDefaultMinute.(I)V")]
		void SetMinute (int minute) => TrySet (value.Year, value.Month - 1, value.Day, value.Hour, minute);

		[JavaMember ("setDefaultDateTime.(Ljava/util/Date;)V")]
		void SetDefaultDateTime (Java.Util.Date date)
		{
			if (date == null)
				return;
			var d = FromDate (date);
			TrySet (new DateTime (d.Year, d.Month, d.Day, d.Hour, d.Minute, 0));
		}

		[JavaMember ("getMinimumDateTime.()Ljava/util/Date;")] Java.Util.Date GetMinimumDateTime () => ToDate (minimum);
		[JavaMember ("getMaximumDateTime.()Ljava/util/Date;")] Java.Util.Date GetMaximumDateTime () => ToDate (maximum);

		[JavaMember ("setMinimumDateTime.(Ljava/util/Date;)V")]
		void SetMinimumDateTime (Java.Util.Date date) => minimum = date == null ? DateTime.MinValue : FromDate (date);

		[JavaMember ("setMaximumDateTime.(Ljava/util/Date;)V")]
		void SetMaximumDateTime (Java.Util.Date date) => maximum = date == null ? DateTime.MaxValue : FromDate (date);

		[JavaMember ("setTimeZone.(Ljava/util/TimeZone;)V")]
		void SetTimeZone (Java.Util.TimeZone zone)
		{
			if (zone != null) {
				timeZone = zone.Info;
				monthAndDayFormat.TimeZone = zone;
			}
		}
		#endregion

		#region Look
		[JavaMember ("set24HoursMode.(Z)V")] void Set24HoursMode (bool is24HoursMode) => this.is24HoursMode = is24HoursMode;
		[JavaMember ("setHighlightAMPMSelection.(Z)V")] void SetHighlightAMPMSelection (bool highlight) => highlightAMPMSelection = highlight;
		[JavaMember ("setAlertStyle.(I)V")] void SetAlertStyle (int styleId) => alertStyle = styleId;
		[JavaMember ("startAtTimeView.()V")] void StartAtTimeView () => startPosition = HeaderViewsPosition.VIEW_HOURS_AND_MINUTES.position;
		[JavaMember ("startAtCalendarView.()V")] void StartAtCalendarView () => startPosition = HeaderViewsPosition.VIEW_MONTH_AND_DAY.position;
		[JavaMember ("startAtYearView.()V")] void StartAtYearView () => startPosition = HeaderViewsPosition.VIEW_YEAR.position;

		[JavaMember ("getSimpleDateMonthAndDayFormat.()Ljava/text/SimpleDateFormat;")]
		Java.Text.SimpleDateFormat GetSimpleDateMonthAndDayFormat () => monthAndDayFormat;

		/// <summary>The month-and-day header takes only month, day and day-name fields (M, d, E) besides quoted text and punctuation.</summary>
		[JavaMember ("setSimpleDateMonthAndDayFormat.(Ljava/text/SimpleDateFormat;)V")]
		void SetSimpleDateMonthAndDayFormat (Java.Text.SimpleDateFormat format)
		{
			if (format == null || !Regex.IsMatch (format.ToPattern (), "^(?:[MdE]|'[^']*'|[^A-Za-z'])*$"))
				throw ToManaged<Java.Lang.Throwable> (new SimpleDateMonthAndDayFormatException ());
			format.TimeZone = Java.Util.TimeZone.GetTimeZone (timeZone.Id);
			monthAndDayFormat = format;
			Refresh ();
		}
		#endregion

		#region Buttons
		[JavaMember ("setOnButtonClickListener.(Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener;)V")]
		void SetOnButtonClickListener (object listener) => this.listener = listener;

		void Click (string method)
		{
			var l = listener;
			if (l == null || method == "onNeutralButtonClick" && !JNIEnv.IsInstanceOf (JavaHandle (l), new JniType (NeutralListener).PeerReference.Handle))
				return;
			Call (l, method, ListenerSig, ToDate (value));
		}

		static IntPtr JavaHandle (object o) => o is JavaObject j ? j.Handle : ((IJavaObject) o).Handle;
		#endregion

		#region Dialog
		[JavaMember ("onCreateDialog.(Landroid/os/Bundle;)Landroid/app/Dialog;")]
		Android.App.Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			var context = PeerAs<AndroidX.Fragment.App.Fragment> ().Activity;
			if (value < minimum || value > maximum)
				value = value < minimum ? minimum : maximum;
			var root = new LinearLayout (context) { Orientation = Orientation.Vertical };
			var header = new LinearLayout (context) { Orientation = Orientation.Horizontal };
			timeLabel = HeaderLabel (context, header, HeaderViewsPosition.VIEW_HOURS_AND_MINUTES);
			monthAndDayLabel = HeaderLabel (context, header, HeaderViewsPosition.VIEW_MONTH_AND_DAY);
			yearLabel = HeaderLabel (context, header, HeaderViewsPosition.VIEW_YEAR);
			root.AddView (header);

			var clock = new LinearLayout (context) { Orientation = Orientation.Vertical };
			timePicker = new time.SwitchTimePicker (context, this);
			timePicker.SetIs24HourMode (is24HoursMode);
			timePicker.SetHighlightAMPMSelection (highlightAMPMSelection);
			timePicker.SetStartTime (value.Hour, value.Minute);
			timeView = timePicker.OnCreateView (clock, savedInstanceState);
			root.AddView (timeView);

			var calendar = new LinearLayout (context) { Orientation = Orientation.Vertical };
			var nav = new LinearLayout (context) { Orientation = Orientation.Horizontal };
			nav.AddView (Clickable (context, "<", () => ShowMonth (shownMonth.AddMonths (-1))));
			nav.AddView (monthTitle = new TextView (context));
			nav.AddView (Clickable (context, ">", () => ShowMonth (shownMonth.AddMonths (1))));
			calendar.AddView (nav);
			calendar.AddView (days = new LinearLayout (context) { Orientation = Orientation.Vertical });
			root.AddView (calendarView = calendar);

			yearList = date.widget.ListPickerYearView.Create (context);
			yearList.SetMinYear (minimum.Year);
			yearList.SetMaxYear (maximum.Year);
			yearList.SetDatePickerListener (this);
			root.AddView (yearView = yearList.PeerAs<View> ());

			shownMonth = new DateTime (value.Year, value.Month, 1);
			Show (startPosition);
			Refresh ();

			var builder = alertStyle == 0 ? new AlertDialog.Builder (context) : new AlertDialog.Builder (context, alertStyle);
			builder.SetTitle (label).SetView (root)
				.SetPositiveButton (positiveButton, (s, e) => Click ("onPositiveButtonClick"))
				.SetNegativeButton (negativeButton, (s, e) => Click ("onNegativeButtonClick"));
			if (neutralButton != null)
				builder.SetNeutralButton (neutralButton, (s, e) => Click ("onNeutralButtonClick"));
			return builder.Create ();
		}

		TextView HeaderLabel (Context context, ViewGroup header, HeaderViewsPosition position)
		{
			var label = new TextView (context);
			label.SetOnClickListener (ToManaged<View.IOnClickListener> (new OnClickHeaderElementListener (this, position)));
			header.AddView (label);
			return label;
		}

		static TextView Clickable (Context context, string text, Action click)
		{
			var v = new TextView (context) { Text = text };
			v.Click += (s, e) => click ();
			return v;
		}

		/// <summary>Shows the part of the dialog a header element stands for.</summary>
		internal void Show (int position)
		{
			if (timeView == null)
				return;
			timeView.Visibility = position == HeaderViewsPosition.VIEW_HOURS_AND_MINUTES.position ? ViewStates.Visible : ViewStates.Gone;
			calendarView.Visibility = position == HeaderViewsPosition.VIEW_MONTH_AND_DAY.position ? ViewStates.Visible : ViewStates.Gone;
			yearView.Visibility = position == HeaderViewsPosition.VIEW_YEAR.position ? ViewStates.Visible : ViewStates.Gone;
			if (position == HeaderViewsPosition.VIEW_YEAR.position)
				yearList.CenterListOn (value.Year - minimum.Year);
		}

		void Refresh ()
		{
			if (timeView == null)
				return;
			timeLabel.Text = value.ToString (is24HoursMode ? "HH:mm" : "hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
			monthAndDayLabel.Text = monthAndDayFormat.Format (ToDate (value));
			yearLabel.Text = value.Year.ToString ();
			timePicker.SetStartTime (value.Hour, value.Minute);
			yearList.AssignCurrentYear (value.Year);
			ShowMonth (shownMonth);
		}

		/// <summary>A month of days, seven to a row; days wholly outside [minimum, maximum] can't be picked.</summary>
		void ShowMonth (DateTime month)
		{
			var context = days.Context;
			shownMonth = month;
			monthTitle.Text = month.ToString ("MMMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
			days.RemoveAllViews ();
			LinearLayout row = null;
			for (int d = 1; d <= DateTime.DaysInMonth (month.Year, month.Month); d++) {
				if (d % 7 == 1)
					days.AddView (row = new LinearLayout (context) { Orientation = Orientation.Horizontal });
				var day = month.AddDays (d - 1);
				var v = Clickable (context, d.ToString (), () => TrySet (day.Year, day.Month - 1, day.Day, value.Hour, value.Minute));
				v.Enabled = day.AddDays (1) > minimum && day <= maximum;
				v.Selected = day == value.Date;
				row.AddView (v);
			}
		}

		[JavaMember ("onTimeSelected.(II)V")]
		void OnTimeSelected (int hourOfDay, int minute) => TrySet (value.Year, value.Month - 1, value.Day, hourOfDay, minute);

		[JavaMember ("onYearSelected.(Landroid/view/View;I)V")]
		void OnYearSelected (View view, int year)
		{
			TrySet (year, value.Month - 1, value.Day, value.Hour, value.Minute);
			shownMonth = new DateTime (value.Year, value.Month, 1);
			Show (HeaderViewsPosition.VIEW_MONTH_AND_DAY.position);
			Refresh ();
		}
		#endregion
	}

	[JavaClass ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition")]
	public sealed partial class HeaderViewsPosition : JavaObject
	{
		[JavaMember ("VIEW_HOURS_AND_MINUTES.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;")]
		internal static readonly HeaderViewsPosition VIEW_HOURS_AND_MINUTES = new HeaderViewsPosition ("VIEW_HOURS_AND_MINUTES", 0);

		[JavaMember ("VIEW_MONTH_AND_DAY.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;")]
		internal static readonly HeaderViewsPosition VIEW_MONTH_AND_DAY = new HeaderViewsPosition ("VIEW_MONTH_AND_DAY", 1);

		[JavaMember ("VIEW_YEAR.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;")]
		internal static readonly HeaderViewsPosition VIEW_YEAR = new HeaderViewsPosition ("VIEW_YEAR", 2);

		readonly string name;
		internal readonly int position;

		HeaderViewsPosition (string name, int position)
		{
			this.name = name;
			this.position = position;
		}

		[JavaMember ("getPosition.()I")] int GetPosition () => position;

		[JavaMember ("values.()[Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;")]
		static HeaderViewsPosition [] Values () => new [] { VIEW_HOURS_AND_MINUTES, VIEW_MONTH_AND_DAY, VIEW_YEAR };

		/// <summary>
		/// A null name matches no constant here and ends in the same ArgumentException as an
		/// unknown one, unlike the valueOf of a Java enum, which throws NullPointerException for
		/// null and IllegalArgumentException only for an unknown name.
		/// </summary>
		[JavaMember ("valueOf.(Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;")]
		static HeaderViewsPosition ValueOf (string name) => Values ().FirstOrDefault (v => v.name == name)
			?? throw new ArgumentException ("No enum constant com.velvolia.switchdatetime.SwitchDateTimeDialogFragment.HeaderViewsPosition." + name);

		public override string ToString () => name;
	}

	/// <summary>The click listener of a header element: shows the part of the dialog it stands for.</summary>
	[JavaClass ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnClickHeaderElementListener", "android/view/View$OnClickListener")]
	public partial class OnClickHeaderElementListener : JavaObject
	{
		readonly SwitchDateTimeDialogFragment dialog;
		readonly HeaderViewsPosition position;

		internal OnClickHeaderElementListener (SwitchDateTimeDialogFragment dialog, HeaderViewsPosition position)
		{
			this.dialog = dialog;
			this.position = position;
		}

		[JavaMember ("onClick.(Landroid/view/View;)V")]
		void OnClick (View view)
		{
			if (view != null)
				Utils.AnimLabelElement (view);
			dialog.Show (position.position);
		}
	}

	[JavaClass ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$SimpleDateMonthAndDayFormatException", "java/lang/Exception")]
	public partial class SimpleDateMonthAndDayFormatException : JavaObject
	{
	}
}
