/*
 * Fetches approval requests from CloudURI plus GetApprovalHistoryApi. The caller's string is not
 * sent as a body: it is handed to SetSolteRioRequestQueryStringParams, and the request runs with
 * an empty string as input. The inner status is forwarded to the observer, and only Success fills
 * Data and Status on this task's Result.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;
namespace FenroLin.Tasks
{
    public class GetApprovalsRequestTask : CustomTask<string, ApprovalRequestsOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {

                var tk = new HttpClientRequestTask<string, ApprovalRequestsOutput>(null, Constants.URLS.CloudURI, Constants.URLS.GetApprovalHistoryApi);
                // This call must come before Execute, since it is the only way the input reaches
                // the request.
                tk.SetSolteRioRequestQueryStringParams(input);
                tk.Execute("");

                if (tk.Result.Status == CustomTaskStatus.Success)
                {
                    Result.Data = tk.Result.Data;
                    Result.Status = CustomTaskStatus.Success;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (tk.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (tk.Result.Status == CustomTaskStatus.Exception)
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
                // A throw skips the observer and is reported via Debug.SendToServer.
                Debug.SendToServer(ex);

            }
        }

    }
}
