/*
 * Keeps archived notifications in a capped SQLite table, moving the oldest rows into the trash
 * table when a save would push the count above AppSettings.MaxArchiveNSCount. Two integer flags
 * track acknowledgement between devices. The getters list rows with
 * IsOtherDeviceArchiveAcknowledged 2 or IsArchivedFromActionableNotificationLimit 1 as pending,
 * and the matching update methods set them to 3 and 2 once acknowledged. The bulk read and unread
 * updates take comma-separated mapping ids and bind each one as a parameter. A hard delete raises
 * no event, while a soft delete sets IsPerminantDelete and raises one. All database calls run
 * under lock on GetConnection.
 */
using System;
using System.Linq;
using FenroLin.ViewControllers.Notifications;
using MimeRo;
using MimeRo.Models;
using SQLite;

namespace FenroLin.SQLiteTables
{
    public class NotificationsArchiveInfo : AbstractNotification
    {
        /// <summary>
        /// Pending when 2 and acknowledged when 3, as read and written by the methods below. Rows
        /// built by the converters start at 0.
        /// </summary>
        public int IsOtherDeviceArchiveAcknowledged { get; set; }
        /// <summary>
        /// Pending when 1 and acknowledged when 2.
        /// </summary>
        public int IsArchivedFromActionableNotificationLimit { get; set; }

        #region Methods

        public NotificationsArchiveInfo() { Table = NotificationCategory.NotificationsArchiveInfo; }

        /// <summary>
        /// Returns the mapping ids of rows whose other-device archive acknowledgement is pending
        /// (flag 2), or an empty list when none match. It pairs with
        /// UpdateOtherDevicesNotificationsArchiveInfoAcknowledgement.
        /// </summary>
        public System.Collections.Generic.List<int> GetAllPendingAcknowldgeNotificationsOfOthersArchivedInfo()
        {
            System.Collections.Generic.List<NotificationMapId> maplist;

            System.Collections.Generic.List<int> mapIds = new System.Collections.Generic.List<int>();
            lock (GetConnection)
            {
                // Only the mapping id column is selected, mapped through NotificationMapId.
                maplist =
                    GetConnection.Query<NotificationMapId>("Select NRIUMDeviceMappingId From [NotificationsArchiveInfo] where IsOtherDeviceArchiveAcknowledged = 2");
            }
            foreach (NotificationMapId n in maplist)
            {
                mapIds.Add(n.NRIUMDeviceMappingId);
            }
            return mapIds;
        }

        /// <summary>
        /// Same pattern for rows archived under the actionable notification limit, flag 1; it pairs
        /// with UpdateArchivedFromActionableNotificationLimitAcknowledgement.
        /// </summary>
        public System.Collections.Generic.List<int> GetAllPendingAcknowldgeNotificationsOfArchivedFromActionableNotificationLimit()
        {
            System.Collections.Generic.List<NotificationMapId> maplist;

            System.Collections.Generic.List<int> mapIds = new System.Collections.Generic.List<int>();
            lock (GetConnection)
            {
                maplist =
                    GetConnection.Query<NotificationMapId>("Select NRIUMDeviceMappingId From [NotificationsArchiveInfo] where IsArchivedFromActionableNotificationLimit = 1");
            }
            foreach (NotificationMapId n in maplist)
            {
                mapIds.Add(n.NRIUMDeviceMappingId);
            }
            return mapIds;
        }

        /// <summary>
        /// Marks each given id acknowledged (flag 3) with one UPDATE per id under a single lock.
        /// Ids that are not in the table match no row, and an empty list does nothing.
        /// </summary>
        public void UpdateOtherDevicesNotificationsArchiveInfoAcknowledgement(System.Collections.Generic.List<int> acknowledgedNotificaitons)
        {
            lock (GetConnection)
            {
                foreach (int id in acknowledgedNotificaitons)
                {
                    // Query runs the UPDATE statement, and its returned list is discarded.
                    GetConnection.Query<NotificationsArchiveInfo>(
                        "Update [NotificationsArchiveInfo] set IsOtherDeviceArchiveAcknowledged = 3 where NRIUMDeviceMappingId= ? ",
                        id);
                }
            }
        }

        public void UpdateArchivedFromActionableNotificationLimitAcknowledgement(System.Collections.Generic.List<int> acknowledgedNotificaitons)
        {
            lock (GetConnection)
            {
                foreach (int id in acknowledgedNotificaitons)
                {
                    // Moves each given id from pending 1 to acknowledged 2, one statement per id.
                    GetConnection.Query<NotificationsArchiveInfo>(
                        "Update [NotificationsArchiveInfo] set IsArchivedFromActionableNotificationLimit = 2 where NRIUMDeviceMappingId= ? ",
                        id);
                }
            }
        }


        /// <summary>
        /// Deletes from the NotificationsInfo table by NotificationToken, not by mapping id. The id
        /// only labels the change event, which is raised with the archive category when
        /// fireUpdateEvent is true and at least one row was deleted.
        /// </summary>
        public void DeleteNotificationInfo(bool fireUpdateEvent, int NRIUMDeviceMappingId, string token)
        {
            int deleteAt = 0;
            lock (GetConnection)
            {
                deleteAt = GetConnection.Execute("Delete from [NotificationsInfo] where NotificationToken= ? ", token);
            }

            if (deleteAt > 0 & fireUpdateEvent)
                NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(NRIUMDeviceMappingId, 0, NotificationCategory.NotificationsArchiveInfo, NSActions.Delete), NRIUMDeviceMappingId);
        }

        /// <summary>
        /// Marks the listed archive rows read and sets IsOthersReadAcknoledged to 2. Example: "12,
        /// 15,,20" splits into 12, 15 and 20 after trimming and dropping empty pieces, giving
        /// "?,?,?", so each id is bound as a parameter. Null input is treated as empty.
        /// </summary>
        public void ReadBulkArchiveNS(string dataToRead)
        {
            object[] ids = (dataToRead ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => (object)x.Trim()).ToArray();
            string placeholders = string.Join(",", ids.Select(x => "?"));
            lock (GetConnection)
            {
                GetConnection.Execute("Update [NotificationsArchiveInfo] set IsRead = 1, IsOthersReadAcknoledged = 2  where NRIUMDeviceMappingId in (" + placeholders + ")", ids);
            }
        }
        /// <summary>
        /// Mirror of ReadBulkArchiveNS that clears IsRead and sets IsOthersUnReadAcknoledged to 2.
        /// </summary>
        public void UnReadBulkArchiveNS(string dataToRead)
        {
            object[] ids = (dataToRead ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => (object)x.Trim()).ToArray();
            string placeholders = string.Join(",", ids.Select(x => "?"));
            lock (GetConnection)
            {
                GetConnection.Execute("Update [NotificationsArchiveInfo] set IsRead = 0, IsOthersUnReadAcknoledged = 2  where NRIUMDeviceMappingId in (" + placeholders + ")", ids);
            }
        }

        /// <summary>
        /// Inserts or replaces one archive row and returns InsertOrReplace's row count. It first
        /// sends to trash the oldest rows that would push the table past MaxArchiveNSCount,
        /// counting the new row as one more.
        /// </summary>
        public int SaveNotificationsArchiveInfo(NotificationsArchiveInfo aNotificationsArchiveInfo)
        {
            int countIn = 0;
            int state = 0;

            System.Collections.Generic.List<NotificationsArchiveInfo> otherNotificationsArchive = new System.Collections.Generic.List<NotificationsArchiveInfo>();
            lock (GetConnection)
            {
                int.TryParse(Convert.ToString(GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From [NotificationsArchiveInfo]")), out countIn);
            }
            countIn = countIn + 1;
            if (countIn > AppSettings.MaxArchiveNSCount)
            {
                // Example: Max 50 with 50 saved gives countIn 51 and state 1, so the single oldest
                // row by NotificationRequestId goes to trash. With 49 saved, the else branch
                // inserts directly.
                state = countIn - AppSettings.MaxArchiveNSCount;
                lock (GetConnection)
                {
                    otherNotificationsArchive = GetConnection.Query<NotificationsArchiveInfo>("Select * From [NotificationsArchiveInfo] order by NotificationRequestId asc limit ?", state);
                }

                // Collects the trashed mapping ids into a comma-separated list such as "5,8,9".
                // The i < j test leaves the comma off after the last id.
                string dataToConcatProprabe = "";
                int i = 0;
                int j = otherNotificationsArchive.Count - 1;
                NotificationsTrashInfo nsTrashInfo = new NotificationsTrashInfo();
                foreach (NotificationsArchiveInfo ns in otherNotificationsArchive)
                {
                    // Each row is written to trash through SaveNotificationsTrashInfo before the
                    // bulk delete call below.
                    nsTrashInfo.SaveNotificationsTrashInfo(ns.ConvertToNotificationsTrashInfo());
                    dataToConcatProprabe += ns.NRIUMDeviceMappingId;
                    if (i < j) dataToConcatProprabe += ",";
                    i = i + 1;
                }
                // The inherited bulk delete is skipped when the query returned nothing, so it
                // never receives an empty string.
                if(otherNotificationsArchive.Count>0) BulkDeleteNotificationsFromTable(dataToConcatProprabe);
                lock (GetConnection)
                {
                    return GetConnection.InsertOrReplace(aNotificationsArchiveInfo);
                }
            }
            else
            {
                lock (GetConnection)
                {
                    return GetConnection.InsertOrReplace(aNotificationsArchiveInfo);
                }
            }

        }

        /// <summary>
        /// Copies the shared fields from any notification into an archive row. State and the two
        /// acknowledgement flags keep their defaults.
        /// </summary>
        public NotificationsArchiveInfo(AbstractNotification ns)
        {
            Table = NotificationCategory.NotificationsArchiveInfo;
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

        /// <summary>
        /// Hard delete by mapping id; no change event is raised.
        /// </summary>
        public void DeleteNotificationArchiveInfo(int NRIUMDeviceMappingId)
        {
            int deleteAt = 0;
            lock (GetConnection)
            {
                deleteAt = GetConnection.Execute("Delete from [NotificationsArchiveInfo] where NRIUMDeviceMappingId= ? ", NRIUMDeviceMappingId);
            }
        }

        /// <summary>
        /// Soft delete: the row stays, but IsPerminantDelete becomes 1. A delete event for the
        /// archive category is raised only when a row matched.
        /// </summary>
        public void DeleteNotificationArchiveInfo(NotificationsArchiveInfo aNotificationsTrashInfo)
        {
            int deleteAt = 0;
            lock (GetConnection)
            {
                // It is just a soft delete
                deleteAt = GetConnection.Execute("Update [NotificationsArchiveInfo] set IsPerminantDelete = 1  where NRIUMDeviceMappingId= ? ", aNotificationsTrashInfo.NRIUMDeviceMappingId);
            }
            if (deleteAt > 0)
            {
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(NotificationCategory.NotificationsArchiveInfo, aNotificationsTrashInfo.NRIUMDeviceMappingId);
            }
        }

        /// <summary>
        /// Builds a row for the active notifications table from this archive row, including State.
        /// The acknowledgement flags are not carried over.
        /// </summary>
        public NotificationsInfo ConvertToNotificationsInfo()
        {
            NotificationsInfo aNotificationsInfo = new NotificationsInfo()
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
                IsWebArchival = IsWebArchival,
                IsRead = IsRead
            };
            return aNotificationsInfo;
        }

        /// <summary>
        /// Builds a trash row including State; SaveNotificationsArchiveInfo uses it when trimming
        /// the oldest rows.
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
                IsWebArchival = IsWebArchival,
                IsRead = IsRead
            };
            return aNotificationsTrashInfo;
        }

        #endregion Methods
    }
}
