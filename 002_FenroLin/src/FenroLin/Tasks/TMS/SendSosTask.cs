/*
 * Sends an SOS through the cloud service once a SafeTrax token is valid. The request is filled
 * with the token, employee id, FenroLin id and a time string, then posted through
 * HttpClientRequestTask. That task's status is passed on to this task's observer. If the token
 * cannot be renewed, nothing is sent and no status is reported. An exception is sent to the server
 * and reported as Exception.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;

namespace FenroLin.Tasks.TMS
{
    public class SendSosTask : CustomTask<TransportSOSInputRequest, string>
    {
        public SendSosTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(TransportSOSInputRequest input, Dictionary<string, object> extras)
        {
            try
            {
                SafeTraxHelper.SafeTraxToken safeTraxToken = new SafeTraxHelper.SafeTraxToken();

                // An expired token is renewed with GetAuthToken. On failure the token becomes
                // null, so the send below is skipped. On success a new SafeTraxToken is built and
                // its token is used.
                if (safeTraxToken.isExpired)
                {
                    var response = safeTraxToken.GetAuthToken();
                    if (!response.IsSuccessResponse)
                    {
                        safeTraxToken = null;
                    }
                    else
                    {
                        safeTraxToken = new SafeTraxHelper.SafeTraxToken();
                    }
                }
                if (safeTraxToken != null)
                {
                    input.AuthToken = safeTraxToken.token;
                    input.userId = MimeRo.Models.EmployeeData.GetInstance().EmpId;
                    // Appending "000" to the number's text multiplies it by 1000, so 42 becomes
                    // "42000". The value is sent as a string.
                    input.time = MimeRo.Utils.GlobalConstants.UnixTimeNow().ToString() + "000";
                    input.FenroLinId = MimeRo.Models.EmployeeData.GetInstance().FenroLinId;
                    HttpClientRequestTask<TransportSOSInputRequest, string> task = new HttpClientRequestTask<TransportSOSInputRequest, string>(this, Constants.URLS.CloudURI, Constants.URLS.SafeTraxSendSOS);
                    task.Execute(input);
                    if (task.Result.Status == CustomTaskStatus.Success)
                    {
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
                        // Any status other than Success, NoConectivity or Exception is reported as
                        // Failed.
                        NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are sent to the server and an Exception status is reported to the observer.
                FenroLin.Exceptions.Debug.SendToServer(ex);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }

        }
    }
}
