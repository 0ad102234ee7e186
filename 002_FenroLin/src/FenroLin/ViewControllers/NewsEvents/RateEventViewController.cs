using System.Collections.Generic;
using System.Linq;
using FenroLin.Tasks.NewsEvents;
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
            var points = Enumerable.Range(1, ratings.MaxRating).Select(x => x.ToString()).ToArray();
            new AlertDialog.Builder(context)
                .SetTitle(ratings.Title)
                .SetItems(points, (s, e) =>
                {
                    var task = new AddNEUserVotingTask();
                    task.ExecuteinThreadPool(new NEIUserVotingInfo(), new Dictionary<string, object> { { "selectedEvent", eventInfo }, { "rating", e.Which + 1 } });
                })
                .Show();
        }
    }
}
