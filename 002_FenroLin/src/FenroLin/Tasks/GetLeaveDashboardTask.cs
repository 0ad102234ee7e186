/*
 * Loads the leave dashboard from CloudURI plus GetDashboardHistoryApi as a LeaveDashboardOutput.
 * The caller's string reaches the request only through SetSolteRioRequestQueryStringParams, and
 * the request is then executed with an empty string. Success copies Data and Status into this
 * task's Result, and every outcome except a throw is forwarded to the observer.
 */
using FenroLin.Models.Vacation;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks
{
    public class GetLeaveDashboardTask : CustomTask<string, LeaveDashboardOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {

                var tk = new HttpClientRequestTask<string, LeaveDashboardOutput>(null, Constants.URLS.CloudURI, Constants.URLS.GetDashboardHistoryApi);
                tk.SetSolteRioRequestQueryStringParams(input);
                // The empty string is the request input; the caller's parameters were set on the
                // line above.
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
                // A throw ends Job here without any observer notification.
                Debug.SendToServer(ex);

            }
        }

    }
}
