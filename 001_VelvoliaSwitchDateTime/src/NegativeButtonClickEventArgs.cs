/*
 * Carries the Date from a negative-button press to NegativeButtonClick handlers, stored exactly as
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
		public class NegativeButtonClickEventArgs : EventArgs
		{
			Java.Util.Date date;

			public NegativeButtonClickEventArgs (Java.Util.Date date)
			{
				this.date = date;
			}

			public Java.Util.Date Date {
				get { return date; }
			}
		}
	}
}
