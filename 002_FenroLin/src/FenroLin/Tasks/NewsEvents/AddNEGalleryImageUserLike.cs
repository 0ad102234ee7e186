/*
 * Sends an NEGalleryUserInfo to the endpoint for adding a gallery image like and keeps the integer
 * the server returns. Before sending, the input is stamped with the current user's identity, geo
 * ids and app version. Request statuses Success, NoConectivity and Exception reach observers
 * unchanged, and any other status becomes Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models.NewsEvents;
using MimeRo.Models;

namespace FenroLin.Tasks.NewsEvents
{
    public class AddNEGalleryImageUserLike : CustomTask<NEGalleryUserInfo, int>
    {
        public AddNEGalleryImageUserLike()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NEGalleryUserInfo input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();

                // These assignments overwrite whatever the caller put on input.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.AppVersion = Constants.Configuration.AppVersion;
                input.EmpGeoId = employeeData.EmpGeoId;
                input.EmpLocalGeoId = employeeData.EmpLocalGeoId;

                var httpTask = new HttpClientRequestTask<NEGalleryUserInfo, int>(null,
                    Constants.URLS.CloudURI, Constants.URLS.AddNEGalleryImageUserLike);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // Only Data is copied into this task's existing Result; Result.Status is left
                    // as it was.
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
                // The exception is only logged; no status is sent to observers from this path.
                Debug.SendToServer(ex);
            }
        }
    }
}
