// Stand-in for android.widget RatingBar, SeekBar, TimePicker and VideoView: picking item n on the device sets n stars / progress n.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public partial class RatingBar : ProgressBar
	{
		protected RatingBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public RatingBar (Context context) : this (context, null) { }
		public RatingBar (Context context, IAttributeSet attrs) : base (context, attrs) { Indeterminate = false; }
		public int NumStars { get; set; } = 5;
		public float StepSize { get; set; } = 1;
		float rating;
		public float Rating {
			get => rating;
			// Unlike Android, the value is not rounded to StepSize, the event fires even when the
			// rating is unchanged, and FromUser is true even when code sets it.
			set { rating = Math.Clamp (value, 0, NumStars); RatingBarChange?.Invoke (this, new RatingBarChangeEventArgs (this, rating, true)); }
		}
		public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;
		protected internal override bool PickItem (int position) { Rating = position; return true; }
		protected internal override string ScreenState () => $"({Rating}/{NumStars} stars)";

		public partial class RatingBarChangeEventArgs : EventArgs
		{
			public RatingBarChangeEventArgs (RatingBar ratingBar, float rating, bool fromUser) { RatingBar = ratingBar; Rating = rating; FromUser = fromUser; }
			public RatingBar RatingBar { get; }
			public float Rating { get; }
			public bool FromUser { get; }
		}
	}

	public partial class SeekBar : ProgressBar
	{
		protected SeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SeekBar (Context context) : this (context, null) { }
		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { Indeterminate = false; }
		protected internal override bool PickItem (int position)
		{
			Progress = Math.Clamp (position, 0, Max);
			return true;
		}
	}

	public partial class TimePicker : FrameLayout
	{
		protected TimePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public TimePicker (Context context) : this (context, null) { }
		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int Hour { get; set; }
		public int Minute { get; set; }
		/// <summary>On the device, picking item n sets the time to n minutes past midnight.</summary>
		protected internal override bool PickItem (int position) { Hour = position / 60 % 24; Minute = position % 60; return true; }
		protected internal override string ScreenState () => $"{Hour:00}:{Minute:00}";
	}

	public partial class VideoView : Android.Views.View
	{
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public VideoView (Context context) : this (context, null) { }
		public VideoView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Android.Net.Uri VideoUri { get; private set; }
		public bool IsPlaying { get; private set; }
		public void SetVideoURI (Android.Net.Uri uri) => VideoUri = uri;
		public void Start () => IsPlaying = VideoUri != null;
		public void Pause () => IsPlaying = false;
		public void StopPlayback () => IsPlaying = false;
		protected internal override string ScreenState () => "video=" + VideoUri + (IsPlaying ? " (playing)" : "");
	}
}
