/*
 * Declares three plain property types for a speed test's request, server response and result; the
 * file holds no logic.
 */
namespace FenroLin.Tasks.SelfServe
{
    /// <summary>
    /// Speeds and ISP travel as strings alongside the identity fields.
    /// </summary>
    public class SpeedTestRequest
    {
        public int FenroLinId { get; set; }
        public string AppVersion { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }

        public string DownloadSpeed { get; set; }
        public string UploadSpeed { get; set; }
        public string ISP { get; set; }
    }

    public class SpeedTestResponse
    {
        public int IsSucess { get; set; }
        public string ResponseJSON { get; set; }
    }

    public class SpeedTestResult
    {
        public string StrDownload { get; set; }
        public string StrUpload { get; set; }
        public string StrISP { get; set; }
    }
}
