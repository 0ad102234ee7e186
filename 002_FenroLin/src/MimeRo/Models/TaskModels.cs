using System.Collections.Generic;
using System.IO;

namespace MimeRo.Models
{
    /// <summary>
    /// AD sign-in request: the device, the NT account (password kept encrypted) and the push token.
    /// </summary>
    public class ADRequestData
    {
        public string AppVersion { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceOS { get; set; }
        public string DeviceType { get; set; }
        public string DeviceUUId { get; set; }
        public string NTDomain { get; set; }
        public string NTId { get; set; }
        public string NTPwd { get; set; }
        public string UserToken { get; set; }
        public string PushResgistrationId { get; set; }
        public int DeviceId { get; set; }
    }

    /// <summary>
    /// A position of the device.
    /// </summary>
    public class LatLngPoint
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    /// <summary>
    /// One option of a dependent dropdown: its value and its display text.
    /// </summary>
    public class ControlData
    {
        public string value { get; set; }
        public string data { get; set; }
    }

    /// <summary>
    /// One item of a dynamic child control's data (e.g. guest Wi-Fi details).
    /// </summary>
    public class DynChildCtrlData
    {
        public string value { get; set; }
        public string data { get; set; }
    }

    /// <summary>
    /// One month of roster attendance as the server sends it.
    /// </summary>
    public class RosterJsonData
    {
        public string PassYearMonth { get; set; }
        public string RosterData { get; set; }
    }

    /// <summary>
    /// The files picked in one upload control of a form.
    /// </summary>
    public class FileCollectionModels
    {
        public List<Stream> FileStreamCollection { get; set; } = new List<Stream>();
        public List<string> FilePath { get; set; } = new List<string>();
        public List<string> FileName { get; set; } = new List<string>();
        public string ControlId { get; set; }
    }

    /// <summary>
    /// The files of the form being filled, one slot per upload control.
    /// </summary>
    public static class FileCollectionModelList
    {
        public static FileCollectionModels[] FileCollection { get; set; }
    }

    /// <summary>
    /// Tells the server which control an uploaded file belongs to.
    /// </summary>
    public class FileNamesWithControlIds
    {
        public string FileName { get; set; }
        public string ControlId { get; set; }
    }
}
