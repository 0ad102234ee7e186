// Stand-in for android.graphics Paint, Rect and PorterDuff: values kept, nothing drawn.
using System;

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16 }

	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Paint (PaintFlags flags) { Flags = flags; }
		public PaintFlags Flags { get; set; }
		public bool AntiAlias { get; set; }
		public float TextSize { get; set; }
		public float StrokeWidth { get; set; }
		public Color Color { get; set; }
		public void SetColor (long color) => Color = new Color ((int) color);
		public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }
	}

	public partial class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
	}

	public partial class PorterDuff : Java.Lang.Object
	{
		public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, SrcIn = 5, SrcAtop = 9, Multiply = 13 }
	}

	public partial class Canvas
	{
		/// <summary>
		/// Both drawing calls are empty in this stub, unlike Android, where they paint onto the
		/// canvas's bitmap.
		/// </summary>
		public void DrawColor (Color color) { }
		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint) { }
	}
}
