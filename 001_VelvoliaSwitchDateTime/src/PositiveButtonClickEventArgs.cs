/*
 * Carries the Date from a positive-button press to PositiveButtonClick handlers, stored exactly as
 * received, null included.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		public class PositiveButtonClickEventArgs : EventArgs
		{
			Java.Util.Date date;

			public PositiveButtonClickEventArgs (Java.Util.Date date)
			{
				this.date = date;
			}

			public Java.Util.Date Date {
				get { return date; }
			}
		}
	}
}
