/*
 * Runs a two-way sync of acknowledgement and read state for acknowledgement notifications. Under a
 * lock shared by all instances, it builds a fresh request from pending local changes and posts it
 * to the GetAckNotifications endpoint. On success it clears the pending flags it sent, then
 * applies the server's acknowledgements and read/unread id lists to the ack table and the
 * notifications list view. Observers get RefreshData when server data changed anything locally,
 * otherwise Success. Non-success responses and exceptions notify no one.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using FenroLin.ViewControllers.Notifications;
using Constants;
using MimeRo.Models;

namespace FenroLin.Tasks
{
	public class SyncNotificationsAckInfoTask : CustomTask<AppRequestInputs, SyncNotificationsLists>
	{
		public SyncNotificationsAckInfoTask()
		{
		}

		protected override string GetGAAction()
		{
			return GetClassName();
		}

		protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
		{
            try
            {
                // The static lock lets only one sync run at a time in the process, so two runs
                // cannot gather and send the same pending ids.
                lock (obj)
                {
                    var httpRequest = new HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists>(this,
                        Constants.URLS.CloudURI, Constants.URLS.GetAckNotifications);
                    
                    // The input parameter is discarded and replaced with a request built from
                    // local pending state.
                    input = PrepareLocalChanges();
                    httpRequest.Execute(input);
                    if (httpRequest.Result.Status == CustomTaskStatus.Success)
                    {

                        NotificationsAckInfo notificationsTable = new NotificationsAckInfo();
                        SyncNotificationsLists data = httpRequest.Result.Data;

                        // The ids that were sent are marked acknowledged only after Success. On
                        // failure they stay pending and are collected again by the next run.
                        if (input.NRIUMDeviceMappingIds != null && input.NRIUMDeviceMappingIds.Count > 0)
                        {
                            notificationsTable.UpdateNotificationsInfoAcknowledgement(
                                input.NRIUMDeviceMappingIds);
                        }

                        if (input.AcknowledgementPendingOtherDeviceMappingReadIds != null &&
                            input.AcknowledgementPendingOtherDeviceMappingReadIds.Count > 0)
                        {
                            notificationsTable.UpdateOtherReadNotificationsInfoAcknowledgement(
                                input.AcknowledgementPendingOtherDeviceMappingReadIds); // read
                        }

                        if (input.AcknowledgementPendingOtherDeviceMappingUnReadIds != null &&
                            input.AcknowledgementPendingOtherDeviceMappingUnReadIds.Count > 0)
                        {
                            notificationsTable.UpdateOtherUnReadNotificationsInfoAcknowledgement(
                                input.AcknowledgementPendingOtherDeviceMappingUnReadIds); // unread
                        }

                        // Only changes that came from the server set this flag; clearing local
                        // pending flags above does not trigger RefreshData.
                        bool localChanges = false;
                        if (data.ackNotificationsSyncList != null && data.ackNotificationsSyncList.Count > 0)
                        {
                            notificationsTable.SaveNotificationsAcknowledgements(true, data.ackNotificationsSyncList);
                            localChanges = true;
                        }

                        if (data.readNotificationsIdsList != null && data.readNotificationsIdsList.Count > 0)
                        {
                            // Each server list updates both the stored rows and the in-memory list
                            // view, so the on-screen list matches the table without a reload.
                            notificationsTable.ReadOrUnreadNS(data.readNotificationsIdsList,
                                (int)NotificationReadState.Read);
                            NotificationsListView.GetNotifications().UpdateCollectionWith(
                                new NotificationChange(
                                    0,
                                    0,
                                    NotificationCategory.NotificationsAckInfo,
                                    NSActions.Read
                                ), data.readNotificationsIdsList
                            );
                            localChanges = true;
                        }

                        if (data.unReadNotificationsIdsList != null && data.unReadNotificationsIdsList.Count > 0)
                        {
                            notificationsTable.ReadOrUnreadNS(data.unReadNotificationsIdsList,
                                (int)NotificationReadState.UnRead);
                            NotificationsListView.GetNotifications().UpdateCollectionWith(
                                new NotificationChange(
                                    0,
                                    0,
                                    NotificationCategory.NotificationsAckInfo,
                                    NSActions.UnRead
                                ), data.unReadNotificationsIdsList
                            );
                            localChanges = true;
                        }

                        // Result is filled before observers are notified, so a RefreshData or
                        // Success handler can read the server data.
                        Result.Data = httpRequest.Result.Data;
                        Result.Status = CustomTaskStatus.Success;

                        if (localChanges)
                        {
                            NotifyTaskStatusToObserver(CustomTaskStatus.RefreshData);
                        }
                        else
                        {
                            NotifyTaskStatusToObserver(this.Result.Status);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.SendToServer(e);
            }

        }

        private static readonly object obj = new object();

        /// <summary>
        /// Builds a new request carrying credentials, app version and employee id, plus three lists
        /// from the ack table: ids awaiting acknowledgement, and read and unread ids from other
        /// devices awaiting acknowledgement.
        /// </summary>
        private AppRequestInputs PrepareLocalChanges()
        {
            EmployeeData employeeData;
            // get the data reference
            employeeData = EmployeeData.GetInstance();

            AppRequestInputs input = new AppRequestInputs();

            input.DeviceId = employeeData.DeviceId;
            input.FenroLinId = employeeData.FenroLinId;
            input.FenroLinKey = employeeData.FenroLinKey;
            input.UserToken = employeeData.UserToken;
            input.AppVersion = Constants.Configuration.AppVersion;
            input.EmployeeId = employeeData.EmpId;

            NotificationsAckInfo notificationsTable = new NotificationsAckInfo();

            input.NRIUMDeviceMappingIds = notificationsTable.GetAllPendingAcknowldgeNotificationsInfo();
            input.AcknowledgementPendingOtherDeviceMappingReadIds =
                notificationsTable.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(
                    (int)NotificationReadState.Read);
            input.AcknowledgementPendingOtherDeviceMappingUnReadIds =
                notificationsTable.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(
                    (int)NotificationReadState.UnRead);

            return input;
        }
    }
}
