/*
 * Fetches voting option info for the current user. AppRequestInputs is stamped with identity, geo
 * ids and app version, then posted to the voting-option endpoint. On success the
 * NEVotingOptionInfo reply is stored and Result.Status is set to Success. NoConectivity and
 * Exception from the request are passed to observers as is; any other status becomes Failed.
 */
using System;
using FenroLin.Exceptions;
using FenroLin.Models.NewsEvents;
using MimeRo.Models;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class FetchVotingLineStatus : CustomTask<AppRequestInputs, NEVotingOptionInfo>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();

                // These assignments replace any values the caller put on input.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<AppRequestInputs, NEVotingOptionInfo>(null,
                    Constants.URLS.CloudURI, Constants.URLS.GetNEVotingOptionInfo);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    Result.Data = httpTask.Result.Data;
                    // Status is set on Result as well as sent to observers, so a reader of Result
                    // sees Success once Data is stored.
                    Result.Status = CustomTaskStatus.Success;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (httpTask.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpTask.Result.Status == CustomTaskStatus.Exception)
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
                // Only logged; no status reaches observers from this path.
                Debug.SendToServer(ex);
            }
        }
    }
}
