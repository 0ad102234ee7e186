/*
 * Adapts plain .NET delegates to the dialog's Java-facing button-listener interfaces, so a caller
 * can pass lambdas instead of writing a listener class. Each class keeps the delegates given to
 * its constructor. When the Java side reports a press, it forwards the selected Java.Util.Date to
 * the matching delegate. The second class adds a third delegate for the neutral button.
 */
using System;
using Java.Interop;
using Java.Util;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		public sealed class ButtonClickListener : Java.Lang.Object, IOnButtonClickListener
		{
			/// <summary>
			/// Either delegate may be null; the null-conditional invoke in the handlers then
			/// ignores that button's press.
			/// </summary>
			Action<Java.Util.Date> _actionOnNegativeButtonClick;
			Action<Java.Util.Date> _actionOnPositiveButtonClick;

			public ButtonClickListener (Action<Java.Util.Date> actionOnNegativeButtonClick, Action<Java.Util.Date> actionOnPositiveButtonClick)
			{
				_actionOnNegativeButtonClick = actionOnNegativeButtonClick;
				_actionOnPositiveButtonClick = actionOnPositiveButtonClick;
			}

			#region IOnButtonClickListener implementation

			public void OnNegativeButtonClick (Java.Util.Date date)
			{
				_actionOnNegativeButtonClick?.Invoke (date);
			}

			public void OnPositiveButtonClick (Java.Util.Date date)
			{
				_actionOnPositiveButtonClick?.Invoke (date);
			}

			#endregion
		}

		/// <summary>
		/// The interface it implements extends the two-button one, so this object can also be
		/// passed wherever an IOnButtonClickListener is expected.
		/// </summary>
		public sealed class ButtonWithNeutralClickListener : Java.Lang.Object, SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener
		{
			Action<Java.Util.Date> _actionOnNegativeButtonClick;
			Action<Java.Util.Date> _actionOnPositiveButtonClick;
			Action<Java.Util.Date> _actionOnNeutralButtonClick;

			public ButtonWithNeutralClickListener (Action<Java.Util.Date> actionOnNegativeButtonClick, Action<Java.Util.Date> actionOnPositiveButtonClick, Action<Java.Util.Date> actionOnNeutralButtonClick)
			{
				_actionOnNegativeButtonClick = actionOnNegativeButtonClick;
				_actionOnPositiveButtonClick = actionOnPositiveButtonClick;
				_actionOnNeutralButtonClick = actionOnNeutralButtonClick;
			}

			#region IOnButtonClickListener implementation

			public void OnNegativeButtonClick (Java.Util.Date date)
			{
				_actionOnNegativeButtonClick?.Invoke (date);
			}

			public void OnPositiveButtonClick (Java.Util.Date date)
			{
				_actionOnPositiveButtonClick?.Invoke (date);
			}

			#endregion

			#region IOnButtonWithNeutralClickListener implementation

			/// <summary>
			/// A null neutral delegate makes this a no-op, like the other two callbacks.
			/// </summary>
			public void OnNeutralButtonClick (Java.Util.Date date)
			{
				_actionOnNeutralButtonClick?.Invoke (date);
			}

			#endregion
		}
	}
}
