/*
 * Posts a WhistleBlowerSubmitInput as multipart form data and records the outcome on Result. The
 * base and action URLs are stored encrypted, decrypted only inside Job, and joined with any query
 * string set earlier. One HttpClient is created lazily by whichever header setter or Job runs
 * first, so headers set before Execute go out on the post. Job checks connectivity, builds the
 * parts through CreateTicket, blocks on the post, and maps the reply to a status.
 */
using Constants;
using FenroLin.Exceptions;
using FenroLin.Models.Inspire;
using MimeRo.Analytics;
using MimeRo.Models.Jira;
using MimeRo.Utils;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Plugin.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace FenroLin.Tasks
{
    public class WhistleBlowerMultiPartUpload<InputType, T> : CustomTask<InputType, T>
    {
        private String BaseURL;
        private String ActionURL;

        public WhistleBlowerMultiPartUpload(CustomTask<InputType, T> parent, String baseURL, string actionURL) : base(parent)
        {
            BaseURL = baseURL;
            ActionURL = actionURL;
        }
        private HttpClient httpClient;
        /// <summary>
        /// Appended raw, with no separator added; null or whitespace appends nothing.
        /// </summary>
        string queryStringparamsToAppend;
        /// <summary>
        /// Adds a default header without format validation, creating the client if needed; the
        /// header only reaches the post if this is called before Execute.
        /// </summary>
        public void SetRequestHeader(String k, String v)
        {
            if (httpClient == null)
            {
                httpClient = new HttpClient();
            }
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(k, v);
        }


        public void SetSolteRioRequestHeaders(String headers)
        {
            if (httpClient == null)
            {
                httpClient = new HttpClient();
            }
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", headers);
        }

        public void SetSolteRioRequestQueryStringParams(string paramstoAppend)
        {
            queryStringparamsToAppend = paramstoAppend;
        }

        protected override String GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// Adds each field as a named string part and returns the same content object. The four
        /// nullable strings below fall back to empty parts, so their names are always sent. A null
        /// ticketData, or a null ActionControlsState, FenroLinKey, UserToken or EmpId, throws, and
        /// the inner catch in Job records Exception.
        /// </summary>
        private MultipartFormDataContent CreateTicket(WhistleBlowerSubmitInput ticketData, MultipartFormDataContent multiContent)
        {

            multiContent.Add(new StringContent(ticketData.DeviceId.ToString()), "DeviceId");
            multiContent.Add(new StringContent(ticketData.FenroLinId.ToString()), "FenroLinId");
            multiContent.Add(new StringContent(ticketData.LocalGeoId.ToString()), "LocalGeoId");
            multiContent.Add(new StringContent(ticketData.AppId.ToString()), "AppId");
            multiContent.Add(new StringContent(ticketData.ActId.ToString()), "ActId");
            multiContent.Add(new StringContent(ticketData.ActionControlsState), "ActionControlsState");
            multiContent.Add(new StringContent(ticketData.FenroLinKey), "FenroLinKey");
            multiContent.Add(new StringContent(ticketData.UserToken), "UserToken");
            multiContent.Add(new StringContent(ticketData.EmpId), "EmpId");

            if (ticketData.EmpIdEnDecKey == null)
                multiContent.Add(new StringContent(""), "EmpIdEnDecKey");
            else
                multiContent.Add(new StringContent(ticketData.EmpIdEnDecKey), "EmpIdEnDecKey");
            if (ticketData.AppVersion == null)
                multiContent.Add(new StringContent(""), "AppVersion");
            else
                multiContent.Add(new StringContent(ticketData.AppVersion), "AppVersion");

            if (ticketData.EmailId == null)
                multiContent.Add(new StringContent(""), "EmailId");
            else
                multiContent.Add(new StringContent(ticketData.EmailId), "EmailId");

            if (ticketData.APIToken == null)
                multiContent.Add(new StringContent(""), "APIToken");
            else
                multiContent.Add(new StringContent(ticketData.APIToken), "APIToken");

            return multiContent;
        }

        /// <summary>
        /// Declared async but awaits nothing: every network step blocks on .Result, so the body
        /// completes before Job returns.
        /// </summary>
        protected override async void Job(InputType input, Dictionary<String, Object> extras)
        {
            string PostURI = "";
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // Stays MinValue if a throw comes before the request starts.
                    DateTime reqTime = DateTime.MinValue;
                    try
                    {
                        // Force the transport to go through TLS-1.2 as an interim fix

                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                        if (httpClient == null)
                        {
                            httpClient = new HttpClient();
                        }
                        // A request that runs past Configuration.requestTimeout throws and is
                        // recorded as Exception.
                        httpClient.Timeout = Configuration.requestTimeout;

                        var paramJSON = JsonConvert.SerializeObject(input);
                        var jsonContent = new StringContent(paramJSON);

                        // Example: if BaseURL decrypts to "B/", ActionURL to "A" and the query
                        // string is "?p=1", PostURI becomes "B/A?p=1".
                        PostURI = Crypto.SimpleDecryptWithPassword(BaseURL) + Crypto.SimpleDecryptWithPassword(ActionURL);
                        if (!String.IsNullOrWhiteSpace(queryStringparamsToAppend))
                        {
                            PostURI += queryStringparamsToAppend;
                        }
                        PostURI = PostURI.Trim();
                        reqTime = DateTime.Now;

                        var multiContent = new MultipartFormDataContent();
                        // Only the media type changes; the boundary parameter that
                        // MultipartFormDataContent set stays in place.
                        multiContent.Headers.ContentType.MediaType = @"multipart/form-data";

                        // The cast yields null if InputType is not WhistleBlowerSubmitInput, which
                        // makes CreateTicket throw into the catch below.
                        var content = CreateTicket(input as WhistleBlowerSubmitInput, multiContent);

                        var results = httpClient.PostAsync(PostURI, content).Result;

                        // Only status 200 counts as success; other 2xx codes such as 204 are
                        // logged and marked Failed.
                        if (results.IsSuccessStatusCode && results.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            String strResult = results.Content.ReadAsStringAsync().Result;

                            Result.Data = JsonConvert.DeserializeObject<T>(strResult);
                            Result.Status = CustomTaskStatus.Success;

                        }
                        else
                        {
                            FB.LogServerResponse(PostURI, (int)results.StatusCode, null);
                            Result.Status = CustomTaskStatus.Failed;

                        }
                    }
                    catch (Exception e)
                    {
                        FB.LogWebCalDuration(PostURI, "Exception", reqTime);
                        FB.LogServerResponse(PostURI, 247247, e, null);
                        Logger.Print(e.Message + PostURI);
                        Logger.Print(e.StackTrace);
                        Result.Message = e.Message + "\n" + e.StackTrace;
                        // With an inner exception, the message keeps the outer message, adds the
                        // inner message, and replaces the outer stack trace with the inner one.
                        if (e.InnerException != null)
                        {
                            Result.Message = e.Message + e.InnerException.Message + "\n" + e.InnerException.StackTrace;
                        }
                        Result.Status = CustomTaskStatus.Exception;
                    }
                }
                else
                {
                    Result.Status = CustomTaskStatus.NoConectivity;
                }
            }
            catch (Exception e)
            {
                // Reached only by throws outside the inner try, such as from the connectivity
                // check; Result.Status stays unchanged.
                Debug.SendToServer(e);

            }
        }
    }
}
