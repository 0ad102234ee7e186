/*
 * Two tasks post a like and a vote: the like is carried in NEIUserMapping and answered with a
 * float, and the vote is carried in NEIUserVotingInfo and answered with a string. Each Job fills
 * the input's device, identity, token, app version and geo fields from the EmployeeData singleton,
 * overwriting what the caller set. It then posts the input to its CloudURI endpoint with null as
 * the request's first argument. On success only Data is copied into Result. Other statuses map to
 * an observer notification, with Failed for anything unlisted, and thrown exceptions go to
 * Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using Constants;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class AddNEUserLikeTask : CustomTask<NEIUserMapping, float>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NEIUserMapping input, Dictionary<string, object> extras)
        {
            try
            {
                // Unlike FetchPendingTask, IsEmployee is not set here and the non-employee id is
                // never substituted, so FenroLinId always comes from the employee record.
                EmployeeData employeeDetails = EmployeeData.GetInstance();
                input.DeviceId = employeeDetails.DeviceId;
                input.FenroLinId = employeeDetails.FenroLinId;
                input.FenroLinKey = employeeDetails.FenroLinKey;
                input.UserToken = employeeDetails.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeDetails.EmpGeoId;
                input.EmpLocalGeoId = employeeDetails.EmpLocalGeoId;

                // The reply is typed as float and stored directly in Result.Data.
                var t = new HttpClientRequestTask<NEIUserMapping, float>(null, Constants.URLS.CloudURI, Constants.URLS.AddNEUserLike);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Only Data is copied; Result.Status is not assigned here, unlike
                    // FetchPendingTask and GetNEMainInfoTask.
                    this.Result.Data = t.Result.Data;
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

    /// <summary>
    /// Same input filling and status mapping as the like task, but the vote reply is a string.
    /// </summary>
    public class AddNEUserVotingTask : CustomTask<NEIUserVotingInfo, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NEIUserVotingInfo input, Dictionary<string, object> extras)
        {
            // The variable starts as an empty string, so a null reply Data is stored as an empty
            // string rather than null.
            string result = "";
            try
            {
                EmployeeData employeeDetails = EmployeeData.GetInstance();
                input.DeviceId = employeeDetails.DeviceId;
                input.FenroLinId = employeeDetails.FenroLinId;
                input.FenroLinKey = employeeDetails.FenroLinKey;
                input.UserToken = employeeDetails.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeDetails.EmpGeoId;
                input.EmpLocalGeoId = employeeDetails.EmpLocalGeoId;

                var t = new HttpClientRequestTask<NEIUserVotingInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.AddNEUserVoting);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Non-null reply data replaces the initial value, and either way Result.Data
                    // is set before Success is notified.
                    if (t.Result.Data!=null)
                    {
                        result = t.Result.Data;
                    }
                    this.Result.Data = result;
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
