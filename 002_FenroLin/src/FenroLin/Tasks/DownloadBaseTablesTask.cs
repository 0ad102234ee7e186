/*
 * Downloads the app's base configuration in one POST and stores it in the local SQLite tables, at
 * most once per local calendar day. Job builds a new request and runs an HttpClientRequestTask,
 * reading its result straight away. It decrypts and parses the string payload into AppSSFormsData,
 * saves each list that has data, and records the run time. Observers hear an interim Running once
 * domains are saved for ActId 1, then a final Success, NoConectivity, Exception or Failed, which
 * is also left in Result. isExecutionRequired reads the timestamp written only on success, so a
 * failed run stays eligible the same day.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using Newtonsoft.Json;
namespace FenroLin.Tasks
{
    public class DownloadBaseTablesTask:CustomTask<MimeRo.Models.PostRequestData, MimeRo.Models.AppSSFormsData>
    {
        public DownloadBaseTablesTask():base(null)
        {
        }


        #region Implement analytics
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        #endregion

        public override bool isExecutionRequired()
        {
            // Dates are compared as short-date strings in the current culture. A run at 23:50 and
            // a check at 00:05 give different strings and return true, while two checks on the
            // same day return false.
            return AppSettings.PreviousBaseTablesTaskExecutedTime.ToLocalTime().ToShortDateString()!=DateTime.Now.ToLocalTime().ToShortDateString();
        }
        protected override void Job(MimeRo.Models.PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                // Replaces the caller's request with a new one that keeps only ActId. A null input
                // throws here and ends in the catch with Exception status.
                input = new MimeRo.Models.PostRequestData() { isSelfServeApps = 1, AppVersion = Constants.Configuration.AppVersion,ActId=input.ActId};
                // Employee ids are sent only when ADStatus is 1; otherwise EmpId and FenroLinId
                // keep their default values.
                if (MimeRo.Models.EmployeeData.GetInstance().ADStatus == 1)
                {
                    input.EmpId = MimeRo.Models.EmployeeData.GetInstance().EmpId;
                    input.FenroLinId = MimeRo.Models.EmployeeData.GetInstance().FenroLinId;
                }
                // The inner task's result type is string, so the response body must be a JSON
                // string literal. That string is decrypted below before the real model is parsed.
                HttpClientRequestTask<MimeRo.Models.PostRequestData, string> httpClientRequestTask = new HttpClientRequestTask<MimeRo.Models.PostRequestData, string>(null, Constants.URLS.CloudURI, Constants.URLS.AppActionSSFormAndControlsURI);
                // Result is read straight after Execute. HttpClientRequestTask.Job has no await
                // and blocks on its HTTP calls, so its status is already set by the time this line
                // returns.
                httpClientRequestTask.Execute(input, null);
                var taskReuslt = new CustomTaskResult<MimeRo.Models.AppSSFormsData>();
                if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                {
                    // A decrypt or parse failure throws into the catch below, so no table is saved
                    // and the timestamp is not updated.
                    taskReuslt.Data = JsonConvert.DeserializeObject<MimeRo.Models.AppSSFormsData >(MimeRo.Utils.Crypto.SimpleDecryptWithPassword(httpClientRequestTask.Result.Data,0));
                    taskReuslt.Message = httpClientRequestTask.Result.Message;
                    taskReuslt.Status = httpClientRequestTask.Result.Status;

                    // A blank or missing QR code value keeps the one already stored.
                    if (!string.IsNullOrWhiteSpace(taskReuslt.Data.MyQRCodeContent))
                    {
                        AppSettings.MyQRCodeContent = taskReuslt.Data.MyQRCodeContent;
                    }

                    List<Applications> appList = taskReuslt.Data.appList;
                    List<Actions> actList = taskReuslt.Data.actList;
                    List<SQLiteTables.SelfServe> selfServeList =taskReuslt.Data.selfserveClassicList;
                    List<SubSelfServe> subSelfServeList = taskReuslt.Data.subselfserveClassicList;
                    List<SSDependencyControls> dependentControlsList = taskReuslt.Data.ssDependentControlsList;

                    // Domains are handled only for ActId 1. Observers then get an interim Running
                    // notification carrying DomainsDownloaded before the other tables are written.
                    if(input.ActId==1 )
                    {
                        var domainsList = taskReuslt.Data.domiansList;
                        if (domainsList != null && domainsList.Count > 0)
                        {
                            Domains getDomains = new Domains();
                            getDomains.SaveDomains(domainsList);
                        }

                        this.Result.Status = CustomTaskStatus.Running;
                        this.Result.Message = Constants.Text.DomainsDownloaded;

                        this.NotifyTaskStatusToObserver(CustomTaskStatus.Running);
                    }

                    if (appList != null && appList.Count > 0)
                    {
                        Applications getApplication = new Applications();
                        getApplication.SaveApplications(appList);
                    }
                    // Unlike the other lists, an empty action list is still passed to Save; only
                    // null is skipped.
                    if (actList != null)
                    {
                        Actions getActions = new Actions();
                        getActions.Save(actList);
                    }
                    if (selfServeList != null && selfServeList.Count > 0)
                    {
                        SQLiteTables.SelfServe getSelfServe = new SQLiteTables.SelfServe();
                        getSelfServe.SaveSelfServe(selfServeList);
                    }
                    if (subSelfServeList != null && subSelfServeList.Count > 0)
                    {
                        SubSelfServe getSubSelfServe = new SubSelfServe();
                        getSubSelfServe.SaveSubSelfServe(subSelfServeList);
                    }
                    if (dependentControlsList != null && dependentControlsList.Count > 0)
                    {
                        SSDependencyControls getdepControls = new SSDependencyControls();
                        getdepControls.SaveSSDependencyControls(dependentControlsList);
                    }

                    this.Result = taskReuslt;

                    // Recorded only after every save above has completed. This makes
                    // isExecutionRequired return false for the rest of the local day.
                    AppSettings.PreviousBaseTablesTaskExecutedTime = DateTime.Now.ToLocalTime();
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }

                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    taskReuslt.Message = httpClientRequestTask.Result.Message;
                    taskReuslt.Status = httpClientRequestTask.Result.Status;

                    this.Result = taskReuslt;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }

                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.Exception)
                {
                    taskReuslt.Message = httpClientRequestTask.Result.Message;
                    taskReuslt.Status = httpClientRequestTask.Result.Status;

                    this.Result = taskReuslt;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }

                else
                {
                    taskReuslt.Message = httpClientRequestTask.Result.Message;
                    taskReuslt.Status = httpClientRequestTask.Result.Status;

                    this.Result = taskReuslt;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }

            }
            catch (Exception e)
            {
                Exceptions.Debug.SendToServer(e);
                // A new result without Data or Message replaces any partial result built above.
                this.Result = new CustomTaskResult<MimeRo.Models.AppSSFormsData>() { Status = CustomTaskStatus.Exception };
                this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }       
}
