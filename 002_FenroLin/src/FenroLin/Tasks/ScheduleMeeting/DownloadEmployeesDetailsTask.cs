/*
 * Refreshes the local employee table from a cloud endpoint. It sends the last sync time from
 * AppSettings through HttpClientRequestTask and stores any returned employees with
 * ChatEmployeeInfo.InsertEmployees. The stored sync time is moved forward, and Success reported,
 * only when the request succeeds.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables.ScheduleMeeting;


namespace FenroLin.Tasks.ScheduleMeeting
{
    public class DownloadEmployeesDetailsTask: CustomTask<ChatEmployeeInfoInput, bool>
    {
        public DownloadEmployeesDetailsTask() {}

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(ChatEmployeeInfoInput input, Dictionary<string, object> extras)
        {
            string StringLastEmployeesInfoTableSyncTime = "";
            DateTime LastEmployeesInfoTableSyncTime;
            StringLastEmployeesInfoTableSyncTime = AppSettings.LastEmployeesInfoTableSyncTime.ToLocalTime().ToString("d");
            // The stored time is formatted as a culture-dependent short date. When it equals the
            // fixed default string, the parsed default date at midnight is sent instead of the
            // stored time.
            if (StringLastEmployeesInfoTableSyncTime == "1/1/2016")
            {
                LastEmployeesInfoTableSyncTime = DateTime.Parse("1/1/2016");
            }
            else
            {
                LastEmployeesInfoTableSyncTime = AppSettings.LastEmployeesInfoTableSyncTime.ToLocalTime();
            }

            ChatEmployeeInfo objChatEmployeeInfo = new ChatEmployeeInfo();
            ChatEmployeeInfoInput objChatEmployeeInfoInput = new ChatEmployeeInfoInput();
            objChatEmployeeInfoInput.IsLive = 1;
            objChatEmployeeInfoInput.iLastSyncDate = LastEmployeesInfoTableSyncTime;
            // The input argument is not read; a new request object with IsLive set to 1 is built
            // here.
            HttpClientRequestTask<ChatEmployeeInfoInput, List<ChatEmployeeInfo>> uploadFileTask = new HttpClientRequestTask<ChatEmployeeInfoInput, List<ChatEmployeeInfo>>(null, Constants.URLS.CloudURI, Constants.URLS.ChatGetEmployeeMaster);
            // Runs with null extras, and its Result is read right after the call returns.
            uploadFileTask.Execute(objChatEmployeeInfoInput,null);
            if (uploadFileTask.Result.Status == CustomTaskStatus.Success)
            {
                List<ChatEmployeeInfo> fileupload_Response_Details_List = uploadFileTask.Result.Data;

                // An empty list skips the insert but still counts as a successful sync.
                if (fileupload_Response_Details_List.Count > 0)
                {
                    objChatEmployeeInfo.InsertEmployees(fileupload_Response_Details_List);
                }
                objChatEmployeeInfoInput.IsLive = 0;

                // The sync time moves forward only after success, so a failed request is retried
                // later from the same point. A failure sends no status notification.
                AppSettings.LastEmployeesInfoTableSyncTime = DateTime.Now.ToLocalTime();

                NotifyTaskStatusToObserver(CustomTaskStatus.Success);
            }
        }
    }

}
