/*
 * Fetches job details by stamping the caller's input with the stored employee credentials and the
 * app version, running an HTTP request task against the cloud job-details endpoint, and passing
 * its outcome on. On success the fetched data becomes this task's result. Other statuses only
 * reach the observer.
 */
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;
using FenroLin.Models;
using MimeRo.Models;

namespace FenroLin.Tasks.MyRef
{
    public class GetJobDetailsTask : CustomTask<AppRequestInputs, MyRefCampaign>
    {
        public GetJobDetailsTask()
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
                var employeeData = EmployeeData.GetInstance();

                // The caller's input object is changed in place, so it still holds these
                // credentials after the call.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                var task = new HttpClientRequestTask<AppRequestInputs, MyRefCampaign>(null, Constants.URLS.CloudURI, Constants.URLS.GetMyRefJobDetailsByTitle);
                // Result is read as soon as Execute returns.
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    this.Result.Data = task.Result.Data;
                    this.Result.Status = CustomTaskStatus.Success;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (task.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    // Non-success branches leave this.Result unchanged.
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (task.Result.Status == CustomTaskStatus.Exception)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here, so the observer receives no status for this
                // path.
                Debug.SendToServer(e);
            }
        }
    }
}
