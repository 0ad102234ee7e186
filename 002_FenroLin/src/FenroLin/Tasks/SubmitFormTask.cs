/*
 * Submits a user's action on a notification through HttpClientRequestTask. When the server
 * confirms it, the notification moves from the NotificationsInfo table to
 * NotificationsArchiveInfo. Job first fills identity, credential and employee-type fields from the
 * EmployeeData singleton, using the non-employee id for non-employees with ADStatus 1. A reply
 * whose IsSuccess is not 1 counts as Failed even when the request succeeded, and exceptions are
 * logged and reported as Exception.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SubmitFormTask : CustomTask<UserActionedInfo, UserActionResponse>
    {
        public SubmitFormTask()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();
                input.DeviceId = employeeData.DeviceId;
                input.EmpId = employeeData.EmpId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.LocalGeoId = employeeData.EmpLocalGeoId;
                input.NTId = employeeData.EmpNTId;
                input.NTPwd = employeeData.EmpPwd;
                input.EmailId = employeeData.EmpEmailId;
                input.IsEmployee = employeeData.IsEmployee;
                // For these users FenroLinId carries the non-employee id. int.Parse throws
                // FormatException on a non-numeric NonEmpId, and the catch reports that as
                // Exception.
                if (employeeData.IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && employeeData.ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = int.Parse(employeeData.NonEmpId);
                }
                var task = new HttpClientRequestTask<UserActionedInfo, UserActionResponse>(this, Constants.URLS.CloudURI, Constants.URLS.PostUserActionedInfoURI);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    // IsSuccess comes from the server's reply, and only the value 1 triggers
                    // archiving.
                    if (task.Result.Data.IsSuccess == 1)
                    {
                        // Loads the notification by NRIUMDeviceMappingId and copies it to an
                        // archive record marked read and pending acknowledgement. It saves that
                        // record and then deletes the original, so a failure while saving leaves
                        // the original in place.
                        NotificationsInfo notificationsInfo = new NotificationsInfo();
                        notificationsInfo = notificationsInfo.GetAllDetailsOfNS<NotificationsInfo>(input.NRIUMDeviceMappingId);
                        NotificationsArchiveInfo notificationsArchiveInfo = notificationsInfo.ConvertToNotificationsArchiveInfo();
                        notificationsArchiveInfo.IsAcknowledged = (int)IsAcknowledged.PendingAcknowledged;
                        notificationsArchiveInfo.IsRead = 1;
                        notificationsArchiveInfo.IsWebArchival = 3;
                        notificationsArchiveInfo.SaveNotificationsArchiveInfo(notificationsArchiveInfo);
                        notificationsInfo.DeleteNotification(false, input.NRIUMDeviceMappingId);
                        Applications _applications = new Applications();
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                    }
                }
                else if (task.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (task.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }

            }
            catch (Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
