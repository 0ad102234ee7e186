/*
 * Plain data carriers for the app's server traffic, with no logic in any class: every property is
 * a public get/set holding its default until a caller fills it. PostRequestData and
 * UserActionedInfo are request bodies. AppSSFormsData and SyncNotificationsLists hold what a sync
 * brings back. ResponseObject only takes the ServiceResponseObject shape for a reply's data, and
 * MandatoryValidations has no members.
 */
using System.Collections.Generic;
using FenroLin;
using FenroLin.SQLiteTables;

namespace MimeRo.Models
{
    /// <summary>Request body of the self-serve, sync and unregister calls; each call fills what it needs.</summary>
    public class PostRequestData
    {
        /// <summary>
        /// SafeTraxToken.GetAuthToken sets only DeviceId and these four identity fields:
        /// FenroLinId, FenroLinKey, UserToken and EmpId. Every other property of that request stays
        /// 0 or null.
        /// </summary>
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        public string EmpId { get; set; }
        public int DeviceId { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string AppVersion { get; set; }
        public int ActId { get; set; }
        public int SSId { get; set; }
        public int IsSub { get; set; }
        public int isSelfServeApps { get; set; }
        public string EncDecCode { get; set; }
        public string PushResgistrationId { get; set; }
        public string RequestParamInfo { get; set; }
        public string UnRegisteredReason { get; set; }
    }

    /// <summary>A user's action on a self-serve form or notification, sent to the server.</summary>
    public class UserActionedInfo
    {
        public int UserActionedId { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        public string EmpId { get; set; }
        public int DeviceId { get; set; }
        public int LocalGeoId { get; set; }
        public int AppId { get; set; }
        public int ActId { get; set; }
        public int NRIUMDeviceMappingId { get; set; }
        public string NotificationToken { get; set; }
        public string ActionControlsState { get; set; }
        public int SubmitStatus { get; set; }
        public int AttemptCount { get; set; }
        public string ActionResponse { get; set; }
        /// <summary>
        /// Spelled RequsetParamInfo here but RequestParamInfo in PostRequestData, so code that
        /// copies between the two classes has to map this field by hand.
        /// </summary>
        public string RequsetParamInfo { get; set; }
        public string EmpIdEnDecKey { get; set; }
        public string AppVersion { get; set; }
        public string NTId { get; set; }
        public string NTPwd { get; set; }
        public string EmailId { get; set; }
        public int IsEmployee { get; set; }
    }

    /// <summary>The base tables and self-serve catalogue a sync downloads.</summary>
    public class AppSSFormsData
    {
        /// <summary>
        /// None of these lists has an initializer, so each is null until set, and a reader should
        /// check for null before iterating.
        /// </summary>
        public List<Applications> appList { get; set; }
        public List<Actions> actList { get; set; }
        public List<Domains> domiansList { get; set; }
        public List<SelfServe> selfserveClassicList { get; set; }
        public List<SubSelfServe> subselfserveClassicList { get; set; }
        public List<SSDependencyControls> ssDependentControlsList { get; set; }
        public List<SelfServeModules> ssModulesList { get; set; }
        /// <summary>
        /// Roster attendance and the QR code content arrive as raw strings, not typed objects, so
        /// whoever uses them parses them separately.
        /// </summary>
        public string RosterAttendanceData { get; set; }
        public string MyQRCodeContent { get; set; }
    }

    /// <summary>A notification sync reply: the upgrade part of EmpAndNotificationsInfo plus the lists per table.</summary>
    public class SyncNotificationsLists : EmpAndNotificationsInfo
    {
        /// <summary>
        /// Ack, archive and trash changes arrive as full info objects, while permanent trash, read
        /// and unread changes arrive as bare notification ids.
        /// </summary>
        public List<NotificationsAckInfo> ackNotificationsSyncList { get; set; }
        public List<NotificationsArchiveInfo> archiveNotificationsSyncListNew { get; set; }
        public List<NotificationsTrashInfo> trashNotificationsSyncListNew { get; set; }
        public List<int> permanentTrashNotificationsSyncListNew { get; set; }
        public List<int> readNotificationsIdsList { get; set; }
        public List<int> unReadNotificationsIdsList { get; set; }
        public List<NotificationSettingFilter> userNotificationFiltersList { get; set; }
        public List<NotificationSettingLimit> userNotificationLimitList { get; set; }
        public int DeleteNotificaitonsOlderthan { get; set; }
        public int ForceOperationType { get; set; }
        public string LiveVersion { get; set; }
        public string ProfilePhotoURL { get; set; }
    }

    /// <summary>A server reply wrapping its data: the same thing as ServiceResponseObject.</summary>
    public class ResponseObject<T> : QRCodeScanner.Services.ServiceResponseObject<T>
    {
    }

    /// <summary>A mandatory-field rule of a dynamic form control.</summary>
    public class MandatoryValidations
    {
    }
}
