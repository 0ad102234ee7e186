/*
 * Requests the user's Zest time types by posting the UserActionedInfo unchanged. On success it
 * adopts the request's result, which holds a List of ZestEmpTimeTypes. Observers see Success,
 * NoConectivity or Exception as reported, Failed for any other status, and nothing when an
 * exception is thrown, which is only logged.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models;
using MimeRo.Models;

namespace FenroLin.Tasks.SelfServe
{
    public class GetZestUserTimeTypesTask : CustomTask<UserActionedInfo, List<ZestEmpTimeTypes>>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                // No identity fields are added here; the input is posted exactly as the caller
                // built it.
                var httpTask = new HttpClientRequestTask<UserActionedInfo, List<ZestEmpTimeTypes>>(this,
                    Constants.URLS.CloudURI, Constants.URLS.GetZestUserTimeTypes);
                httpTask.Execute(input);
                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Replaces Result with the request's result object.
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
