using System.Linq;
using FenroLin.Models.GenericFeedback;
using FenroLin.Tasks;
using MimeRo.Droid.Activities;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The periodic feedback survey: a 1-5 rating sent with SubmitGenericFeedbackTask, or
    /// "Remind me later", which stores the reminder and the server's date so the survey waits
    /// seven days.
    /// </summary>
    public class GenericFeedbackDailogController
    {
        /// <summary>
        /// The survey is not offered while this is set.
        /// </summary>
        public static bool IsFirstLaunch;

        private readonly LatestHomeViewController context;

        public GenericFeedbackDailogController(LatestHomeViewController context)
        {
            this.context = context;
        }

        public void ShowDailog(UserFeedbackActiveIO feedback)
        {
            var points = Enumerable.Range(1, 5).Select(x => x.ToString()).ToArray();
            new AlertDialog.Builder(context)
                .SetTitle(feedback.FeedbackGivenFor)
                .SetItems(points, (s, e) => Submit(feedback, e.Which + 1))
                .SetNegativeButton("Remind me later", (s, e) =>
                {
                    AppSettings.isRemindmeFeedback = true;
                    AppSettings.lastRemindmeDate = feedback.ServerDateTime;
                })
                .Show();
        }

        private void Submit(UserFeedbackActiveIO feedback, int rating)
        {
            var task = new SubmitGenericFeedbackTask();
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Success)
                {
                    AppSettings.isRemindmeFeedback = false;
                    context.RunOnUiThread(() => CustomAlert.ShowSimpleAlert(context, Constants.Text.RatingSubmittedSuccessfully, null));
                }
                else if (status == CustomTaskStatus.Exception || status == CustomTaskStatus.Failed || status == CustomTaskStatus.NoConectivity)
                    context.RunOnUiThread(() => CustomAlert.ShowSimpleAlert(context, Constants.Text.RatingSubmittedFailed, null));
            };
            task.ExecuteinThreadPool(new AFBUserFeedbackInfo
            {
                AppId = feedback.AppId,
                EmployeeId = feedback.EmployeeId,
                FeedbackToken = feedback.FeedbackToken,
                FeedbackGivenFor = feedback.FeedbackGivenFor,
                UserRating = rating
            });
        }
    }
}
