/*
 * Fills a UserActionedInfo with the current user's identity from the EmployeeData singleton plus
 * fixed AppId and ActId values. It posts the result to the user-actioned-info endpoint through
 * HttpClientRequestTask and, on success, takes over that task's whole result. Observers get
 * Success, NoConectivity or Exception as the request reported them, Failed for any other status,
 * and Exception when anything throws.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using FenroLin.Exceptions;
using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Gallery
{
    public class FetchImageLikesTask : CustomTask<UserActionedInfo, string>
    {
        public FetchImageLikesTask()
        {
        }
        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();

                // These fields on input are overwritten, so values the caller set for them are not
                // sent.
                input.FenroLinId = employeeData.FenroLinId;
                input.EmpId = employeeData.EmpId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.DeviceId = employeeData.DeviceId;
                input.LocalGeoId = employeeData.EmpLocalGeoId;
                input.AppId = 25;
                input.ActId = 20;

                var httpTask = new HttpClientRequestTask<UserActionedInfo, string>(this,
                    Constants.URLS.CloudURI, Constants.URLS.GetUserActionedInfoURI);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Replaces this task's Result object with the request's one instead of copying
                    // only its data.
                    Result = httpTask.Result;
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
                    // Any status besides the three checked above ends as Failed.
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }


}
