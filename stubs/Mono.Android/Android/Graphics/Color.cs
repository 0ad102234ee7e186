// Stand-in for Android.Graphics.Color: a 32-bit ARGB colour.
using System;
using System.Globalization;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (byte r, byte g, byte b, byte a = 255) { argb = a << 24 | r << 16 | g << 8 | b; }
		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
		public static implicit operator int (Color c) => c.argb;
		public static explicit operator Color (int argb) => new Color (argb);
		public static Color Rgb (int r, int g, int b) => new Color ((byte) r, (byte) g, (byte) b);
		public static Color ParseColor (string s)
		{
			// Named colours such as "red" throw here, unlike Android's parseColor, which accepts
			// them; only #RRGGBB and #AARRGGBB parse.
			if (s == null || !s.StartsWith ("#") || (s.Length != 7 && s.Length != 9) || !uint.TryParse (s.Substring (1), NumberStyles.HexNumber, null, out var v))
				throw new ArgumentException ("Unknown color");
			return new Color ((int) (s.Length == 7 ? 0xFF000000 | v : v));
		}
		public static Color Black => new Color (unchecked((int) 0xFF000000));
		public static Color White => new Color (unchecked((int) 0xFFFFFFFF));
		public static Color Blue => new Color (unchecked((int) 0xFF0000FF));
		public static Color Gray => new Color (unchecked((int) 0xFF888888));
		public static Color Transparent => new Color (0);
		public static Color AliceBlue => new Color (unchecked((int) 0xFFF0F8FF));
		public override string ToString () => $"#{argb:X8}";
	}
}
