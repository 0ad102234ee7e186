// Stand-in for android.text: text-change events, input types, spans, a simple line layout and TextUtils.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Java.Lang;

namespace Android.Text
{
	[Flags]
	public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationPassword = 128, TextVariationEmailAddress = 32, NumberFlagDecimal = 8192 }

	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public string Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

	public partial class TextPaint : Paint
	{
		public bool UnderlineText { get; set; }
	}

	public abstract partial class ClickableSpan : Java.Lang.Object
	{
		public abstract void OnClick (View widget);
		/// <summary>
		/// Only the underline is set, unlike Android, which also sets the paint colour to the link
		/// colour.
		/// </summary>
		public virtual void UpdateDrawState (TextPaint ds) => ds.UnderlineText = true;
	}

	/// <summary>Text with spans; ToString is the plain text.</summary>
	public partial class SpannableString : Java.Lang.Object, ICharSequence
	{
		readonly string text;
		internal readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();
		public SpannableString (string text) { this.text = text ?? ""; }
		public static SpannableString ValueOf (string text) => new SpannableString (text);
		/// <summary>
		/// The flags are not stored, unlike Android, where they decide whether the span grows when
		/// text is inserted at its edges.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add ((what, start, end));
		public char CharAt (int index) => text [index];
		public int Length () => text.Length;
		public override string ToString () => text;
	}

	public partial class SpannableStringBuilder : Java.Lang.Object, ICharSequence
	{
		readonly System.Text.StringBuilder sb;
		public SpannableStringBuilder (string text) { sb = new System.Text.StringBuilder (text); }
		/// <summary>
		/// Only the plain text is copied, so spans are lost, unlike Android's builder, which keeps
		/// them.
		/// </summary>
		public SpannableStringBuilder (ICharSequence text) : this (text?.ToString ()) { }
		public SpannableStringBuilder Append (string text) { sb.Append (text); return this; }
		public char CharAt (int index) => sb [index];
		public int Length () => sb.Length;
		public override string ToString () => sb.ToString ();
	}

	/// <summary>Lines of a TextView: explicit breaks, then wrapping at a fixed width in characters.</summary>
	public partial class Layout : Java.Lang.Object
	{
		const int Columns = 40;
		readonly List<int> starts = new List<int> ();
		readonly int length, lineHeight;
		internal Layout (string text, int lineHeight)
		{
			length = text.Length;
			this.lineHeight = lineHeight;
			for (int i = 0, col = 0; i <= text.Length; i++, col++) {
				if (i == 0 || col == Columns) {
					starts.Add (i);
					col = 0;
				}
				if (i < text.Length && text [i] == '\n' && i + 1 <= text.Length) {
					starts.Add (i + 1);
					col = -1;
				}
			}
			if (starts.Count > 1 && starts.Last () == length)
				starts.RemoveAt (starts.Count - 1);
		}
		public int LineCount => starts.Count;
		public int Height => LineCount * lineHeight;
		public int GetLineStart (int line) => starts [line];
		public int GetLineEnd (int line) => line + 1 < starts.Count ? starts [line + 1] : length;
		public int GetLineTop (int line) => line * lineHeight;
	}

	public static partial class TextUtils
	{
		public static bool IsEmpty (string s) => string.IsNullOrEmpty (s);
		public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }
	}
}

namespace Android.Text.Method
{
	public partial interface IMovementMethod : Android.Runtime.IJavaObject { }

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static LinkMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

namespace Android.Text.Style
{
	public partial class CharacterStyle : Java.Lang.Object { }
}
