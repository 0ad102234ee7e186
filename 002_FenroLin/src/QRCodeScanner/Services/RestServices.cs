/*
 * Posts an object as JSON to a decrypted address and wraps the result in a ServiceResponseObject
 * with parsed data, a status code and any exception. The instance overload runs the static one on
 * the thread pool without cancellation. Callers check HttpResponseCode first: 0 is success with
 * Data, 1 a non-success HTTP status, 2 an exception, 3 offline.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using Newtonsoft.Json;
using System.Text;

namespace QRCodeScanner.Services
{
    public class RestServices
    {
        /// <summary>
        /// T only types the input; T2 is the type the response body is parsed into.
        /// </summary>
        public Task<ServiceResponseObject<T2>> Post<T, T2>(T input, string url)
        {
            return Task.Run<ServiceResponseObject<T2>>(async () =>
            {
                return await Post<T2>(input, url, CancellationToken.None);
            });
        }
        public static async Task<ServiceResponseObject<T>> Post<T>(object input, string url, CancellationToken token)
        {

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var response = new ServiceResponseObject<T>();
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromMinutes(1);
            var paramJSON = JsonConvert.SerializeObject(input);
            var jsonContent = new StringContent(paramJSON, Encoding.UTF8, "application/json");
            // The base address and url are each decrypted separately and joined, so url must be an
            // encrypted path.
            string PostURI = MimeRo.Utils.Crypto.SimpleDecryptWithPassword(Constants.URLS.CloudURI) + MimeRo.Utils.Crypto.SimpleDecryptWithPassword(url);
            MimeRo.Utils.Logger.Print(PostURI);

            //- if no internet, return 3
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                // Returns before sending anything, leaving Data at its default.
                return new ServiceResponseObject<T>() { HttpResponseCode = 3 };
            }

            try
            {
                var result = await httpClient.PostAsync(PostURI, jsonContent, token);
                if (result.IsSuccessStatusCode)
                {
                    // Cancellation here throws and ends as code 2 in the catch below.
                    token.ThrowIfCancellationRequested();
                    var contents = await result.Content.ReadAsStringAsync();
                    response.Data = JsonConvert.DeserializeObject<T>(contents);
                    response.HttpResponseCode = 0;
                }
                else
                {
                    response.HttpResponseCode = 1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                MimeRo.Utils.Logger.Print(e.StackTrace);
                response.Exception = e;
                response.HttpResponseCode = 2;
            }

            return response;
        }
    }
}
