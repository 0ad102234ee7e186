/*
 * Reads the user's leave balance by posting LeaveBalanceInput to CloudURI plus GetLeaveBalance and
 * expecting a LeaveBalanceOutput. The inner request's status is mapped one to one onto the
 * observer notification, and any unlisted status is reported as Failed. Only Success writes Data
 * and Status into this task's Result.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks
{
    public class GetLeaveBalanceTask : CustomTask<LeaveBalanceInput, LeaveBalanceOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(LeaveBalanceInput input, Dictionary<string, object> extras)
        {
            try
            {

                var tk = new HttpClientRequestTask<LeaveBalanceInput, LeaveBalanceOutput>(null, Constants.URLS.CloudURI, Constants.URLS.GetLeaveBalance);
                tk.Execute(input);

                // On any other outcome Result keeps whatever Data and Status it held before Job
                // ran.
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
                // Throws are reported with Debug.SendToServer and produce no notification.
                Debug.SendToServer(ex);

            }

        }

    }
}
