/*
 * Fetches the employee list. The PostRequestData gets the current user's FenroLinId, key, token
 * and device id, then is posted to the all-employees list endpoint. On success the returned List
 * of EmployeeData becomes this task's result. Unlike most tasks shown, a thrown exception is both
 * logged and reported to observers as Exception.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.Tasks.SelfServe
{
    public class SearchEmployeeNameTask : CustomTask<PostRequestData, List<EmployeeData>>
    {
        public SearchEmployeeNameTask()
        {
        }
        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();

                // These four fields are overwritten; other fields go out as the caller set them.
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.DeviceId = employeeData.DeviceId;

                var httpTask = new HttpClientRequestTask<PostRequestData, List<EmployeeData>>(this,
                    Constants.URLS.CloudURI, Constants.URLS.GetAllEmpListURI);
                httpTask.Execute(input);

                // Success stores the result; every other status is passed on to observers as it came.
                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Takes the request's result object as this task's Result.
                    Result = httpTask.Result;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else
                {
                    NotifyTaskStatusToObserver(httpTask.Result.Status);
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
