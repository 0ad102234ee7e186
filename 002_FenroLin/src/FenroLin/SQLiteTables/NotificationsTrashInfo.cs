/*
 * Stores trashed notifications in the SQLite table NotificationsTrashInfo and moves their field
 * values to and from the other notification record types. Rows are flagged through integer columns
 * rather than removed right away: permanent deletion sets IsPerminantDelete to 1, and read changes
 * and other-device trash acknowledgements set marker values that the getter methods later query by
 * id. Comma-separated id lists pass through ToIdList before they are built into bulk UPDATE
 * statements. Every database call runs while holding a lock on GetConnection, so concurrent
 * callers on the shared connection take turns. Saving a row first flags the oldest rows when the
 * table would grow past AppSettings.MaxTrashNSCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MimeRo.Models;
using SQLite;

namespace FenroLin.SQLiteTables
{
    public class NotificationsTrashInfo : AbstractNotification
    {
        /// <summary>
        /// The code in this class uses 2 for a pending acknowledgement, which
        /// GetAllPendingAcknowldgeNotificationsOfOthersTrashedInfo selects, and writes 3 once
        /// UpdateOtherDevicesNotificationsTrashInfoAcknowledgement records it; the constructors
        /// leave it at 0.
        /// </summary>
        public Int32 IsOtherDeviceTrashAcknowledged { get; set; }

        public NotificationsTrashInfo()
        {
            // Tags the record with its category so shared notification code can tell which table
            // it belongs to.
            Table = NotificationCategory.NotificationsTrashInfo;
        }

        /// <summary>
        /// Builds a trash record from a notification of any record type by copying each shared
        /// field; IsOtherDeviceTrashAcknowledged is not copied and starts at 0.
        /// </summary>
        public NotificationsTrashInfo(AbstractNotification ns)
        {
            Table = NotificationCategory.NotificationsTrashInfo;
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
        /// Copies the shared fields into a new archive record so the notification can leave the
        /// trash; the trash-only acknowledgement flag is dropped.
        /// </summary>
        public NotificationsArchiveInfo ConvertToNotificationsArchiveInfo()
        {
            var ns = new NotificationsArchiveInfo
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
            return ns;
        }
        /// <summary>
        /// Same field copy as the archive conversion, aimed at the main notifications table, for
        /// example when a trashed item is restored.
        /// </summary>
        public NotificationsInfo ConvertToNotificationsInfo()
        {
            var ns = new NotificationsInfo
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
            return ns;
        }
        /// <summary>
        /// Same field copy again, producing an acknowledgement record.
        /// </summary>
        public NotificationsAckInfo ConvertToNotificationsAckInfo()
        {
            var ns = new NotificationsAckInfo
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
            return ns;
        }

        public void DeleteNotificationTrashInfoPerminantlyWhereNRIUMDeviceMappingId(int id)
        {
            lock (GetConnection)
            {
                // This statement really removes the row, unlike DeleteNotificationTrashInfo, which
                // only flags it; the result list Query returns is thrown away.
                GetConnection.Query<NotificationsTrashInfo>
                (

                    "Delete from [NotificationsTrashInfo] where NRIUMDeviceMappingId= '"
                    + id.ToString()
                    +
                    "' "
                );
            }
        }

        /// <summary>
        /// Works on the NotificationsInfo table, not the trash table, for instance once a
        /// notification has been moved into the trash.
        /// </summary>
        public void DeleteNotificationInfo(bool fireUpdateEvent, int NRIUMDeviceMappingId)
        {
            var c = 0;
            lock (GetConnection)
            {

                // Execute returns the number of rows changed, so c stays 0 when no row had this
                // id.
                c = GetConnection.Execute

                ("Delete from [NotificationsInfo] where NRIUMDeviceMappingId= '"
                 + NRIUMDeviceMappingId.ToString()
                 +
                 "' "
                );
            }

            // The event fires only when the caller asks for it and a row was actually removed, so
            // listeners never hear about ids that were absent.
            if (fireUpdateEvent && c > 0)
            {
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(NotificationCategory.NotificationsInfo, NRIUMDeviceMappingId);
            }
        }

        //keeps only the numeric ids of a comma separated list
        private static String ToIdList(String ids)
        {
            // A null or empty input gives an empty string.
            if (String.IsNullOrEmpty(ids))
                return String.Empty;
            // Tokens are trimmed and kept only if they parse as 64-bit integers, so " 4, x,7"
            // becomes "4,7" and only numbers reach the IN list the bulk updates build.
            return String.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => Int64.TryParse(s, out _)));
        }

        /// <summary>
        /// Marks the listed trash rows as read and sets IsOthersReadAcknoledged to 2.
        /// </summary>
        public void ReadBulkTrashNS(String dataToRead)
        {
            lock (GetConnection)
            {
                GetConnection.Execute
                 ("Update [NotificationsTrashInfo] set IsRead = 1, IsOthersReadAcknoledged = 2  where NRIUMDeviceMappingId in ("
               
                 + ToIdList(dataToRead)
                 + ")"
                 );


            }
        }

        /// <summary>
        /// Reverse of ReadBulkTrashNS: clears IsRead and sets IsOthersUnReadAcknoledged to 2 for
        /// the listed ids.
        /// </summary>
        public void UnReadBulkTrashNS(String dataToRead)
        {
            lock (GetConnection)
            {
                GetConnection.Execute

                 ("Update [NotificationsTrashInfo] set IsRead = 0, IsOthersUnReadAcknoledged = 2  where NRIUMDeviceMappingId in ("
               
                 + ToIdList(dataToRead)
                 + ")"
                 );

            }
        }

        /// <summary>
        /// Only flags the rows; GetAllPermenantDeletedFromTrashNotifications later collects the
        /// flagged ids.
        /// </summary>
        public void BulkPerminantDeleteNS(String dataToDelete)
        {
            lock (GetConnection)
            {
                GetConnection.Execute

                 ("Update [NotificationsTrashInfo] set IsPerminantDelete = 1  where NRIUMDeviceMappingId in ("

                 + ToIdList(dataToDelete)
                 + ")"
                 );
            }
        }

        public List<int> GetAllPendingAcknowldgeNotificationsOfOthersTrashedInfo()
        {
            lock (GetConnection)
            {
                // Only the id column is selected, so the rows are read into the small
                // NotificationMapId type instead of full records.
                List<NotificationMapId> notificationMaps = GetConnection.Query<NotificationMapId>
                (

                    "Select NRIUMDeviceMappingId From [NotificationsTrashInfo] where IsOtherDeviceTrashAcknowledged = 2"
                );
                // Copies the ids out while still holding the lock; if no row matches, the list
                // comes back empty, not null.
                List<int> mapIds = new List<int>();
                foreach (var item in notificationMaps)
                {
                    mapIds.Add(item.NRIUMDeviceMappingId);
                }
                return mapIds;
            }
        }
        //this method will be used to get all the entries which will then find out the message object
        //this will help to find out the notifications which NRIUMDEVICEMAPPING id which are lying in nsinfo and not deleted
        //these notifications will then be deleted
        public List<int> GetAllPermenantDeletedFromTrashNotifications()
        {
            lock (GetConnection)
            {
                // Rows flagged by BulkPerminantDeleteNS, DeleteNotificationTrashInfo or the size
                // cap in SaveNotificationsTrashInfo all show up here.
                List<NotificationMapId> notificationMaps = GetConnection.Query<NotificationMapId>
                (

                    "Select NRIUMDeviceMappingId From [NotificationsTrashInfo] where IsPerminantDelete = 1"
                );
                List<int> mapIds = new List<int>();
                foreach (var item in notificationMaps)
                {
                    mapIds.Add(item.NRIUMDeviceMappingId);
                }
                return mapIds;
            }
        }
        public void UpdateOtherDevicesNotificationsTrashInfoAcknowledgement(List<int> acknowledgedNotificaitons)
        {
            lock (GetConnection)
            {
                // Runs one UPDATE per id inside a single lock, so no other caller can slip in
                // partway through the batch; an empty list changes nothing.
                foreach (var item in acknowledgedNotificaitons)
                {
                    GetConnection.Query<NotificationsInfo>
                    (

                        "Update [NotificationsTrashInfo] set IsOtherDeviceTrashAcknowledged = 3 where NRIUMDeviceMappingId= '"
                        + item.ToString()
                        +
                        "' "
                    );
                }

            }
        }
        /// <summary>
        /// Despite the name, this sets the permanent-delete flag and leaves the row in the table.
        /// </summary>
        public void DeleteNotificationTrashInfo(NotificationsTrashInfo aNotificationsTrashInfo)
        {

            var i = 0;
            lock (GetConnection)
            {
                i = GetConnection.Execute

                ("Update [NotificationsTrashInfo] set IsPerminantDelete = 1  where NRIUMDeviceMappingId= '"
                 + aNotificationsTrashInfo.NRIUMDeviceMappingId.ToString()
                 +
                 "' "
                 );
            }

            // Raises the delete event under the trash category only if an existing row was
            // flagged.
            if(i > 0)
            {
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(NotificationCategory.NotificationsTrashInfo, aNotificationsTrashInfo.NRIUMDeviceMappingId);
            }

        }

        public void SaveNotificationsTrashInfo(NotificationsTrashInfo aNotificationsTrashInfo)
        {
            var count = 0;
            var deleteCount = 0;


            var getFromDb = new List<NotificationsTrashInfo>();
            lock (GetConnection)
            {
                // Counts every row in the table, flagged rows included; if the scalar does not
                // parse, count stays 0.
                Int32.TryParse(Convert.ToString(GetConnection.ExecuteScalar<int>
               (
                "Select count(NRIUMDeviceMappingId) From [NotificationsTrashInfo]")), out count
                );
            }

            // Adds one for the row about to be inserted, so the check measures the size after the
            // insert.
            count += 1;

            // For example, with a limit of 100 and 100 rows already stored, count is 101,
            // deleteCount becomes 1, and the single row with the lowest NotificationRequestId is
            // flagged.
            if (count > AppSettings.MaxTrashNSCount)
            {
                deleteCount = count - AppSettings.MaxTrashNSCount;

                lock (GetConnection)
                {
                    // Ordering ascending by NotificationRequestId picks the oldest requests first,
                    // and the limit takes just enough rows to get back under the cap.
                    getFromDb = GetConnection.Query<NotificationsTrashInfo>
               ("Select NRIUMDeviceMappingId From [NotificationsTrashInfo] order by NotificationRequestId asc limit " + deleteCount
               );
                }
                //I will delete it after  receiving an ack 
                String data = "";
                var j = 0;
                // maxIndex lets the loop put a comma between ids but not after the last one, so
                // ids 4 and 7 become "4,7".
                var maxIndex = getFromDb.Count - 1;
                foreach (var item in getFromDb)
                {
                    data = data + item.NRIUMDeviceMappingId;
                    if (j < maxIndex)
                        data += ",";
                    j++;
                }
                // BulkPerminantDeleteNS is called only when rows were found.
                if (getFromDb.Count > 0)
                    BulkPerminantDeleteNS(data);
                lock (GetConnection)
                {
                    // The new row is written after the old ones have been flagged; InsertOrReplace
                    // overwrites any existing row that has the same key.
                    GetConnection.InsertOrReplace(aNotificationsTrashInfo);
                }
            }
            else
            {
                lock (GetConnection)
                {
                    // Below the cap, the record is written with no flagging step.
                    GetConnection.InsertOrReplace(aNotificationsTrashInfo);
                }
            }
        }
    }



}
