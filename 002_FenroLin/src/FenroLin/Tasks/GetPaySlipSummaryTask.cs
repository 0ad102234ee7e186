/*
 * Requests the payroll summary for a pay cycle and returns a list of PaySlipDetail. Job overwrites
 * the input's EmpId with the stored account's id before sending. It maps the inner request's
 * status to its own notification and also sets Result.Status on success. Exceptions are logged
 * without notifying observers.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.PaySlips;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class GetPaySlipSummaryTask : CustomTask<PaySlipInputModel, List<PaySlipDetail>>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(PaySlipInputModel input, Dictionary<string, object> extras)
        {
            try
            {
                var task = new HttpClientRequestTask<PaySlipInputModel, List<PaySlipDetail>>(null, Constants.URLS.CloudURI, Constants.URLS.GUAGetPayrollSummary);
                // A non-numeric stored id becomes 0: "1234" gives 1234 and "" gives 0. A null
                // input throws here before any request is sent.
                input.EmpId = int.TryParse(CredentialsStoreImplementation.RetriveAccount().EmpId, out int empId) ? empId : 0;
                input.CycleId = input.CycleId;
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    Result.Data = task.Result.Data;
                    Result.Status = CustomTaskStatus.Success;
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
