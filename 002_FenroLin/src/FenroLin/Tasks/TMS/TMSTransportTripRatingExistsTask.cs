/*
 * Asks the cloud service whether a transport trip already has a rating, after the SafeTrax token
 * check. The request goes through HttpClientRequestTask. On Success, that task's whole result
 * becomes this task's Result and the observer hears Success. Any other status, a failed renewal or
 * an exception leaves Result unchanged and sends no notification. Exceptions are reported to the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using SafeTraxHelper;
using FenroLin.Exceptions;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin.Tasks.TMS
{
    public class TMSTransportTripRatingExistsTask : CustomTask<PostRequestData, TransportRatingExistsResponse>
    {
        public TMSTransportTripRatingExistsTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                HttpClient httpClient = new HttpClient();


                SafeTraxToken safeTraxToken = new SafeTraxToken();

                // A failed renewal nulls the token, so the check is skipped. A successful one
                // rebuilds the token object.
                if (safeTraxToken.isExpired)
                {
                    var response = safeTraxToken.GetAuthToken();
                    if (!response.IsSuccessResponse)
                    {
                        safeTraxToken = null;
                    }
                    else
                    {
                        safeTraxToken = new SafeTraxToken();
                    }
                }
                if (safeTraxToken != null)
                {
                    HttpClientRequestTask<PostRequestData, TransportRatingExistsResponse> task = new HttpClientRequestTask<PostRequestData, TransportRatingExistsResponse>(this, Constants.URLS.CloudURI, Constants.URLS.TransportRatingExists);
                    task.Execute(input);
                    if (task.Result.Status == CustomTaskStatus.Success)
                    {
                        Result = task.Result;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }

                }

            }
            catch (Exception ex)
            {
                FenroLin.Exceptions.Debug.SendToServer(ex);
            }


        }
    }
}
