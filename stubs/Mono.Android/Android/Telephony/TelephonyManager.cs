// Stand-in for android.telephony.TelephonyManager: the phone-state broadcast names.
namespace Android.Telephony
{
	public partial class TelephonyManager : Java.Lang.Object
	{
		public const string ActionPhoneStateChanged = "android.intent.action.PHONE_STATE";
		public const string ExtraState = "state";
		public static readonly string ExtraStateRinging = "RINGING";
	}
}
