/*
 * Binds a Java exception class nested in the dialog so that, when Java throws it, managed code can
 * catch it as this type. Its only constructor is protected and wraps an existing Java handle, so
 * instances arise by wrapping exceptions that come from Java or through subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		[global::Android.Runtime.Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$SimpleDateMonthAndDayFormatException", DoNotGenerateAcw=true)]
		public class SimpleDateMonthAndDayFormatException : global::Java.Lang.Exception {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected SimpleDateMonthAndDayFormatException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Declared after the members that read it, but as a static readonly field it is set
			/// before any of them can run.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$SimpleDateMonthAndDayFormatException", typeof (SimpleDateMonthAndDayFormatException));
		}
	}
}
