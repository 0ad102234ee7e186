// Replacement of the Java class com.dorberel.materialcalendarview.CalendarPagerView, the base of a calendar
// page, written from the calls binding 006 makes through WeekView. The page is a ViewGroup (its managed peer
// is the binding's stand-in view): optional weekday labels, then its day views, which it enables within the
// minimum and maximum dates, labels through the formatters and hands clicks to the calendar's selection.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using Java.Interop;
using Calendar = Java.Util.Calendar;
using CalendarField = Java.Util.CalendarField;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/CalendarPagerView", "android/view/View$OnClickListener", "android/view/View$OnLongClickListener")]
	public abstract partial class CalendarPagerView : JavaObject
	{
		/// <summary>Bit of showOtherDates: days outside the minimum and maximum stay visible (disabled).</summary>
		public const int SHOW_OUT_OF_RANGE = 2;

		protected MaterialCalendarView mcv;
		protected CalendarDay firstViewDay;
		protected int firstDayOfWeek;
		readonly List<TextView> weekDayViews = new List<TextView> ();
		protected readonly List<DayView> dayViews = new List<DayView> ();
		CalendarDay minDate, maxDate, selected;
		object dayFormatter, contentDescriptionFormatter, weekDayFormatter;
		int showOtherDates, selectionColor = unchecked ((int) 0xFF33B5E5);
		bool selectionEnabled = true;

		internal ViewGroup Page => PeerAs<ViewGroup> ();

		protected void InitPage (MaterialCalendarView mcv, CalendarDay firstViewDay, int firstDayOfWeek, bool showWeekDays)
		{
			this.mcv = mcv;
			this.firstViewDay = firstViewDay;
			this.firstDayOfWeek = firstDayOfWeek;
			Page.InitFromJava (mcv.Context);
			mcv.Pages.Add (this);
			selected = mcv.SelectedDate;
			if (showWeekDays)
				for (int i = 0; i < 7; i++) {
					var label = new TextView (mcv.Context);
					weekDayViews.Add (label);
					Page.AddView (label);
				}
			var calendar = FirstShownDay ();
			BuildDayViews (dayViews, calendar);
			foreach (var d in dayViews) {
				d.Cell.SetOnClickListener (Page as View.IOnClickListener);
				Page.AddView (d.Cell);
			}
			UpdateUi ();
		}

		/// <summary>The first day the page shows: the first day of the week that holds firstViewDay.</summary>
		protected Calendar FirstShownDay ()
		{
			var c = firstViewDay.GetCalendar ();
			while (c.Get (CalendarField.DayOfWeek) != firstDayOfWeek)
				c.Add (CalendarField.DayOfMonth, -1);
			return c;
		}

		protected DayView AddDayView (ICollection<DayView> views, CalendarDay day)
		{
			var d = DayView.Create (this, day);
			views.Add (d);
			return d;
		}

		protected abstract void BuildDayViews (ICollection<DayView> views, Calendar calendar);

		[JavaMember ("buildDayViews.(Ljava/util/Collection;Ljava/util/Calendar;)V")]
		void BuildDayViews (System.Collections.IEnumerable collection, Calendar calendar)
		{
			var built = new List<DayView> ();
			BuildDayViews (built, calendar);
			var add = collection.GetType ().GetMethod ("Add");
			foreach (var d in built)
				add.Invoke (collection, new [] { d.Peer });
		}

		[JavaMember ("getRows.()I")]
		protected abstract int GetRows ();

		[JavaMember ("isDayEnabled.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z")]
		protected abstract bool IsDayEnabled (CalendarDay day);

		void UpdateUi ()
		{
			var names = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
			for (int i = 0; i < weekDayViews.Count; i++) {
				// Calendar numbers days from 1 (Sunday) to 7, and .NET's AbbreviatedDayNames also
				// starts at Sunday. With firstDayOfWeek 2 (Monday), i = 6 gives (1 + 6) % 7 + 1 =
				// 1, which is Sunday, names[0]. The default labels come from the .NET current
				// culture, not from a Java formatter.
				int dow = (firstDayOfWeek - 1 + i) % 7 + 1;
				weekDayViews [i].Text = weekDayFormatter == null ? names [dow - 1] : Call (weekDayFormatter, "format", "(I)Ljava/lang/CharSequence;", dow)?.ToString ();
			}
			foreach (var d in dayViews) {
				var view = d.Cell;
				bool inRange = d.Date.IsInRange (minDate, maxDate);
				view.Enabled = inRange && IsDayEnabled (d.Date);
				// Only the SHOW_OUT_OF_RANGE bit of showOtherDates is read here, and any other bit
				// changes nothing. A day outside the range is Invisible, so it keeps its place on
				// the page.
				view.Visibility = inRange || (showOtherDates & SHOW_OUT_OF_RANGE) != 0 ? ViewStates.Visible : ViewStates.Invisible;
				view.Text = dayFormatter == null ? d.Date.Day.ToString () : Format (dayFormatter, d.Date);
				view.ContentDescription = contentDescriptionFormatter == null
					? d.Date.Local.ToString ("D", CultureInfo.CurrentCulture) : Format (contentDescriptionFormatter, d.Date);
				view.Checked = d.Date.Equals (selected);
				view.SetBackgroundColor (new Color (view.Checked ? selectionColor : 0));
			}
		}

		static string Format (object formatter, CalendarDay day)
			=> Call (formatter, "format", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Ljava/lang/String;", day)?.ToString ();

		internal void SetSelectedDate (CalendarDay day)
		{
			selected = day;
			UpdateUi ();
		}

		[JavaMember ("onClick.(Landroid/view/View;)V")]
		void OnClick (View v)
		{
			// A click reaches the calendar only when selection is on and the clicked view is
			// registered as a DayView. MaterialCalendarView.OnDateClicked then passes the new
			// selection to every page it holds.
			if (selectionEnabled && PeerRegistry.GetJava (v.Handle) is DayView d)
				mcv.OnDateClicked (d.Date);
		}

		[JavaMember ("onLongClick.(Landroid/view/View;)Z")]
		bool OnLongClick (View v) => false;

		[JavaMember ("setMinimumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V")]
		void SetMinimumDate (CalendarDay minDate)
		{
			this.minDate = minDate;
			UpdateUi ();
		}

		[JavaMember ("setMaximumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V")]
		void SetMaximumDate (CalendarDay maxDate)
		{
			this.maxDate = maxDate;
			UpdateUi ();
		}

		[JavaMember ("setSelectionEnabled.(Z)V")]
		void SetSelectionEnabled (bool enabled) => selectionEnabled = enabled;

		[JavaMember ("setSelectionColor.(I)V")]
		void SetSelectionColor (int color)
		{
			selectionColor = color;
			UpdateUi ();
		}

		[JavaMember ("setShowOtherDates.(I)V")]
		void SetShowOtherDates (int showOtherDates)
		{
			this.showOtherDates = showOtherDates;
			UpdateUi ();
		}

		[JavaMember ("setDayFormatter.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V")]
		void SetDayFormatter (object formatter)
		{
			dayFormatter = formatter;
			UpdateUi ();
		}

		[JavaMember ("setDayFormatterContentDescription.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V")]
		void SetDayFormatterContentDescription (object formatter)
		{
			contentDescriptionFormatter = formatter;
			UpdateUi ();
		}

		[JavaMember ("setWeekDayFormatter.(Lcom/dorberel/materialcalendarview/format/WeekDayFormatter;)V")]
		void SetWeekDayFormatter (object formatter)
		{
			weekDayFormatter = formatter;
			UpdateUi ();
		}

		[JavaMember ("setDateTextAppearance.(I)V")]
		void SetDateTextAppearance (int taId)
		{
			foreach (var d in dayViews)
				d.Cell.SetTextAppearance (taId);
		}

		[JavaMember ("setWeekDayTextAppearance.(I)V")]
		void SetWeekDayTextAppearance (int taId)
		{
			foreach (var v in weekDayViews)
				v.SetTextAppearance (taId);
		}

		[JavaMember ("generateLayoutParams.(Landroid/util/AttributeSet;)Lcom/dorberel/materialcalendarview/CalendarPagerView$LayoutParams;")]
		LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams ();

		[JavaMember ("shouldDelayChildPressedState.()Z")]
		bool ShouldDelayChildPressedState () => false;

		[JavaMember ("onInitializeAccessibilityEvent.(Landroid/view/accessibility/AccessibilityEvent;)V")]
		void OnInitializeAccessibilityEvent (AccessibilityEvent e) => e.ClassName = "com.dorberel.materialcalendarview.CalendarPagerView";

		[JavaMember ("onInitializeAccessibilityNodeInfo.(Landroid/view/accessibility/AccessibilityNodeInfo;)V")]
		void OnInitializeAccessibilityNodeInfo (AccessibilityNodeInfo info) => info.ClassName = "com.dorberel.materialcalendarview.CalendarPagerView";

		/// <summary>The page's child layout: every day cell wraps its content.</summary>
		[JavaClass ("com/dorberel/materialcalendarview/CalendarPagerView$LayoutParams")]
		public partial class LayoutParams : JavaObject
		{
		}
	}
}
