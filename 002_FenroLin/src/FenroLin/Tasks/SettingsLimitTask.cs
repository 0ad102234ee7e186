/*
 * Sends the user's notification limit setting to the server for the identity held in EmployeeData.
 * Job overwrites the input's device, user id, key and token fields from the EmployeeData
 * singleton. It then posts the input through HttpClientRequestTask with this task as parent, and a
 * reply of '1' in Message or Data counts as accepted. Acceptance adopts the request's Result and
 * reports Success, and any other reply to a successful request reports SuccessFailed. Requests
 * that do not succeed pass their status on.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SettingsLimitTask : CustomTask<NotificationSettingLimit, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(NotificationSettingLimit input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData emp = EmployeeData.GetInstance();
                input.DeviceId = emp.DeviceId;
                input.FenroLinId = emp.FenroLinId;
                input.FenroLinKey = emp.FenroLinKey;
                input.UserToken = emp.UserToken;

                HttpClientRequestTask<NotificationSettingLimit, string> task = new HttpClientRequestTask<NotificationSettingLimit, string>(this, Constants.URLS.CloudURI, Constants.URLS.UpdateUserNotificationLimit);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    if (task.Result.Message == "1" || task.Result.Data == "1")
                    {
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
                // From the catch, exceptions are only sent to the server, and no status is
                // reported there.
                Debug.SendToServer(e);
            }
        }
    }
}
