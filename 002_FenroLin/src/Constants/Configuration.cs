/*
 * Static settings read directly by the rest of the app: upper and lower bounds for the NS counts,
 * consecutive sync identifiers, a request timeout, keys and display values. The class has no
 * methods and does no checking, so any bound it declares applies only where other code reads it.
 * Fields without readonly, such as the timeout, the theme colour and the first-run flag, can be
 * reassigned at run time by any code.
 */
using System;
using System.Net.Http;
using Android.Content.PM;

namespace Constants
{
    public static class Configuration
    {
        /// <summary>
        /// Mutable flag with no initializer, so it starts as false.
        /// </summary>
        public static bool isOPenSecondTime;
        public static readonly string AppLicationName = "FenroLin";
        public static readonly string AppVersion = "4.15";
        public static readonly string GAXFormsTrack21ingId = "YOUR_GA_XFORMS_TRACKING_ID";
        public static readonly string GADiagnosticsTrackingId = "YOUR_GA_DIAGNOSTICS_TRACKING_ID";
        public static readonly int GADispatchInterval = 10;
        /// <summary>
        /// Not readonly, so a reassignment changes the timeout for every later reader. It defaults
        /// to one minute.
        /// </summary>
        public static TimeSpan requestTimeout = TimeSpan.FromMinutes(1);
        /// <summary>
        /// The 500 here and the MinNS of 1 are repeated as fixed text in Text.MainNSMaxMinCrossed,
        /// so changing either number here leaves that message stating the old limit.
        /// </summary>
        public static readonly int MaxMainNS = 500;
        /// <summary>
        /// Text.TrashArchiveNSMaxMinCrossed repeats this 200 and the minimum of 1 as fixed text.
        /// </summary>
        public static readonly int MaxTrashArchiveNS = 200;
        public static readonly int MinNS = 1;
        public static readonly int MaxMainActionedNS = 500;
        public static readonly int MaxAcknowledgementNS = 200;
        public static readonly string GCMSenderId = "YOUR_GCM_SENDER_ID";
        public static readonly string GoogleMapsiOSApiKey = "YOUR_GOOGLE_MAPS_API_KEY";
        /// <summary>
        /// The six sync ids run 2471 to 2476 with no repeats, so each one is distinct from the
        /// others.
        /// </summary>
        public static readonly int SyncIdApplications = 2471;
        public static readonly int SyncIdActions = 2472;
        public static readonly int SyncIdDomains = 2473;
        public static readonly int SyncIdSSDependencyControls = 2474;
        public static readonly int SyncIdSelfServe = 2475;
        public static readonly int SyncIdNS = 2476;
        public static readonly string applicationsEnDecKey = "YOUR_APPLICATIONS_ENCRYPTION_KEY";
        public static string EnDecPassword = "FenroLin-device-EnDec-2026";
        public static readonly int DFormParerVersion = 1;

        public static readonly int JIRAITDesk = 21;
        public static readonly int JIRAHRDesk = 33;
        public static readonly int JIRAISDesk = 38;
        public static string ThemeColor = "#0D4E95";
        public static string Animation = string.Empty;
    }
}
