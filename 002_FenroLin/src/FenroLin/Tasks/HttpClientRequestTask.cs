/*
 * Posts the input, serialized as JSON, to a URL built from two decrypted strings plus optional
 * query text, and parses the reply into T4. SetRequestHeader and SetSafeTraxRequestHeaders put
 * headers on a lazily created HttpClient that Job later reuses, so they must be called before
 * Execute. Job blocks on the HTTP calls and reports only through Result.Status. Success comes with
 * Data, any reply other than 200 gives Failed, an error gives Exception with a message, and an
 * offline device gives NoConectivity. Observers are not notified here; callers read Result after
 * Execute.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using FenroLin.ViewControllers;
using Newtonsoft.Json;
using Plugin.Connectivity;

namespace FenroLin.Tasks
{
    public class HttpClientRequestTask<T3, T4> : CustomTask<T3, T4>
    {
        /// <summary>
        /// Stored encrypted and decrypted in Job, together with ActionURL, on each request.
        /// </summary>
        private string BaseURL;
        private string ActionURL;
        private HttpClient httpClient;
        /// <summary>
        /// Appended verbatim after the decrypted action path, so it must include any separator it
        /// needs.
        /// </summary>
        private string queryStringparamsToAppend;

        public HttpClientRequestTask(CustomTask<T3, T4> parent, string baseURL, string actionURL)
            : base(parent)
        {
            this.BaseURL = baseURL;
            this.ActionURL = actionURL;
        }

        public void SetRequestHeader(string k, string v)
        {
            if (httpClient == null)
            {
                httpClient = new HttpClient();
            }

            // TryAddWithoutValidation skips header format checks, and it adds a further value when
            // the name already exists rather than replacing the old one.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(k, v);
        }

        public void SetSafeTraxRequestHeaders(string headers)
        {
            if (httpClient == null)
            {
                httpClient = new HttpClient();
            }

            // Calling this twice adds a second Authorization value instead of replacing the first.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", headers);
        }

        public void SetSolteRioRequestQueryStringParams(string paramstoAppend)
        {
            queryStringparamsToAppend = paramstoAppend;
        }

        #region Implement analytics
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        #endregion

        protected override async void Job(T3 input, Dictionary<string, object> extras)
        {
            string PostURI = "";
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // Stays MinValue if an exception happens before the request starts, and that
                    // value is then passed to the duration log.
                    var startTime = DateTime.MinValue;
                    try
                    {
                        // This sets TLS 1.2 for the whole process, not just for this client.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        if (httpClient == null)
                        {
                            httpClient = new HttpClient();
                        }

                        httpClient.Timeout = Constants.Configuration.requestTimeout;
                       
                        string paramJSON = JsonConvert.SerializeObject(input);
                        StringContent jsonContent = new StringContent(paramJSON, Encoding.UTF8, "application/json");

                        PostURI = MimeRo.Utils.Crypto.SimpleDecryptWithPassword(BaseURL,0) + MimeRo.Utils.Crypto.SimpleDecryptWithPassword(ActionURL,0);

                        if (!String.IsNullOrWhiteSpace(queryStringparamsToAppend))
                        {
                            PostURI +=  queryStringparamsToAppend;
                        }

                        PostURI.Trim();

                        startTime = DateTime.Now;

                        // .Result blocks until the reply arrives. A timeout or transport error
                        // comes out as an AggregateException, which the catch below handles.
                        var response = httpClient.PostAsync(PostURI, jsonContent).Result;

                        // Only status 200 counts as success. A 204, for example, is a success code
                        // but is treated as Failed.
                        if (response.IsSuccessStatusCode && (int)response.StatusCode == 200)
                        {
                            string contents = response.Content.ReadAsStringAsync().Result;

                            Result.Data = JsonConvert.DeserializeObject<T4>(contents);
                            Result.Status = CustomTaskStatus.Success;
                        }
                        else
                        {
                            MimeRo.Analytics.FB.LogServerResponse(PostURI, (int)response.StatusCode, null, null);

                            // Failed leaves Message and Data untouched.
                            Result.Status = CustomTaskStatus.Failed;
                        }

                    }
                    catch (Exception ex)
                    {
                        MimeRo.Analytics.FB.LogWebCalDuration(PostURI, "Exception", startTime);
                        MimeRo.Analytics.FB.LogServerResponse(PostURI, 247247, ex, null);
                        MimeRo.Utils.Logger.Print(ex.Message + PostURI);
                        MimeRo.Utils.Logger.Print(ex.StackTrace);

                        Result.Message = ex.Message + "\n" + ex.StackTrace;
                        if (ex.InnerException != null)
                        {
                            // When there is an inner exception, such as the one wrapped by
                            // .Result, the message joins both messages but keeps only the inner
                            // stack trace.
                            Result.Message = ex.Message + ex.InnerException.Message + "\n" + ex.InnerException.StackTrace;
                        }

                        Result.Status = CustomTaskStatus.Exception;
                    }
                }
                else
                {
                    // No request is sent while the device is offline.
                    Result.Status = CustomTaskStatus.NoConectivity;
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner try are only reported, and Result.Status keeps whatever
                // value it had before.
                Exceptions.Debug.SendToServer(ex);
            }
        }
    }
}
