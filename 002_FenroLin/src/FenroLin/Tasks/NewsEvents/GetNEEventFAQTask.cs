/*
 * Fetches a news event's FAQ content as a string. Identity, geo ids and app version are copied
 * from EmployeeData and Constants onto the input, and the request is sent to the FAQ endpoint. A
 * successful reply is stored in Result with status Success. NoConectivity and Exception are
 * forwarded to observers unchanged.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class GetNEEventFAQTask : CustomTask<AppRequestInputs, string>
    {
        public GetNEEventFAQTask()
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
                // Each field set below overwrites what the caller gave.
                EmployeeData employeeData = EmployeeData.GetInstance();

                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<AppRequestInputs, string>(null,
                    Constants.URLS.CloudURI, Constants.URLS.GetNEFAQContent);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Data and Status are both written before observers are told.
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
                    // Every status besides Success, NoConectivity and Exception ends here as
                    // Failed.
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged but sends no status to observers.
                Debug.SendToServer(ex);
            }
        }
    }
}
