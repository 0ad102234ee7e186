/*
 * Supplies display strings for a settings screen by formatting employee data from
 * `EmployeeData.GetInstance()` and limits from `AppSettings` at each read. Nothing is cached:
 * every getter recomputes its text. `NSArchival` is the one getter that can change `AppSettings`.
 */
using System;
using AndroidX.AppCompat.View;
using AndroidX.AppCompat.Widget;
using FenroLin.Interfaces;
using MimeRo.Models;
using MimeRo.UserControls;

namespace FenroLin.ViewControllers.Settings
{
    public class SettingsView
    {
        public string Name { get { return EmployeeData.GetInstance().EmpName; } }
        public string Dept { get { return EmployeeData.GetInstance().EmpDept; } }
        public string Gender { get { return EmployeeData.GetInstance().Gender; } }
        public string Version { get { return " - " + Constants.Configuration.AppVersion; } }
        /// <summary>
        /// Joins the three notification limits in acknowledgement, archive, trash order, e.g. 10,
        /// 20, 5 gives "[10,20,5]".
        /// </summary>
        public string NSLimit { get { return "[" + AppSettings.MaxAcknowledgementNSCount.ToString() + "," + AppSettings.MaxArchiveNSCount.ToString() + "," + AppSettings.MaxTrashNSCount.ToString() + "]"; } }
        /// <summary>
        /// Builds a new `NotificationSettingFilter` on every read and wraps its
        /// `GetSettingsFilterCount()` result in brackets.
        /// </summary>
        public string NSFilter { get { var obj = new SQLiteTables.NotificationSettingFilter(); return "[" + obj.GetSettingsFilterCount().ToString() + "]"; } }
        public string ProfileURL
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(EmployeeData.GetInstance().EmpPhotoURL))
                {
                    return EmployeeData.GetInstance().EmpPhotoURL;
                } else return "";
            }
        }
        public string NSArchival
        {
            get
            {
                // Zero is treated as unset: the getter stores 15 back into `AppSettings` before
                // returning, so reading this property can change the saved setting.
                if (AppSettings.DeleteNonActionNotificaitonsOlderthan == 0)
                {
                    AppSettings.DeleteNonActionNotificaitonsOlderthan = 15;
                    return "[15]";
                }
                else
                {
                    // Exactly 1 gets the singular unit, so 1 gives "[1 Day]" while 7 gives "[7
                    // Days]".
                    if (AppSettings.DeleteNonActionNotificaitonsOlderthan == 1)
                    {
                        return "[" + AppSettings.DeleteNonActionNotificaitonsOlderthan.ToString() + " Day]";
                    }
                    else
                    {
                        return "[" + AppSettings.DeleteNonActionNotificaitonsOlderthan.ToString() + " Days]";
                    }
                }
            }
        }
        public string LastSyncTime { get { return AppSettings.LastNSSyncTime; } }

    }
}
