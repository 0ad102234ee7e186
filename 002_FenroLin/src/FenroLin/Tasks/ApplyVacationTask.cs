/*
 * Submits a leave application: the input goes to an HttpClientRequestTask aimed at CloudURI plus
 * ApplyLeaveApi, and the inner task's status is turned into a notification to this task's
 * observer. Only a successful call changes this task's Result; every other outcome just notifies
 * with the matching status.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks
{
    public class ApplyVacationTask : CustomTask<LeaveApplyInput, ApplyLeaveOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(LeaveApplyInput input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<LeaveApplyInput, ApplyLeaveOutput>(null, Constants.URLS.CloudURI, Constants.URLS.ApplyLeaveApi);
                tk.Execute(input);

                // Success copies Data and Status field by field, so this task keeps its own Result
                // object instead of sharing the inner one.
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
                // A throw anywhere above lands here and is reported through Debug.SendToServer; no
                // observer notification is sent.
                Debug.SendToServer(ex);

            }

        }

    }
}
