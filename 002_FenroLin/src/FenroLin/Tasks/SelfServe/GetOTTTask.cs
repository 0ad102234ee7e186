using System.Collections.Generic;
using FenroLin.Models;
using MimeRo.Models;

namespace FenroLin.Tasks.SelfServe
{
    /// <summary>
    /// Gets a one-time token and the address to open a service with. With the user's domain and
    /// password in the input the server authenticates first (AuthAndGetOTT).
    /// </summary>
    public class GetOTTTask : CustomTask<GetOTTInput, GetOTTOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(GetOTTInput input, Dictionary<string, object> extras)
        {
            string action = Constants.URLS.GetOTT;
            if (!string.IsNullOrEmpty(input.NTPwd))
            {
                input.NTId = EmployeeData.GetInstance().EmpNTId;
                action = Constants.URLS.AuthAndGetOTT;
            }
            var task = new HttpClientRequestTask<GetOTTInput, GetOTTOutput>(null, Constants.URLS.CloudURI, action);
            task.Execute(input);
            Result.Data = task.Result.Data;
            Result.Status = task.Result.Status;
            NotifyTaskStatusToObserver(task.Result.Status == CustomTaskStatus.Success || task.Result.Status == CustomTaskStatus.NoConectivity || task.Result.Status == CustomTaskStatus.Exception ? task.Result.Status : CustomTaskStatus.Failed);
        }
    }
}
