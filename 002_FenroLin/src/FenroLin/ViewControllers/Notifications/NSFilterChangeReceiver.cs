using System;
using Android.Content;
using FenroLin.Utils;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// Receives the filter NotificationsFilterView broadcasts (extras "table", "filter", "Title",
    /// "AppId") and hands it on as a FilterSection.
    /// </summary>
    public class NSFilterChangeReceiver : BroadcastReceiver
    {
        public const string FilterChangedIntent = "FilterChangedIntent";

        public event Action<FilterSection> FilterChanged;

        public override void OnReceive(Context context, Intent intent)
        {
            var section = FilterFactory.GetAllNotificationsOf(
                EnumConversion.ConvertToEnum<NotificationCategory>(intent.GetStringExtra("table")),
                EnumConversion.ConvertToEnum<MimeRo.Models.Filter>(intent.GetStringExtra("filter")));
            section.Title = intent.GetStringExtra("Title");
            section.AppId = intent.GetIntExtra("AppId", 0);
            FilterChanged?.Invoke(section);
        }
    }
}
