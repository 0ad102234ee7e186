// Stand-in for android.widget CompoundButton, CheckBox, RadioButton, Switch and RadioGroup: a tap toggles and raises CheckedChange.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public abstract partial class CompoundButton : Button
	{
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { Checked = Attr (attrs, "checked") == "true"; }
		bool isChecked;
		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				(Parent as RadioGroup)?.ChildChecked (this);
			}
		}
		public virtual void Toggle () => Checked = !Checked;
		/// <summary>
		/// Does nothing in this stub; on Android it replaces the check mark or radio circle drawn
		/// beside the label.
		/// </summary>
		public void SetButtonDrawable (int resId) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		/// <summary>
		/// Unlike Android, a disabled button here refuses the click and stays as it is, and an
		/// enabled one reports true whether or not a click listener is set.
		/// </summary>
		public override bool PerformClick ()
		{
			if (!Enabled)
				return false;
			Toggle ();
			base.PerformClick ();
			return true;
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public partial class CheckBox : CompoundButton
	{
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public CheckBox (Context context) : this (context, null) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class RadioButton : CompoundButton
	{
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public RadioButton (Context context) : this (context, null) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public override void Toggle () { if (!Checked) Checked = true; }
	}

	public partial class RadioGroup : LinearLayout
	{
		protected RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public RadioGroup (Context context) : this (context, null) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		/// <summary>
		/// An id with no radio button, such as -1, changes nothing here, while Android's check(-1)
		/// clears the group's selection.
		/// </summary>
		public void Check (int id) { if (FindViewById (id) is RadioButton r) r.Checked = true; }

		internal void ChildChecked (CompoundButton b)
		{
			if (!b.Checked)
				return;
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton r && r != b)
					r.Checked = false;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (b.Id));
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}
	}
}

namespace Android.Widget
{
	public partial class CheckedTextView : TextView
	{
		protected CheckedTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public CheckedTextView (Context context) : this (context, null) { }
		public CheckedTextView (Context context, IAttributeSet attrs) : base (context, attrs) { Checked = Attr (attrs, "checked") == "true"; }
		public virtual bool Checked { get; set; }
		protected internal override string ScreenState () => Checked ? "[x]" : null;
	}
}
