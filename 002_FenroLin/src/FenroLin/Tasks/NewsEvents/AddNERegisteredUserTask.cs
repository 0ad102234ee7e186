/*
 * Registers the current user for a news event. The NERegisteredUser input is filled with identity,
 * geo ids, app version, employee id and employee flag, then posted through HttpClientRequestTask.
 * The response is kept only when the server's own Status says "success". NoConectivity and
 * Exception reach observers as they are; everything else, including a transport success with a
 * different server status, is Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;

namespace FenroLin.Tasks.NewsEvents
{
    public class AddNERegisteredUserTask : CustomTask<NERegisteredUser, NERegisteredUserResponse>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NERegisteredUser input, Dictionary<string, object> extras)
        {
            try
            {
                // Read once from the singleton and used for every field below.
                EmployeeData employeeData = EmployeeData.GetInstance();

                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;
                input.EmpId = employeeData.EmpId;

                input.IsEmployee = employeeData.IsEmployee;
                // A non-employee with ADStatus 1 is sent with the id parsed from NonEmpId in place
                // of FenroLinId. int.Parse throws if NonEmpId is null or not numeric; the
                // catch below then logs it and observers get no status.
                if (employeeData.IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && employeeData.ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = int.Parse(employeeData.NonEmpId);
                }

                var httpTask = new HttpClientRequestTask<NERegisteredUser, NERegisteredUserResponse>(null,
                    Constants.URLS.CloudURI, Constants.URLS.AddNERegisteredUser);

                httpTask.Execute(input);

                // Both checks must hold: the request succeeded and its body's Status equals
                // "success" exactly, case included. A Success whose body Status is "failed" skips
                // the next two branches and ends as Failed. A Success with null Data throws here
                // and goes to the catch.
                if (httpTask.Result.Status == CustomTaskStatus.Success
                    && httpTask.Result.Data.Status == "success")
                {
                    // Only Data is copied; Result.Status is not set here.
                    Result.Data = httpTask.Result.Data;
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
            }
        }
    }
}
