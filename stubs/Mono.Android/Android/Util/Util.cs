// Stand-in for android.util: DisplayMetrics, TypedValue, IAttributeSet (attributes of an inflated XML element).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Util
{
	public partial class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// These are fixed defaults in this stub; Android fills them from the actual display.
		/// </summary>
		public float Density { get; set; } = 2.75f;
		public float ScaledDensity { get; set; } = 2.75f;
		public int DensityDpi { get; set; } = 440;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 2340;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public partial class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.DensityDpi / 72f;
			case ComplexUnitType.In: return value * metrics.DensityDpi;
			case ComplexUnitType.Mm: return value * metrics.DensityDpi / 25.4f;
			default: return value;
			}
		}
	}

	public partial interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue (string ns, string name);
	}

	/// <summary>The attributes of one layout element as the device's inflater read them (names without prefix).</summary>
	public partial class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		public const string AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>> ();
		public void Add (string name, string value) => list.Add (new KeyValuePair<string, string> (name, value));
		/// <summary>
		/// The namespace is ignored and only the bare name is matched, unlike Android's
		/// AttributeSet.
		/// </summary>
		public string GetAttributeValue (string ns, string name) => list.FirstOrDefault (kv => kv.Key == name).Value;
	}

	public static partial class Log
	{
		public static int Debug (string tag, string msg) { Console.Error.WriteLine ($"D/{tag}: {msg}"); return 0; }
		public static int Info (string tag, string msg) { Console.Error.WriteLine ($"I/{tag}: {msg}"); return 0; }
		public static int Error (string tag, string msg) { Console.Error.WriteLine ($"E/{tag}: {msg}"); return 0; }
	}
}
