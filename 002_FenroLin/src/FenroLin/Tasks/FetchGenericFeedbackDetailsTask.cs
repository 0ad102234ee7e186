/*
 * Fetches generic feedback details by forwarding the caller's AppRequestInputs unchanged to the
 * feedback controller endpoint through HttpClientRequestTask. On success, the inner task's whole
 * Result, with its status and data, replaces this task's Result. NoConectivity and Exception are
 * forwarded to observers, and any other status becomes Failed. An exception is sent to the server
 * log without notifying observers.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.GenericFeedback;

namespace FenroLin.Tasks
{
    public class FetchGenericFeedbackDetailsTask : CustomTask<AppRequestInputs, UserFeedbackActiveIO>
    {
        public FetchGenericFeedbackDetailsTask()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                var task = new HttpClientRequestTask<AppRequestInputs, UserFeedbackActiveIO>(this, Constants.URLS.CloudURI, Constants.URLS.GetAFBFeedbackController);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    // Replaces the Result object itself rather than copying its Data.
                    Result = task.Result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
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
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }
    }
}
