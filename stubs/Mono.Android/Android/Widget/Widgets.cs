// Stand-in for smaller android.widget views: ProgressBar, ImageButton, ScrollView, DatePicker, and Filter.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial class ProgressBar : View
	{
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ProgressBar (Context context) : this (context, null) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { Indeterminate = Attr (attrs, "indeterminate") != "false"; }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public bool Indeterminate { get; set; }
		public int Max { get; set; } = 100;
		/// <summary>
		/// Not clamped in this stub, so values below 0 or above Max are kept; Android's setProgress
		/// clamps into the range.
		/// </summary>
		public int Progress { get; set; }
		protected internal override string ScreenState () => Indeterminate ? "(busy)" : $"({Progress}/{Max})";
	}

	public partial class ImageButton : ImageView
	{
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ImageButton (Context context) : this (context, null) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class ScrollView : FrameLayout
	{
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class DatePicker : FrameLayout
	{
		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public DatePicker (Context context) : this (context, null) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { var d = DateTime.Today; UpdateDate (d.Year, d.Month - 1, d.Day); }
		/// <summary>Limits in milliseconds since the Unix epoch, as on Android.</summary>
		public long MinDate { get; set; }
		public long MaxDate { get; set; }
		public int Year { get; private set; }
		/// <summary>0-based month, as on Android.</summary>
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; }
		public DateTime DateTime => new DateTime (Year, Month + 1, DayOfMonth);
		public void UpdateDate (int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }

		/// <summary>What picking a date on the device does: clamp to the limits as the picker would, then set it.</summary>
		internal void Pick (DateTime d)
		{
			long ms = (long) (d - DateTime.UnixEpoch).TotalMilliseconds;
			if (MinDate > 0 && ms < MinDate)
				d = DateTime.UnixEpoch.AddMilliseconds (MinDate).ToLocalTime ().Date;
			if (MaxDate > 0 && ms > MaxDate)
				d = DateTime.UnixEpoch.AddMilliseconds (MaxDate).ToLocalTime ().Date;
			UpdateDate (d.Year, d.Month - 1, d.Day);
		}
		protected internal override string ScreenState () => DateTime.ToString ("yyyy-MM-dd");
	}

	public abstract partial class Filter : Java.Lang.Object
	{
		protected Filter () { }
		protected Filter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected abstract FilterResults PerformFiltering (Java.Lang.ICharSequence constraint);
		protected abstract void PublishResults (Java.Lang.ICharSequence constraint, FilterResults results);
		/// <summary>Filters on a worker thread and publishes on the UI thread, as Android does.</summary>
		public void InvokeFilter (Java.Lang.ICharSequence constraint)
		{
			// Each call runs on its own task, so an earlier result can be published after a later
			// one; Android's Filter drops a pending request when a new one comes.
			System.Threading.Tasks.Task.Run (() => {
				var r = PerformFiltering (constraint);
				Android.App.Device.Post (() => PublishResults (constraint, r));
			});
		}
		public void InvokeFilter (string constraint) => InvokeFilter (constraint == null ? null : new Java.Lang.String (constraint));

		public partial class FilterResults : Java.Lang.Object
		{
			public Java.Lang.Object Values { get; set; }
			public int Count { get; set; }
		}
	}

	public partial interface IFilterable : IJavaObject
	{
		Filter Filter { get; }
	}
}
