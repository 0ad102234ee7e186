/*
 * Loads past leave records from CloudURI plus GetOldLeavesApi and reads them as
 * ApprovalRequestsOutput, the same response type GetApprovalsRequestTask uses. The caller's string
 * reaches the request through SetSolteRioRequestQueryStringParams, and Execute gets an empty
 * string. The inner status is forwarded to the observer, and only Success writes Data and Status
 * into this task's Result.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Vacation
{
    public  class GetAllLeaveHistoryApi : CustomTask<string, ApprovalRequestsOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {

                var tk = new HttpClientRequestTask<string, ApprovalRequestsOutput>(null, Constants.URLS.CloudURI, Constants.URLS.GetOldLeavesApi);
                // This must happen before Execute, because it is the only place the input is used.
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
                // A throw is reported via Debug.SendToServer, and no notification is sent.
                Debug.SendToServer(ex);

            }
        }

    }
}
