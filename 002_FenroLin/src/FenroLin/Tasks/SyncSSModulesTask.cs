/*
 * Downloads self-serve module content and roster attendance data and stores them in SQLite. Job
 * fills the caller's PostRequestData with values from extras, the employee identity and a roster
 * month range, and posts it. It then decrypts the string reply and deserialises it into
 * AppSSFormsData. A module is saved when its content is valid JSON or contains a table tag, and
 * roster data is saved per year-month. Each part updates its own AppSettings time stamp.
 * isExecutionRequired reads both stamps and skips the run if either was set today.
 */
using System;
using System.Collections.Generic;
using MimeRo.Analytics;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using System.Diagnostics;

namespace FenroLin.Tasks
{
    public class SyncSSModulesTask : CustomTask<PostRequestData, AppSSFormsData>
    {
        public SyncSSModulesTask() : base()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        public override bool isExecutionRequired()
        {
            DateTime lastSyncedDate = AppSettings.PreviousSSModulesTime.ToLocalTime();
            DateTime previousRosterAttendanceTaskTime = AppSettings.PreviousRosterAttendanceTaskTime.ToLocalTime();
            // Both dates must differ from today, so if either modules or roster attendance were
            // synced earlier today, the task is skipped.
            return lastSyncedDate.ToShortDateString() != DateTime.Now.ToLocalTime().ToShortDateString() && previousRosterAttendanceTaskTime.ToShortDateString() != DateTime.Now.ToLocalTime().ToShortDateString();
        }

        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                // input is filled in place and must not be null. A rosterRange extra is copied as
                // text into RequestParamInfo, but isSelfServeApps values 0 and 3 below overwrite
                // it.
                if (extras != null && extras.ContainsKey("rosterRange"))
                {
                    extras.TryGetValue("rosterRange", out object rosterRange);
                    
                    input.RequestParamInfo = rosterRange.ToString();
                    
                }
                if (extras != null && extras.ContainsKey("ssId"))
                {
                    extras.TryGetValue("ssId", out object ssId);
                    // The ssId extra is unboxed as int, so it must have been stored as an int. Any
                    // other boxed type throws and ends in the outer catch.
                    input.SSId = (int)ssId;
                }
                EmployeeData ed = EmployeeData.GetInstance();
                input.EncDecCode = Crypto.SimpleDecryptWithPassword(Constants.Configuration.applicationsEnDecKey);
                input.FenroLinId = ed.FenroLinId;
                input.EmpId = ed.EmpId;
                input.FenroLinKey = ed.FenroLinKey;
                input.UserToken = ed.UserToken;
                input.DeviceId = ed.DeviceId;
                input.EmpGeoId = ed.EmpGeoId;
                input.EmpLocalGeoId = ed.EmpLocalGeoId;
                input.AppVersion = Constants.Configuration.AppVersion;
                if(input.isSelfServeApps == 0)
                {
                    // Mode 0 requests from 28 months back to 1 month ahead, as two yyyy-MM values
                    // joined by a comma. Mode 3 below narrows this to one month back through one
                    // month ahead.
                    string fromRosterAttedanceDate = DateTime.Now.AddMonths(-28).ToString("yyyy-MM");
                    string toRosterAttedanceDate = DateTime.Now.AddMonths(1).ToString("yyyy-MM");
                    input.RequestParamInfo = fromRosterAttedanceDate + "," + toRosterAttedanceDate;
                }
                if (input.isSelfServeApps == 3)
                {
                    string fromRosterAttedanceDate = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
                    string toRosterAttedanceDate = DateTime.Now.AddMonths(1).ToString("yyyy-MM");
                    input.RequestParamInfo = fromRosterAttedanceDate + "," + toRosterAttedanceDate;
                }
                // The reply is requested as a string and is decrypted and deserialised only on
                // success.
                HttpClientRequestTask<PostRequestData, string> httpClientRequestTask = new HttpClientRequestTask<PostRequestData, string>(null, Constants.URLS.CloudURI, Constants.URLS.AppActionSSFormAndControlsURI);
                httpClientRequestTask.Execute(input);

                CustomTaskResult<AppSSFormsData> result = new CustomTaskResult<AppSSFormsData>();
                if (httpClientRequestTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Data comes from the decrypted JSON, while the message and status are copied
                    // from the HTTP result.
                    result.Data = JsonConvert.DeserializeObject<AppSSFormsData>(Crypto.SimpleDecryptWithPassword(httpClientRequestTask.Result.Data)); ;
                    result.Message = httpClientRequestTask.Result.Message;
                    result.Status = httpClientRequestTask.Result.Status;

                    if (result.Data.ssModulesList != null)
                    {
                        foreach (SQLiteTables.SelfServeModules objSSModule in result.Data.ssModulesList)
                        {
                            // Content that is not valid JSON is kept only when it contains
                            // "<table"; other non-JSON modules are not saved. Each saved module is
                            // stamped with the local sync time.
                            if (!JSONCheck.IsValidJson(objSSModule.ModuleContent))
                            {
                                if (objSSModule.ModuleContent.IndexOf("<table") > -1)
                                {
                                    objSSModule.LastSyncDateTime = DateTime.Now.ToLocalTime();
                                    objSSModule.SaveSelfServeModule(objSSModule);
                                }
                            }
                            else
                            {
                                objSSModule.LastSyncDateTime = DateTime.Now.ToLocalTime();
                                objSSModule.SaveSelfServeModule(objSSModule);
                            }
                        }

                        // The modules time stamp advances whenever a list was returned, even if no
                        // entry in it was saved.
                        AppSettings.PreviousSSModulesTime = DateTime.Now.ToLocalTime();
                    }
                    if (!string.IsNullOrWhiteSpace(result.Data.RosterAttendanceData))
                    {
                        if (!JSONCheck.IsValidJson(result.Data.RosterAttendanceData))
                        {
                            // Invalid roster JSON ends the job here, so Result is not set and
                            // observers are not notified despite the successful response. Modules
                            // saved above stay saved.
                            return;
                        }
                        List<RosterJsonData> rosterJsonData = JsonConvert.DeserializeObject<List<RosterJsonData>>(result.Data.RosterAttendanceData);
                        foreach (RosterJsonData rosterJson in rosterJsonData)
                        {
                            // One row per returned year-month, stamped with the current time.
                            SQLiteTables.RosterAttendance rosterAttendance = new SQLiteTables.RosterAttendance()
                            {
                                CalendarYearMonth = rosterJson.PassYearMonth,
                                CalendarData = rosterJson.RosterData,
                                LastSyncDate = DateTime.Now,
                            };
                            rosterAttendance.SaveRosterAttendanceData(rosterAttendance);
                        }
                        AppSettings.PreviousRosterAttendanceTaskTime = DateTime.Now.ToLocalTime();
                    }
                    // Result and the Success notification are reached only when the roster data
                    // was absent or parsed.
                    Result = result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (httpClientRequestTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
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
                // An exception is only reported, and no status is notified.
                Exceptions.Debug.SendToServer(ex);
            }
        }
    }
}
