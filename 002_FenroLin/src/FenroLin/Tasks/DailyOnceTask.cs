/*
 * Runs a once-per-day refresh. It re-checks the user's credentials, then downloads base tables,
 * syncs modules and settings, clears the stored chat employee list and deletes old notifications
 * from four tables. isExecutionRequired compares the last recorded run date with today. The run
 * date is recorded only when every dependent task reports that it no longer needs to run. A
 * rejected credential check raises AuthenticationFailed with false and stops before any sync.
 * Exceptions are only sent to the server log, and Job notifies observers of no status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;

namespace FenroLin.Tasks
{
    public class DailyOnceTask : CustomTask<DateTime, bool>
    {
        /// <summary>
        /// Raised only with false, when the non-employee password check or the employee
        /// authentication rejects the stored credentials.
        /// </summary>
        public event Action<bool> AuthenticationFailed;

        public DailyOnceTask()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        /// <summary>
        /// True when the last run falls on a different local day than now, compared as short date
        /// strings. Example: a last run yesterday at 23:50 and a check now at 00:05 give different
        /// strings, so the job runs again.
        /// </summary>
        public override bool isExecutionRequired()
        {
            return AppSettings.PreviousDayOnceTaskExecutedTime.ToLocalTime().ToShortDateString() != DateTime.Now.ToLocalTime().ToShortDateString();
        }

        protected override void Job(DateTime input, Dictionary<string, object> extras)
        {
            try
            {
                // Collects the tasks whose isExecutionRequired decides, once all have run, whether
                // today's run is recorded.
                IList<ITaskExecutionValid> dependenTasksList = new List<ITaskExecutionValid>();
                var empData = EmployeeData.GetInstance();

                // Non-employees are checked by sending their stored login id and password,
                // serialized to JSON and encrypted, to the validation task. That task is not added
                // to the dependent list. A NonEmployeeState of 1 sets ADStatus to 0 and saves the
                // account before the run stops.
                if (empData.IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee)
                {
                    var _nonEmployeeValidatePasswordUserTask = new NonEmployeeValidatePasswordUserTask();
                    FenroLin.Models.NonEmployeeLoginInputEncrypted obj = new FenroLin.Models.NonEmployeeLoginInputEncrypted();
                    FenroLin.Models.NonEmployeeLoginInput inputObj = new FenroLin.Models.NonEmployeeLoginInput();
                    inputObj.UserLoginId = empData.NonEmpLoginId;
                    inputObj.LoginPassword = empData.NonEmpPwd;
                    obj.EncInput = MimeRo.Utils.Crypto.SimpleEncryptWithPassword(JsonConvert.SerializeObject(inputObj), null);
                    _nonEmployeeValidatePasswordUserTask.Execute(obj, null);
                    if (_nonEmployeeValidatePasswordUserTask.Result.Data != null && _nonEmployeeValidatePasswordUserTask.Result.Data.NonEmployeeState == 1)
                    {
                        empData.ADStatus = 0;
                        CredentialsStoreImplementation.SaveNonEmployeeAccount(empData);
                        AuthenticationFailed?.Invoke(false);
                        return;
                    }
                }
                else
                {
                    // Employees re-authenticate with the stored password and domain passed as
                    // extras. ExecuteIfRequired lets that task skip itself, and an ADStatus of 0
                    // in its result stops the daily run.
                    var _authenticateUserTask = new AuthenticateUserTask();
                    dependenTasksList.Add(_authenticateUserTask);
                    Dictionary<string, object> input1 = new Dictionary<string, object>();
                    input1.Add("pwd", empData.EmpPwd);
                    input1.Add("domain", empData.Domain);
                    _authenticateUserTask.ExecuteIfRequired(null, input1, false);
                    if (_authenticateUserTask.Result.Data != null && _authenticateUserTask.Result.Data.ADStatus == 0)
                    {
                        AuthenticationFailed?.Invoke(false);
                        return;
                    }
                }

                // The three sync tasks run one after another and their results are not checked
                // here; only the isExecutionRequired test below judges them.
                var downloadBaseTablesTask = new DownloadBaseTablesTask();
                var task3Input = new PostRequestData();
                task3Input.ActId = 1;
                dependenTasksList.Add(downloadBaseTablesTask);
                downloadBaseTablesTask.ExecuteIfRequired(task3Input, null, false);
                SelfServeDashBoardView.DataUpdated = true;

                var syncSSModulesTask = new SyncSSModulesTask();
                dependenTasksList.Add(syncSSModulesTask);
                var input2 = new PostRequestData();
                input2.isSelfServeApps = 3;
                syncSSModulesTask.ExecuteIfRequired(input2, null, false);

                var syncSettingsTask = new SyncSettingsTask();
                dependenTasksList.Add(syncSettingsTask);
                syncSettingsTask.ExecuteIfRequired(null, null, false);


                // If any dependent task still needs to run, the date is not stored.
                // isExecutionRequired then stays true and the whole job repeats on the next
                // trigger.
                if (dependenTasksList.All(x => !x.isExecutionRequired()))
                {
                    Result.Status = CustomTaskStatus.Success;

                    AppSettings.PreviousDayOnceTaskExecutedTime = DateTime.Now.ToLocalTime();
                }

                // This cleanup and the notification purge run even when the run date was not
                // stored.
                FenroLin.SQLiteTables.ScheduleMeeting.ChatEmployeeInfo chatEmployeeInfo = new FenroLin.SQLiteTables.ScheduleMeeting.ChatEmployeeInfo();
                chatEmployeeInfo.DeleteAllEmployees();
                AppSettings.LastEmployeesInfoTableSyncTime = AppSettings.LastSyncEmployeesInfoTableValue;

                // One task instance is reused for all four tables, with the same two retention
                // values from AppSettings.
                var deleteOldNotificationsTask = new DeleteOldNotificationsTask();
                var deleteOldNotificationsExtras = new Dictionary<string, object>();
                deleteOldNotificationsExtras.Add("noOfDays", AppSettings.DeleteNotificaitonsOlderthan);
                deleteOldNotificationsExtras.Add("noOfDaysNonActionable", AppSettings.DeleteNonActionNotificaitonsOlderthan);
                deleteOldNotificationsTask.Execute(NotificationCategory.NotificationsInfo, deleteOldNotificationsExtras);
                deleteOldNotificationsTask.Execute(NotificationCategory.NotificationsArchiveInfo, deleteOldNotificationsExtras);
                deleteOldNotificationsTask.Execute(NotificationCategory.NotificationsAckInfo, deleteOldNotificationsExtras);
                deleteOldNotificationsTask.Execute(NotificationCategory.NotificationsTrashInfo, deleteOldNotificationsExtras);

            }
            catch (Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }
    }
}
