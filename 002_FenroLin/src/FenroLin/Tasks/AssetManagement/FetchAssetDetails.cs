/*
 * Loads the details of one asset by posting MyAssetsCommonInput to CloudURI plus
 * AssetsReadAssetDetailsByAssetId, then mirrors the inner request's outcome to the observer.
 * Unlike the leave tasks, it passes itself to the request task and, on Success, adopts the request
 * task's whole Result object.
 */
using System;
using System.Collections.Generic;

using FenroLin.Models.AssetManagement;

namespace FenroLin.Tasks.AssetManagement
{
    public class FetchAssetDetails : CustomTask<MyAssetsCommonInput, AssetsDetailsReadView>
    {
        public FetchAssetDetails()
        {
        }

        /// <summary>
        /// Returns an empty string rather than the class name that most tasks here return.
        /// </summary>
        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(MyAssetsCommonInput input, Dictionary<string, object> extras)
        {
            try
            {

                var tk = new HttpClientRequestTask<MyAssetsCommonInput, AssetsDetailsReadView>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsReadAssetDetailsByAssetId);
                tk.Execute(input);

                if (tk.Result.Status == CustomTaskStatus.Success)
                {

                    // Assigning the object makes this task and the request task share one Result
                    // instance, including any field besides Data and Status.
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
