/*
 * Row type for the active notifications table, with a copy constructor from any notification and
 * converters to the archive, trash and acknowledgement row types. Each converter builds a new
 * target object field by field. The archive converter leaves State out, while the trash and
 * acknowledgement converters carry it. None of them carries AppName, NRIUMDeviceMappingDeleteIds,
 * FenroLinKey or UserToken. GetSyncId reports the configured SyncIdNS for this type.
 */
using MimeRo;
using MimeRo.Models;
using SQLite;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// Implements INotification on top of the shared base; both constructors set Table to
    /// NotificationCategory.NotificationsInfo.
    /// </summary>
    public class NotificationsInfo : AbstractNotification, INotification
    {
        #region Properties
        /// <summary>
        /// These four string properties exist here and on the acknowledgement type, but no
        /// conversion in this class copies them.
        /// </summary>
        public string AppName { get; set; }
        public string NRIUMDeviceMappingDeleteIds { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        #endregion Properties

        public override string ToString()
        {
            return " DeviceMapping ID " + NRIUMDeviceMappingId;
        }

        /// <summary>
        /// Overrides the base sync id with the value of Constants.Configuration.SyncIdNS.
        /// </summary>
        public override int GetSyncId()
        {
            return Constants.Configuration.SyncIdNS;
        }

        /// <summary>
        /// Copies the common fields from any notification type, except State.
        /// </summary>
        public NotificationsInfo(AbstractNotification ns)
        {
            Table = NotificationCategory.NotificationsInfo;
            NRIUMDeviceMappingId = ns.NRIUMDeviceMappingId;
            DeviceId = ns.DeviceId;
            NotificationRequestId = ns.NotificationRequestId;
            FenroLinId = ns.FenroLinId;

            ReadtAt = ns.ReadtAt;
            CreatedAt = ns.CreatedAt;
            AppId = ns.AppId;
            AppImgFile = ns.AppImgFile;

            ActionId = ns.ActionId;
            ActImgFile = ns.ActImgFile;
            NotificationSubject = ns.NotificationSubject;
            NotificationContent = ns.NotificationContent;
            NotificationContentTypeId = ns.NotificationContentTypeId;

            NotificationActionTypeId = ns.NotificationActionTypeId;
            ActionBtnDisplayText = ns.ActionBtnDisplayText;
            ActionBtnActionId = ns.ActionBtnActionId;
            NotificationToken = ns.NotificationToken;
            NotificationCaption = ns.NotificationCaption;

            ArchivedAt = ns.ArchivedAt;
            TrashedAt = ns.TrashedAt;
            IsRead = ns.IsRead;
            IsWebArchival = ns.IsWebArchival;
        }

        public NotificationsInfo() { Table = NotificationCategory.NotificationsInfo; }

        /// <summary>
        /// The archive copy omits State, so archived rows start with its default.
        /// </summary>
        public NotificationsArchiveInfo ConvertToNotificationsArchiveInfo()
        {
            NotificationsArchiveInfo aNotificationsArchiveInfo = new NotificationsArchiveInfo()
            {
                NRIUMDeviceMappingId = NRIUMDeviceMappingId,
                DeviceId = DeviceId,
                NotificationRequestId = NotificationRequestId,
                FenroLinId = FenroLinId,

                ReadtAt = ReadtAt,
                CreatedAt = CreatedAt,
                AppId = AppId,
                AppImgFile = AppImgFile,

                ActionId = ActionId,
                ActImgFile = ActImgFile,
                NotificationSubject = NotificationSubject,
                NotificationContent = NotificationContent,
                NotificationContentTypeId = NotificationContentTypeId,

                NotificationActionTypeId = NotificationActionTypeId,
                ActionBtnDisplayText = ActionBtnDisplayText,
                ActionBtnActionId = ActionBtnActionId,
                NotificationToken = NotificationToken,
                NotificationCaption = NotificationCaption,

                ArchivedAt = ArchivedAt,
                TrashedAt = TrashedAt,

                IsRead = IsRead,
                IsWebArchival = IsWebArchival
            };
            return aNotificationsArchiveInfo;
        }

        /// <summary>
        /// The trash copy keeps State along with the shared fields.
        /// </summary>
        public NotificationsTrashInfo ConvertToNotificationsTrashInfo()
        {
            NotificationsTrashInfo aNotificationsTrashInfo = new NotificationsTrashInfo()
            {
                NRIUMDeviceMappingId = NRIUMDeviceMappingId,
                DeviceId = DeviceId,
                NotificationRequestId = NotificationRequestId,
                FenroLinId = FenroLinId,

                ReadtAt = ReadtAt,
                CreatedAt = CreatedAt,
                AppId = AppId,
                AppImgFile = AppImgFile,

                ActionId = ActionId,
                ActImgFile = ActImgFile,
                NotificationSubject = NotificationSubject,
                NotificationContent = NotificationContent,
                NotificationContentTypeId = NotificationContentTypeId,

                NotificationActionTypeId = NotificationActionTypeId,
                ActionBtnDisplayText = ActionBtnDisplayText,
                ActionBtnActionId = ActionBtnActionId,
                NotificationToken = NotificationToken,
                NotificationCaption = NotificationCaption,

                ArchivedAt = ArchivedAt,
                TrashedAt = TrashedAt,

                State = State,
                IsRead = IsRead,
                IsWebArchival = IsWebArchival
            };
            return aNotificationsTrashInfo;
        }

        /// <summary>
        /// Builds an acknowledgement row including State; this is the type that
        /// NotificationsAckInfo.SaveNotificationsAcknowledgements takes in its list.
        /// </summary>
        public NotificationsAckInfo ConvertToAcknowledgeInfo()
        {
            NotificationsAckInfo aNotificationsAckInfo = new NotificationsAckInfo()
            {
                NRIUMDeviceMappingId = NRIUMDeviceMappingId,
                DeviceId = DeviceId,
                NotificationRequestId = NotificationRequestId,
                FenroLinId = FenroLinId,

                ReadtAt = ReadtAt,
                CreatedAt = CreatedAt,
                AppId = AppId,
                AppImgFile = AppImgFile,

                ActionId = ActionId,
                ActImgFile = ActImgFile,
                NotificationSubject = NotificationSubject,
                NotificationContent = NotificationContent,
                NotificationContentTypeId = NotificationContentTypeId,

                NotificationActionTypeId = NotificationActionTypeId,
                ActionBtnDisplayText = ActionBtnDisplayText,
                ActionBtnActionId = ActionBtnActionId,
                NotificationToken = NotificationToken,
                NotificationCaption = NotificationCaption,

                ArchivedAt = ArchivedAt,
                TrashedAt = TrashedAt,

                State = State,
                IsRead = IsRead,
                IsWebArchival = IsWebArchival
            };
            return aNotificationsAckInfo;
        }
    }
}
