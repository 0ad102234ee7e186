/*
 * Sends an approve or reject decision on a leave request to CloudURI plus AcceptRejectApi and
 * reads the reply as ApplyLeaveOutput, the same response type used for leave applications. The
 * inner request's status is passed on to the observer, and only Success writes Data and Status
 * into this task's Result.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks
{
    public class ApproveRejectApi : CustomTask<LeaveApproveRejectInput, ApplyLeaveOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(LeaveApproveRejectInput input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<LeaveApproveRejectInput, ApplyLeaveOutput>(null, Constants.URLS.CloudURI, Constants.URLS.AcceptRejectApi);
                tk.Execute(input);

                // Anything other than Success, NoConectivity or Exception is reported as Failed.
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
                // Throws are reported through Debug.SendToServer without notifying the observer,
                // so no status notification follows from this path.
                Debug.SendToServer(ex);

            }

        }

    }
}
