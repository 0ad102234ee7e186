/*
 * Retrieves the payslip cycles from CloudURI plus GUAGetPayslipCycles and reads the reply as a
 * List of PaySlipCycle. The input string is passed through SetSolteRioRequestQueryStringParams,
 * and the request itself runs with an empty string. The inner status is forwarded to the observer,
 * and only Success replaces Data and Status on this task's Result.
 */
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;
using FenroLin.Models.PaySlips;

namespace FenroLin.Tasks
{
    public class GetPayrollCyclesTask : CustomTask<string, List<PaySlipCycle>>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<string, List<PaySlipCycle>>(null, Constants.URLS.CloudURI, Constants.URLS.GUAGetPayslipCycles);
                tk.SetSolteRioRequestQueryStringParams(input);
                tk.Execute("");

                if (tk.Result.Status == CustomTaskStatus.Success)
                {
                    // No check on the list's length is made here, so an empty list still takes
                    // this branch.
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
                // Throws are sent to Debug.SendToServer, and the observer is not notified.
                Debug.SendToServer(ex);

            }

        }
    }
}
