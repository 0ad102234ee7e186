/*
 * Posts the user's position to the SafeTrax location endpoint. Once a valid token is available, it
 * builds a JSON body with user id, time, coordinates and address. It signs the request with an
 * OAuth header and sends it with the configured timeout. Every outcome is logged through FB with
 * the call's duration. Only success notifies the observer, while a failed status or an exception
 * is only logged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using FenroLin.Exceptions;
using FenroLin.Utils;
using FenroLin.ViewControllers.TMS;
using MimeRo.Analytics;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json.Linq;
using SafeTraxHelper;


namespace FenroLin.Tasks.TMS
{
    public class SendUserGeoLocationTask : CustomTask<LatLngPoint, string>
    {
        public SendUserGeoLocationTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(LatLngPoint input, Dictionary<string, object> extras)
        {
            // api and startTime are declared outside the try so the catch can log them. If the
            // failure comes before they are set, the log gets "" and DateTime.MinValue.
            string api = "";
            DateTime startTime = DateTime.MinValue;
            try
            {
                HttpClient httpClient = new HttpClient();

                SafeTraxToken safeTraxToken = new SafeTraxToken();

                // A failed renewal nulls the token and skips the upload entirely, with no
                // notification. A successful one rebuilds the token object.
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

                    JObject jObject = new JObject();
                    jObject.Add("userId", MimeRo.Models.EmployeeData.GetInstance().EmpId);
                    // Appending "000" to the timestamp text multiplies it by 1000, so 42 becomes
                    // "42000".
                    jObject.Add("time", TimeConversions.LocalTimeToUnixTimeStamp() + "000");
                    // A null point is still sent, with latitude and longitude as "0".
                    if (input == null)
                    {
                        jObject.Add("latitude", "0");
                        jObject.Add("longitude", "0");
                    }
                    else
                    {

                        // Coordinates are sent as strings formatted with the invariant culture.
                        jObject.Add("latitude", input.latitude.ToString(CultureInfo.InvariantCulture));
                        jObject.Add("longitude", input.longitude.ToString(CultureInfo.InvariantCulture));
                    }
                    // A null address is sent as an empty string.
                    var address = this.GetValueOfKey<string>("address");
                    jObject.Add("address", address ?? "");
                    StringContent queryString = new StringContent(jObject.ToString(), System.Text.Encoding.UTF8, "application/json");

                    // Base URL and path are both stored encrypted, and each call decrypts and
                    // joins them.
                    api = Crypto.SimpleDecryptWithPassword(Constants.URLS.SafeTraxBaseURI) + Crypto.SimpleDecryptWithPassword(Constants.URLS.SafeTraxLogLocation);

                    HeadBundler headBundler = new HeadBundler("OAuth");
                    headBundler.append("oauth_realm", Crypto.SimpleDecryptWithPassword(Constants.URLS.SafeTraxAuthRealm));

                    headBundler.append("oauth_token", safeTraxToken.token);
                    // TryAddWithoutValidation adds the OAuth header text as built, without the
                    // header parser checking its format.
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", headBundler.ToString());

                    startTime = DateTime.Now;
                    HttpResponseMessage response = httpClient.PostAsync(api, queryString).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        HttpContent stream = response.Content;
                        var data = stream.ReadAsStringAsync().Result;
                        FB.LogWebCalDuration(api, "Success", startTime);
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        // A non-success response is logged with its numeric status code, and the
                        // observer is not notified.
                        FB.LogWebCalDuration(api, "Failed", startTime);
                        FB.LogServerResponse(api, (int)response.StatusCode, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                FB.LogWebCalDuration(api, "Exception", startTime);
                // The catch logs the fixed value 247247 where the HTTP status code goes, together
                // with the exception.
                FB.LogServerResponse(api, 247247, ex);
            }
        }
    }
}
