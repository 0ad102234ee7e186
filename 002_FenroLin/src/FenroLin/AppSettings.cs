/*
 * Wraps the device's persistent key-value store (Plugin.Settings) in typed static properties, one
 * per stored value. Each getter reads its key through GetSettings and falls back to a matching
 * default from the DefaultValues region when that key has never been written. Each setter writes
 * the new value straight back under the same key. Nothing is cached here, so every read and write
 * goes to the store, and a value set anywhere is seen by the next read of the property. Keys and
 * defaults are tied together only by which constants each property passes, so renaming one half of
 * a pair needs care.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace FenroLin
{
	public static class AppSettings
	{

		/// <summary>
		/// Resolved again on every access rather than kept in a field, so each property call
		/// reaches whatever CrossSettings.Current returns at that moment.
		/// </summary>
		public static ISettings GetSettings { 
			get {
				return CrossSettings.Current;
			}
		}

		#region Keys
		/// <summary>
		/// These key strings are the names persisted on the device. Changing one leaves values
		/// saved under the old name unreachable, and the getter then silently returns its default.
		/// Keys must also stay distinct, or two properties would overwrite each other's stored
		/// value.
		/// </summary>
		public const String MaxTrashNSCountKey = "MaxTrashNSCount";
		public const String MaxArchiveNSCountKey = "MaxArchiveNSCount";
		public const String MaxAcknowledgementNSCountKey = "MaxAcknowledgementNSCount";
		public const String LastSyncEmployeesInfoTableKey = "LastEmployeesInfoTableSyncTime";
		public const String CafteriaSyncTableKey = "CafteriaSyncTable";
		public const String LastNSSyncTimeKey = "LastNSSyncTime";
		public const String PreviousAuthenticatedTimeKey = "PreviousAuthenticatedTime";
		public const String PreviousDayOnceTaskExecutedTimeKey = "PreviousDayOnceTaskExecutedTime";
		public const String PreviousBaseTablesTaskExecutedTimeKey = "PreviousBaseTablesTaskExecutedTime";
		public const String PreviousSSModulesTimeKey = "PreviousSSModulesTime";
		public const String PreviousRosterAttendanceTaskTimeKey = "PreviousRosterAttendanceTaskTime";
		public const String PreviousSettingsTaskTimeKey = "PreviousSettingsTaskTime";
		public const String InstalledAppVersionKey = "InstalledAppVersion";
		public const String NewVersionKey = "NewVersion";
		public const String isNewVersionKey = "isNewVersion";
		public const String VersionPopupKey = "VersionPopup";
		public const String VersionAlertInfoKey = "VersionAlertInfo";
		public const String ShouldShowNewVersionMsgKey = "ShowNewVersionMsg";
		public const String ShouldForceUpgradeKey = "ForceUpgrade";
		/// <summary>
		/// Private keys like this one can only be read or written through this class's properties.
		/// </summary>
		private const String UpgradeMsgKey = "UpgradeMsg";
		private const String ForceUpgradeMsgKey = "ForceUpgradeMsg";
		private const String UpgradeMsgVDisplayTextKey = "UpgradeMsgVDisplayText";
		private const String UpgradeMsgButtonTextKey = "UpgradeMsgButtonText";
		private const String ForceUpgradeMsgVDisplayTextKey = "ForceUpgradeMsgVDisplayText";
		private const String ForceUpgradeMsgButtonTextKey = "ForceUpgradeMsgButtonText";
		private const String UpgradeMsgSubTitleTextKey = "UpgradeMsgSubTitleText";
		private const String ForceUpgradeMsgSubTitleTextKey = "ForceUpgradeMsgSubTitleText";
		private const String NewVersionMsgLastShownDateKey = "NewVersionMsgLastShownDate";
		public const String DeleteNotificaitonsOlderthanKey = "DeleteNotificaitonsOlderthan";
		public const String DeleteNonActionNotificaitonsOlderthanKey = "DeleteNonActionNotificaitonsOlderthan";
		public const String IsLocalChangeKey = "IsLocalChange";
		public const String IsJIRAUserKey = "IsJIRAUser";
		private const String JiraMigrationAcknoledgeKey = "JiraMigrationAcknoledge";
		private const String JiraMigrationLastShownDateKey = "JiraMigrationLastShownDate";
		private const String PushTokenKey = "PushToken";
		private const String PushTokenSentStatusKey = "PushTokenSentStatus";
		public const String LastLocationUpdatedDateKey = "LastLocationUpdatedDate";
		public const String EnableLocationTrackerKey = "EnableLocationTracker";
		public const String CovidAlertUserResponseKey = "CovidAlertUserResponse";
		/// <summary>
		/// The stored names of this key and MyQRCodeContentKey end in "Key", unlike most keys here;
		/// they must be kept exactly as written to keep reading values already saved.
		/// </summary>
		public const String WFHLastActivityKey = "WFHLastActivityKey";
		public const String MyQRCodeContentKey = "MyQRCodeContentKey";
		public const String nonEmpIdTextKey = "nonEmpIdText";
		public const String nonEmpIdKey = "nonEmpId";
		public const String nonEmpLoginStatusKey = "nonEmpLoginStatus";
		public const String nonEmpPwdKey = "nonEmpPwd";
		#endregion

		#region DefaultValues
		/// <summary>
		/// A default is returned only while its key has never been written. Storing any value, even
		/// one equal to the default, makes the stored value win from then on.
		/// </summary>
		public static readonly int MaxTrashNSCountValue = 50;
		public static readonly int MaxArchiveNSCountValue = 50;
		public static readonly int MaxAcknowledgementNSCountValue = 50;
		/// <summary>
		/// DateTime defaults are parsed once, when the class is first initialised. All the last-run
		/// and last-sync times start from this same early fixed point, so any elapsed-time check
		/// against an unset value sees a long interval.
		/// </summary>
		public static readonly DateTime LastSyncEmployeesInfoTableValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime CafteriaSyncTableValue = DateTime.Parse("2016-01-01");
		public static readonly String LastNSSyncTimeValue = "";
		public static readonly DateTime PreviousAuthenticatedTimeValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime PreviousDayOnceTaskExecutedTimeValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime PreviousBaseTablesTaskExecutedTimeValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime PreviousSSModulesTimeValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime PreviousRosterAttendanceTaskTimeValue = DateTime.Parse("2016-01-01");
		public static readonly DateTime PreviousSettingsTaskTimeValue = DateTime.Parse("2016-01-01");
		public static readonly String InstalledAppVersionValue = "x";
		public static readonly String NewVersionValue = "";
		/// <summary>
		/// Defaults to true, so isNewVersionAvailable reports true until some value has been
		/// stored.
		/// </summary>
		public static readonly Boolean isNewVersionValue = true;
		public static readonly int VersionPopupValue = 1;
		public static readonly String VersionAlertInfoValue = "";
		public static readonly Boolean ShouldShowNewVersionMsgValue = false;
		public static readonly Boolean ShouldForceUpgradeValue = false;
		/// <summary>
		/// Held as text in fixed-width yyyy-MM-dd form, so ordinal string order matches date order.
		/// lastRemindmeDateValue further down uses a slash-separated form instead, so the two are
		/// not parsed the same way.
		/// </summary>
		static readonly String NewVersionMsgLastShownDateValue = DateTime.Parse("2016-01-01").ToString("yyyy-MM-dd");
		public static readonly int DeleteNotificaitonsOlderthanValue = 90;
		public static readonly int DeleteNonActionNotificaitonsOlderthanValue = 15;
		public static readonly int IsLocalChangeValue = 0;
		/// <summary>
		/// -1 is returned until a value is stored, which lets callers tell an unset flag apart from
		/// a stored 0.
		/// </summary>
		public static readonly int IsJIRAUserValue = -1;
		static readonly int IsJiraMigrationAcknoledgeValue = -1;
		static readonly String JiraMigrationLastShownDateValue = DateTime.Parse("2016-01-01").ToString("yyyy-MM-dd");
		static readonly String PushTokenValue = "";
		static readonly Boolean PushTokenSentStatusValue = false;
		/// <summary>
		/// Zero until a value is first stored.
		/// </summary>
		public static readonly long LastLocationUpdatedDateValue = 0;
		public static readonly int EnableLocationTrackerValue = 0;
		public static readonly int CovidAlertUserResponseValue = 0;
		public static readonly string WFHLastActivityValue = "";
		public static readonly string MyQRCodeContentValue = "";
		public static readonly String nonEmpIdTextValue = "";
		public static readonly int nonEmpIdValue = 0;
		public static readonly int nonEmpLoginStatusValue = 0;
		public static readonly String nonEmpPwdValue = "";

		/// <summary>
		/// These empty defaults make the upgrade texts read as empty strings, not null, until
		/// values are stored.
		/// </summary>
		static readonly String UpgradeMsgValue = "";
		static readonly String ForceUpgradeMsgValue = "";
		static readonly String UpgradeMsgVDisplayTextValue = "";
		static readonly String UpgradeMsgButtonTextValue = "";
		static readonly String ForceUpgradeMsgVDisplayTextValue = "";
		static readonly String ForceUpgradeMsgButtonTextValue = "";
		static readonly String UpgradeMsgSubTitleTextValue = "";
		static readonly String ForceUpgradeMsgSubTitleTextValue = "";

		#endregion

		/// <summary>
		/// The upgrade and force-upgrade text properties share their names with string properties
		/// of EmpAndNotificationsInfo, one stored setting per field.
		/// </summary>
		public static String UpgradeMsgVDisplayText {
			get {
				return GetSettings.GetValueOrDefault(UpgradeMsgVDisplayTextKey, UpgradeMsgVDisplayTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(UpgradeMsgVDisplayTextKey, value);
			}
		}
		public static String UpgradeMsgButtonText {
			get {
				return GetSettings.GetValueOrDefault(UpgradeMsgButtonTextKey, UpgradeMsgButtonTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(UpgradeMsgButtonTextKey, value);
			}
		}
		public static String ForceUpgradeMsgVDisplayText {
			get {
				return GetSettings.GetValueOrDefault(ForceUpgradeMsgVDisplayTextKey, ForceUpgradeMsgVDisplayTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ForceUpgradeMsgVDisplayTextKey, value);
			}
		}
		public static String ForceUpgradeMsgButtonText {
			get {
				return GetSettings.GetValueOrDefault(ForceUpgradeMsgButtonTextKey, ForceUpgradeMsgButtonTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ForceUpgradeMsgButtonTextKey, value);
			}
		}
		public static String UpgradeMsgSubTitleText {
			get {
				return GetSettings.GetValueOrDefault(UpgradeMsgSubTitleTextKey, UpgradeMsgSubTitleTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(UpgradeMsgSubTitleTextKey, value);
			}
		}
		public static String ForceUpgradeMsgSubTitleText {
			get {
				return GetSettings.GetValueOrDefault(ForceUpgradeMsgSubTitleTextKey, ForceUpgradeMsgSubTitleTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ForceUpgradeMsgSubTitleTextKey, value);
			}
		}

		/// <summary>
		/// Stored separately from NonEmpId, so the text and the number can disagree if only one of
		/// them is updated.
		/// </summary>
		public static String NonEmpIdText {
			get {
				return GetSettings.GetValueOrDefault(nonEmpIdTextKey, nonEmpIdTextValue);
			}
			set {
				GetSettings.AddOrUpdateValue(nonEmpIdTextKey, value);
			}
		}
		public static int NonEmpId {
			get {
				return GetSettings.GetValueOrDefault(nonEmpIdKey, nonEmpIdValue);
			}
			set {
				GetSettings.AddOrUpdateValue(nonEmpIdKey, value);
			}
		}
		/// <summary>
		/// Reads and writes the nonEmpLoginStatus key despite the longer property name, and returns
		/// 0 when nothing is stored.
		/// </summary>
		public static int NonEmpLoginStatusFirstTimelogin {
			get {
				return GetSettings.GetValueOrDefault(nonEmpLoginStatusKey, nonEmpLoginStatusValue);
			}
			set {
				GetSettings.AddOrUpdateValue(nonEmpLoginStatusKey, value);
			}
		}
		/// <summary>
		/// Kept encrypted with the app's cipher, as the account keeps the staff password.
		/// </summary>
		public static String NonEmpPwd {
			// Decrypts the stored text on every read. When nothing is stored, the default is
			// passed to decryption; a null result from decryption yields the default instead.
			get {
				return MimeRo.Utils.Crypto.SimpleDecryptWithPassword(GetSettings.GetValueOrDefault(nonEmpPwdKey, nonEmpPwdValue)) ?? nonEmpPwdValue;
			}
			set {
				// Encrypts before writing, so the raw setting holds only the output of
				// SimpleEncryptWithPassword, and reading the key directly through GetSettings
				// returns that output rather than the value that was set.
				GetSettings.AddOrUpdateValue(nonEmpPwdKey, MimeRo.Utils.Crypto.SimpleEncryptWithPassword(value));
			}
		}


		public static String MyQRCodeContent {
            get {
				return GetSettings.GetValueOrDefault(MyQRCodeContentKey, MyQRCodeContentValue);
			}
			set {
				GetSettings.AddOrUpdateValue(MyQRCodeContentKey, value);
			}
		}
		public static String WFHLastActivity {
            get {
				return GetSettings.GetValueOrDefault(WFHLastActivityKey, WFHLastActivityValue);
			}
			set {
				GetSettings.AddOrUpdateValue(WFHLastActivityKey, value);
			}
		}

		/// <summary>
		/// An int rather than a Boolean, defaulting to 0 until a response is stored.
		/// </summary>
		public static int CovidAlertUserResponse {
			get {
				return GetSettings.GetValueOrDefault(CovidAlertUserResponseKey, CovidAlertUserResponseValue);
			}
			set {
				GetSettings.AddOrUpdateValue(CovidAlertUserResponseKey, value);
			}
		}
		/// <summary>
		/// Also an int flag rather than a Boolean, defaulting to 0.
		/// </summary>
		public static int EnableLocationTracker {
			get {
				return GetSettings.GetValueOrDefault(EnableLocationTrackerKey, EnableLocationTrackerValue);
			}
			set {
				GetSettings.AddOrUpdateValue(EnableLocationTrackerKey, value);
			}
		}
		public static long LastLocationUpdatedDate {
			get {
				return GetSettings.GetValueOrDefault(LastLocationUpdatedDateKey, LastLocationUpdatedDateValue);
			}
			set {
				GetSettings.AddOrUpdateValue(LastLocationUpdatedDateKey, value);
			}
		}
		/// <summary>
		/// Defaults to false and is stored separately from PushToken, so writing a new token does
		/// not reset this flag by itself.
		/// </summary>
		public static Boolean PushTokenSentStatus {
			get {
				return GetSettings.GetValueOrDefault(PushTokenSentStatusKey, PushTokenSentStatusValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PushTokenSentStatusKey, value);
			}
		}
		public static String PushToken {
			get {
				return GetSettings.GetValueOrDefault(PushTokenKey, PushTokenValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PushTokenKey, value);
			}
		}

		/// <summary>
		/// The trash, archive and acknowledgement caps each default to 50 and are stored under
		/// their own keys, so changing one leaves the others unchanged.
		/// </summary>
		public static int MaxTrashNSCount {
			get {
				return GetSettings.GetValueOrDefault(MaxTrashNSCountKey, MaxTrashNSCountValue);
			}
			set {
				GetSettings.AddOrUpdateValue(MaxTrashNSCountKey, value);
			}
		}
		/// <summary>
		/// Returns 1 until a value is stored; note the capital U in the property name differs from
		/// the key constant's spelling.
		/// </summary>
		public static int VersionPopUp {
			get {
				return GetSettings.GetValueOrDefault(VersionPopupKey, VersionPopupValue);
			}
			set {
				GetSettings.AddOrUpdateValue(VersionPopupKey, value);
			}
		}
		public static String VersionAlertInfo {
			get {
				return GetSettings.GetValueOrDefault(VersionAlertInfoKey, VersionAlertInfoValue);
			}
			set {
				GetSettings.AddOrUpdateValue(VersionAlertInfoKey, value);
			}
		}
		public static int MaxArchiveNSCount {
			get {
				return GetSettings.GetValueOrDefault(MaxArchiveNSCountKey, MaxArchiveNSCountValue);
			}
			set {
				GetSettings.AddOrUpdateValue(MaxArchiveNSCountKey, value);
			}
		}
		public static int MaxAcknowledgementNSCount {
			get {
				return GetSettings.GetValueOrDefault(MaxAcknowledgementNSCountKey, MaxAcknowledgementNSCountValue);
			}
			set {
				GetSettings.AddOrUpdateValue(MaxAcknowledgementNSCountKey, value);
			}
		}



		/// <summary>
		/// The DateTime properties below pass their values to the library's DateTime overloads, so
		/// they are stored and read back as dates rather than as text.
		/// </summary>
		public static DateTime PreviousRosterAttendanceTaskTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousRosterAttendanceTaskTimeKey, PreviousRosterAttendanceTaskTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousRosterAttendanceTaskTimeKey, value);
			}
		}
		public static DateTime PreviousSSModulesTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousSSModulesTimeKey, PreviousSSModulesTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousSSModulesTimeKey, value);
			}
		}
		public static DateTime PreviousAuthenticatedTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousAuthenticatedTimeKey, PreviousAuthenticatedTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousAuthenticatedTimeKey, value);
			}
		}
		/// <summary>
		/// Uses the CafteriaSyncTable key, whose name does not match this property's name, so
		/// searching by one will not find the other.
		/// </summary>
		public static DateTime CafteriaLastSync {
			get {
				return GetSettings.GetValueOrDefault(CafteriaSyncTableKey, CafteriaSyncTableValue);
			}
			set {
				GetSettings.AddOrUpdateValue(CafteriaSyncTableKey, value);
			}
		}
		/// <summary>
		/// Unlike the other sync times, this one is a string that defaults to empty, so callers
		/// must handle an empty value rather than an early date.
		/// </summary>
		public static String LastNSSyncTime {
			get {
				return GetSettings.GetValueOrDefault(LastNSSyncTimeKey, LastNSSyncTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(LastNSSyncTimeKey, value);
			}
		}
		/// <summary>
		/// Returns "x" until a version string has been stored.
		/// </summary>
		public static String InstalledAppVersion {
			get {
				return GetSettings.GetValueOrDefault(InstalledAppVersionKey, InstalledAppVersionValue);
			}
			set {
				GetSettings.AddOrUpdateValue(InstalledAppVersionKey, value);
			}
		}
		/// <summary>
		/// Backed by LastSyncEmployeesInfoTableKey, whose stored name is
		/// LastEmployeesInfoTableSyncTime, matching this property rather than the constant.
		/// </summary>
		public static DateTime LastEmployeesInfoTableSyncTime {
			get {
				return GetSettings.GetValueOrDefault(LastSyncEmployeesInfoTableKey, LastSyncEmployeesInfoTableValue);
			}
			set {
				GetSettings.AddOrUpdateValue(LastSyncEmployeesInfoTableKey, value);
			}
		}
		public static DateTime PreviousDayOnceTaskExecutedTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousDayOnceTaskExecutedTimeKey, PreviousDayOnceTaskExecutedTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousDayOnceTaskExecutedTimeKey, value);
			}
		}
		public static DateTime PreviousBaseTablesTaskExecutedTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousBaseTablesTaskExecutedTimeKey, PreviousBaseTablesTaskExecutedTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousBaseTablesTaskExecutedTimeKey, value);
			}
		}
		public static DateTime PreviousSettingsTaskTime {
			get {
				return GetSettings.GetValueOrDefault(PreviousSettingsTaskTimeKey, PreviousSettingsTaskTimeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(PreviousSettingsTaskTimeKey, value);
			}
		}
		public static String NewVersion {
			get {
				return GetSettings.GetValueOrDefault(NewVersionKey, NewVersionValue);
			}
			set {
				GetSettings.AddOrUpdateValue(NewVersionKey, value);
			}
		}
		/// <summary>
		/// Backed by isNewVersionKey; true until something is stored, per isNewVersionValue.
		/// </summary>
		public static Boolean isNewVersionAvailable {
			get {
				return GetSettings.GetValueOrDefault(isNewVersionKey, isNewVersionValue);
			}
			set {
				GetSettings.AddOrUpdateValue(isNewVersionKey, value);
			}
		}
		/// <summary>
		/// Defaults to 90, while DeleteNonActionNotificaitonsOlderthan below defaults to 15; both
		/// are plain ints stored under separate keys.
		/// </summary>
		public static int DeleteNotificaitonsOlderthan {
			get {
				return GetSettings.GetValueOrDefault(DeleteNotificaitonsOlderthanKey, DeleteNotificaitonsOlderthanValue);
			}
			set {
				GetSettings.AddOrUpdateValue(DeleteNotificaitonsOlderthanKey, value);
			}
		}
		/// <summary>
		/// AppRequestInputs has a field of the same name and type.
		/// </summary>
		public static int DeleteNonActionNotificaitonsOlderthan {
			get {
				return GetSettings.GetValueOrDefault(DeleteNonActionNotificaitonsOlderthanKey, DeleteNonActionNotificaitonsOlderthanValue);
			}
			set {
				GetSettings.AddOrUpdateValue(DeleteNonActionNotificaitonsOlderthanKey, value);
			}
		}
		/// <summary>
		/// An int flag defaulting to 0.
		/// </summary>
		public static int IsLocalChange {
			get {
				return GetSettings.GetValueOrDefault(IsLocalChangeKey, IsLocalChangeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(IsLocalChangeKey, value);
			}
		}
		/// <summary>
		/// Returns -1 until a value is stored; AppRequestInputs carries a matching int IsJIRAUser
		/// field.
		/// </summary>
		public static int ISJIRAUser {
			get {
				return GetSettings.GetValueOrDefault(IsJIRAUserKey, IsJIRAUserValue);
			}
			set {
				GetSettings.AddOrUpdateValue(IsJIRAUserKey, value);
			}
		}
		/// <summary>
		/// Also -1 until a value is stored, so an unset state differs from a stored 0.
		/// </summary>
		public static int IsJiraMigrationAcknoledge {
			get {
				return GetSettings.GetValueOrDefault(JiraMigrationAcknoledgeKey, IsJiraMigrationAcknoledgeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(JiraMigrationAcknoledgeKey, value);
			}
		}
		/// <summary>
		/// Kept as yyyy-MM-dd text; its default is built the same way as
		/// NewVersionMsgLastShownDate's.
		/// </summary>
		public static String JiraMigrationLastShownDate {
			get {
				return GetSettings.GetValueOrDefault(JiraMigrationLastShownDateKey, JiraMigrationLastShownDateValue);
			}
			set {
				GetSettings.AddOrUpdateValue(JiraMigrationLastShownDateKey, value);
			}
		}

		/// <summary>
		/// Backed by the ShowNewVersionMsg key, not a key named after this property.
		/// EmpAndNotificationsInfo holds a same-named value as a String, so that value must be
		/// converted to a Boolean before it can be stored here.
		/// </summary>
		public static Boolean ShouldShowUpgradeMsg {
			get {
				return GetSettings.GetValueOrDefault(ShouldShowNewVersionMsgKey, ShouldShowNewVersionMsgValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ShouldShowNewVersionMsgKey, value);
			}
		}
		/// <summary>
		/// Boolean here, but a String in EmpAndNotificationsInfo, so the same conversion applies
		/// before storing.
		/// </summary>
		public static Boolean ShouldForceUpgrade {
			get {
				return GetSettings.GetValueOrDefault(ShouldForceUpgradeKey, ShouldForceUpgradeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ShouldForceUpgradeKey, value);
			}
		}
		/// <summary>
		/// Returns the yyyy-MM-dd text default until another value is stored.
		/// </summary>
		public static String NewVersionMsgLastShownDate {
			get {
				return GetSettings.GetValueOrDefault(NewVersionMsgLastShownDateKey, NewVersionMsgLastShownDateValue);
			}
			set {
				GetSettings.AddOrUpdateValue(NewVersionMsgLastShownDateKey, value);
			}
		}

		/// <summary>
		/// Empty until a message has been stored.
		/// </summary>
		public static String ForceUpgradeMsg {
			get {
				return GetSettings.GetValueOrDefault(ForceUpgradeMsgKey, ForceUpgradeMsgValue);
			}
			set {
				GetSettings.AddOrUpdateValue(ForceUpgradeMsgKey, value);
			}
		}
		public static String UpgradeMsg {
			get {
				return GetSettings.GetValueOrDefault(UpgradeMsgKey, UpgradeMsgValue);
			}
			set {
				GetSettings.AddOrUpdateValue(UpgradeMsgKey, value);
			}
		}

		/// <summary>
		/// These keys and defaults sit beside the properties that use them rather than in the
		/// regions above; scannedCountKey is public while the other two keys are private.
		/// </summary>
		private const string isRemindmeKey = "isRemindme";
		private const string lastRemindmeDateKey = "lastRemindmeDate";
		private static readonly bool isRemindmeValue = false;
		/// <summary>
		/// Uses a slash-separated date form, unlike the yyyy-MM-dd text defaults above.
		/// </summary>
		private static readonly string lastRemindmeDateValue = "01/01/2016";
		public const string scannedCountKey = "scannedCount";
		private static readonly int scannedCountValue = 0;

		/// <summary>
		/// Defaults to false until a value is stored.
		/// </summary>
		public static Boolean isRemindmeFeedback
		{
			get {
				return GetSettings.GetValueOrDefault(isRemindmeKey, isRemindmeValue);
			}
			set {
				GetSettings.AddOrUpdateValue(isRemindmeKey, value);
			}
		}
		/// <summary>
		/// Returns the slash-separated default text until another value is stored.
		/// </summary>
		public static string lastRemindmeDate
		{
			get {
				return GetSettings.GetValueOrDefault(lastRemindmeDateKey, lastRemindmeDateValue);
			}
			set {
				GetSettings.AddOrUpdateValue(lastRemindmeDateKey, value);
			}
		}
		/// <summary>
		/// Stored under the scannedCount key and returns 0 until a value is stored.
		/// </summary>
		public static int LastScannedCount
		{
			get {
				return GetSettings.GetValueOrDefault(scannedCountKey, scannedCountValue);
			}
			set {
				GetSettings.AddOrUpdateValue(scannedCountKey, value);
			}
		}
	}
}
