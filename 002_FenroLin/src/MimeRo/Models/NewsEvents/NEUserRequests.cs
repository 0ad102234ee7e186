namespace MimeRo.Models.NewsEvents
{
    /// <summary>
    /// The news and events dashboard: the items and whether the user administers them.
    /// </summary>
    public class NEListDashboard
    {
        public System.Collections.Generic.List<NEMainInfo> neList { get; set; }
        public int IsAdmin { get; set; }
    }

    /// <summary>
    /// Register or unregister the user for an event (IsRegistered carries the current state).
    /// </summary>
    public class NERegisteredUser
    {
        public int NE_Id { get; set; }
        public int IsRegistered { get; set; }
        /// <summary>
        /// The answers of the event's RSVP form, when it has one.
        /// </summary>
        public string SubmittedJson { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public string EmpId { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public int IsEmployee { get; set; }
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// The server's answer to a registration: "success" and the new registration state.
    /// </summary>
    public class NERegisteredUserResponse
    {
        public string Status { get; set; }
        public int IsRegUnReg { get; set; }
    }

    /// <summary>
    /// Set a reminder for an event.
    /// </summary>
    public class NEUserReminder
    {
        public int NE_Id { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// Like (1) or unlike (0) a news or event item.
    /// </summary>
    public class NEIUserMapping
    {
        public int NE_Id { get; set; }
        public int IsLiked { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// A vote for one option of an event.
    /// </summary>
    public class NEIUserVotingInfo
    {
        public int NE_Id { get; set; }
        public int NE_Voting_Option_Id { get; set; }
        public float NEUserVoting { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string AppVersion { get; set; }
    }
}
