/*
 * Runs an asset search: an AssetsSearchCommonInput goes to the AssetsSearch endpoint, and the
 * reply is read as AssetsSearchCommonListOut. Status handling matches the other asset tasks, with
 * Result replaced only on success and exceptions sent to Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.AssetManagement
{
     public class SearchAssets : CustomTask<AssetsSearchCommonInput, AssetsSearchCommonListOut>
    {
        public SearchAssets() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AssetsSearchCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<AssetsSearchCommonInput, AssetsSearchCommonListOut>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsSearch);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Result is replaced only here; NoConectivity, Exception and Failed leave it
                    // unchanged.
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
