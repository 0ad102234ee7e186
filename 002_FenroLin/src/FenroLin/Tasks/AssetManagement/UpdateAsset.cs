/*
 * Sends a GAMAssetsUpdateAssetInput to the AssetsAddManageAsset endpoint and reads back a
 * GAMAssetsUpdateAssetOutput. Job notifies one status per outcome, with Failed for unlisted
 * statuses, and reports thrown exceptions through Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;
using System.Net.Http;
using Android.Widget;
using Android.Content.PM;

namespace FenroLin.Tasks.AssetManagement
{
    /// <summary>
    /// key: Update Assest Details
    /// task to update asset details in Assets/UpdateAssetDetails
    /// date: 25/08/2023
    /// </summary>
    public class UpdateAsset : CustomTask<GAMAssetsUpdateAssetInput, GAMAssetsUpdateAssetOutput>
    {
        public UpdateAsset() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(GAMAssetsUpdateAssetInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<GAMAssetsUpdateAssetInput, GAMAssetsUpdateAssetOutput>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsAddManageAsset);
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
                    // An Exception status copies the request's result into Result as well,
                    // matching ReportIncident, so the observer can inspect the returned message.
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
