/*
 * Deletes old rows from the single notification table selected by the NotificationCategory input.
 * The noOfDays and noOfDaysNonActionable extras go to DeleteOldNotifications and
 * DeleteOldNonActionableNotifications respectively. Errors are logged only and never notified.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class DeleteOldNotificationsTask : CustomTask<NotificationCategory, bool>
    {
        public DeleteOldNotificationsTask()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NotificationCategory input, Dictionary<string, object> extras)
        {
            try
            {
                AbstractNotification abstractNotification = new AbstractNotification();
                abstractNotification.Table = input;
                // Both keys must be present with int values. A missing key leaves null, and
                // unboxing null to int throws, so every deletion step after that point is skipped.
                extras.TryGetValue("noOfDays", out var noofNotificatioInDbDays);
                extras.TryGetValue("noOfDaysNonActionable", out var noofnoofNotificatioInDbDaysNonActionable);
                abstractNotification.DeleteOldNotifications((int)noofNotificatioInDbDays);
                abstractNotification.DeleteOldNonActionableNotifications((int)noofnoofNotificatioInDbDaysNonActionable);
            }
            catch (Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }
    }
}
