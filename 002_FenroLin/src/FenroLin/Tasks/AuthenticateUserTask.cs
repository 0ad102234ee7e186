/*
 * Sends the device details and stored credentials to the authentication endpoint and applies the
 * server's verdict to local state. Job builds a fresh ADRequestData from CrossDeviceInfo, the
 * EmployeeData singleton and stored keys, runs an HttpClientRequestTask, then branches on the
 * returned ADStatus. For status 1 it updates and saves the employee account, resets the singleton,
 * stores the version-upgrade settings in AppSettings, runs AppVersionValidator and updates SOS
 * contacts. Statuses 0 and 2 and transport failures notify the observer with a failure status.
 * isExecutionRequired limits runs to one per local calendar day, keyed on
 * AppSettings.PreviousAuthenticatedTime, and only the status 1 branch refreshes that value.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.ViewControllers;
using MimeRo.Analytics;
using MimeRo.Droid;
using MimeRo.Models;
using Firebase.Iid;
using Microsoft.Exchange.WebServices.Data;
using Plugin.DeviceInfo;

namespace FenroLin.Tasks
{
    public class AuthenticateUserTask : CustomTask<ADRequestData, EmployeeData>
    {
        public AuthenticateUserTask() : base()
        {
        }

        /// <summary>
        /// Returns the class name from GetClassName as the action label.
        /// </summary>
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        public override bool isExecutionRequired()
        {
            // Compares only the dates, as formatted short date strings. If the last authentication
            // was earlier today, the strings match and the task is skipped. A time stamp from
            // yesterday gives a different string, so the task runs.
            DateTime lastSyncedDate = AppSettings.PreviousAuthenticatedTime.ToLocalTime();
            return lastSyncedDate.ToShortDateString() != DateTime.Now.ToLocalTime().ToShortDateString();
        }

        protected override void Job(ADRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                // The incoming input argument is discarded, and every request field is rebuilt
                // here.
                input = new ADRequestData();
                input.AppVersion = Constants.Configuration.AppVersion;
                input.DeviceModel = CrossDeviceInfo.Current.Model;
                // DeviceOS joins the platform name and the version number with no separator.
                input.DeviceOS = CrossDeviceInfo.Current.Platform.ToString() + CrossDeviceInfo.Current.VersionNumber;
                input.DeviceType = CrossDeviceInfo.Current.Platform.ToString();
                input.DeviceUUId = CrossDeviceInfo.Current.Id;
                EmployeeData ed = EmployeeData.GetInstance();
                // A missing domain key is reported and tolerated, and NTDomain stays unset. The
                // pwd lookup below has no such guard, so if it throws, control goes to the outer
                // catch and no request is sent.
                try
                {
                    input.NTDomain = GetValueOfKey<string>("domain");
                }
                catch (NoKeyAvailableException ex)
                {
                    Debug.SendToServer(ex);
                }
                input.NTId = ed.EmpNTId;
                input.NTPwd = GetValueOfKey<string>("pwd");
                input.UserToken = ed.UserToken;
                input.DeviceId = ed.DeviceId;
                // The push registration id is attached only when a Firebase instance exists;
                // otherwise the field stays unset.
                if (FirebaseInstanceId.Instance != null)
                    input.PushResgistrationId = FirebaseInstanceId.Instance.Token;
                // The request task gets this task as its first argument and posts to adAuthURI
                // under CloudURI.
                HttpClientRequestTask<ADRequestData, EmployeeData> httpClientRequestTask = new HttpClientRequestTask<ADRequestData, EmployeeData>(this, Constants.URLS.CloudURI, Constants.URLS.adAuthURI);
                httpClientRequestTask.Execute(input);

                // An ADStatus other than 0, 1 or 2 matches no branch, so Result is not set and no
                // observer is notified.
                if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                {
                    EmployeeData empdata = httpClientRequestTask.Result.Data;
                    // This is set before the ADStatus branches, so the location-tracker flag is
                    // stored for every successful response, whatever its status.
                    AppSettings.EnableLocationTracker = empdata.LocationTracker;
                    if (empdata.ADStatus == 0) // InActive
                    {
                        // Only ADStatus is changed on the cached account before it is saved. The
                        // server result is returned, but its status is rewritten to SuccessFailed,
                        // so observers see a failed login despite the HTTP success.
                        FB.LogEvent(FBConstants.LoginFailed, new Dictionary<string, string>() { { "ADStatus", "0" } });
                        EmployeeData e = EmployeeData.GetInstance();
                        e.ADStatus = 0;
                        CredentialsStoreImplementation.SaveAccount(e);
                        Result = httpClientRequestTask.Result;
                        Result.Status = CustomTaskStatus.SuccessFailed;
                        NotifyTaskStatusToObserver(CustomTaskStatus.SuccessFailed);
                    }
                    else if (empdata.ADStatus == 1)//verified
                    {
                        EmployeeData e = EmployeeData.GetInstance();
                        e.ADStatus = 1;
                        // Updating the Auth Token
                        e.UserToken = empdata.UserToken;
                        e.EmpEmailId = empdata.EmpEmailId;
                        // Updating Active DeviceId
                        e.DeviceId = empdata.DeviceId;
                        // Updatingh Level & Grade
                        e.Level = empdata.Level;
                        e.Grade = empdata.Grade;
                        //Updating Gender
                        e.Gender = empdata.Gender;
                        // Saving password too securely
                        e.EmpPwd = GetValueOfKey<string>("pwd");
                        // Null token and auth-response strings are changed to empty strings before
                        // saving; strings that are already empty stay as they are.
                        if (e.SafeTraxAuthToken == null || e.SafeTraxAuthToken == "")
                            e.SafeTraxAuthToken = "";
                        if (e.SaveSafeTraxAuthResponse == null || e.SaveSafeTraxAuthResponse == "")
                            e.SaveSafeTraxAuthResponse = "";

                        CredentialsStoreImplementation.SaveAccount(e);
                        // Reseting EmployeeData back after saving to secure
                        EmployeeData.ResetInstance();
                        // Storing app version policy data
                        AppSettings.VersionPopUp = empdata.IsToast;
                        AppSettings.VersionAlertInfo = empdata.VersionAlert;
                        AppSettings.NewVersion = empdata.LiveVersion;
                        // Only this branch refreshes PreviousAuthenticatedTime, so after any other
                        // outcome isExecutionRequired stays true for the rest of the day and the
                        // task can run again.
                        AppSettings.PreviousAuthenticatedTime = DateTime.Now.ToLocalTime();
                        // Each flag is true only for the exact lowercase string "true"; a value of
                        // "True" or "1" gives false.
                        AppSettings.ShouldShowUpgradeMsg = ("true" == httpClientRequestTask.Result.Data.ShouldShowUpgradeMsg);
                        AppSettings.ShouldForceUpgrade = ("true" == httpClientRequestTask.Result.Data.ShouldForceUpgrade);
                        AppSettings.UpgradeMsg = httpClientRequestTask.Result.Data.UpgradeMsg;
                        AppSettings.ForceUpgradeMsg = httpClientRequestTask.Result.Data.ForceUpgradeMsg;
                        AppSettings.UpgradeMsgVDisplayText = httpClientRequestTask.Result.Data.UpgradeMsgVDisplayText;
                        AppSettings.UpgradeMsgButtonText = httpClientRequestTask.Result.Data.UpgradeMsgButtonText;
                        AppSettings.ForceUpgradeMsgVDisplayText = httpClientRequestTask.Result.Data.ForceUpgradeMsgVDisplayText;
                        AppSettings.ForceUpgradeMsgButtonText = httpClientRequestTask.Result.Data.ForceUpgradeMsgButtonText;
                        AppSettings.UpgradeMsgSubTitleText = httpClientRequestTask.Result.Data.UpgradeMsgSubTitleText;
                        AppSettings.ForceUpgradeMsgSubTitleText = httpClientRequestTask.Result.Data.ForceUpgradeMsgSubTitleText;
                        AppVersionValidator.Validate();
                        //Update SOS Contacts
                        if (empdata.sosList != null && empdata.sosList.Count > 0)
                        {
                            SQLiteTables.SOSContacts objSOSContacts = new SQLiteTables.SOSContacts();
                            foreach (SQLiteTables.SOSContacts sosContact in empdata.sosList)
                            {
                                // Contacts whose ContactsData is an empty string are skipped.
                                // Every other contact is updated by its SOSId through one shared
                                // SOSContacts instance.
                                if (sosContact.ContactsData != "")
                                {
                                    objSOSContacts.UpdateSOSContactBySOSId(sosContact.SOSId, sosContact.ContactsData);
                                }
                            }
                        }

                        FB.LogEvent(FBConstants.LoginSuccess, new Dictionary<string, string>() { { "ADStatus", "1" } });
                        Result = httpClientRequestTask.Result;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else if (empdata.ADStatus == 2)//NotFound
                    {
                        FB.LogEvent(FBConstants.LoginSuccess, new Dictionary<string, string>() { { "ADStatus", "2" } });
                        // Status 2 returns the server result with its status rewritten to
                        // SuccessFailed and leaves the stored account untouched.
                        Result = httpClientRequestTask.Result;
                        Result.Status = CustomTaskStatus.SuccessFailed;
                        NotifyTaskStatusToObserver(CustomTaskStatus.SuccessFailed);
                    }
                }
                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    // No-connectivity and exception outcomes are passed on unchanged, and every
                    // other non-success status is reported as Failed. Result is not assigned on
                    // any of these paths.
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                // An exception is only sent to the server log and no status is notified, so
                // observers get no callback from a run that throws.
                Debug.SendToServer(ex);
            }

        }
    }
}
