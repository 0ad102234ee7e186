/*
 * Keeps the transport provider's auth token with the stored account. Constructing SafeTraxToken
 * reads the saved token and works out isExpired from the saved expiry. GetAuthToken posts the
 * account's identity fields to the cloud endpoint and, on success, writes the token, its expiry
 * and the raw reply back into the account. HeadBundler formats key/value pairs into an
 * Authorization value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.Tasks;
using MimeRo.Droid;
using MimeRo.Models;

namespace SafeTraxHelper
{
    /// <summary>
    /// The transport provider's auth token kept with the account. A new instance reads the stored
    /// token; GetAuthToken fetches a fresh one and stores it.
    /// </summary>
    public class SafeTraxToken
    {
        public string token;
        public bool isExpired;

        public SafeTraxToken()
        {
            EmployeeData ed = EmployeeData.GetInstance();
            token = ed.SafeTraxAuthToken;
            // The token counts as expired when none is stored or its expiry second has been
            // reached. With an expiry of 4600 and now 4600, the <= test already reports it
            // expired.
            isExpired = string.IsNullOrEmpty(token) || ed.SafeTraxAuthTokenExpiry <= DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public SafeTraxAuthResponse GetAuthToken()
        {
            EmployeeData ed = EmployeeData.GetInstance();
            PostRequestData input = new PostRequestData();
            input.DeviceId = ed.DeviceId;
            input.FenroLinId = ed.FenroLinId;
            input.FenroLinKey = ed.FenroLinKey;
            input.UserToken = ed.UserToken;
            input.EmpId = ed.EmpId;
            var task = new HttpClientRequestTask<PostRequestData, SafeTraxAuthResponse>(null, Constants.URLS.CloudURI, Constants.URLS.GetTransportAuthToken);
            task.Execute(input);
            // A missing Data yields an empty response, so callers get an object instead of null,
            // and IsSuccessResponse stays false.
            SafeTraxAuthResponse response = task.Result.Data ?? new SafeTraxAuthResponse();
            response.IsSuccessResponse = task.Result.Status == CustomTaskStatus.Success && !string.IsNullOrEmpty(response.token);
            if (response.IsSuccessResponse)
            {
                ed.SafeTraxAuthToken = response.token;
                // The expiry is stored as an absolute Unix second: a reply with expires_in 3600
                // received at second 1000 is stored as 4600.
                ed.SafeTraxAuthTokenExpiry = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + response.expires_in;
                ed.SaveSafeTraxAuthResponse = Newtonsoft.Json.JsonConvert.SerializeObject(response);
                CredentialsStoreImplementation.SaveAccount(ed);
                EmployeeData.ResetInstance();
            }
            return response;
        }
    }

    /// <summary>
    /// A token reply: the token and its lifetime in seconds.
    /// </summary>
    public class SafeTraxAuthResponse
    {
        public string token { get; set; }
        public double expires_in { get; set; }
        public bool IsSuccessResponse { get; set; }
    }

    /// <summary>
    /// Builds an Authorization value: the scheme, then key="value" pairs separated by commas.
    /// </summary>
    public class HeadBundler
    {
        private readonly string scheme;
        private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

        public HeadBundler(string scheme)
        {
            this.scheme = scheme;
        }

        public HeadBundler append(string key, string value)
        {
            values.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public override string ToString()
        {
            // Values are percent-escaped and null becomes empty, but keys are not escaped. For
            // example, scheme Bearer with (a, "x y") and (b, null) gives: Bearer a="x%20y", b="".
            return scheme + " " + string.Join(", ", values.Select(v => v.Key + "=\"" + Uri.EscapeDataString(v.Value ?? "") + "\""));
        }
    }
}
