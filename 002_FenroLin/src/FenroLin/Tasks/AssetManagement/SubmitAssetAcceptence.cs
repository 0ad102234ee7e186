/*
 * Posts an asset holder's user action, an AssetUserActionInput, to the AssetsPostUserActioned
 * endpoint and reads back an AssetUserActionOutput. Job maps the reply status to one observer
 * notification, falling back to Failed for statuses other than Success, NoConectivity and
 * Exception. It replaces Result only on success, and exceptions go to Debug.SendToServer and are
 * not rethrown.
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
    /// key: post the user action of Acceptence
    /// task to submit the user action to Accept/Reject asset as a asset holder
    /// date: 23/08/2023
    /// </summary>
    public class SubmitAssetAcceptence : CustomTask<AssetUserActionInput, AssetUserActionOutput>
    {
        public SubmitAssetAcceptence() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AssetUserActionInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<AssetUserActionInput, AssetUserActionOutput>(this, Constants.URLS.CloudURI, Constants.URLS.AssetsPostUserActioned);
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
                    // On Exception the request's result is not copied into Result here, unlike
                    // ReportIncident and UpdateAsset, so any message it carries is not reachable
                    // through this task's Result.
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
