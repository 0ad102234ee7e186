/*
 * Submits a transport rating once the SafeTrax token check passes. The input is serialized to JSON
 * and posted to the cloud rating URL. On success the raw response string becomes Result.Data and
 * the observer hears Success. A failed status or an exception is only logged through FB with the
 * call duration, and the observer is not notified.
 */
using System;
using System.Collections.Generic;
using MimeRo.Analytics;
using Newtonsoft.Json;
using SafeTraxHelper;
using FenroLin.Exceptions;
using System.Net.Http;
using System.Text;

namespace FenroLin.Tasks.TMS
{
    public class SubmitSafeTraxFeedbackTask : CustomTask<TransportRatingInputRequest, string>
    {
        public SubmitSafeTraxFeedbackTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(TransportRatingInputRequest input, Dictionary<string, object> extras)
        {
            string api = "";
            DateTime startTime = DateTime.MinValue;
            try
            {
                HttpClient httpClient = new HttpClient();

                SafeTraxToken safeTraxToken = new SafeTraxToken();

                // A failed renewal sets the token to null, so the rating is not sent. A successful
                // one rebuilds the token object.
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
                    httpClient.Timeout = Constants.Configuration.requestTimeout;
                    string requestString = JsonConvert.SerializeObject(input);
                    StringContent queryString = new StringContent(requestString, Encoding.UTF8, "application/json");
                    // Both URL parts are decrypted and joined here, so api is still "" in the logs
                    // if anything before this line throws.
                    api = MimeRo.Utils.Crypto.SimpleDecryptWithPassword(Constants.URLS.CloudURI) + MimeRo.Utils.Crypto.SimpleDecryptWithPassword(Constants.URLS.PostTransportRating);

                    startTime = DateTime.Now;
                    HttpResponseMessage response = httpClient.PostAsync(api, queryString).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        HttpContent stream = response.Content;
                        // The body is stored as the raw string, without parsing.
                        Result.Data = stream.ReadAsStringAsync().Result;
                        FB.LogWebCalDuration(api, "Success", startTime);
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        FB.LogWebCalDuration(api, "Failed", startTime);
                        FB.LogServerResponse(api, (int)response.StatusCode, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FB.LogWebCalDuration(api, "Exception", startTime);
                // The fixed value 247247 is logged in the status-code slot for exceptions.
                FB.LogServerResponse(api, 247247, ex);
            }
        }
    }
}
