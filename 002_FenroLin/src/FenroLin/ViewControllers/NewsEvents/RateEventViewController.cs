/*
 * Offers the point values of an event's rating as a list dialog and sends the picked value as the
 * user's vote. Show builds one choice per point. A pick starts AddNEUserVotingTask with the
 * event's voting option, and Vote_StatusListener then stores the vote on eventInfo and confirms
 * it, or shows the failure.
 */
using System.Collections.Generic;
using System.Linq;
using FenroLin.Tasks;
using FenroLin.Tasks.NewsEvents;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid.Activities;
using MimeRo.Models.NewsEvents;
using MimeRo.Models.Ratings;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The vote dialog of an event: one choice per point up to the rating's maximum, titled with
    /// the open voting option; a choice is sent with AddNEUserVotingTask.
    /// </summary>
    public class RateEventViewController
    {
        private readonly LatestHomeViewController context;
        private readonly Ratings ratings;
        private readonly NEMainInfo eventInfo;

        public RateEventViewController(LatestHomeViewController context, Ratings ratings, NEMainInfo eventInfo)
        {
            this.context = context;
            this.ratings = ratings;
            this.eventInfo = eventInfo;
        }

        public void Show()
        {
            // With MaxRating 5 this gives the labels "1" to "5". A MaxRating of 0 gives an empty
            // list, and a negative value makes Enumerable.Range throw.
            var points = Enumerable.Range(1, ratings.MaxRating).Select(x => x.ToString()).ToArray();
            new AlertDialog.Builder(context)
                .SetTitle(ratings.Title)
                .SetItems(points, (s, e) =>
                {
                    var task = new AddNEUserVotingTask();
                    task.StatusListener += Vote_StatusListener;
                    // e.Which is the zero-based index of the pick, so choosing the third label
                    // (Which 2) sends a vote of 3.
                    var vote = new NEIUserVotingInfo { NE_Id = eventInfo.NE_Id, NE_Voting_Option_Id = eventInfo.NE_Voting_Option_Id, NEUserVoting = e.Which + 1 };
                    // The same rating is also passed to the task in its extras, next to the event
                    // object.
                    task.ExecuteinThreadPool(vote, new Dictionary<string, object> { { "selectedEvent", eventInfo }, { "rating", e.Which + 1 } });
                })
                .Show();
        }

        /// <summary>
        /// A counted vote becomes the event's own vote.
        /// </summary>
        private void Vote_StatusListener(CustomTask<NEIUserVotingInfo, string> task, CustomTaskStatus status)
        {
            if (status == CustomTaskStatus.Success)
            {
                eventInfo.NEUserVoting = task.Input.NEUserVoting;
                CustomAlert.ShowSimpleAlert(context, Constants.Text.RatingSubmittedSuccessfully);
            }
            else
                CustomAlert.ShowFailure(context, status);
        }
    }
}
