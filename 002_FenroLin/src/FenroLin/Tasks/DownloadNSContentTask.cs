/*
 * Fetches a notification's content from the cloud service and, when non-empty content comes back,
 * stores it on the notification object passed in extras under "nsobject". Job runs one
 * HttpClientRequestTask and maps its status onto observer notifications. Any exception is sent to
 * the server and reported as Exception. ResultCallback forwards whatever status it receives
 * straight to observers.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using Constants;

namespace FenroLin.Tasks
{
    public class DownloadNSContentTask : CustomTask<NotificationContentInfo, NotificationContentInfo>
    {
        public DownloadNSContentTask()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void ResultCallback(CustomTask<NotificationContentInfo, NotificationContentInfo> task,
            CustomTaskStatus status)
        {
            NotifyTaskStatusToObserver(status);
        }

        protected override void Job(NotificationContentInfo input, Dictionary<string, object> extras)
        {
            try
            {
                object nsObject;
                extras.TryGetValue("nsobject", out nsObject);
                AbstractNotification notificationObject = nsObject as AbstractNotification;

                var httpRequest = new HttpClientRequestTask<NotificationContentInfo, NotificationContentInfo>(this,
                    Constants.URLS.CloudURI, Constants.URLS.GetNotificationContent);
                // The request is given the task's Input property, not the input parameter of Job.
                httpRequest.Execute(Input);

                if (httpRequest.Result.Status == CustomTaskStatus.Success)
                {
                    // Null or empty content is not treated as success: Result takes the request's
                    // result as returned, and no observer is notified on this path.
                    if (httpRequest.Result.Data.NotificationContent != null &&
                        httpRequest.Result.Data.NotificationContent != "")
                    {
                        // got the content, update the notificationscontent in tables			
                        notificationObject.NotificationContent = httpRequest.Result.Data.NotificationContent;
                        // Content is set on the object and then persisted through it. It is then
                        // copied back into the response data, so Result carries the value held by
                        // the notification object.
                        notificationObject.UpdateNotificationContent(notificationObject);
                        httpRequest.Result.Data.NotificationContent = notificationObject.NotificationContent;
                        this.Result = httpRequest.Result;
                        this.Result.Status = CustomTaskStatus.Success;

                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        this.Result = httpRequest.Result;
                    }
                }
                else if (httpRequest.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    // In these failure branches Result is left unassigned and only the status is
                    // forwarded.
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (httpRequest.Result.Status == CustomTaskStatus.Exception)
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
                Debug.SendToServer(e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
