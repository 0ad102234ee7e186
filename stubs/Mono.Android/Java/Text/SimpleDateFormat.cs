// Stand-in for java.text.SimpleDateFormat as Mono.Android exposes it: formats and parses Java.Util.Date with a Java pattern.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.Text
{
	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public partial class SimpleDateFormat : Java.Lang.Object
	{
		readonly string pattern;

		public SimpleDateFormat (string pattern) { this.pattern = pattern; }

		public Java.Util.TimeZone TimeZone { get; set; } = Java.Util.TimeZone.Default;

		public string ToPattern () => pattern;

		/// <summary>The Java pattern in .NET terms (E = day name, a = am/pm, quoted text kept).</summary>
		string NetPattern => Regex.Replace (pattern, "E+|a+|'[^']*'", m => m.Value [0] == 'E' ? (m.Length > 3 ? "dddd" : "ddd") : m.Value [0] == 'a' ? "tt" : m.Value);

		public string Format (Java.Util.Date date)
			=> TimeZoneInfo.ConvertTime (DateTimeOffset.FromUnixTimeMilliseconds (date.Time), TimeZone.Info).ToString (NetPattern, CultureInfo.InvariantCulture);

		public Java.Util.Date Parse (string text)
		{
			var local = DateTime.ParseExact (text, NetPattern, CultureInfo.InvariantCulture);
			return new Java.Util.Date (new DateTimeOffset (local, TimeZone.Info.GetUtcOffset (local)).ToUnixTimeMilliseconds ());
		}
	}
}
