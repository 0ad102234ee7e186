/*
 * Three tasks fetch the lists the add and update asset flow uses: the base master dropdown data,
 * and the lists named for makes by category and for models by category and make. Each Job hands
 * its MyAssetsCommonInput to an HttpClientRequestTask built with CloudURI and one endpoint
 * constant, calls Execute, then reads t.Result.Status and sends one observer notification:
 * Success, NoConectivity, Exception, or Failed for any other status. Result is replaced only on
 * success, and every other outcome leaves it as it was. Anything thrown inside Job goes to
 * Debug.SendToServer and is not rethrown.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.AssetManagement
{
    /// <summary>
    /// date: 16/08/2023
    /// key: FetchAddAssetMasterDDLs
    /// description: fetch the all master dropdown for add and update Asset
    /// </summary>
    public class FetchAddAssetMasterDDLs : CustomTask<MyAssetsCommonInput, AddUpdateAssetBaseMasterModel>
    {
        public FetchAddAssetMasterDDLs() { }

        /// <summary>
        /// Returns an empty action name, whereas the QR and like/vote tasks return GetClassName().
        /// </summary>
        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                // This task is passed as the request's first argument, and the base address and
                // endpoint path are passed separately.
                var t = new HttpClientRequestTask<MyAssetsCommonInput, AddUpdateAssetBaseMasterModel>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsManageGetMasterDropdowns);
                t.Execute(input);
                // The checks run in this order, so a status that is not Success, NoConectivity or
                // Exception falls through to Failed.
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // The request's whole result wrapper is adopted, so Result already carries
                    // Status Success along with the data and no separate status assignment is
                    // needed.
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
                // The exception is reported and swallowed, so Job returns normally and no status
                // notification is sent from this path.
                Debug.SendToServer(ex);
            }
        }
    }

    /// <summary>
    /// date: 18/08/2023
    /// key: fetch asset maker details in add/Update Asset
    /// description: fetch asset maker details in add/Update Asset by asset Category
    /// </summary>
    public class FetchAssetMakers : CustomTask<MyAssetsCommonInput, List<AssetMakeMaster>>
    {
        public FetchAssetMakers() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                // Same flow as the master dropdown task; only the endpoint constant and the list
                // element type differ.
                var t = new HttpClientRequestTask<MyAssetsCommonInput, List<AssetMakeMaster>>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsManageGetMakeByCatgId);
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
    /// date: 18/08/2023
    /// key: FetchAssetModels
    /// description: fetch asset model details in add/Update Asset
    /// </summary>
    public class FetchAssetModels : CustomTask<MyAssetsCommonInput, List<AssetModelMaster>>
    {
        public FetchAssetModels() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                // Same flow again, with the model endpoint and a list of AssetModelMaster.
                var t = new HttpClientRequestTask<MyAssetsCommonInput, List<AssetModelMaster>>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsManageGetModelByCatgMake);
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
