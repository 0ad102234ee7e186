/*
 * Asks the cloud service for the app's force-operation status and exposes the reply as
 * EmpForceOperationInfo. Job discards the caller's input and builds a fresh AppRequestInputs from
 * the EmployeeData singleton and the configured app version. It sends that through
 * HttpClientRequestTask and maps the inner task's status onto its own observer notification. Job
 * has no catch, so exceptions from building or running the request propagate out of it.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MimeRo.Models;
using Android.Runtime;
using MimeRo.Utils;
using FenroLin.ViewControllers.Init;
using Android.Content;
using Plugin.Connectivity;


namespace FenroLin.Tasks
{
    /// <summary>
    /// Reply model in which every field, including the two Should flags, is a string.
    /// </summary>
    public class EmpForceOperationInfo
    {
        public string ShouldShowUpgradeMsg { get; set; }
        public string ShouldForceUpgrade { get; set; }
        public string UpgradeMsg { get; set; }
        public string ForceUpgradeMsg { get; set; }
        public string UpgradeMsgVDisplayText { get; set; }
        public string UpgradeMsgButtonText { get; set; }
        public string ForceUpgradeMsgVDisplayText { get; set; }
        public string ForceUpgradeMsgButtonText { get; set; }
        public string UpgradeMsgSubTitleText { get; set; }
        public string ForceUpgradeMsgSubTitleText { get; set; }
    }

    public class FetchForceOperation : CustomTask<AppRequestInputs, EmpForceOperationInfo>
    {
        public FetchForceOperation()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {

            var empData = EmployeeData.GetInstance();
            // The passed input is replaced, so nothing the caller supplied reaches the request.
            input = new AppRequestInputs();
            input.DeviceId = empData.DeviceId;
            input.FenroLinId = empData.FenroLinId;
            input.FenroLinKey = empData.FenroLinKey;
            input.UserToken = empData.UserToken;
            input.AppVersion = Constants.Configuration.AppVersion;
            input.EmployeeId = empData.EmpId;
            var task = new HttpClientRequestTask<AppRequestInputs, EmpForceOperationInfo>(null , Constants.URLS.CloudURI, Constants.URLS.GetForceOperationStatusOnly);
            task.Execute(input, null);
                // Only Result.Data is copied on success; this task's Result.Status is not set
                // here.
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                Result.Data = task.Result.Data;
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
}
