// Stand-in for android.content.res.Resources: ids come from the app's Resource class, values from its embedded Resources/values/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		static Resources system;
		public static Resources System => system ??= new Resources ();
		internal static void ResetSystem () => system = null;
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		Dictionary<int, (string kind, string name)> ids;
		Dictionary<string, XElement> values;

		Dictionary<int, (string kind, string name)> Ids {
			get {
				if (ids != null)
					return ids;
				var d = new Dictionary<int, (string, string)> ();
				var r = Device.AppAssembly?.GetType ("MimeRo.Droid.Resource");
				foreach (var nested in r?.GetNestedTypes () ?? Type.EmptyTypes)
					foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static))
						if (f.FieldType == typeof (int))
							d [(int) f.GetValue (null)] = (nested.Name.ToLowerInvariant (), f.Name);
				return Device.AppAssembly == null ? d : ids = d;
			}
		}

		Dictionary<string, XElement> Values {
			get {
				if (values != null)
					return values;
				var d = new Dictionary<string, XElement> ();
				var asm = Device.AppAssembly;
				foreach (var n in asm?.GetManifestResourceNames () ?? new string [0]) {
					if (!n.Contains (".Resources.values.") || !n.EndsWith (".xml"))
						continue;
					using var s = asm.GetManifestResourceStream (n);
					foreach (var e in XDocument.Load (s).Root.Elements ())
						d [(e.Name.LocalName == "string-array" ? "array" : e.Name.LocalName) + "/" + (string) e.Attribute ("name")] = e;
				}
				return asm == null ? d : values = d;
			}
		}

		/// <summary>The stream of an embedded resource file, e.g. ("layout", "main") → Resources/layout/main.xml.</summary>
		internal static Stream Open (string folder, string name)
		{
			var asm = Device.AppAssembly;
			var n = asm?.GetManifestResourceNames ().FirstOrDefault (x => x.EndsWith (".Resources." + folder + "." + name + ".xml"));
			return n == null ? null : asm.GetManifestResourceStream (n);
		}

		public string GetResourceEntryName (int id) => Ids.TryGetValue (id, out var e) ? e.name : throw new NotFoundException ("#0x" + id.ToString ("x"));
		/// <summary>
		/// defPackage is ignored here; Android looks the name up in that package. A missing name
		/// gives 0, as on Android.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage) => Ids.FirstOrDefault (kv => kv.Value.name == name && kv.Value.kind == defType).Key;

		/// <summary>Resolves an XML attribute value: "@string/x", "@color/x", "@dimen/x" become their values, other text stays.</summary>
		public string Resolve (string v)
		{
			for (int i = 0; i < 10 && v != null && v.StartsWith ("@") && !v.StartsWith ("@+id/") && !v.StartsWith ("@id/"); i++) {
				var key = v.Substring (1).Replace ("android:", "");
				if (key.StartsWith ("color/") && AndroidColors.TryGetValue (key.Substring (6), out var c))
					return c;
				if (!Values.TryGetValue (key, out var e))
					return v;
				v = e.Value;
			}
			return v;
		}

		static readonly Dictionary<string, string> AndroidColors = new Dictionary<string, string> {
			["white"] = "#FFFFFFFF", ["black"] = "#FF000000", ["transparent"] = "#00000000",
		};

		string Value (int id, string kind)
		{
			if (!Ids.TryGetValue (id, out var e) || !Values.ContainsKey (kind + "/" + e.name))
				throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
			return Resolve ("@" + kind + "/" + e.name);
		}

		/// <summary>
		/// Only \' and \n are unescaped here; Android's resource compiler also handles other
		/// escapes such as \t and \".
		/// </summary>
		public string GetString (int id) => Value (id, "string").Replace ("\\'", "'").Replace ("\\n", "\n");
		public string GetString (int id, params Java.Lang.Object [] args)
		{
			int n = 0;
			// Only %s and %d become placeholders, optionally numbered as %1$s, and each argument
			// is inserted with ToString; Android formats with Java's String.format, which takes
			// every specifier.
			var f = global::System.Text.RegularExpressions.Regex.Replace (GetString (id).Replace ("{", "{{").Replace ("}", "}}"), @"%(?:(\d+)\$)?[sd]", m => "{" + (m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : n++) + "}");
			return string.Format (f, args.Select (a => (object) a?.ToString ()).ToArray ());
		}
		public Color GetColor (int id) => Color.ParseColor (Value (id, "color"));
		/// <summary>
		/// The theme is ignored here; Android may use it to resolve theme attributes in colors.
		/// </summary>
		public Color GetColor (int id, Theme theme) => GetColor (id);
		public int GetDimensionPixelSize (int id) => (int) Math.Round (Dimension (Value (id, "dimen"), DisplayMetrics));

		/// <summary>"16dp", "12sp", "3px" as pixels.</summary>
		public static float Dimension (string v, DisplayMetrics m)
		{
			if (string.IsNullOrEmpty (v))
				return 0;
			var num = new string (v.TakeWhile (ch => char.IsDigit (ch) || ch == '.' || ch == '-').ToArray ());
			float.TryParse (num, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out var f);
			var unit = v.Substring (num.Length);
			return TypedValue.ApplyDimension (unit == "dp" || unit == "dip" ? ComplexUnitType.Dip : unit == "sp" ? ComplexUnitType.Sp : ComplexUnitType.Px, f, m);
		}

		public partial class Theme : Java.Lang.Object { }

		public partial class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}
}
