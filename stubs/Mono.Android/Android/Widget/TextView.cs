// Stand-in for android.widget TextView, EditText and Button: keep text, hint, colour; typing raises TextChanged.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial class TextView : View
	{
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public TextView (Context context) : this (context, null, 0, 0) { }
		public TextView (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
			text = Attr (attrs, "text") ?? "";
			Hint = Attr (attrs, "hint");
			if (Attr (attrs, "textColor") is string c && c.StartsWith ("#"))
				TextColor = Color.ParseColor (c);
		}

		string text = "";
		public virtual string Text {
			get => text;
			set {
				var old = text;
				value ??= "";
				// Setting the same text again raises no TextChanged in this stub, unlike Android,
				// whose setText notifies watchers even when the text is unchanged.
				if (old == value)
					return;
				text = value;
				formatted = null;
				TextChanged?.Invoke (this, new TextChangedEventArgs (value, 0, old.Length, value.Length));
			}
		}
		Java.Lang.ICharSequence formatted;
		/// <summary>Text with spans; its plain text becomes Text.</summary>
		public Java.Lang.ICharSequence TextFormatted { get => formatted ?? new Java.Lang.String (text); set { Text = value?.ToString (); formatted = value; } }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Layout Layout => new Layout (text, (int) (TextSize > 0 ? TextSize * 1.2f : 50));
		public int LineCount => Layout.LineCount;
		public int MaxLines { get; private set; } = int.MaxValue;
		public void SetLines (int lines) => MaxLines = lines;
		public void SetMaxLines (int maxLines) => MaxLines = maxLines;
		public void SetSingleLine (bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;
		/// <summary>
		/// Ignored in this stub, as are SetMaxWidth, SetTextAppearance and SetHintTextColor below;
		/// on Android each changes how the text is laid out or drawn.
		/// </summary>
		public void SetHorizontallyScrolling (bool whether) { }
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public Android.Graphics.PaintFlags PaintFlags { get; set; }
		public void SetMaxWidth (int maxPixels) { }
		public void SetTextAppearance (int resId) { }
		public void SetTextAppearance (Context context, int resId) { }

		/// <summary>A tap on linked text runs its clickable span, as LinkMovementMethod does.</summary>
		public override bool HasOnClickListeners => base.HasOnClickListeners || Span != null;
		ClickableSpan Span => MovementMethod != null && formatted is SpannableString s ? s.spans.Select (x => x.what).OfType<ClickableSpan> ().LastOrDefault () : null;
		public override bool PerformClick ()
		{
			var span = Span;
			span?.OnClick (this);
			return base.PerformClick () || span != null;
		}

		/// <summary>
		/// Goes through the Text setter, so TextChanged reports the whole text as replaced from
		/// position 0, not the insertion at the old end that Android reports.
		/// </summary>
		public void Append (string s) => Text += s;
		public int Length () => text.Length;
		public string Hint { get; set; }
		public Color? TextColor { get; private set; }
		public void SetTextColor (Color color) => TextColor = color;
		public void SetHintTextColor (Color color) { }
		public float TextSize { get; set; }
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension (unit, size, Resources.DisplayMetrics);
		public Typeface Typeface { get; set; }
		/// <summary>
		/// The style argument is dropped here, whereas Android uses it to pick or synthesise bold
		/// or italic.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;
		public int Gravity { get; set; }

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The IME action key (Go, Done...) pressed while this view has focus.</summary>
		public bool OnEditorAction (Android.Views.InputMethods.ImeAction action)
		{
			var e = new EditorActionEventArgs (false, action, null);
			EditorAction?.Invoke (this, e);
			return e.Handled;
		}

		public partial class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}
	}

	public partial class EditText : TextView
	{
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public EditText (Context context) : this (context, null, 0, 0) { }
		public EditText (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		public InputTypes InputType { get; set; }
		/// <summary>
		/// Does nothing in this stub; on Android it moves the cursor.
		/// </summary>
		public void SetSelection (int index) { }
	}

	public partial class Button : TextView
	{
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Button (Context context) : this (context, null, 0, 0) { }
		public Button (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
	}

	public partial class ImageView : View
	{
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ImageView (Context context) : this (context, null, 0, 0) { }
		public ImageView (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
			var src = attrs?.GetAttributeValue (XmlAttributeSet.AndroidNs, "src");
			Image = src?.Substring (src.IndexOf ('/') + 1);
		}
		/// <summary>The image shown: a resource name, "bitmap", or null.</summary>
		public string Image { get; private set; }
		public void SetImageResource (int resId) => Image = resId == 0 ? null : Resources.GetResourceEntryName (resId);
		public void SetImageBitmap (Bitmap bm) => Image = bm == null ? null : "bitmap";
	}
}
