/*
 * Stamps the current FenroLinId onto the SOSTrackInfo and posts it to the SOS track data endpoint.
 * On success it takes over the request's result. NoConectivity and Exception are forwarded, other
 * statuses become Failed, and a thrown exception is only logged.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.Tasks.SelfServe
{
    public class SOSContactsShareLocationTask : CustomTask<SOSTrackInfo, string>
    {
        public SOSContactsShareLocationTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(SOSTrackInfo input, Dictionary<string, object> extras)
        {
            try
            {
                // Only FenroLinId is overwritten; every other field goes out as the caller set it.
                input.FenroLinId = EmployeeData.GetInstance().FenroLinId;
                var httpTask = new HttpClientRequestTask<SOSTrackInfo, string>(this,
                    Constants.URLS.CloudURI, Constants.URLS.AddSOSTrackData);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // The request's result object replaces this task's Result.
                    Result = httpTask.Result;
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
                    // Any status besides the three checked above.
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
