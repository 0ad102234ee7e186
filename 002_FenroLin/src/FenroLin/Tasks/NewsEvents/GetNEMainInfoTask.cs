/*
 * Loads NEListDashboard data from the GetNEMainInfo endpoint. Job fills the incoming
 * AppRequestInputs from the EmployeeData singleton, including city, country and department, which
 * the other tasks here do not send. It applies the same non-employee id substitution as
 * FetchPendingTask, then posts the input with null as the request's first argument. On success
 * Data is copied and Status is set explicitly before observers hear Success. Other statuses map to
 * NoConectivity, Exception or Failed, and thrown exceptions, including a failed Int32.Parse, are
 * reported through Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models;
using Constants;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;
using Newtonsoft.Json;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class GetNEMainInfoTask : CustomTask<AppRequestInputs,NEListDashboard>
    {
        public GetNEMainInfoTask()
        {
        }

        /// <summary>
        /// Returns an empty action name, while the like and vote tasks return GetClassName().
        /// </summary>
        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                // All fields below overwrite the caller's values with those the shared
                // EmployeeData instance holds when Job runs.
                EmployeeData employeeDetails = EmployeeData.GetInstance();
                input.DeviceId = employeeDetails.DeviceId;
                input.FenroLinId = employeeDetails.FenroLinId;
                input.FenroLinKey = employeeDetails.FenroLinKey;
                input.UserToken = employeeDetails.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeDetails.EmpGeoId;
                input.EmpLocalGeoId = employeeDetails.EmpLocalGeoId;
                input.EmpCity = employeeDetails.EmpCity;
                input.EmpCountry = employeeDetails.EmpCountry;
                input.EmpDept = employeeDetails.EmpDept;
                input.IsEmployee = employeeDetails.IsEmployee;
                // For a non-employee with ADStatus 1, the non-employee id replaces FenroLinId;
                // Parse throws if that id is not an integer.
                if (employeeDetails.IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && employeeDetails.ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = Int32.Parse(employeeDetails.NonEmpId);;
                }

                var t = new HttpClientRequestTask<AppRequestInputs, NEListDashboard>(null, Constants.URLS.CloudURI, Constants.URLS.GetNEMainInfo);
                t.Execute(input);
                string input1 = JsonConvert.SerializeObject(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // Data is copied into the existing Result and Status is set directly, since
                    // the wrapper itself is not replaced.
                    this.Result.Data = t.Result.Data;
                    this.Result.Status = CustomTaskStatus.Success;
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
