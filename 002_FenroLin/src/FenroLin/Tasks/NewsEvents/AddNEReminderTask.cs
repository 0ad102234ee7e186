/*
 * Adds a reminder for the current user. The NEUserReminder input gets identity fields, geo ids and
 * app version from EmployeeData and Constants, then is posted to the reminder endpoint. On success
 * the server's string reply is kept. Success, NoConectivity and Exception from the request go to
 * observers unchanged, and every other status goes as Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;

namespace FenroLin.Tasks.NewsEvents
{
    public class AddNEReminderTask : CustomTask<NEUserReminder, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NEUserReminder input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();

                // Overwrites these fields on input regardless of what the caller set.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<NEUserReminder, string>(null,
                    Constants.URLS.CloudURI, Constants.URLS.AddNEUserRemainder);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Copies the reply string into the existing Result; Result.Status is not
                    // touched here.
                    Result.Data = httpTask.Result.Data;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (httpTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpTask.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                // The catch only logs; observers receive no status when anything above throws.
                Debug.SendToServer(ex);
            }
        }
    }
}
