/*
 * Shows a themed Android DatePickerDialog seeded with a given date and optional min/max bounds,
 * and forwards the chosen date to a callback. NewInstance stores the date and bounds in static
 * fields, so all instances share them and the latest call wins when any dialog is created.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using static Android.App.DatePickerDialog;

namespace MimeRo.Droid
{

   /// <summary>
   /// A date picker dialog that takes an Action of type DateTime that represents 
   /// the method to call when the user selects a date.
   /// </summary>
   public class DatePickerFragment : DialogFragment, IOnDateSetListener
   {
		static DateTime dt ;

        /// <summary>
        /// Defaults to a no-op, so a fragment not built through NewInstance ignores the selection.
        /// </summary>
        Action<DateTime> _dateSelectedHandler = delegate { };
		static long minDate;
		static long maxDate;

		/// <summary>
		/// Android months are zero-based, so monthOfYear 0 becomes January (1) here; OnCreateDialog
		/// subtracts 1 for the same reason.
		/// </summary>
		public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
		   _dateSelectedHandler(selectedDate);
		}

		public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected, DateTime d, long miDate, long maDate)
		{
			dt = d;
			DatePickerFragment frag = new DatePickerFragment();
			frag._dateSelectedHandler = onDateSelected;
			minDate = miDate;
			maxDate = maDate;
			return frag;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			DateTime currently = dt;
			DatePickerDialog dialog = new DatePickerDialog(Activity, Resource.Style.DatePickerTheme, this, currently.Year, currently.Month - 1, currently.Day);
			// Bounds are milliseconds since the epoch; zero or negative leaves that side
			// unbounded.
			if (minDate>0)
			{
				dialog.DatePicker.MinDate = minDate;
			}
			if (maxDate > 0)
			{
				dialog.DatePicker.MaxDate = maxDate;
			}
			return dialog;
		}
	}
}
