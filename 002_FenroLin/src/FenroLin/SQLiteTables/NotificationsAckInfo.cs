/*
 * Stores acknowledged notifications in a capped SQLite table and moves the oldest rows into the
 * archive when the cap would be passed. SaveNotificationsAcknowledgements counts the saved rows
 * and compares saved plus incoming with AppSettings.MaxAcknowledgementNSCount. It archives the
 * oldest rows by NotificationRequestId through NotificationsArchiveInfo, then upserts the incoming
 * list. The copy constructor and converters move the shared notification fields between the ack,
 * archive and trash row types. Every database call runs inside lock on the inherited
 * GetConnection, so calls that lock that object run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MimeRo;
using MimeRo.Models;
using FenroLin.ViewControllers.Notifications;
using SQLite;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// Row type for the acknowledgement table; both constructors set Table to
    /// NotificationCategory.NotificationsAckInfo.
    /// </summary>
    public class NotificationsAckInfo : AbstractNotification
    {
        #region Properties
        /// <summary>
        /// AppName, NRIUMDeviceMappingDeleteIds, FenroLinKey and UserToken are not filled by the
        /// copy constructor and not carried by the converters below, so a row moved to another
        /// table loses them.
        /// </summary>
        public string AppName { get; set; }
        public string NRIUMDeviceMappingDeleteIds { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        #endregion Properties

        /// <summary>
        /// The text form shows only the mapping id.
        /// </summary>
        public override string ToString()
        {
            return " DeviceMapping ID " + NRIUMDeviceMappingId;
        }

        public NotificationsAckInfo() { Table = NotificationCategory.NotificationsAckInfo; }

        /// <summary>
        /// Saves the incoming acknowledgements, first moving the oldest saved rows to the archive
        /// when saved plus incoming is above MaxAcknowledgementNSCount. When incoming alone exceeds
        /// the limit, notificationsList is changed in place.
        /// </summary>
        public void SaveNotificationsAcknowledgements(bool raiseChanges, List<NotificationsAckInfo> notificationsList)
        {
            int countIn = 0;
            int sumNs = 0;

            List<NotificationsAckInfo> otherNotificationsAck = new List<NotificationsAckInfo>();
            
            // get acknowledged count
            lock (GetConnection)
            {
                // countIn is the number of rows already saved, counted by mapping id.
                int.TryParse(Convert.ToString(GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From [NotificationsAckInfo]")), out countIn);
            } 
            // sum of incoming and already saved acknowledgements
            sumNs = countIn + notificationsList.Count;
            
            // check if that is greater than the acknowledged max database limit
            if (sumNs > AppSettings.MaxAcknowledgementNSCount)
            {
                // incoming alone exceed the limit
                if (notificationsList.Count > AppSettings.MaxAcknowledgementNSCount)
                {
                    // get the oldest saved acknowledgements
                    lock (GetConnection)
                    {
                        // Incoming alone overflows. Example with Max 100, 40 saved and 130
                        // incoming: this query returns up to 100 of the oldest saved rows (here
                        // all 40), which are archived and then passed to DeleteNotification.
                        otherNotificationsAck = GetConnection.Query<NotificationsAckInfo>("Select * From [NotificationsAckInfo] order by NotificationRequestId asc limit ?", AppSettings.MaxAcknowledgementNSCount);
                    }

                    // move them into archive
                    NotificationsArchiveInfo nsArchiveInfo = new NotificationsArchiveInfo();
                    foreach (NotificationsAckInfo ns in otherNotificationsAck)
                    {
                        // Each archive save goes through SaveNotificationsArchiveInfo, which may
                        // itself push the oldest archive rows into trash when the archive is at
                        // its own cap.
                        nsArchiveInfo.SaveNotificationsArchiveInfo(ns.ConvertToNotificationsArchiveInfo());
                        // The row is copied to the archive before DeleteNotification is called
                        // with its mapping id, so its data is written out first.
                        DeleteNotification(true, ns.NRIUMDeviceMappingId);
                    }
                        
                    // move the oldest extra incoming into archive
                    int skipCount = notificationsList.Count - AppSettings.MaxAcknowledgementNSCount;
                    // skipCount is how far incoming alone overflows, 130 - 100 = 30 in the
                    // example. The 30 with the lowest NotificationRequestId are picked, and the
                    // ToList copy lets the loop below remove them from notificationsList without
                    // iterating the list it changes.
                    List<NotificationsAckInfo> deleteTheseFromincomingList = notificationsList.OrderBy(x=>x.NotificationRequestId).Take(skipCount).ToList();
                    foreach (NotificationsAckInfo ns in deleteTheseFromincomingList)
                    {
                        nsArchiveInfo.SaveNotificationsArchiveInfo(ns.ConvertToNotificationsArchiveInfo());
                        // After the removals 100 entries are left for the insert loop, and the
                        // caller sees the shorter list afterwards.
                        notificationsList.Remove(ns);
                    }

                }
                else // all incoming should be saved
                {
                    // free places = limit - already saved count
                    int numberOfMessagesToRemoveFromArchive = AppSettings.MaxAcknowledgementNSCount - countIn;
                    // Example with Max 100, 90 saved and 30 incoming: there are 10 free places, so
                    // 30 - 10 = 20 of the oldest saved rows are moved out. The 30 inserts then
                    // bring the table to 100.
                    int numberOfMessagesToMoveFromArchive = notificationsList.Count - numberOfMessagesToRemoveFromArchive;

                    // get the oldest saved acknowledgements
                    lock (GetConnection)
                    {
                        otherNotificationsAck = GetConnection.Query<NotificationsAckInfo>("Select * From [NotificationsAckInfo] order by NotificationRequestId asc limit ?", numberOfMessagesToMoveFromArchive);
                    }

                    // move them into archive
                    NotificationsArchiveInfo nsArchiveInfo = new NotificationsArchiveInfo();
                    foreach (NotificationsAckInfo ns in otherNotificationsAck)
                    {
                        nsArchiveInfo.SaveNotificationsArchiveInfo(ns.ConvertToNotificationsArchiveInfo());
                        DeleteNotification(true, ns.NRIUMDeviceMappingId);
                    }
                }

                // finally save the incoming acknowledgements
                lock (GetConnection)
                {
                    foreach(NotificationsAckInfo noti in notificationsList)
                    {
                        // InsertOrReplace overwrites a row that conflicts on a key instead of
                        // failing, so a re-sent acknowledgement does not raise a duplicate error.
                        GetConnection.InsertOrReplace(noti);
                    }
                }
            }
            else // within the limit, all of them are saved
            {
                // Within the limit nothing is archived. For example, 90 saved plus 10 incoming is
                // 100, which is not above the cap.
                lock (GetConnection)
                {
                    foreach (NotificationsAckInfo ns in notificationsList)
                    {
                        GetConnection.InsertOrReplace(ns);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the common fields from any notification type into an acknowledgement row. State
        /// and the four extra string properties are not copied.
        /// </summary>
        public NotificationsAckInfo(AbstractNotification ns)
        {
            Table = NotificationCategory.NotificationsAckInfo;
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
        /// Builds a new archive row from this one. Unlike ConvertToNotificationsTrashInfo, it does
        /// not carry State, and the archive-only flags keep their default of 0.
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
        /// Builds a trash row with the same fields plus State.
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
    }
}
