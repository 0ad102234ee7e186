/*
 * Runs a notifications sync with the server. Job builds the request in PrepareLocalChanges from
 * the stored account and the acknowledgements still pending, and sends it under a static lock. It
 * then applies the response to the local notifications table and the shared list view, prunes old
 * non-actionable notifications when the extras ask for it, stores upgrade settings and notifies
 * observers. When the response carries a forced unregister, PerformReSync starts an unregister
 * task. On success its handler drops the tables, deletes the stored account, clears the push
 * token, reports to the server and opens the login screen to register again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using FenroLin;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using FenroLin.ViewControllers.Login;
using FenroLin.ViewControllers.Notifications;
using Constants;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin.Tasks
{
    public class SyncNotificationsInfoTask : CustomTask<AppRequestInputs, SyncNotificationsLists>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// Only the Unregister value does anything; every other operation type is ignored. Job
        /// calls this after a successful response and before applying the response data, so the
        /// unregister runs in its own task alongside the rest of the sync.
        /// </summary>
        public void PerformReSync(int operationType)
        {
            if (operationType == (int)ForceOperationType.Unregister)
            {
                var input = new PostRequestData();
                input.UnRegisteredReason = "Force Unregister";
                var task = new UnregisterTask();
                // The listener is attached before Execute so the task's final status reaches the
                // handler below.
                task.StatusListener += UnRegisterUser_StatusListener;
                task.Execute(input);
            }
        }

        /// <summary>
        /// Only the status argument is read. Any exception is sent to the server and swallowed, so
        /// steps already done, such as dropping the tables or deleting the account, stay done.
        /// </summary>
        private void UnRegisterUser_StatusListener(CustomTask<PostRequestData, string> arg1,
            CustomTaskStatus arg2)
        {
            try
            {
                CustomTaskStatus status = arg2;
                if (status == CustomTaskStatus.Success)
                {
                    TablesStructure tableStructure = new TablesStructure();
                    tableStructure.Drop();

                    NotificationsListView.ResetNotifications();
                    // The status report below is made from the account as it was before it is deleted.
                    var eData = EmployeeData.GetInstance();
                    CredentialsStoreImplementation.DeleteAccount();
                    EmployeeData.ResetInstance();

                    // reset the notification token
                    Handler mainHandler = null;

                    // When there is no app context or main looper, mainHandler stays null. The
                    // push token is then left as it is and the login screen is not opened, but the
                    // status report below is still sent.
                    if (CustomApplication.AppContext != null)
                    {
                        Looper looper = CustomApplication.AppContext.MainLooper;
                        if (looper != null)
                        {
                            mainHandler = new Handler(looper);
                        }
                    }

                    if (mainHandler != null)
                    {
                        // The token reset is posted to the main looper, so it runs later on the
                        // main thread, not before the code that follows.
                        mainHandler.Post(() =>
                        {
                            AppSettings.PushToken = "";
                            AppSettings.PushTokenSentStatus = false;
                        });
                    }

                    // send the status of this operation to the server
                    var task = new SendForceOperationStatusTask();

                    // The request is filled from eData, the instance captured before the reset, so
                    // it still carries the removed account's identifiers.
                    var input = new AppRequestInputs();
                    input.DeviceId = eData.DeviceId;
                    input.FenroLinId = eData.FenroLinId;
                    input.FenroLinKey = eData.FenroLinKey;
                    input.UserToken = eData.UserToken;
                    input.AppVersion = Configuration.AppVersion;

                    task.StatusListener += (arg3, arg4) =>
                    {
                        if (arg4 == CustomTaskStatus.Success)
                        {
                            // On a successful report the tables are created again, empty, so the
                            // app has tables to read before the user registers again.
                            tableStructure.Create();

                            if (mainHandler != null)
                            {
                                mainHandler.Post(() =>
                                {
                                    // jump to a registerable activity
                                    Intent intent = new Intent(CustomApplication.AppContext, typeof(LoginViewcontroller));
                                    // NewTask is needed because the activity is started from the
                                    // application context rather than from an activity. ClearTask
                                    // removes the existing activities so the user cannot navigate
                                    // back into the removed account.
                                    intent.SetFlags(ActivityFlags.NewTask |
                                        ActivityFlags.ClearTask);
                                    // The extras open the login screen in Register mode, with the
                                    // enum converted to its string form, and set
                                    // "showregistrationalert" to "yes".
                                    intent.PutExtra("registerType", FenroLin.Utils.EnumConversion.ConvertToString(RegistrationType.Register));
                                    intent.PutExtra("showregistrationalert", "yes");
                                    CustomApplication.AppContext.StartActivity(intent);
                                });
                            }
                        }
                    };
                    task.Execute(input);
                    // A report that fails still leaves the tables the app reads.
                    if (task.Result.Status != CustomTaskStatus.Success)
                        tableStructure.Create();
                }
            }
            catch (Exception e1)
            {
                FenroLin.Exceptions.Debug.SendToServer(e1);
            }
        }

        /// <summary>
        /// The lock is static, so sync runs from every instance of this task are serialised.
        /// Pending acknowledgements are then read, sent and marked by one run at a time.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// The input argument is replaced by PrepareLocalChanges, so what the caller passes is not
        /// used. If the request does not succeed, Result is not set and no observer is notified
        /// here. Exceptions are reported to the server.
        /// </summary>
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                lock (obj)
                {
                    var httpRequest = new HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists>(this,
                        Constants.URLS.CloudURI, Constants.URLS.GetMainNotifications);
                    input = PrepareLocalChanges();
                    httpRequest.Execute(input);
                    // Everything below runs only on Success, and it uses the same input object
                    // that was sent, so local state is updated to match exactly what the server
                    // received.
                    if (httpRequest.Result.Status == CustomTaskStatus.Success)
                    {
                        PerformReSync(httpRequest.Result.Data.ForceOperationType);
                        // A non-empty PDF name was included in this request. Clearing the global
                        // name stops it from being sent again on the next sync.
                        if (input.PayslipPdfFilePath != null && input.PayslipPdfFilePath.Length > 0)
                        {
                            GlobalConstants.DownloadedPdfFileName = ""; //reset
                        }

                        var notificationsTable = new NotificationsInfo();
                        SyncNotificationsLists data = httpRequest.Result.Data;

                        // The acknowledgement updates use the IDs from the request, not from the
                        // response. IDs that became pending after PrepareLocalChanges ran stay
                        // pending until the next sync.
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

                        bool localChanges = false;
                        // Each of the three response lists, when non-empty, is written to the
                        // table and pushed to the list view as a matching Insert, Read or UnRead
                        // change, and sets localChanges.
                        if (data.mainNotificationsSyncList != null && data.mainNotificationsSyncList.Count > 0)
                        {
                            notificationsTable.SaveNotificationsInfo(true, data.mainNotificationsSyncList);
                            localChanges = true;
                            // The new items are cast to AbstractNotification because
                            // UpdateCollectionWith takes a list of that type.
                            NotificationsListView.GetNotifications().UpdateCollectionWith(
                                new NotificationChange(
                                    0,
                                    0,
                                    NotificationCategory.NotificationsInfo,
                                    NSActions.Insert
                                ), data.mainNotificationsSyncList.Cast<AbstractNotification>().ToList()
                            );
                        }

                        if (data.readNotificationsIdsList != null && data.readNotificationsIdsList.Count > 0)
                        {
                            notificationsTable.ReadOrUnreadNS(data.readNotificationsIdsList,
                                (int)NotificationReadState.Read);
                            NotificationsListView.GetNotifications().UpdateCollectionWith(
                                new NotificationChange(
                                    0,
                                    0,
                                    NotificationCategory.NotificationsInfo,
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
                                    NotificationCategory.NotificationsInfo,
                                    NSActions.UnRead
                                ), data.unReadNotificationsIdsList
                            );
                            localChanges = true;
                        }

                        // Pruning runs only when extras contains the key and GetValueOfKey returns
                        // exactly "yes". The same Days value is then applied to each of the four
                        // notification tables.
                        if (extras != null &&
                            extras.ContainsKey("DeleteNonActionableNotifications")
                            && GetValueOfKey<string>("DeleteNonActionableNotifications") == "yes")
                        {
                            int days = GetValueOfKey<int>("Days");
                            // delete older notifications which are not actionable
                            AbstractNotification notification = new AbstractNotification();

                            // mainnotification table
                            notification.Table = NotificationCategory.NotificationsInfo;
                            notification.DeleteOldNonActionableNotifications(days);

                            // archive notification table
                            notification.Table = NotificationCategory.NotificationsArchiveInfo;
                            notification.DeleteOldNonActionableNotifications(days);

                            // ack notification table
                            notification.Table = NotificationCategory.NotificationsAckInfo;
                            notification.DeleteOldNonActionableNotifications(days);

                            // trash notification table
                            notification.Table = NotificationCategory.NotificationsTrashInfo;
                            notification.DeleteOldNonActionableNotifications(days);
                        }

                        // Result is set before the profile and the upgrade settings are stored, so
                        // an exception in those later steps leaves Result as Success but skips the
                        // observer notification.
                        Result.Data = httpRequest.Result.Data;
                        Result.Status = CustomTaskStatus.Success;

                        // update a few things in the connect version shared object
                        EmployeeData.GetInstance().EmpPhotoURL = httpRequest.Result.Data.ProfilePhotoURL;
                        // The new photo URL is written into the shared instance and saved with the
                        // account, and then the instance is reset.
                        CredentialsStoreImplementation.SaveAccount(EmployeeData.GetInstance());

                        EmployeeData.ResetInstance();

                        // information to the app about current state of the server, what version is live, should they show the upgrade, forced upgrade and messages etc...,
                        AppSettings.NewVersion = httpRequest.Result.Data.LiveVersion;
                        // Only the exact string "true" yields true. Null, "True" or any other
                        // value yields false. The same rule applies to ShouldForceUpgrade.
                        AppSettings.ShouldShowUpgradeMsg =
                            httpRequest.Result.Data.ShouldShowUpgradeMsg == "true" ? true : false;
                        AppSettings.ShouldForceUpgrade =
                            httpRequest.Result.Data.ShouldForceUpgrade == "true" ? true : false;
                        AppSettings.UpgradeMsg = httpRequest.Result.Data.UpgradeMsg;
                        AppSettings.ForceUpgradeMsg = httpRequest.Result.Data.ForceUpgradeMsg;
                        AppSettings.UpgradeMsgVDisplayText = httpRequest.Result.Data.UpgradeMsgVDisplayText;
                        AppSettings.UpgradeMsgButtonText = httpRequest.Result.Data.UpgradeMsgButtonText;
                        AppSettings.ForceUpgradeMsgVDisplayText = httpRequest.Result.Data.ForceUpgradeMsgVDisplayText;
                        AppSettings.ForceUpgradeMsgButtonText = httpRequest.Result.Data.ForceUpgradeMsgButtonText;
                        AppSettings.UpgradeMsgSubTitleText = httpRequest.Result.Data.UpgradeMsgSubTitleText;
                        AppSettings.ForceUpgradeMsgSubTitleText = httpRequest.Result.Data.ForceUpgradeMsgSubTitleText;

                        // Validation runs after every upgrade setting is stored, so it sees the
                        // values from this response.
                        FenroLin.ViewControllers.AppVersionValidator.Validate();

                        // save the last sync time
                        AppSettings.LastNSSyncTime = System.DateTime.Now.ToString("dd-MMM-yyyy hh:mm tt");

                        // Observers get RefreshData when any response list changed local data, and
                        // Success otherwise, which tells them whether the notification list needs
                        // reloading.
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
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }

        /// <summary>
        /// Builds the request from the shared employee data and the acknowledgement IDs still
        /// pending in the notifications table. Job marks these IDs once the server accepts the
        /// request.
        /// </summary>
        private AppRequestInputs PrepareLocalChanges()
        {
            EmployeeData employeeData;
            // get the data reference
            employeeData = EmployeeData.GetInstance();

            AppRequestInputs input = new AppRequestInputs();

            input.DeviceId = employeeData.DeviceId;
            // If no Firebase instance is available, PushRegId is left unset and the request goes
            // out without it.
            if (Firebase.Iid.FirebaseInstanceId.Instance != null) input.PushRegId = Firebase.Iid.FirebaseInstanceId.Instance.Token;
            input.FenroLinId = employeeData.FenroLinId;
            input.FenroLinKey = employeeData.FenroLinKey;
            input.UserToken = employeeData.UserToken;
            input.AppVersion = Constants.Configuration.AppVersion;
            input.EmployeeId = employeeData.EmpId;

            NotificationsInfo notificationsTable = new NotificationsInfo();

            // The three pending lists come from the local table. Job uses their counts to decide
            // which acknowledgement updates to apply.
            input.NRIUMDeviceMappingIds = notificationsTable.GetAllPendingAcknowldgeNotificationsInfo();
            input.AcknowledgementPendingOtherDeviceMappingReadIds =
                notificationsTable.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(
                    (int)NotificationReadState.Read);
            input.AcknowledgementPendingOtherDeviceMappingUnReadIds =
                notificationsTable.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(
                    (int)NotificationReadState.UnRead);
            // A null or empty downloaded file name is sent as an empty string, so
            // PayslipPdfFilePath is never null on a request built here.
            if (GlobalConstants.DownloadedPdfFileName != null && GlobalConstants.DownloadedPdfFileName.Length > 0)
            {
                input.PayslipPdfFilePath = GlobalConstants.DownloadedPdfFileName;
            }
            else
            {
                input.PayslipPdfFilePath = "";
            }

            return input;
        }
    }
}
