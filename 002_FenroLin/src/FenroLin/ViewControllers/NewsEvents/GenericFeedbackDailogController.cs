/*
 * Builds the survey dialog in code on the home screen. The dialog has an overall rating, a
 * comments box and, when the survey asks, one rating bar per data point. Submit checks whether
 * comments are mandatory and then calls Submit, which sends everything with
 * SubmitGenericFeedbackTask and shows the result on the UI thread. The negative button records the
 * reminder flag and the server's date in AppSettings.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using FenroLin.Models.GenericFeedback;
using FenroLin.Tasks;
using MimeRo.Droid.Activities;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The periodic feedback survey: a 1-5 rating with comments (and the survey's additional data
    /// points) sent with SubmitGenericFeedbackTask, or
    /// "Remind me later", which stores the reminder and the server's date so the survey waits
    /// seven days.
    /// </summary>
    public class GenericFeedbackDailogController
    {
        /// <summary>
        /// The survey is not offered while this is set.
        /// </summary>
        public static bool IsFirstLaunch;

        /// <summary>
        /// Used to build the views, show alerts and run code on the UI thread.
        /// </summary>
        private readonly LatestHomeViewController context;

        public GenericFeedbackDailogController(LatestHomeViewController context)
        {
            this.context = context;
        }

        /// <summary>
        /// The overall rating and comments, and a rating per additional data point when the
        /// survey asks for them. Missing mandatory comments are refused and the survey shown again.
        /// </summary>
        public void ShowDailog(UserFeedbackActiveIO feedback)
        {
            // New views are built on every call. Re-showing after missing comments therefore
            // starts with an empty comments box and cleared ratings.
            var form = new LinearLayout(context) { Orientation = Orientation.Vertical };
            var rating = new RatingBar(context) { Id = MimeRo.Droid.Resource.Id.feedback_rating, NumStars = 5 };
            var comments = new EditText(context) { Id = MimeRo.Droid.Resource.Id.feedback_comments, Hint = "Comments" };
            form.AddView(rating);
            form.AddView(comments);
            var points = new List<(AdditionalDataPointsMaster master, RatingBar bar)>();
            // Data points are added only when ShowAdditionalDataPoints is 1. A null list counts as
            // empty.
            if (feedback.ShowAdditionalDataPoints == 1)
                foreach (var master in feedback.DataPointList ?? new List<AdditionalDataPointsMaster>())
                {
                    var bar = new RatingBar(context) { NumStars = 5 };
                    form.AddView(new TextView(context) { Text = master.DataPoint });
                    form.AddView(bar);
                    points.Add((master, bar));
                }
            new AlertDialog.Builder(context)
                .SetTitle(feedback.FeedbackGivenFor)
                .SetView(form)
                .SetPositiveButton("Submit", (s, e) =>
                {
                    // Only the comments are checked. A rating of zero stars is sent as it is.
                    if (feedback.OverAllCommentsMandatory == 1 && string.IsNullOrWhiteSpace(comments.Text))
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.FeedbackCommentsMandotory, () => ShowDailog(feedback));
                        return;
                    }
                    // Each bar's rating is read when Submit is pressed, paired with its data
                    // point's id.
                    Submit(feedback, rating.Rating, comments.Text, points.Select(p => new AdditionalDataPointsInfo { DataPointId = p.master.DataPointId, DataPointRating = p.bar.Rating }).ToList());
                })
                .SetNegativeButton("Remind me later", (s, e) =>
                {
                    // Only the flag and the server's date are stored here. Nothing is sent.
                    AppSettings.isRemindmeFeedback = true;
                    AppSettings.lastRemindmeDate = feedback.ServerDateTime;
                })
                .Show();
        }

        private void Submit(UserFeedbackActiveIO feedback, double rating, string comments, List<AdditionalDataPointsInfo> points)
        {
            var task = new SubmitGenericFeedbackTask();
            task.StatusListener += (t, status) =>
            {
                // Success clears the reminder flag. Exception, Failed and NoConectivity show the
                // failure alert, and other statuses are ignored.
                if (status == CustomTaskStatus.Success)
                {
                    AppSettings.isRemindmeFeedback = false;
                    context.RunOnUiThread(() => CustomAlert.ShowSimpleAlert(context, Constants.Text.RatingSubmittedSuccessfully, null));
                }
                else if (status == CustomTaskStatus.Exception || status == CustomTaskStatus.Failed || status == CustomTaskStatus.NoConectivity)
                    context.RunOnUiThread(() => CustomAlert.ShowSimpleAlert(context, Constants.Text.RatingSubmittedFailed, null));
            };
            // The app, employee and token are copied from the active survey so the reply matches
            // it.
            task.ExecuteinThreadPool(new AFBUserFeedbackInfo
            {
                AppId = feedback.AppId,
                EmployeeId = feedback.EmployeeId,
                FeedbackToken = feedback.FeedbackToken,
                FeedbackGivenFor = feedback.FeedbackGivenFor,
                UserRating = rating,
                UserComments = comments,
                DataPointInfo = points
            });
        }
    }
}
