/*
 * Two tasks serve the edit asset flow: one loads an existing asset's data for editing, and the
 * other requests a cost value by model. Both send a MyAssetsCommonInput to a CloudURI endpoint
 * through HttpClientRequestTask and map the reply status onto one observer notification, with
 * Failed for unlisted statuses. Each takes over the request's whole result only on success. Errors
 * thrown in Job are reported through Debug.SendToServer and not rethrown.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.AssetManagement
{

    /// <summary>
    /// date: 22/08/2023
    /// key: api for retrieving data for Edit Asset
    /// description: Fetch the asset data for editing Asset
    /// </summary>
    public class FetchEditAssetDetails : CustomTask<MyAssetsCommonInput, AssetsDataForEdit>
    {
        public FetchEditAssetDetails() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<MyAssetsCommonInput, AssetsDataForEdit>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsGetAssetDataForEdit);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // On success the whole wrapper, status included, replaces Result, so callers
                    // read the edit data from Result.Data after a Success notification.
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


    /// <summary>
    /// date: 22/08/2023
    /// key: task for fetching asset cost on the basis of model and vendor
    /// description: method to get the asset cost auto value on the basis of model and vendor
    /// </summary>
    public class FetchDefaultCostValue : CustomTask<MyAssetsCommonInput, AddUpdateAssetBaseMasterModel>
    {
        public FetchDefaultCostValue() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                // The cost reply is typed as AddUpdateAssetBaseMasterModel, the same type the
                // master dropdown task returns, so the cost arrives inside that model rather than
                // as a bare number.
                var t = new HttpClientRequestTask<MyAssetsCommonInput, AddUpdateAssetBaseMasterModel>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsManageGetCostByModel);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // As in the edit task, Result is replaced only here, and the other outcomes
                    // leave it unchanged.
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
