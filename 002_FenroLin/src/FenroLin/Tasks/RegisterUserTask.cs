/*
 * Registers the device user with the directory-auth endpoint; when the user is accepted, it stores
 * the account, upgrade settings, self-serve data and analytics identity. Job first clears any
 * stored account and fills device and push details into the request. It then runs an
 * HttpClientRequestTask with itself as parent and reads that task's Result right after Execute.
 * The reply's empInfo decides the outcome: missing gives Failed, ADStatus 0 gives SuccessFailed,
 * and ADStatus 1 saves everything and gives Success. Transport outcomes are passed on as
 * NoConectivity, Exception or Failed, and this.Result is filled only on the Success path.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using MimeRo;
using Analytics = MimeRo.Analytics;
using MimeRo.Droid;
using MimeRo.Models;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using Xamarin.Auth;
using Xamarin.Essentials;

namespace FenroLin.Tasks
{
    public class RegisterUserTask : CustomTask<ADRequestData, EmpAndNotificationsInfo>
    {
        public RegisterUserTask()
        {
        }

        #region Implement analytics
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        #endregion

        protected override void Job(ADRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                // Runs before the request, so any failure below leaves the device with no stored
                // account.
                CredentialsStoreImplementation.DeleteAccount();

                input.DeviceModel = CrossDeviceInfo.Current.Model;
                // VersionNumber may be null; the null-conditional then appends nothing, leaving
                // just the platform name.
                input.DeviceOS = CrossDeviceInfo.Current.Platform.ToString() + CrossDeviceInfo.Current.VersionNumber?.ToString();
                input.DeviceType = CrossDeviceInfo.Current.Platform.ToString();
                input.DeviceUUId = CrossDeviceInfo.Current.Id;
                input.AppVersion = Constants.Configuration.AppVersion;
                // Without a Firebase instance, the push id stays as the caller set it.
                if (Firebase.Iid.FirebaseInstanceId.Instance != null)
                {
                    input.PushResgistrationId = Firebase.Iid.FirebaseInstanceId.Instance.Token;
                }

                input.UserToken = "";

                HttpClientRequestTask<ADRequestData, EmpAndNotificationsInfo> httpClientRequestTask = new HttpClientRequestTask<ADRequestData, EmpAndNotificationsInfo>(this, Constants.URLS.CloudURI, Constants.URLS.ADAuthAndBaseNotifications);
                httpClientRequestTask.Execute(input, null);

                if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                {
                    // No employee record in a successful reply gives Failed. The analytics event
                    // carries an empty ADStatus, and the method returns early.
                    if(httpClientRequestTask.Result.Data.empInfo==null)
                    {
                        string evt = MimeRo.Analytics.FBConstants.RegisterFailed;
                        Dictionary<string, string> parameter = new Dictionary<string, string>();
                        parameter.Add("ADStatus", "");
                        Analytics.FB.LogEvent(evt, parameter);
                        NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                        return;
                    }

                    if (httpClientRequestTask.Result.Data.empInfo.ADStatus == 0)
                    {
                        string evt = MimeRo.Analytics.FBConstants.RegisterFailed;
                        Dictionary<string, string> parameter = new Dictionary<string, string>();
                        parameter.Add("ADStatus", "0");
                        Analytics.FB.LogEvent(evt, parameter);
                        // There is no return here, but the ADStatus 1 check below is false for 0,
                        // so nothing more happens. A value other than 0 or 1 reaches neither
                        // branch and sends no notification.
                        NotifyTaskStatusToObserver(CustomTaskStatus.SuccessFailed);
                    }

                    if (httpClientRequestTask.Result.Data.empInfo.ADStatus == 1)
                    {
                        EmployeeData empInfo = httpClientRequestTask.Result.Data.empInfo;

                        // Uses a two-digit day, the abbreviated month name in the current culture
                        // and a four-digit year.
                        empInfo.RegisterdDate = DateTime.Now.ToLocalTime().ToString("dd-MMM-yyyy");
                        empInfo.Domain = input.NTDomain;
                        // extras must contain a pwd entry. GetValueOrDefault returns null when the
                        // entry is absent, and ToString then throws, ending in the catch with an
                        // Exception notification. A null extras fails the same way.
                        empInfo.EmpPwd = extras.GetValueOrDefault("pwd").ToString();
                        // Token fields and the saved auth response are cleared for the newly
                        // registered account.
                        empInfo.SafeTraxAuthToken = "";
                        empInfo.SafeTraxAuthTokenExpiry = 0;
                        empInfo.Gender = httpClientRequestTask.Result.Data.empInfo.Gender;
                        empInfo.SaveSafeTraxAuthResponse = "";
                        AppSettings.EnableLocationTracker = httpClientRequestTask.Result.Data.empInfo.LocationTracker;
                        AppSettings.VersionPopUp = httpClientRequestTask.Result.Data.empInfo.IsToast;
                        AppSettings.VersionAlertInfo = httpClientRequestTask.Result.Data.empInfo.VersionAlert;
                        AppSettings.NewVersion = httpClientRequestTask.Result.Data.empInfo.LiveVersion;
                        // Only the exact lowercase string "true" sets the flag; "True" or null
                        // give false.
                        AppSettings.ShouldShowUpgradeMsg = httpClientRequestTask.Result.Data.ShouldShowUpgradeMsg == "true" ? true : false;
                        AppSettings.ShouldForceUpgrade = httpClientRequestTask.Result.Data.ShouldForceUpgrade == "true" ? true : false;
                        AppSettings.UpgradeMsg = httpClientRequestTask.Result.Data.UpgradeMsg;
                        AppSettings.ForceUpgradeMsg = httpClientRequestTask.Result.Data.ForceUpgradeMsg;
                        AppSettings.UpgradeMsgVDisplayText = httpClientRequestTask.Result.Data.UpgradeMsgVDisplayText;
                        AppSettings.UpgradeMsgButtonText = httpClientRequestTask.Result.Data.UpgradeMsgButtonText;
                        AppSettings.ForceUpgradeMsgVDisplayText = httpClientRequestTask.Result.Data.ForceUpgradeMsgVDisplayText;
                        AppSettings.ForceUpgradeMsgButtonText = httpClientRequestTask.Result.Data.ForceUpgradeMsgButtonText;
                        AppSettings.UpgradeMsgSubTitleText = httpClientRequestTask.Result.Data.UpgradeMsgSubTitleText;
                        AppSettings.ForceUpgradeMsgSubTitleText = httpClientRequestTask.Result.Data.ForceUpgradeMsgSubTitleText;
                        // Called once every version and upgrade setting from this reply has been
                        // written.
                        AppVersionValidator.Validate();

                        // The account is saved with the password, domain, date and cleared token
                        // fields set above.
                        CredentialsStoreImplementation.SaveAccount(empInfo);

                        if (httpClientRequestTask.Result.Data.selfserveData != null && httpClientRequestTask.Result.Data.selfserveData.Count > 0)
                        {
                            SQLiteTables.SelfServe getSelfServe = new SQLiteTables.SelfServe();
                            getSelfServe.SaveSelfServe(httpClientRequestTask.Result.Data.selfserveData);
                        }
                        string evt = MimeRo.Analytics.FBConstants.RegisterSuccess;
                        Dictionary<string, string> parameter = new Dictionary<string, string>();
                        parameter.Add("ADStatus", "1");
                        Analytics.FB.LogEvent(evt, parameter);

                        // The FenroLinId becomes the analytics user id, and the employee
                        // properties below are attached. The two geo ids are converted with
                        // ToString.
                        Analytics.FB.SetUserId(empInfo.FenroLinId);

                        Analytics.FB.SetUserProperty("EmpCountry", empInfo.EmpCountry);
                        Analytics.FB.SetUserProperty("EmpCity", empInfo.EmpCity);
                        Analytics.FB.SetUserProperty("EmpDept", empInfo.EmpDept);
                        Analytics.FB.SetUserProperty("EmpDesignation", empInfo.EmpDesignation);
                        Analytics.FB.SetUserProperty("EmpGeoId", empInfo.EmpGeoId.ToString());
                        Analytics.FB.SetUserProperty("EmpLocalGeoId", empInfo.EmpLocalGeoId.ToString());
                        Analytics.FB.SetUserProperty("Level", empInfo.Level);
                        Analytics.FB.SetUserProperty("Grade", empInfo.Grade);
                        this.Result.Status = CustomTaskStatus.Success;
                        // Observers receive the whole reply, including the self-serve list and
                        // upgrade fields.
                        this.Result.Data = httpClientRequestTask.Result.Data;
                        this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                }
                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.Exception)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }

            }
            catch (Exception e)
            {
                Exceptions.Debug.SendToServer(e);
                // Only the notification reports the error; this.Result is left as it was.
                this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
