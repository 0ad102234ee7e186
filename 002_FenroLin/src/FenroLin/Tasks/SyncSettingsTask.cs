/*
 * Fetches the user's notification settings from the server and stores them locally. Job sends the
 * employee identity and the local DeleteNonActionNotificaitonsOlderthan value. On success it saves
 * notification filters to SQLite, maps the known limit ids onto AppSettings maximum counts, and
 * records the sync time. isExecutionRequired allows one run per local calendar day based on that
 * time. The time is only stamped on success, so a failed run leaves the task due.
 */
using System;
using System.Collections.Generic;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Analytics;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SyncSettingsTask : CustomTask<AppRequestInputs, SyncNotificationsLists>
    {
        public SyncSettingsTask() : base()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        public override bool isExecutionRequired()
        {
            DateTime lastSyncedDate = AppSettings.PreviousSettingsTaskTime.ToLocalTime();
            return lastSyncedDate.ToShortDateString() != DateTime.Now.ToLocalTime().ToShortDateString();
        }
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists> httpClientRequestTask = new HttpClientRequestTask<AppRequestInputs, SyncNotificationsLists>(this, Constants.URLS.CloudURI, Constants.URLS.GetSettingsInfo);
                input = PrepareLocalChanges();
                // The local setting is added to the request after PrepareLocalChanges has built
                // the identity fields.
                input.DeleteNonActionNotificaitonsOlderthan = AppSettings.DeleteNonActionNotificaitonsOlderthan;
                httpClientRequestTask.Execute(input);
                // Only a successful response is handled. Other statuses leave Result unset and
                // notify no observer.
                if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                {
                    SyncNotificationsLists syncNotificationsListsData = httpClientRequestTask.Result.Data;
                    if(AppSettings.IsLocalChange==0)//Check Already Local Change saved or not if saved then don't over write
                    {
                        AppSettings.DeleteNotificaitonsOlderthan = syncNotificationsListsData.DeleteNotificaitonsOlderthan;
                    }
                    // Saving user notification filters
                    var filters = syncNotificationsListsData.userNotificationFiltersList;
                    if (filters != null)
                    {
                        SQLiteTables.NotificationSettingFilter objFilter = new SQLiteTables.NotificationSettingFilter();
                        // Each filter is saved through one shared NotificationSettingFilter
                        // instance; a null list saves nothing.
                        foreach (SQLiteTables.NotificationSettingFilter filter in filters)
                        {
                            objFilter.SaveNotificationsFilter(filter);
                        }
                    }

                    // Saving user notification limits
                    var limits = syncNotificationsListsData.userNotificationLimitList;
                    if (limits != null)
                    {
                        // Limit ids 2, 3 and 4 set the archive, trash and acknowledgement
                        // maximums, while ids 1 and 5 and any other id are ignored. For example,
                        // LimitId 3 with LimitNumber 50 sets MaxTrashNSCount to 50.
                        foreach (NotificationSettingLimit limit in limits)
                        {
                            if (limit.LimitId == 1)
                            {
                                continue;
                            }
                            else if (limit.LimitId == 2)
                            {
                                AppSettings.MaxArchiveNSCount = limit.LimitNumber;
                            }
                            else if (limit.LimitId == 3)
                            {
                                AppSettings.MaxTrashNSCount = limit.LimitNumber;
                            }
                            else if (limit.LimitId == 4)
                            {
                                AppSettings.MaxAcknowledgementNSCount = limit.LimitNumber;
                            }
                            else if (limit.LimitId == 5)
                            {
                                continue;
                            }
                        }
                    }

                    // Stamped only here, after filters and limits are stored, so a failed or
                    // throwing run keeps isExecutionRequired true for today.
                    AppSettings.PreviousSettingsTaskTime = DateTime.Now.ToLocalTime();
                    Result = httpClientRequestTask.Result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
            }
            catch (Exception ex)
            {
                // An exception is only reported, and no status is notified.
                Exceptions.Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Unlike the notification sync tasks, this request carries no AppVersion and no pending id
        /// lists.
        /// </summary>
        public AppRequestInputs PrepareLocalChanges()
        {

            AppRequestInputs inputs = new AppRequestInputs();

            EmployeeData ed = EmployeeData.GetInstance();
            inputs.DeviceId = ed.DeviceId;
            inputs.FenroLinId = ed.FenroLinId;
            inputs.FenroLinKey = ed.FenroLinKey;
            inputs.UserToken = ed.UserToken;
            inputs.EmployeeId = ed.EmpId;

            return inputs;
        }
    }
}
