// Stand-in for java.util.Date and java.util.TimeZone as Mono.Android exposes them (what the bindings pass).
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()) { }
		public Date (long milliseconds) { Time = milliseconds; }
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public virtual long Time { get; set; }

		public override bool Equals (object obj) => obj is Date d && d.Time == Time;
		public override int GetHashCode () => Time.GetHashCode ();
		/// <summary>
		/// The zone is written as an offset such as +00:00, where Java's Date.toString writes a
		/// zone name such as UTC.
		/// </summary>
		public override string ToString () => DateTimeOffset.FromUnixTimeMilliseconds (Time).ToLocalTime ().ToString ("ddd MMM dd HH:mm:ss zzz yyyy");
	}

	[Register ("java/util/TimeZone", DoNotGenerateAcw = true)]
	public partial class TimeZone : Java.Lang.Object
	{
		TimeZone (TimeZoneInfo info) { Info = info; }

		public TimeZoneInfo Info { get; }
		public virtual string ID => Info.Id;

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);

		public static TimeZone GetTimeZone (string id)
		{
			try {
				return new TimeZone (TimeZoneInfo.FindSystemTimeZoneById (id));
			} catch (TimeZoneNotFoundException) {
				return new TimeZone (TimeZoneInfo.Utc);
			}
		}
	}
}
