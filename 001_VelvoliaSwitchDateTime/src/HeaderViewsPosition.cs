/*
 * Binds a Java enum nested in the dialog so its constants can be used from managed code. Every
 * member resolves its Java field or method through the one static _members table, using a name
 * plus JNI signature string as the key. The three static properties read the enum's static fields
 * and wrap the returned references. Position reads the constant's int, and ValueOf and Values
 * reach the enum's standard static lookups. The internal handle constructor is what the runtime
 * uses to wrap any reference coming back from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		[global::Android.Runtime.Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition", DoNotGenerateAcw=true)]
		public sealed class HeaderViewsPosition : global::Java.Lang.Enum {

			/// <summary>
			/// Class binding for the enum; the static-field and method lookups below all go through
			/// it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition", typeof (HeaderViewsPosition));

			[global::Android.Runtime.Register ("VIEW_HOURS_AND_MINUTES")]
			public static global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition ViewHoursAndMinutes {
				get {
					// Each read asks Java for the static field and wraps the result;
					// TransferLocalRef hands the local reference to the wrapper so it is released
					// there rather than left in the JNI frame.
					return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition> (_members.StaticFields.GetObjectValue ("VIEW_HOURS_AND_MINUTES.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VIEW_MONTH_AND_DAY")]
			public static global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition ViewMonthAndDay {
				get {
					return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition> (_members.StaticFields.GetObjectValue ("VIEW_MONTH_AND_DAY.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VIEW_YEAR")]
			public static global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition ViewYear {
				get {
					return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition> (_members.StaticFields.GetObjectValue ("VIEW_YEAR.Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI class handle of the enum, available to other binding code in the assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class
			/// and managed type this binding stands for, which the runtime consults when
			/// dispatching calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant; the runtime calls this when GetObject needs a new
			/// wrapper for a handle.
			/// </summary>
			internal HeaderViewsPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public unsafe int Position {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment.HeaderViewsPosition']/method[@name='getPosition' and count(parameter)=0]"
				[Register ("getPosition", "()I", "GetGetPositionHandler")]
				get {
					const string __id = "getPosition.()I";
					
					// Calls Java getPosition on this constant and returns the int exactly as Java
					// gives it.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;

				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment.HeaderViewsPosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;", "")]
			public static unsafe global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition ValueOf (string name)
			{
				// Converts the managed name into a Java string local reference; the finally block
				// deletes it whether valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One stack slot, matching the single String parameter in the JNI signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;", __args);
					// As with any Java enum, a name that matches no constant makes valueOf throw
					// rather than return null.
					return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment.HeaderViewsPosition']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;", "")]
			public static unsafe global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition[] Values ()
			{
				// values returns a Java array of the constants; GetArray takes over that local
				// reference and builds a managed array of wrappers.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$HeaderViewsPosition;", null);
				return (global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.HeaderViewsPosition));
			}
		}
	}
}
