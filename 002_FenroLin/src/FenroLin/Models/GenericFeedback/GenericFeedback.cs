/*
 * Shapes for app feedback. AFBUserFeedbackInfo carries a user's overall rating, comments and
 * per-data-point ratings under a feedback token. UserFeedbackActiveIO carries whether feedback
 * should be shown, which parts are mandatory, the date window and the data points to rate.
 * UserFeedbackInfoResponse returns only a response code.
 */
using System.Collections.Generic;

namespace FenroLin.Models.GenericFeedback
{
    /// <summary>
    /// A single rating for one additional data point. DataPointId matches the id listed in
    /// AdditionalDataPointsMaster, and the rating is a double, so fractional values fit.
    /// </summary>
    public class AdditionalDataPointsInfo
    {
        public int DataPointId { get; set; }
        public double DataPointRating { get; set; }

    }
    public class AFBUserFeedbackInfo
    {
        public AFBUserFeedbackInfo() { }

        public int AppId { get; set; }
        public string EmployeeId { get; set; }
        public string FeedbackToken { get; set; }

        public string FeedbackGivenFor { get; set; }
        public double UserRating { get; set; }
        public string UserComments { get; set; }

        public List<AdditionalDataPointsInfo> DataPointInfo { get; set; }
    }

    public class UserFeedbackInfoResponse
    {
        public UserFeedbackInfoResponse() { }
        public string ResponseCode { get; set; }
    }

    /// <summary>
    /// The AppId and EmployeeId that identify the request sit beside the returned flags, token,
    /// response code and dates. Flags are ints. StartDate, EndDate and ServerDateTime are strings
    /// the caller must parse itself.
    /// </summary>
    public class UserFeedbackActiveIO
    {
        public UserFeedbackActiveIO() { }

        public int AppId { get; set; }
        public string EmployeeId { get; set; }
        public int ShowFeedback { get; set; }
        public int ShowAdditionalDataPoints { get; set; }
        public int OverAllCommentsMandatory { get; set; }
        public int AllAdditionalDataPointsMandatory { get; set; }
        public string FeedbackToken { get; set; }

        public string ResponseCode { get; set; }
        public string FeedbackGivenFor { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }

        public List<AdditionalDataPointsMaster> DataPointList { get; set; }
        public string ServerDateTime { get; set; }
    }

    public class AdditionalDataPointsMaster
    {
        public AdditionalDataPointsMaster() { }

        public int DataPointId { get; set; }
        public string DataPoint { get; set; }
    }
}
