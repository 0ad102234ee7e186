/*
 * Retrieves a news event's detail as a string. The user's device, ids, key, token, app version and
 * geo ids are written onto the AppRequestInputs, and the request goes to the event-detail
 * endpoint. On success the reply and a Success status are put into Result before observers hear of
 * it. NoConectivity and Exception are forwarded, and any other status becomes Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;

using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class GetNEEventDetailTask : CustomTask<AppRequestInputs, string>
    {
        public GetNEEventDetailTask()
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
                EmployeeData employeeData = EmployeeData.GetInstance();

                // Existing values of these fields on input are replaced.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<AppRequestInputs, string>(null,
                    Constants.URLS.CloudURI, Constants.URLS.GetNEEventDetail);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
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
                    // Reached for any request status other than the three checked above.
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                // Only logs; no observer is notified when an exception escapes the steps above.
                Debug.SendToServer(ex);
            }
        }
    }
}
