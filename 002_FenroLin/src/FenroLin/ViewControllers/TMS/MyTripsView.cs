/*
 * Lists the employee's stored trips, shows a trip's details in a dialog and collects a rating for
 * it. Each OnResume reloads the trips from local storage, rebinds the list and broadcasts the
 * count locally under TRIPSCOUNTACTION. Clicking a trip builds the detail dialog from
 * TripDetailsAdapter, and clicking a row of its second group asks the server for the rating
 * questions. The rating dialog pairs each question with a RatingCircleView. A successful submit
 * marks the trip locally, closes both dialogs and reloads the list, and ratingTrip carries the
 * tapped trip from RateTrip to SubmitRating.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using FenroLin.SQLiteTables.TMS;
using FenroLin.Tasks;
using FenroLin.Tasks.TMS;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.TMS;
using MimeRo.Models;
using Newtonsoft.Json;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace FenroLin.ViewControllers.TMS
{
    /// <summary>
    /// The MY TRIPS tab: the saved trips (their count goes to the tabs), a trip's grouped detail
    /// and its rating.
    /// </summary>
    public class MyTripsView : Fragment
    {
        ListView tripsList;
        TextView noTrips;
        /// <summary>
        /// Both dialogs stay referenced so a successful rating can dismiss them together.
        /// </summary>
        Dialog detailDialog, ratingDialog;
        /// <summary>
        /// Set by RateTrip; SubmitRating takes the trip id from here.
        /// </summary>
        TripsInfo ratingTrip;
        public TMSTransportTripRatingExistsTask ratingExistsTask;
        public SubmitSafeTraxFeedbackTask feedbackTask;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.tms_my_trips, container, false);
            tripsList = view.FindViewById<ListView>(Resource.Id.trips_list);
            noTrips = view.FindViewById<TextView>(Resource.Id.no_trips);
            // The adapter is replaced on every load, so the clicked trip is read from the current
            // adapter at click time.
            tripsList.ItemClick += (s, e) => ShowTripDetail(((MyTripsAdapter)tripsList.Adapter)[e.Position]);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reloading here refreshes the list and the broadcast count each time the tab comes
            // back into view, including after a rating.
            LoadTrips();
        }

        void LoadTrips()
        {
            var trips = new TripsInfo().GetEmpTripsInfo();
            // The adapter reports whether it is empty, and that toggles the no-trips message.
            tripsList.Adapter = new MyTripsAdapter(trips, empty => noTrips.Visibility = empty ? ViewStates.Visible : ViewStates.Gone);
            var intent = new Intent(TMSTripsCountBroadcastReciver.TRIPSCOUNTACTION);
            // Receivers get the number of trips in the tripsCount extra, 0 when none are stored.
            intent.PutExtra("tripsCount", trips.Count);
            LocalBroadcastManager.GetInstance(Context).SendBroadcast(intent);
        }

        void ShowTripDetail(TripsInfo trip)
        {
            detailDialog = new Dialog(Context);
            detailDialog.SetTitle(trip.TripTitle);
            detailDialog.SetContentView(GroupView(new TripDetailsAdapter(trip, Context), trip));
            detailDialog.Show();
        }

        /// <summary>
        /// Lays out a GroupViewAdapter: each group's top padding, header and rows. The row of group 1
        /// ("Rate This Trip") starts the rating.
        /// </summary>
        View GroupView(GroupViewAdapter groups, TripsInfo trip)
        {
            var list = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            // Groups are laid out in order; a group is padded only when the adapter asks, and a
            // null header is skipped.
            for (int g = 0; g < groups.NoOfGroups(); g++)
            {
                var group = new LinearLayout(Context) { Orientation = Orientation.Vertical };
                if (groups.HeaderPaddingRequired(g))
                    group.SetPadding(0, groups.GetGroupHeaderTopPadding(g), 0, 0);
                var header = groups.GetGroupHeaderView(g);
                if (header != null)
                    group.AddView(header);
                for (int i = 0; i < groups.NoOfItemsInGroups(g); i++)
                {
                    var row = groups.GetView(g, i);
                    // Null rows are skipped, not added.
                    if (row == null)
                        continue;
                    // Every row of group index 1 starts the rating for this trip; rows of other
                    // groups get no click action.
                    if (g == 1)
                        row.Click += (s, e) => RateTrip(trip);
                    group.AddView(row);
                }
                list.AddView(group);
            }
            var scroll = new ScrollView(Context);
            scroll.AddView(list);
            return scroll;
        }

        void RateTrip(TripsInfo trip)
        {
            var ed = EmployeeData.GetInstance();
            ratingTrip = trip;
            ratingExistsTask = new TMSTransportTripRatingExistsTask();
            // If Ended arrives with no Success before it, the connectivity alert is shown; after a
            // Success the Ended is ignored.
            bool answered = false;
            ratingExistsTask.StatusListener += (task, status) =>
            {
                if (status == CustomTaskStatus.Success)
                {
                    answered = true;
                    Activity.RunOnUiThread(() => ShowRatingQuestions(task.Result.Data));
                }
                else if (status == CustomTaskStatus.Ended && !answered)
                    CustomAlert.ShowSimpleAlert(Activity, Constants.Text.ServerConnectivityIssue);
            };
            // The trip id goes as invariant-culture text in RequestParamInfo, together with the
            // employee's identifiers.
            ratingExistsTask.ExecuteinThreadPool(new PostRequestData
            {
                FenroLinId = ed.FenroLinId, FenroLinKey = ed.FenroLinKey, UserToken = ed.UserToken, EmpId = ed.EmpId, DeviceId = ed.DeviceId,
                RequestParamInfo = trip.TripId.ToString(CultureInfo.InvariantCulture)
            });
        }

        void ShowRatingQuestions(TransportRatingExistsResponse rating)
        {
            // A null response or an empty question list is read as the trip already being rated.
            if (rating?.RatingQues == null || rating.RatingQues.Count == 0)
            {
                CustomAlert.ShowSimpleAlert(Activity, Constants.Text.RatingGiven);
                return;
            }
            ratingDialog = new Dialog(Context);
            // A null header title falls back to the default rate-this-trip text.
            ratingDialog.SetTitle(rating.HederTitle ?? Constants.Text.RateThisTrip);
            ratingDialog.SetContentView(Resource.Layout.tms_rating);
            var questions = ratingDialog.FindViewById<LinearLayout>(Resource.Id.rating_questions);
            // circles[i] is the control for RatingQues[i]; SubmitRating relies on that pairing by
            // index.
            var circles = new List<RatingCircleView>();
            foreach (var q in rating.RatingQues)
            {
                questions.AddView(new TextView(Context) { Text = q.Question });
                var circle = new RatingCircleView(Context);
                circles.Add(circle);
                questions.AddView(circle);
            }
            var comments = ratingDialog.FindViewById<EditText>(Resource.Id.rating_comments);
            ratingDialog.FindViewById<Button>(Resource.Id.rating_submit).Click += (s, e) => SubmitRating(rating.RatingQues, circles, comments.Text);
            ratingDialog.Show();
        }

        void SubmitRating(List<TransportRatingQues> questions, List<RatingCircleView> circles, string comments)
        {
            // Each question needs a rating; any circle still at 0 blocks the submit.
            if (circles.Any(c => c.Rating == 0))
            {
                CustomAlert.ShowSimpleAlert(Activity, Constants.Text.FeedbackRatingMandotory);
                return;
            }
            // Comments longer than 150 characters are refused; exactly 150 passes.
            if (comments.Length > 150)
            {
                CustomAlert.ShowSimpleAlert(Activity, Constants.Text.TMSFeedbackCommentsLength);
                return;
            }
            var ed = EmployeeData.GetInstance();
            feedbackTask = new SubmitSafeTraxFeedbackTask();
            // submitted works like answered in RateTrip: the failure alert shows only for an Ended
            // with no Success before it.
            bool submitted = false;
            feedbackTask.StatusListener += (task, status) =>
            {
                if (status == CustomTaskStatus.Success)
                {
                    submitted = true;
                    // Counts as recorded only when the local update changes at least one row; a
                    // Success that changes no row still shows the failed text.
                    bool recorded = new TripsInfo().UpdateTripFeedback(task.Input.TripId) > 0;
                    // The local update runs in the listener, and the dialog and list changes are
                    // posted to the UI thread.
                    Activity.RunOnUiThread(() =>
                    {
                        ratingDialog.Dismiss();
                        detailDialog.Dismiss();
                        LoadTrips();
                        CustomAlert.ShowSimpleAlert(Activity, recorded ? Constants.Text.RatingSubmittedSuccessfully : Constants.Text.RatingSubmittedFailed);
                    });
                }
                else if (status == CustomTaskStatus.Ended && !submitted)
                    CustomAlert.ShowSimpleAlert(Activity, Constants.Text.RatingSubmittedFailed);
            };
            // RatingData is JSON such as
            // {"Ratings":[{"QuestionId":4,"Rating":3}],"Comments":"ok"}, each question paired with
            // the circle at its index.
            feedbackTask.ExecuteinThreadPool(new TransportRatingInputRequest
            {
                FenroLinId = ed.FenroLinId,
                userId = ed.EmpId,
                TripId = ratingTrip.TripId,
                RatingData = JsonConvert.SerializeObject(new { Ratings = questions.Select((q, i) => new { q.QuestionId, circles[i].Rating }), Comments = comments })
            });
        }
    }
}
