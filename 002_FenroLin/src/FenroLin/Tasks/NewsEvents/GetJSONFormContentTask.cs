/*
 * Requests JSON form content. The AppRequestInputs input is filled with the user's identity, geo
 * ids and app version, then posted through HttpClientRequestTask. The returned string is stored in
 * Result with status Success. NoConectivity and Exception from the request go to observers
 * unchanged, and every other status goes as Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;
using FenroLin.Models.NewsEvents;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class GetJSONFormContentTask : CustomTask<AppRequestInputs, string>
    {
        public GetJSONFormContentTask()
        {
        }


        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                // Taken once from the singleton; each field below overwrites the caller's value on
                // input.
                EmployeeData employeeData = EmployeeData.GetInstance();

                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<AppRequestInputs, string>(null,
                    Constants.URLS.CloudURI, Constants.URLS.GetNEJSONFormContent);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Data and Status are written before the notification, so both are in place by
                    // the time observers are told.
                    Result.Data = httpTask.Result.Data;
                    Result.Status = CustomTaskStatus.Success;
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
                // Exceptions are logged here only and no status is notified.
                Debug.SendToServer(ex);
            }
        }
    }
}
