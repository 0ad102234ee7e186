/*
 * Fetches a FormOrQRCodeCheckResponse carrying form JSON, a QR code, messages and QR role entries,
 * and caches any returned QR code in AppSettings. Job first overwrites the identity, device and
 * geo fields of the incoming AppRequestInputs from the EmployeeData singleton, replacing whatever
 * the caller set there. It then posts the input to QRTaskCheckGetFormOrQRCode. On success only
 * Data is copied and Status is set directly before observers are notified.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models;
using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.MYQR
{
    /// <summary>
    /// Shape of the QR check reply as the request task reads it; the int fields are kept as sent,
    /// with no mapping to bool or enum in this code.
    /// </summary>
    public class FormOrQRCodeCheckResponse
    {
        public int IsFormShown { get; set; }
        public int IsWrongUserToken { get; set; }
        public string FormJSON { get; set; }
        public string QRCode { get; set; }
        public int FormTaskMessageShowOnLoad { get; set; }
        public String FormTaskMessage { get; set; }
        public int IsQRAdmin { get; set; }
        public List<QRRolesInfo> QRRoles { get; set; }
    }


    /// <summary>
    /// One QR role entry, holding a task id, its group id and a name.
    /// </summary>
    public class QRRolesInfo {
        public int QRTaskId { get; set; }
        public int QRTaskGroupId { get; set; }
        public string QRTaskName { get; set; }
    }

    public class FetchPendingTask : CustomTask<AppRequestInputs, FormOrQRCodeCheckResponse>
    {
        public FetchPendingTask()
        {
        }

        protected override string GetGAAction()
        {
            // The action name is the class name, unlike the asset tasks, which return an empty
            // string.
            return GetClassName();
        }

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                // Every identity field comes from the shared EmployeeData instance, so the request
                // carries whatever that instance holds when Job runs.
                EmployeeData employeeDetails = EmployeeData.GetInstance();
                input.DeviceId = employeeDetails.DeviceId;
                input.FenroLinId = employeeDetails.FenroLinId;
                input.FenroLinKey = employeeDetails.FenroLinKey;
                input.UserToken = employeeDetails.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeDetails.EmpGeoId;
                input.EmpLocalGeoId = employeeDetails.EmpLocalGeoId;input.IsEmployee = employeeDetails.IsEmployee;
                // For a non-employee with ADStatus 1, the non-employee id is sent in place of
                // FenroLinId; Parse throws if that id is not an integer.
                if (employeeDetails.IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && employeeDetails.ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = Int32.Parse(employeeDetails.NonEmpId);;
                }
                // Null is passed as the first argument here, where the asset tasks pass the task
                // itself.
                var t = new HttpClientRequestTask<AppRequestInputs, FormOrQRCodeCheckResponse>(null, Constants.URLS.CloudURI, Constants.URLS.QRTaskCheckGetFormOrQRCode);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Only Data is copied into the existing Result, so Status is set separately
                    // below before the Success notification.
                    Result.Data = t.Result.Data;
                    // A null code leaves the previously stored MyQRCodeContent untouched.
                    if (Result.Data.QRCode != null)
                    {
                        AppSettings.MyQRCodeContent = Result.Data.QRCode + "";
                    }
                    Result.Status = CustomTaskStatus.Success;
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
