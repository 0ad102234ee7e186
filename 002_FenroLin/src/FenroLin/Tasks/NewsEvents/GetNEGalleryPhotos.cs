/*
 * Loads the list of news-event gallery photos for the current user. Besides identity, geo ids and
 * app version, the input also carries the user's city, country and department from EmployeeData.
 * It is posted to the gallery photos endpoint, and a successful reply is stored in Result as a
 * List of NEGalleryPhotoInfo with status Success. NoConectivity and Exception are forwarded to
 * observers, and all else as Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models.NewsEvents;
using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class GetNEGalleryPhotos : CustomTask<AppRequestInputs, List<NEGalleryPhotoInfo>>
    {
        public GetNEGalleryPhotos()
        {
        }
        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {
            try
            {
                // All fields below overwrite the values already on input.
                EmployeeData employeeData = EmployeeData.GetInstance();

                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;
                // These three fields go out in addition to the identity and geo fields set above.
                input.EmpCity = employeeData.EmpCity;
                input.EmpCountry = employeeData.EmpCountry;
                input.EmpDept = employeeData.EmpDept;

                var httpTask = new HttpClientRequestTask<AppRequestInputs, List<NEGalleryPhotoInfo>>(null,
                    Constants.URLS.CloudURI, Constants.URLS.GetNEGalleryPhotos);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Data is assigned before Status and before the notification.
                    Result.Data = httpTask.Result.Data;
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
                // Logged only; no status is notified from here.
                Debug.SendToServer(ex);
            }
        }
    }
}
