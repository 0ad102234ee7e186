namespace MimeRo.Models.Jira
{
    /// <summary>
    /// A whistle-blower report, sent field by field as a multipart form.
    /// </summary>
    public class WhistleBlowerSubmitInput
    {
        public int DeviceId { get; set; }
        public int FenroLinId { get; set; }
        public int LocalGeoId { get; set; }
        public int AppId { get; set; }
        public int ActId { get; set; }
        public string ActionControlsState { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        public string EmpId { get; set; }
        public string EmpIdEnDecKey { get; set; }
        public string AppVersion { get; set; }
        public string EmailId { get; set; }
        public string APIToken { get; set; }
    }

    /// <summary>
    /// The server's reply to a report (its fields are not read by the app).
    /// </summary>
    public class WhistleBlowerResponse
    {
    }
}
