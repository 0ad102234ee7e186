/*
 * Lists the user's assets by posting MyAssetsCommonInput to CloudURI plus
 * AssetsGetMyAssetsByConnectId and reading a MyAssetsListReponseModel back. The inner request's
 * status becomes the observer notification. On Success the request task's whole Result object
 * replaces this task's own.
 */
using System;
using System.Collections.Generic;

using FenroLin.Models.AssetManagement;

namespace FenroLin.Tasks.AssetManagement
{
    public class FetchMyAssets : CustomTask<MyAssetsCommonInput, MyAssetsListReponseModel>
    {
        public FetchMyAssets()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {

                // This task, not null, is passed as the first argument, as in FetchAssetDetails.
                var tk = new HttpClientRequestTask<MyAssetsCommonInput, MyAssetsListReponseModel>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsGetMyAssetsByConnectId);
                tk.Execute(input);

                if (tk.Result.Status == CustomTaskStatus.Success)
                {

                    Result = tk.Result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (tk.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (tk.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    // Any status outside the three checked above is collapsed into Failed.
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }

            }
            catch (Exception e)
            {
                Exceptions.Debug.SendToServer(e);

            }

        }
    }
}
