/*
 * Saves the notification records received after registration in one batch and, if any row changed,
 * raises a local SaveNSSuccess notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
namespace FenroLin.Tasks
{
    public class SaveNotificationsInfoAfterRegisterationTask : CustomTask<List<NotificationsInfo>,bool>
    {
        public SaveNotificationsInfoAfterRegisterationTask()
        {
        }

        #region Implement analytics
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        #endregion

        protected override void Job(List<NotificationsInfo> input, Dictionary<string, object> extras)
        {
            try
            {
                // A null or empty list does nothing: Result stays unset and observers are not
                // notified.
                if (input != null && input.Count > 0)
                {
                    // The first element serves only as the instance that SaveNotificationsInfo is
                    // called on; the whole list is passed in.
                    var e = input.First();
                    int columsUpdated = e.SaveNotificationsInfo(false,input);
                    // Success is set even when zero rows were updated; only the local notification
                    // depends on the count.
                    Result.Status = CustomTaskStatus.Success;
                    Result.Data = true;
                    if (columsUpdated > 0)
                    {
                        LocalNotificationManager.Send(LocaNotificationActions.SaveNSSuccess);
                    }
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }				
            }
            catch (Exception e)
            {
                // Errors are only reported, so observers get no notification.
                Exceptions.Debug.SendToServer(e);
            }
        }
    }
}
