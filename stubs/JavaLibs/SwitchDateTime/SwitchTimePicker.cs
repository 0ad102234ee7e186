// Replacement of the Java classes com.velvolia.switchdatetime.time.SwitchTimePicker (the controller of a time picker:
// hour and minute labels, AM/PM, and a clock face) and RadialPickerLayout (the clock face), written from the calls
// binding 001 makes. The clock face is a RadialPickerLayout view holding the two clock views and, for the text screen,
// one item per number ("14:" an hour, ":30" a minute); tapping one reports onValueSelected to the picker.
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace com.velvolia.switchdatetime.time
{
	[JavaClass ("com/velvolia/switchdatetime/time/SwitchTimePicker", "com/velvolia/switchdatetime/time/RadialPickerLayout$OnValueSelectedListener")]
	public partial class SwitchTimePicker : JavaObject
	{
		public const int AM = 0, PM = 1, HOUR_INDEX = 0, MINUTE_INDEX = 1, AMPM_INDEX = 2;
		const string KeyHour = "hour_of_day", KeyMinute = "minute", Key24 = "is_24_hour_view", KeyShowing = "current_item_showing", KeyHighlight = "highlight_selected_AM_PM_view";

		Context context;
		object callback, onClickTimeListener;
		int hourOfDay = DateTime.Now.Hour, minute = DateTime.Now.Minute, firstViewShow = HOUR_INDEX;
		bool is24HourMode, highlightAMPMSelection, vibrate = true;
		TextView hourView, minuteView, amPmView;
		RadialPickerLayout radial;

		SwitchTimePicker () { }

		internal SwitchTimePicker (Context context, object callback) => Init (context, callback);

		[JavaMember ("<init>.(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V")]
		void Init (Context context, object callback)
		{
			this.context = context;
			this.callback = callback;
		}

		[JavaMember ("<init>.(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;Landroid/os/Bundle;)V")]
		void Init (Context context, object callback, Bundle savedInstanceState)
		{
			Init (context, callback);
			Restore (savedInstanceState);
		}

		void Restore (Bundle state)
		{
			if (state == null || !state.ContainsKey (KeyHour))
				return;
			hourOfDay = state.GetInt (KeyHour);
			minute = state.GetInt (KeyMinute);
			is24HourMode = state.GetBoolean (Key24);
			firstViewShow = state.GetInt (KeyShowing);
			highlightAMPMSelection = state.GetBoolean (KeyHighlight);
		}

		[JavaMember ("onSaveInstanceState.(Landroid/os/Bundle;)V")]
		void OnSaveInstanceState (Bundle outState)
		{
			if (outState == null)
				return;
			outState.PutInt (KeyHour, hourOfDay);
			outState.PutInt (KeyMinute, minute);
			outState.PutBoolean (Key24, is24HourMode);
			outState.PutInt (KeyShowing, radial?.Showing ?? firstViewShow);
			outState.PutBoolean (KeyHighlight, highlightAMPMSelection);
		}

		[JavaMember ("getHourOfDay.()I")] int GetHourOfDay () => hourOfDay;
		[JavaMember ("getMinute.()I")] int GetMinute () => minute;
		[JavaMember ("is24HourMode.()Z")] bool Is24HourMode () => is24HourMode;
		[JavaMember ("setVibrate.(Z)V")] void SetVibrate (bool vibrate) => this.vibrate = vibrate;
		[JavaMember ("setFirstViewShow.(I)V")] void SetFirstViewShow (int viewIndex) => firstViewShow = viewIndex == MINUTE_INDEX ? MINUTE_INDEX : HOUR_INDEX;
		[JavaMember ("setOnClickTimeListener.(Landroid/view/View$OnClickListener;)V")] void SetOnClickTimeListener (object l) => onClickTimeListener = l;
		[JavaMember ("setOnTimeSetListener.(Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V")] void SetOnTimeSetListener (object l) => callback = l;

		[JavaMember ("setHourOfDay.(I)V")] void SetHourOfDay (int hourOfDay) => SetStartTime (hourOfDay, minute);
		[JavaMember ("setMinute.(I)V")] void SetMinute (int minute) => SetStartTime (hourOfDay, minute);

		[JavaMember ("setStartTime.(II)V")]
		internal void SetStartTime (int hourOfDay, int minute)
		{
			this.hourOfDay = (hourOfDay % 24 + 24) % 24;
			this.minute = (minute % 60 + 60) % 60;
			UpdateViews ();
		}

		[JavaMember ("setIs24HourMode.(Z)V")]
		internal void SetIs24HourMode (bool is24HourMode)
		{
			this.is24HourMode = is24HourMode;
			radial?.Initialize (this, is24HourMode);
			UpdateViews ();
		}

		[JavaMember ("setHighlightAMPMSelection.(Z)V")]
		internal void SetHighlightAMPMSelection (bool highlight)
		{
			highlightAMPMSelection = highlight;
			UpdateViews ();
		}

		/// <summary>Fills the given view (a view group) with the hour, minute and AM/PM labels and the clock face.</summary>
		[JavaMember ("onCreateView.(Landroid/view/View;Landroid/os/Bundle;)Landroid/view/View;")]
		internal View OnCreateView (View view, Bundle savedInstanceState)
		{
			Restore (savedInstanceState);
			var group = (ViewGroup) view;
			var labels = new LinearLayout (context) { Orientation = Orientation.Horizontal };
			labels.AddView (hourView = new TextView (context));
			hourView.Click += (s, e) => ClickHour ();
			labels.AddView (minuteView = new TextView (context));
			minuteView.Click += (s, e) => ClickLabel (minuteView, MINUTE_INDEX);
			labels.AddView (amPmView = new TextView (context));
			amPmView.Click += (s, e) => OnValueSelected (AMPM_INDEX, hourOfDay < 12 ? PM : AM, false);
			group.AddView (labels);
			radial = RadialPickerLayout.Create (context);
			radial.Initialize (this, is24HourMode);
			group.AddView (radial.PeerAs<View> ());
			radial.SetCurrentItemShowing (firstViewShow);
			UpdateViews ();
			return view;
		}

		[JavaMember ("clickHour.()V")]
		void ClickHour () => ClickLabel (hourView, HOUR_INDEX);

		void ClickLabel (View label, int index)
		{
			radial?.SetCurrentItemShowing (index);
			if (label != null)
				Utils.TryAccessibilityAnnounce (label, index == HOUR_INDEX ? "Hours" : "Minutes");
			if (onClickTimeListener != null)
				Call (onClickTimeListener, "onClick", "(Landroid/view/View;)V", label);
		}

		/// <summary>A value picked on the clock face (or AM/PM): the time changes and the listener hears the new time.</summary>
		[JavaMember ("onValueSelected.(IIZ)V")]
		void OnValueSelected (int pickerIndex, int newValue, bool autoAdvance)
		{
			switch (pickerIndex) {
			case HOUR_INDEX:
				hourOfDay = is24HourMode || newValue >= 12 ? newValue % 24 : newValue + (hourOfDay >= 12 ? 12 : 0);
				if (autoAdvance)
					radial?.SetCurrentItemShowing (MINUTE_INDEX);
				break;
			case MINUTE_INDEX:
				minute = newValue % 60;
				break;
			case AMPM_INDEX:
				hourOfDay = hourOfDay % 12 + (newValue == PM ? 12 : 0);
				break;
			default:
				return;
			}
			UpdateViews ();
			if (callback != null)
				Call (callback, "onTimeSelected", "(II)V", hourOfDay, minute);
		}

		void UpdateViews ()
		{
			if (hourView == null)
				return;
			hourView.Text = (is24HourMode ? hourOfDay : (hourOfDay + 11) % 12 + 1).ToString ("00");
			minuteView.Text = ":" + minute.ToString ("00");
			amPmView.Text = hourOfDay < 12 ? "AM" : "PM";
			amPmView.Visibility = is24HourMode ? ViewStates.Gone : ViewStates.Visible;
			amPmView.Selected = highlightAMPMSelection;
			hourView.Selected = radial?.Showing == HOUR_INDEX;
			minuteView.Selected = radial?.Showing == MINUTE_INDEX;
		}
	}

	/// <summary>The clock face: the circle, the numbers of the hours or the minutes, and a touch target per number.</summary>
	[JavaClass ("com/velvolia/switchdatetime/time/RadialPickerLayout")]
	public partial class RadialPickerLayout : JavaObject
	{
		object listener;
		bool is24HourMode;
		widget.TimeCircleView circle;
		widget.TimeRadialNumbersView hours, minutes;
		LinearLayout numbers;

		internal int Showing { get; private set; } = -1;

		FrameLayout Layout => PeerAs<FrameLayout> ();

		internal static RadialPickerLayout Create (Context context)
		{
			var r = new RadialPickerLayout ();
			var layout = r.Layout;
			layout.InitFromJava (context);
			r.circle = widget.TimeCircleView.Create (context);
			r.hours = widget.TimeRadialNumbersView.Create (context);
			r.minutes = widget.TimeRadialNumbersView.Create (context);
			layout.AddView (r.circle.PeerAs<View> ());
			layout.AddView (r.hours.PeerAs<View> ());
			layout.AddView (r.minutes.PeerAs<View> ());
			layout.AddView (r.numbers = new LinearLayout (context) { Orientation = Orientation.Horizontal });
			return r;
		}

		internal void Initialize (object listener, bool is24HourMode)
		{
			this.listener = listener;
			this.is24HourMode = is24HourMode;
			var context = Layout.Context;
			circle.Initialize (context, is24HourMode);
			string [] hourTexts = new string [12], innerTexts = is24HourMode ? new string [12] : null, minuteTexts = new string [12];
			for (int i = 0; i < 12; i++) {
				hourTexts [i] = (i == 0 ? 12 : i).ToString ();
				if (innerTexts != null)
					innerTexts [i] = (i == 0 ? "00" : (i + 12).ToString ());
				minuteTexts [i] = (i * 5).ToString ("00");
			}
			hours.Initialize (Layout.Resources, hourTexts, innerTexts, is24HourMode, true);
			minutes.Initialize (Layout.Resources, minuteTexts, null, is24HourMode, false);
			if (Showing >= 0)
				SetCurrentItemShowing (Showing);
		}

		/// <summary>Shows the hours (index 0) or the minutes (index 1) on the face.</summary>
		internal void SetCurrentItemShowing (int index)
		{
			Showing = index;
			hours.PeerAs<View> ().Visibility = index == SwitchTimePicker.HOUR_INDEX ? ViewStates.Visible : ViewStates.Gone;
			minutes.PeerAs<View> ().Visibility = index == SwitchTimePicker.MINUTE_INDEX ? ViewStates.Visible : ViewStates.Gone;
			numbers.RemoveAllViews ();
			int count = index == SwitchTimePicker.HOUR_INDEX ? (is24HourMode ? 24 : 12) : 60;
			for (int i = 0; i < count; i++) {
				int value = index == SwitchTimePicker.HOUR_INDEX && !is24HourMode ? (i + 11) % 12 + 1 : i;
				var v = new TextView (numbers.Context) {
					Text = index == SwitchTimePicker.HOUR_INDEX ? value.ToString (CultureInfo.InvariantCulture) + ":" : ":" + value.ToString ("00"),
				};
				v.Click += (s, e) => JavaObject.Call (listener, "onValueSelected", "(IIZ)V", Showing, Showing == SwitchTimePicker.HOUR_INDEX && !is24HourMode ? value % 12 : value, Showing == SwitchTimePicker.HOUR_INDEX);
				numbers.AddView (v);
			}
		}
	}
}
