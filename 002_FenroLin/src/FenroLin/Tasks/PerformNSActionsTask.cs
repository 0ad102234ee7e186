/*
 * Sends a notification action (delete, delete all, read, unread) to the cloud endpoint named in
 * extras. Only after the server reports Success does it apply the same action to the local table
 * the notifications came from. Job fills credentials from EmployeeData and reads "nsAction",
 * "actionUrl", "IsReadOrUnread" and "NSFilterSectionCategory" from extras. It turns the category
 * into ContentFrom, runs the request, and on success calls PerformNsAction. Deletes from the main,
 * archive and ack tables move a trash copy into the trash table. Deletes from trash mark the
 * record permanent and remove it.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using FenroLin.ViewControllers.Notifications;
using Constants;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin.Tasks
{
    public class PerformNSActionsTask : CustomTask<AppRequestInputs, string>
    {
        private HttpClientRequestTask<AppRequestInputs, string> httpRequest;

        /// <summary>
        /// One helper instance per source table, chosen in PerformNsAction by Input.ContentFrom.
        /// </summary>
        private NotificationsInfo mainTable = new NotificationsInfo();
        private NotificationsArchiveInfo archiveTable = new NotificationsArchiveInfo();
        private NotificationsTrashInfo trashTable = new NotificationsTrashInfo();
        private NotificationsAckInfo ackTable = new NotificationsAckInfo();

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// Applies the action locally to every id in Input.NRIUMDeviceMappingIds. A ContentFrom
        /// outside 0 to 3, or an action not listed in a case, changes nothing. Job sets ContentFrom
        /// to (int)NotificationCategory, so these case numbers depend on that enum's values.
        /// </summary>
        public void PerformNsAction(NSActions action)
        {
            foreach (int intId in Input.NRIUMDeviceMappingIds)
            {
                switch (Input.ContentFrom)
                {
                    // main notifications table
                    case 0:
                        switch (action)
                        {
                            case NSActions.Delete:
                            case NSActions.DeleteAll:
                                // A null result, meaning no local row for this id, skips the id
                                // silently.
                                NotificationsInfo oDetails = mainTable.GetAllDetailsOfNS<NotificationsInfo>(intId);
                                if (oDetails != null)
                                {
                                    // The trash copy is saved with PendingAcknowledged before the
                                    // main row is deleted, so the notification exists in trash
                                    // before it leaves this table.
                                    NotificationsTrashInfo trashInfo = oDetails.ConvertToNotificationsTrashInfo();
                                    trashInfo.IsAcknowledged = Convert.ToInt32(IsAcknowledged.PendingAcknowledged);
                                    trashInfo.SaveNotificationsTrashInfo(trashInfo);
                                    oDetails.DeleteNotification(true, intId);
                                }
                                break;
                            case NSActions.Read:
                            case NSActions.UnRead:
                                // Read and UnRead share one call; the direction comes from
                                // Input.IsReadOrUnread, which Job copies from extras, not from the
                                // action value.
                                mainTable.ReadOrUnReadNS(intId, Input.IsReadOrUnread);
                                break;
                        }

                        break;
                    case 1: // archive table
                        switch (action)
                        {
                            case NSActions.Delete:
                            case NSActions.DeleteAll:
                                NotificationsArchiveInfo StrashInfo = archiveTable.GetAllDetailsOfNS<NotificationsArchiveInfo>(intId);
                                if (StrashInfo != null)
                                {
                                    // IsPerminantDelete is set to 0 on the archive record before
                                    // it is converted and saved to trash, and the archive row is
                                    // then deleted.
                                    StrashInfo.IsPerminantDelete = 0;
                                    trashTable.SaveNotificationsTrashInfo(StrashInfo.ConvertToNotificationsTrashInfo());
                                    archiveTable.DeleteNotificationArchiveInfo(StrashInfo);
                                }
                                break;
                            case NSActions.Read:
                            case NSActions.UnRead:
                                archiveTable.ReadOrUnReadNS(intId, Input.IsReadOrUnread);
                                break;
                        }
                        break;
                    case 2: // trash notifications
                        switch (action)
                        {
                            case NSActions.Delete:
                            case NSActions.DeleteAll:
                                NotificationsTrashInfo TStrashInfo = trashTable.GetAllDetailsOfNS<NotificationsTrashInfo>(intId);
                                if (TStrashInfo != null)
                                {
                                    // Deleting from trash sets IsPerminantDelete to 1 before the
                                    // record is removed; no copy is kept anywhere.
                                    TStrashInfo.IsPerminantDelete = 1;
                                    TStrashInfo.DeleteNotificationTrashInfo(TStrashInfo);
                                }
                                break;
                            case NSActions.Read:
                            case NSActions.UnRead:
                                trashTable.ReadOrUnReadNS(intId, Input.IsReadOrUnread);
                                break;
                        }
                        break;
                    case 3: // ack notifications table			
                        switch (action)
                        {
                            case NSActions.Delete:
                            case NSActions.DeleteAll:
                                // Handled the same way as the main table: save a
                                // pending-acknowledged trash copy, then delete the row.
                                NotificationsAckInfo oDetails = ackTable.GetAllDetailsOfNS<NotificationsAckInfo>(intId);
                                if (oDetails != null)
                                {
                                    NotificationsTrashInfo trashInfo = oDetails.ConvertToNotificationsTrashInfo();
                                    trashInfo.IsAcknowledged = Convert.ToInt32(IsAcknowledged.PendingAcknowledged);
                                    trashInfo.SaveNotificationsTrashInfo(trashInfo);
                                    oDetails.DeleteNotification(true, intId);
                                }
                                break;
                            case NSActions.Read:
                            case NSActions.UnRead:
                                ackTable.ReadOrUnReadNS(intId, Input.IsReadOrUnread);
                                break;
                        }

                        break;
                }
            }
        }

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                // Credentials always come from the EmployeeData singleton and overwrite any values
                // the caller set on input.
                EmployeeData eData;
                eData = EmployeeData.GetInstance();
                input.DeviceId = eData.DeviceId;
                input.FenroLinId = eData.FenroLinId;
                input.FenroLinKey = eData.FenroLinKey;
                input.UserToken = eData.UserToken;

                object actionT, tableT;
                extras.TryGetValue("nsAction", out actionT);
                // Unboxing casts a missing "nsAction" entry (null) into a NullReferenceException;
                // the catch below handles it.
                NSActions nsActionType = (NSActions)actionT;

                string actionUrl = null;

                // Every listed action needs "actionUrl". Read and UnRead also need an int
                // "IsReadOrUnread". For any other action value actionUrl stays null.
                switch (nsActionType)
                {
                    case NSActions.DeleteAll:
                    case NSActions.Delete:
                        object deleteUrl;
                        extras.TryGetValue("actionUrl", out deleteUrl);
                        actionUrl = deleteUrl.ToString();
                        break;
                    case NSActions.Read:
                    case NSActions.UnRead:
                        object statusActionType;
                        extras.TryGetValue("IsReadOrUnread", out statusActionType);
                        input.IsReadOrUnread = (int)statusActionType;
                        object readUnReadUrl;
                        extras.TryGetValue("actionUrl", out readUnReadUrl);
                        actionUrl = readUnReadUrl.ToString();
                        break;
                }

                extras.TryGetValue("NSFilterSectionCategory", out tableT);
                NotificationCategory category1 = (NotificationCategory)tableT;
                // For each of the four listed categories, ContentFrom equals the category's int
                // value; any other category leaves ContentFrom unchanged.
                switch (category1)
                {
                    case NotificationCategory.NotificationsInfo:
                        input.ContentFrom = (int)NotificationCategory.NotificationsInfo;
                        break;

                    case NotificationCategory.NotificationsArchiveInfo:
                        input.ContentFrom = (int)NotificationCategory.NotificationsArchiveInfo;
                        break;

                    case NotificationCategory.NotificationsTrashInfo:
                        input.ContentFrom = (int)NotificationCategory.NotificationsTrashInfo;
                        break;

                    case NotificationCategory.NotificationsAckInfo:
                        input.ContentFrom = (int)NotificationCategory.NotificationsAckInfo;
                        break;
                }

                httpRequest = new HttpClientRequestTask<AppRequestInputs, string>(this, Constants.URLS.CloudURI, actionUrl);
                httpRequest.Execute(input);



                // Local tables change only after the server confirms Success; on every other
                // status the local rows stay as they were.
                if (httpRequest.Result.Status == CustomTaskStatus.Success)
                {
                    PerformNsAction(nsActionType);
                    // Result is assigned after the local changes are made. Observers then receive
                    // the request's own status.
                    Result = httpRequest.Result;

                    NotifyTaskStatusToObserver(Result.Status);
                }
                else if (httpRequest.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    // In the NoConectivity, Exception and Failed branches Result is not assigned;
                    // only the status is forwarded.
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpRequest.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else if (httpRequest.Result.Status == CustomTaskStatus.Failed)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
                else
                {
                    // Any other status is kept in Result and forwarded unchanged.
                    Result = httpRequest.Result;
                    NotifyTaskStatusToObserver(Result.Status);
                }
            }
            catch (Exception e)
            {
                // Exceptions are only reported to the server; unlike the other branches, observers
                // get no status here.
                Debug.SendToServer(e);
            }
        }
    }
}
