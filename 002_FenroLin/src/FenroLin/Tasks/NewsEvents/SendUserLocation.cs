/*
 * Posts an SOSTrackInfo, exactly as given, to the SOS track data endpoint and fills no identity
 * fields. On success it adopts the request's whole result. NoConectivity and Exception go to
 * observers unchanged, any other status goes as Failed, and an exception is only logged.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.Tasks.NewsEvents
{
    public class SendUserLocation : CustomTask<SOSTrackInfo, string>
    {
        public bool IsRunning = false;

        public SendUserLocation()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(SOSTrackInfo input, Dictionary<string, object> extras)
        {
            try
            {
                // Input goes out unchanged; SOSContactsShareLocationTask posts to the same
                // endpoint but first sets FenroLinId.
                var httpTrackTask = new HttpClientRequestTask<SOSTrackInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.AddSOSTrackData);
                httpTrackTask.Execute(input);
                if (httpTrackTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Takes the request's result object itself, replacing this task's Result.
                    Result = httpTrackTask.Result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (httpTrackTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpTrackTask.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
