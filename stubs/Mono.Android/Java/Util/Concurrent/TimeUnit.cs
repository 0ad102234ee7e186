// Stand-in for java.util.concurrent.TimeUnit as Mono.Android exposes it (the units the project names).
using System;

namespace Java.Util.Concurrent
{
	public sealed partial class TimeUnit : Java.Lang.Object
	{
		readonly long millis;

		TimeUnit (long millis) { this.millis = millis; }

		public static TimeUnit Milliseconds { get; } = new TimeUnit (1);
		public static TimeUnit Seconds { get; } = new TimeUnit (1000);
		public static TimeUnit Minutes { get; } = new TimeUnit (60000);

		public long ToMillis (long duration) => duration * millis;
	}
}
