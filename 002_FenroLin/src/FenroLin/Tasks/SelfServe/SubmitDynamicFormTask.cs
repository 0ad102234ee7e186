/*
 * Posts a UserActionedInfo to the post-user-action endpoint and turns the '^'-separated string
 * reply into a UserActionResponse holding a message and a success flag. For a non-employee with
 * ADStatus 1, FenroLinId is replaced by the parsed NonEmpId before sending. Parsing errors and any
 * other exception are logged and reported as Exception.
 */
using System;

using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.Tasks.SelfServe
{
    public class SubmitDynamicFormTask : CustomTask<UserActionedInfo, UserActionResponse>
    {
        public SubmitDynamicFormTask()
        {
        }
        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(UserActionedInfo input, System.Collections.Generic.Dictionary<string, object> extras)
        {
            try
            {
                input.IsEmployee = EmployeeData.GetInstance().IsEmployee;
                if (EmployeeData.GetInstance().IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && EmployeeData.GetInstance().ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = int.Parse(EmployeeData.GetInstance().NonEmpId);
                }

                // The request returns the raw string, which is parsed below into this task's
                // UserActionResponse result.
                var httpTask = new HttpClientRequestTask<UserActionedInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.PostUserActionedInfoURI);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {

                    string response = httpTask.Result.Data;
                    UserActionResponse actionResponse = new UserActionResponse();

                    // For example, the reply "xSaved^1" splits into "xSaved" and "1". The message
                    // drops the first character, giving "Saved", and the flag is the first
                    // character of the second part, giving 1. With no '^' there is no second part,
                    // so GetValue(1) throws and the catch reports Exception. A non-digit flag
                    // character also throws, and an empty first part leaves ShowMessage unset.
                    string[] arr = response.Split('^');
                    if (arr[0].Length > 0)
                        actionResponse.ShowMessage = Convert.ToString(arr.GetValue(0)).Substring(1);
                    actionResponse.IsSuccess = Convert.ToInt32(arr.GetValue(1).ToString().Substring(0, 1));

                    Result.Data = actionResponse;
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
                Debug.SendToServer(ex);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
