/*
 * Trash counterpart of the archive sync. Job posts the pending local trash acknowledgements and
 * permanent deletions gathered by PrepareLocalChanges. On success it clears them locally, then
 * applies the server's newly trashed, permanently deleted, read and unread notifications. Each
 * newly trashed notification is saved to the trash table and deleted from the notification,
 * archive and acknowledgement tables. Observers receive RefreshData when any server change was
 * applied, Success otherwise, and nothing when the request fails or throws. A static lock private
 * to this class serialises runs.
 */
using System;
using System.Collections.Generic;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Analytics;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SyncNotificationsTrashInfoTask : CustomTask<AppRequestInputs, SyncNotificationsLists>
    {
        public SyncNotificationsTrashInfoTask() : base()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// One lock for every instance of this class, separate from the archive task's lock.
        /// </summary>
        static readonly object obj = new object();

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                lock (obj)
                {
                    HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists> httpClientRequestTask = new HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists>(this, Constants.URLS.CloudURI, Constants.URLS.GetTrashNotifications);
                    // The passed input is discarded. The freshly gathered object is reused after
                    // the call, so only the ids that were sent are acted on.
                    input = PrepareLocalChanges();
                    httpClientRequestTask.Execute(input);
                    if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                    {
                        SQLiteTables.NotificationsTrashInfo notificationTrashInfo = new SQLiteTables.NotificationsTrashInfo();
                        // The acknowledgements and permanent deletions sent in this request are
                        // applied only on success; a failed request leaves them pending for the
                        // next run.
                        if (input.NRIUMDeviceMappingIds != null && input.NRIUMDeviceMappingIds.Count > 0)
                        {
                            notificationTrashInfo.UpdateOtherDevicesNotificationsTrashInfoAcknowledgement(input.NRIUMDeviceMappingIds);
                        }
                        if(input.NRIUMDeviceMappingPerminentTrashIds != null && input.NRIUMDeviceMappingPerminentTrashIds.Count > 0)
                        {
                            // Permanently deleted trash rows are removed one id at a time, only
                            // after the server has accepted the list.
                            foreach(int id in input.NRIUMDeviceMappingPerminentTrashIds)
                            {
                                notificationTrashInfo.DeleteNotificationTrashInfoPerminantlyWhereNRIUMDeviceMappingId(id);
                            }
                        }
                        if (input.AcknowledgementPendingOtherDeviceMappingReadIds != null && input.AcknowledgementPendingOtherDeviceMappingReadIds.Count > 0)
                        {
                            notificationTrashInfo.UpdateOtherReadNotificationsInfoAcknowledgement(input.AcknowledgementPendingOtherDeviceMappingReadIds);
                        }
                        if (input.AcknowledgementPendingOtherDeviceMappingUnReadIds != null && input.AcknowledgementPendingOtherDeviceMappingUnReadIds.Count > 0)
                        {
                            notificationTrashInfo.UpdateOtherUnReadNotificationsInfoAcknowledgement(input.AcknowledgementPendingOtherDeviceMappingUnReadIds);
                        }

                        SyncNotificationsLists syncNotificationsListsData = httpClientRequestTask.Result.Data;
                        bool isNotificationsSynced = false;
                        if (syncNotificationsListsData.trashNotificationsSyncListNew != null && syncNotificationsListsData.trashNotificationsSyncListNew.Count > 0)
                        {
                            SQLiteTables.NotificationsArchiveInfo notificationsArchiveInfo = new SQLiteTables.NotificationsArchiveInfo();
                            SQLiteTables.NotificationsAckInfo notificationsAckInfo = new SQLiteTables.NotificationsAckInfo();
                            SQLiteTables.NotificationsInfo objNotification = new SQLiteTables.NotificationsInfo();
                            // Each incoming trashed row is saved with
                            // IsOtherDeviceTrashAcknowledged set to 2. Its mapping id is then
                            // deleted from the notifications, archive and acknowledgement tables.
                            // The three table helpers are created once, before the loop.
                            foreach (SQLiteTables.NotificationsTrashInfo objTrashed in syncNotificationsListsData.trashNotificationsSyncListNew)
                            {
                                objTrashed.IsOtherDeviceTrashAcknowledged = 2;
                                notificationTrashInfo.SaveNotificationsTrashInfo(objTrashed);
                                objNotification.DeleteNotification(true, objTrashed.NRIUMDeviceMappingId);
                                SQLiteTables.Applications objApp = new SQLiteTables.Applications();

                                notificationsArchiveInfo.DeleteNotificationArchiveInfo(objTrashed.NRIUMDeviceMappingId);
                                notificationsAckInfo.DeleteNotification(true, objTrashed.NRIUMDeviceMappingId);
                                isNotificationsSynced = true;
                            }
                        }
                        if (syncNotificationsListsData.permanentTrashNotificationsSyncListNew != null && syncNotificationsListsData.permanentTrashNotificationsSyncListNew.Count > 0)
                        {
                            // Server-side permanent deletions remove the matching local trash rows
                            // by mapping id.
                            foreach (int objTrashNRIUMId in syncNotificationsListsData.permanentTrashNotificationsSyncListNew)
                            {
                                notificationTrashInfo.DeleteNotificationTrashInfoPerminantlyWhereNRIUMDeviceMappingId(objTrashNRIUMId);
                                isNotificationsSynced = true;
                            }
                        }
                        if (syncNotificationsListsData.readNotificationsIdsList != null && syncNotificationsListsData.readNotificationsIdsList.Count > 0)
                        {
                            // Read ids update the trash table and the view list first, then the
                            // unread ids are applied the same way.
                            notificationTrashInfo.ReadOrUnreadNS(syncNotificationsListsData.readNotificationsIdsList, (int)NotificationReadState.Read);
                            isNotificationsSynced = true;
                            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsTrashInfo, NSActions.Read), syncNotificationsListsData.readNotificationsIdsList);
                        }
                        if (syncNotificationsListsData.unReadNotificationsIdsList != null && syncNotificationsListsData.unReadNotificationsIdsList.Count > 0)
                        {
                            notificationTrashInfo.ReadOrUnreadNS(syncNotificationsListsData.unReadNotificationsIdsList, (int)NotificationReadState.UnRead);
                            isNotificationsSynced = true;
                            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsAckInfo, NSActions.UnRead), syncNotificationsListsData.unReadNotificationsIdsList);
                        }
                        // Result keeps the server's data and a Success status even when observers
                        // receive RefreshData.
                        Result.Data = httpClientRequestTask.Result.Data;
                        Result.Status = CustomTaskStatus.Success;
                        if (isNotificationsSynced)
                        {
                            NotifyTaskStatusToObserver(CustomTaskStatus.RefreshData);
                        }
                        else
                        {
                            NotifyTaskStatusToObserver(Result.Status);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only reported; the lock is released and no status is notified.
                Exceptions.Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Uses the same identity fields as the archive task, plus trash-specific pending lists.
        /// These cover other-device trash acknowledgements, notifications permanently deleted from
        /// trash, and read (argument 1) and unread (argument 0) acknowledgements.
        /// </summary>
        public AppRequestInputs PrepareLocalChanges()
        {
            EmployeeData ed = EmployeeData.GetInstance();

            AppRequestInputs inputs = new AppRequestInputs();
            inputs.DeviceId = ed.DeviceId;
            inputs.FenroLinId = ed.FenroLinId;
            inputs.FenroLinKey = ed.FenroLinKey;
            inputs.UserToken = ed.UserToken;
            inputs.AppVersion = Constants.Configuration.AppVersion;
            inputs.EmployeeId = ed.EmpId;
            SQLiteTables.NotificationsTrashInfo objTrashInfo = new SQLiteTables.NotificationsTrashInfo();

            inputs.NRIUMDeviceMappingIds = objTrashInfo.GetAllPendingAcknowldgeNotificationsOfOthersTrashedInfo();

            inputs.NRIUMDeviceMappingPerminentTrashIds = objTrashInfo.GetAllPermenantDeletedFromTrashNotifications();

            inputs.AcknowledgementPendingOtherDeviceMappingReadIds = objTrashInfo.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(1);

            inputs.AcknowledgementPendingOtherDeviceMappingUnReadIds = objTrashInfo.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(0);
            return inputs;
        }
    }
}
