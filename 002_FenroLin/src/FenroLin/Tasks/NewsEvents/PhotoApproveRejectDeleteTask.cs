/*
 * Sends an approve, reject or delete request for a gallery photo. Only the device id, FenroLin id,
 * employee id and app version are filled from EmployeeData and Constants; all other fields of the
 * input go out as the caller set them. On success the server's string reply is kept in Result.
 * NoConectivity and Exception are forwarded, and any other status becomes Failed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Models.NewsEvents;
using MimeRo.Models;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.NewsEvents
{
    public class PhotoApproveRejectDeleteTask : CustomTask<NEGalleryPhotoApprovalDeleteInput, string>
    {
        public PhotoApproveRejectDeleteTask()
        {
        }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(NEGalleryPhotoApprovalDeleteInput input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData employeeData = EmployeeData.GetInstance();
                // Unlike the other news-event tasks shown, no key, token or geo ids are set here.
                input.DeviceId = employeeData.DeviceId;
                input.FenroLinId = employeeData.FenroLinId;
                input.EmpId = employeeData.EmpId;
                input.AppVersion = Constants.Configuration.AppVersion;

                var httpTask = new HttpClientRequestTask<NEGalleryPhotoApprovalDeleteInput, string>(null,
                    Constants.URLS.CloudURI, Constants.URLS.UpdateNEGalleryPhotoApprovalDelete);

                httpTask.Execute(input);

                if (httpTask.Result.Status == CustomTaskStatus.Success)
                {
                    // The reply and the Success status are stored before observers are notified.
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
                // Exceptions are logged only; observers get no status.
                Debug.SendToServer(ex);
            }
        }
    }
}
