/*
 * Downloads the resource at the input URL and streams its body into the file named by the
 * "filePath" key, then notifies observers of Success. Any failure reaches the one catch, which
 * reports the error, logs the call as an exception and notifies Exception. That includes a failed
 * request, a non-success status or a failed file write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using FenroLin.Exceptions;
using MimeRo.Analytics;

namespace FenroLin.Tasks.Gallery
{
    public class DownloadImageTask : CustomTask<string, string>
    {
        public DownloadImageTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(string input, Dictionary<string, object> extras)
        {
            // Initialised before the try so the catch can log both values even if the failure
            // comes before the request starts.
            DateTime webCallStart = DateTime.MinValue;
            string webCallUrl = "";
            try
            {
                using (var httpClient = new System.Net.Http.HttpClient())
                {
                    httpClient.Timeout = Constants.Configuration.requestTimeout;
                    webCallStart = DateTime.Now;
                    // Only spaces are escaped: "a b.jpg" becomes "a%20b.jpg".
                    webCallUrl = input.Replace(" ", "%20");
                    // A non-success HTTP status throws before anything is written to the file.
                    using (var response = httpClient.GetAsync(webCallUrl, HttpCompletionOption.ResponseHeadersRead).Result)
                    {
                        response.EnsureSuccessStatusCode();
                        // Because of ResponseHeadersRead above, this stream is read as the body
                        // arrives, so the body is copied to disk without first being buffered
                        // whole.
                        using (var contentStream = response.Content.ReadAsStreamAsync().Result)
                        {
                            FB.LogWebCalDuration(webCallUrl, "Success", webCallStart);
                            string filepath = GetValueOfKey<string>("filePath");
                            // FileMode.Create replaces any existing file at this path.
                            using (var outputFileStream = File.Open(filepath, FileMode.Create))
                            {
                                contentStream.CopyTo(outputFileStream);
                            }
                        }
                    }
                }
                NotifyTaskStatusToObserver(CustomTaskStatus.Success);
            }
            catch (Exception e)
            {
                Debug.SendToServer(e);
                FB.LogWebCalDuration(webCallUrl, "Exception", webCallStart);
                FB.LogServerResponse(webCallUrl, 247247, e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
