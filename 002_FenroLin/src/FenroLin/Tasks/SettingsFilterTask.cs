/*
 * Sends the user's notification filter settings to the server and, once they are accepted, saves
 * each updated filter locally. Job fills the device and user identity fields from the EmployeeData
 * singleton and posts the input through HttpClientRequestTask. A reply of '1' in either Message or
 * Data counts as accepted. Acceptance stores every entry of UpdatedFiltersList, adopts the
 * request's Result and reports Success. A successful request with any other reply reports
 * SuccessFailed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SettingsFilterTask : CustomTask<NotificationSettingFilter, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(NotificationSettingFilter input, Dictionary<string, object> extras)
        {
            try
            {
                // The identity fields are written into the caller's input object, so it still
                // carries them after Job.
                EmployeeData emp = EmployeeData.GetInstance();
                input.DeviceId = emp.DeviceId;
                input.FenroLinId = emp.FenroLinId;
                input.FenroLinKey = emp.FenroLinKey;
                input.UserToken = emp.UserToken;

                HttpClientRequestTask<NotificationSettingFilter, string> task = new HttpClientRequestTask<NotificationSettingFilter, string>(this, Constants.URLS.CloudURI, Constants.URLS.UpdateUserNotificationFilter);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    if (task.Result.Message == "1" || task.Result.Data == "1")
                    {
                        // This instance is used only to call SaveNotificationsFilter, once for
                        // each item of UpdatedFiltersList in list order.
                        NotificationSettingFilter notificationSettingFilter = new NotificationSettingFilter();
                        foreach (NotificationSettingFilter notificationsFilterItems in input.UpdatedFiltersList)
                        {
                            notificationSettingFilter.SaveNotificationsFilter(notificationsFilterItems);
                        }
                        Result = task.Result;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.SuccessFailed);
                    }
                }
                else if (task.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (task.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception e)
            {
                // Exceptions are sent to the server, and the catch reports no status.
                Debug.SendToServer(e);
            }
        }
    }
}
