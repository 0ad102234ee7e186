using System;

namespace FenroLin.Utils
{
    /// <summary>
    /// Times shown in lists: "h:mm tt" for today, "Yesterday", otherwise "dd/MM/yy". Server times
    /// are UTC and are converted to the device's zone unless the name says otherwise.
    /// </summary>
    public static class TimeConversions
    {
        public static DateTime CovertToLocalTimezone(DateTime time)
        {
            return time.Kind == DateTimeKind.Local ? time : DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
        }

        public static string NSListViewTimeFormat(DateTime utcTime)
        {
            return NSListViewTimeFormatWithoutConversion(CovertToLocalTimezone(utcTime));
        }

        public static string NSListViewTimeFormatWithoutConversion(DateTime time)
        {
            var today = DateTime.Now.Date;
            if (time.Date == today)
                return time.ToString("h:mm tt");
            if (time.Date == today.AddDays(-1))
                return "Yesterday";
            return time.ToString("dd/MM/yy");
        }

        public static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTimeStamp).UtcDateTime;
        }

        public static long LocalTimeToUnixTimeStamp()
        {
            return DateTimeOffset.Now.ToUnixTimeSeconds();
        }
    }
}
