/*
 * Fetches one asset's details as an AssetsDetailsReadView by sending a MyAssetsCommonInput to the
 * AssetsGetAssetDetailsUserView endpoint. Job runs the request and turns its status into one
 * observer notification, using Failed for any status other than Success, NoConectivity or
 * Exception. It copies the request's whole result into Result only on success, and exceptions are
 * reported through Debug.SendToServer and not rethrown.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.AssetManagement
{
    /// <summary>
    /// key: FetchAssetUserView/FetchAssetDetailsNew.cs
    /// task to get the details of the asset of the user
    /// date: 21/08/2023
    /// </summary>
    public class FetchAssetDetailsNewApi : CustomTask<MyAssetsCommonInput, AssetsDetailsReadView>
    {
        public FetchAssetDetailsNewApi() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<MyAssetsCommonInput, AssetsDetailsReadView>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsGetAssetDetailsUserView);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Result changes only in this branch; after the other three notifications it
                    // keeps whatever it held before.
                    Result = t.Result;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (t.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (t.Result.Status == CustomTaskStatus.Exception)
                {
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
