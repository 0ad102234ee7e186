/*
 * Asks the server to unregister this device for the identity held in EmployeeData. Job copies the
 * device id, user id and key into the input and posts it through HttpClientRequestTask with this
 * task as parent. It reports Success only when the reply data is exactly 'Success'; any other
 * reply to a successful request is SuccessFailed. Requests that do not succeed pass on
 * NoConectivity or Exception, and any other status becomes Failed. Result is not written, so
 * callers learn the outcome from the listener.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class UnregisterTask : CustomTask<PostRequestData, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData emp = EmployeeData.GetInstance();
                input.DeviceId = emp.DeviceId;
                input.FenroLinId = emp.FenroLinId;
                input.FenroLinKey = emp.FenroLinKey;

                HttpClientRequestTask<PostRequestData, string> task = new HttpClientRequestTask<PostRequestData, string>(this, Constants.URLS.CloudURI, Constants.URLS.unregisterURI);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    // The comparison is exact and case-sensitive, so a reply of 'success' is
                    // reported as SuccessFailed.
                    if (task.Result.Data == "Success")
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.SuccessFailed);
                    }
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
                // Exceptions are only sent to the server, and the catch reports no status.
                Debug.SendToServer(e);
            }
        }
    }
}
