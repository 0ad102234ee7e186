/*
 * Submits a user's asset report, an AssetUserReportMissedAssetsInput, to the
 * AssetsAddAssetUserReportedInfo endpoint and receives an AssetUserReportMissedAssetsOutput. Job
 * runs the request and sends one observer notification per outcome, with Failed for unlisted
 * statuses. Exceptions are reported through Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;
using System.Net.Http;
using Android.Widget;

namespace FenroLin.Tasks.AssetManagement
{
    /// <summary>
    /// key: report asset missed
    /// task to submit report asset missed input and details
    /// date: 25/08/2023
    /// </summary>
    public class ReportIncident : CustomTask<AssetUserReportMissedAssetsInput, AssetUserReportMissedAssetsOutput>
    {
        public ReportIncident() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AssetUserReportMissedAssetsInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<AssetUserReportMissedAssetsInput, AssetUserReportMissedAssetsOutput>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsAddAssetUserReportedInfo);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    Result = t.Result;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (t.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (t.Result.Status == CustomTaskStatus.Exception)
                {
                    // Unlike most tasks here, an Exception status also copies the request's result
                    // into Result before notifying, so the observer can read the returned message
                    // and status from it.
                    Result = t.Result;
                    t.Result.Message = t.Result.Message;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
