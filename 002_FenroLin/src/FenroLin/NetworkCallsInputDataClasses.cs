/*
 * Groups request and response fields into plain classes made of auto-properties, with no behaviour
 * beyond one ToString. EmpAndNotificationsInfo bundles notification lists, employee data,
 * self-serve entries and upgrade-prompt texts. AppRequestInputs collects every field a request may
 * carry. NotificationSettingLimit describes one limit and can nest a list of further limits.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin
{
	public class EmpAndNotificationsInfo
	{
		public List<NotificationsInfo> mainNotificationsSyncList {
			get;
			set;
		}

		public EmployeeData empInfo {
			get;
			set;
		}

		public List<SelfServe> selfserveData {
			get;
			set;
		}

		/// <summary>
		/// The upgrade flags here are Strings, while AppSettings keeps the same-named values as
		/// Booleans, so they need conversion before being stored there.
		/// </summary>
		public String ShouldShowUpgradeMsg {
			get;
			set;
		}

		public String ShouldForceUpgrade {
			get;
			set;
		}

		public String UpgradeMsg {
			get;
			set;
		}
		public String ForceUpgradeMsg {
			get;
			set;
		}
		public String UpgradeMsgVDisplayText {
			get;
			set;
		}
		public String UpgradeMsgButtonText {
			get;
			set;
		}
		public String ForceUpgradeMsgVDisplayText {
			get;
			set;
		}
		public String ForceUpgradeMsgButtonText {
			get;
			set;
		}
		public String UpgradeMsgSubTitleText {
			get;
			set;
		}
		public String ForceUpgradeMsgSubTitleText {
			get;
			set;
		}
	}

	public class NotificationContentInfo
	{
		public int NRIUMDeviceMappingId {
			get;
			set;
		}

		public int ContentFrom {
			get;
			set;
		}

		public string NotificationContent {
			get;
			set;
		}

		public string AppVersion {
			get;
			set;
		}

		public int DeviceId {
			get;
			set;
		}

		public int NotificationContentTypeId {
			get;
			set;
		}

		public NotificationContentInfo ()
		{
		}

		/// <summary>
		/// Leaves out NotificationContent, so the formatted text never includes the content itself.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("[NotificationContentInfo: NRIUMDeviceMappingId={0}, ContentFrom={1},  AppVersion={2}, DeviceId={3}, NotificationContentTypeId={4}]", NRIUMDeviceMappingId, ContentFrom, AppVersion, DeviceId, NotificationContentTypeId);
		}
	}

	/// <summary>
	/// Every field is optional: unset ints stay 0 and unset strings and lists stay null, so an
	/// unset int cannot be told apart from a real 0.
	/// </summary>
	public class AppRequestInputs
	{
		public string PushRegId {
			get;
			set;
		}

		public int FenroLinId {
			get;
			set;
		}

		public string FenroLinKey {
			get;
			set;
		}

		public int DeviceId {
			get;
			set;
		}

		public string UserToken {
			get;
			set;
		}

		public string EmpCity {
			get;
			set;
		}

		public string EmpCountry {
			get;
			set;
		}

		public string EmpDept {
			get;
			set;
		}

		public int ContentFrom {
			get;
			set;
		}

		public int IsReadOrUnread {
			get;
			set;
		}

		/// <summary>
		/// The id lists stay null unless assigned, so code reading them must allow for null as well
		/// as for empty.
		/// </summary>
		public List<int> NRIUMDeviceMappingIds {
			get;
			set;
		}

		public List<int> NRIUMDeviceMappingPerminentTrashIds {
			get;
			set;
		}

		public List<int> AcknowledgementPendingOtherDeviceMappingReadIds {
			get;
			set;
		}

		public List<int> AcknowledgementPendingOtherDeviceMappingUnReadIds {
			get;
			set;
		}

		public List<int>	NRIUMDeviceMappingIdsOfIsArchivedFromActionableNotificationLimit {
			get;
			set;
		}

		public string ClientTime {
			get;
			set;
		}

		public string PayslipPdfFilePath {
			get;
			set;
		}

		public String AppVersion { get; set; }

		public int CafeCounterId {
			get;
			set;
		}
		public String DeviceIP {
			get;
			set;
		}

		/// <summary>
		/// Matches AppSettings.DeleteNonActionNotificaitonsOlderthan in name and type.
		/// </summary>
		public int DeleteNonActionNotificaitonsOlderthan {
			get;
			set;
		}

		public AppRequestInputs ()
		{
		}
		public String MyRefJobCategory {
			get;
			set;
		}

		public string EmployeeId {
			get;
			set;
		}
		public string EmpEmailId {
			get;
			set;
		}
		public int EmpGeoId {
			get;
			set;
		}
		public int EmpLocalGeoId {
			get;
			set;
		}
		public int IsJIRAUser {
			get;
			set;
		}

		public int NE_Id {
			get;
			set;
		}
		public int JSON_Form_Id {
			get;
			set;
		}
		public int Gender {
			get;
			set;
		}
		public int SSId {
			get;
			set;
		}
		public int IsEmployee {
			get;
			set;
		}
	}
	public class NotificationSettingLimit
	{
		public int LimitId {
			get;
			set;
		}

		public int LimitNumber {
			get;
			set;
		}

		public int FenroLinId {
			get;
			set;
		}

		public string FenroLinKey {
			get;
			set;
		}

		public int DeviceId {
			get;
			set;
		}

		public string UserToken {
			get;
			set;
		}

		/// <summary>
		/// Refers to its own type, so one instance can carry a batch of limits, and each item in
		/// that batch can carry its own list in turn.
		/// </summary>
		public List<NotificationSettingLimit> UpdatedLimitList {
			get;
			set;
		}
	}
}
