using System;

namespace MimeRo.Utils
{
    /// <summary>Process-wide state shared by screens and tasks.</summary>
    public static class GlobalConstants
    {
        /// <summary>When true the list row's right icon shows the notification's action.</summary>
        public static bool ShowActiondFromIcon;
        /// <summary>Set while a screen of the app is in front; change events reach the list only then.</summary>
        public static bool isAppInForeground;
        /// <summary>The same field as Constants.Text.DownloadedPdfFileName.</summary>
        public static string DownloadedPdfFileName
        {
            get { return Constants.Text.DownloadedPdfFileName; }
            set { Constants.Text.DownloadedPdfFileName = value; }
        }

        public static long UnixTimeNow()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
