/*
 * Syncs notification archive state with the server in both directions. Job gathers pending local
 * acknowledgements through PrepareLocalChanges and posts them to the archive endpoint. On success
 * it marks those same ids acknowledged, then applies the server's new archive entries and its read
 * and unread ids, both to SQLite and to the list returned by
 * NotificationsListView.GetNotifications(). Observers get RefreshData when anything from the
 * server was applied and Success otherwise. A non-success response changes nothing and notifies no
 * one. A static lock keeps runs of this class from overlapping.
 */
using System;
using System.Collections.Generic;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Analytics;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SyncNotificationsArchiveInfoTask : CustomTask<AppRequestInputs, SyncNotificationsLists>
    {
        public SyncNotificationsArchiveInfoTask() : base()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// This lock is shared by every instance, so Job bodies of all
        /// SyncNotificationsArchiveInfoTask objects run one at a time. The trash task holds its own
        /// lock and can run alongside.
        /// </summary>
        static readonly object obj = new object();

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                lock (obj)
                {
                    HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists> httpClientRequestTask = new HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists>(this, Constants.URLS.CloudURI, Constants.URLS.GetArchiveNotifications);
                    // The passed input is replaced by a freshly gathered one. The same object is
                    // reused after the call, so only the ids that were actually sent get marked
                    // acknowledged.
                    input = PrepareLocalChanges();
                    httpClientRequestTask.Execute(input);
                    if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                    {
                        SQLiteTables.NotificationsArchiveInfo notificationArchiveInfo = new SQLiteTables.NotificationsArchiveInfo();
                        // Acknowledgement flags are updated only after a successful response. If
                        // the request fails, the ids stay pending and the next PrepareLocalChanges
                        // picks them up again.
                        if (input.NRIUMDeviceMappingIds != null && input.NRIUMDeviceMappingIds.Count > 0)
                        {
                            notificationArchiveInfo.UpdateOtherDevicesNotificationsArchiveInfoAcknowledgement(input.NRIUMDeviceMappingIds);
                        }
                        if (input.AcknowledgementPendingOtherDeviceMappingReadIds != null && input.AcknowledgementPendingOtherDeviceMappingReadIds.Count > 0)
                        {
                            notificationArchiveInfo.UpdateOtherReadNotificationsInfoAcknowledgement(input.AcknowledgementPendingOtherDeviceMappingReadIds);
                        }
                        if (input.AcknowledgementPendingOtherDeviceMappingUnReadIds != null && input.AcknowledgementPendingOtherDeviceMappingUnReadIds.Count > 0)
                        {
                            notificationArchiveInfo.UpdateOtherUnReadNotificationsInfoAcknowledgement(input.AcknowledgementPendingOtherDeviceMappingUnReadIds);
                        }
                        if (input.NRIUMDeviceMappingIdsOfIsArchivedFromActionableNotificationLimit != null && input.NRIUMDeviceMappingIdsOfIsArchivedFromActionableNotificationLimit.Count > 0)
                        {
                            notificationArchiveInfo.UpdateArchivedFromActionableNotificationLimitAcknowledgement(input.NRIUMDeviceMappingIdsOfIsArchivedFromActionableNotificationLimit);
                        }
                        SyncNotificationsLists syncNotificationsListsData = httpClientRequestTask.Result.Data;
                        bool isNotificationsSynced = false;
                        if (syncNotificationsListsData.archiveNotificationsSyncListNew != null && syncNotificationsListsData.archiveNotificationsSyncListNew.Count > 0)
                        {
                            foreach (SQLiteTables.NotificationsArchiveInfo objArc in syncNotificationsListsData.archiveNotificationsSyncListNew)
                            {
                                // Each incoming row is stored with
                                // IsOtherDeviceArchiveAcknowledged set to 2, then
                                // DeleteNotificationInfo is called with its mapping id and token.
                                objArc.IsOtherDeviceArchiveAcknowledged = 2;
                                notificationArchiveInfo.SaveNotificationsArchiveInfo(objArc);
                                notificationArchiveInfo.DeleteNotificationInfo(true, objArc.NRIUMDeviceMappingId, objArc.NotificationToken);
                                isNotificationsSynced = true;
                            }
                            // The whole incoming list goes to the view once, after the loop, cast
                            // to AbstractNotification and tagged as an Insert change.
                            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsArchiveInfo, NSActions.Insert), syncNotificationsListsData.archiveNotificationsSyncListNew.ConvertAll(notification => (SQLiteTables.AbstractNotification)notification));
                        }
                        if (syncNotificationsListsData.readNotificationsIdsList != null && syncNotificationsListsData.readNotificationsIdsList.Count > 0)
                        {
                            // Read ids are applied first and unread ids second, each to the table
                            // and to the view list.
                            notificationArchiveInfo.ReadOrUnreadNS(syncNotificationsListsData.readNotificationsIdsList, (int)NotificationReadState.Read);
                            isNotificationsSynced = true;
                            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsArchiveInfo, NSActions.Read), syncNotificationsListsData.readNotificationsIdsList);
                        }

                        if (syncNotificationsListsData.unReadNotificationsIdsList != null && syncNotificationsListsData.unReadNotificationsIdsList.Count > 0)
                        {
                            notificationArchiveInfo.ReadOrUnreadNS(syncNotificationsListsData.unReadNotificationsIdsList, (int)NotificationReadState.UnRead);
                            isNotificationsSynced = true;
                            NotificationsListView.GetNotifications().UpdateCollectionWith(new NotificationChange(0, 0, NotificationCategory.NotificationsArchiveInfo, NSActions.UnRead), syncNotificationsListsData.unReadNotificationsIdsList);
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
                // An exception thrown inside the lock is only reported. The lock is released as
                // the lock statement exits, and no status is notified.
                Exceptions.Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Builds the request from the identity fields of the EmployeeData singleton and four lists
        /// of pending ids. The argument 1 gives the read list and 0 gives the unread list, matching
        /// the fields they fill.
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

            SQLiteTables.NotificationsArchiveInfo objArchiveInfo = new SQLiteTables.NotificationsArchiveInfo();

            inputs.NRIUMDeviceMappingIds = objArchiveInfo.GetAllPendingAcknowldgeNotificationsOfOthersArchivedInfo();

            inputs.NRIUMDeviceMappingIdsOfIsArchivedFromActionableNotificationLimit = objArchiveInfo.GetAllPendingAcknowldgeNotificationsOfArchivedFromActionableNotificationLimit();

            inputs.AcknowledgementPendingOtherDeviceMappingReadIds = objArchiveInfo.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(1);

            inputs.AcknowledgementPendingOtherDeviceMappingUnReadIds = objArchiveInfo.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(0);

            return inputs;
        }
    }
}
