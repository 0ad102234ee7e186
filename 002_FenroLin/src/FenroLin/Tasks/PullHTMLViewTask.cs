/*
 * Supplies the HTML content of a self-serve module, preferring a copy cached locally today over a
 * server request. Unless the caller asks for a refresh, Job looks up the cached content for the
 * SelfServe passed in extras and returns it when it is non-empty. Otherwise it fetches the content
 * through HttpClientRequestTask and adopts that task's Result. It then saves the content with the
 * current time as the module's last sync. A request that does not succeed passes its status on to
 * the listener.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using FenroLin.Utils;
using MimeRo.Models;


namespace FenroLin.Tasks
{
    public class PullHTMLViewTask : CustomTask<UserActionedInfo, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                // The caller must pass SelfServeData. If it is missing, selfServe is null and selfServe.SSId
                // throws into the catch.
                extras.TryGetValue("SelfServeData", out object objSSVal);
                // isRefresh is 0 when the key is missing or its value does not parse as an
                // integer, and the cache is then tried first. Any non-zero value goes straight to
                // the server.
                extras.TryGetValue("isRefresh", out object isRefreshObj);
                SQLiteTables.SelfServe selfServe = (SQLiteTables.SelfServe)objSSVal;
                int.TryParse(Convert.ToString(isRefreshObj), out int isRefresh);
                SelfServeModules local = new SelfServeModules();

                string? localSSContent = "";
                int IsServer = 0;
                bool isModuleUpdated = false;
                if (isRefresh == 0)
                {
                    // Content is read only when the module was updated today. Otherwise
                    // localSSContent stays empty and the server is used.
                    isModuleUpdated = local.IsSelfServeModuleContentUpdatedToday(selfServe.SSId);
                    if (isModuleUpdated == true)
                    {
                        localSSContent = local.GetSelfServeModuleContent(selfServe.SSId);
                    }
                    if (localSSContent == string.Empty || localSSContent == "")
                    {
                        IsServer = 1;
                    }
                    else
                    {
                        // Result is replaced by a fresh object whose Data is the cached HTML and
                        // whose Status keeps its default value.
                        CustomTaskResult<string> customTaskResult = new CustomTaskResult<string>();
                        customTaskResult.Data = localSSContent;
                        Result = customTaskResult;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                }
                else
                {
                    IsServer = 1;
                }

                if (IsServer == 1)
                {
                    // This task is passed as the parent of the request.
                    HttpClientRequestTask<UserActionedInfo, string> task = new HttpClientRequestTask<UserActionedInfo, string>(this, Constants.URLS.CloudURI, Constants.URLS.GetUserActionedInfoURI);
                    task.Execute(input, null);
                    if (task.Result.Status == CustomTaskStatus.Success)
                    {
                        // Result becomes the request task's own result object, so the content
                        // saved below is its Data.
                        Result = task.Result;

                        SelfServeModules saveModule = new SelfServeModules();
                        saveModule.SSId = selfServe.SSId;
                        saveModule.ModuleName = selfServe.SSName;
                        saveModule.ModuleContent = Result.Data;
                        // The current time is saved as the module's last sync time.
                        saveModule.LastSyncDateTime = DateTime.Now;

                        local.SaveSelfServeModule(saveModule);

                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else if (task.Result.Status == CustomTaskStatus.NoConectivity)
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                    }
                    else if (task.Result.Status == CustomTaskStatus.Exception)
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                    }
                }

            }
            catch (Exception e)
            {
                Debug.SendToServer(e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
