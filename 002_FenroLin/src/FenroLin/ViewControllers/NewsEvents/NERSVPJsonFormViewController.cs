/*
 * Shows an event's RSVP questionnaire as a JsonForm and turns a submit into a registration.
 * OnCreate takes the event and title from the intent extras and prefers the answers stored on the
 * device for that event id over the blank form in jsonData. When the form posts,
 * JsonForm_PostDataToServer starts AddNERegisteredUserTask. On success, Register_StatusListener
 * stores the submitted JSON, broadcasts the registration state and event id under
 * NESubmitStatusReceiver's action, and closes the screen.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using FenroLin.SQLiteTables.NewsEvents;
using FenroLin.Tasks;
using FenroLin.Tasks.NewsEvents;
using FenroLin.ViewControllers.Form;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models.NewsEvents;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The RSVP form of an event (selectedEvent, jsonData, btnText), showing the answers saved at
    /// the last submit. A submit registers with the answers, saves them and tells
    /// NESubmitStatusReceiver the new registration state.
    /// </summary>
    [Activity(Label = "NERSVPJsonFormViewController")]
    public class NERSVPJsonFormViewController : CustomAppCompactActivity
    {
        NEMainInfo selectedEvent;
        ProgressBar loading;
        JsonForm jsonForm;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ss_json_view);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            // selectedEvent has to be read before the stored-answers lookup below, because its
            // NE_Id is the key for that lookup.
            selectedEvent = JsonConvert.DeserializeObject<NEMainInfo>(Intent.GetStringExtra("selectedEvent"));
            Title = Intent.GetStringExtra("btnText");
            string saved = new NESubmittedJsonForm().GetSubmittedJson(new MimeRo.Droid.Sqlite.Connection().GetConnection, selectedEvent.NE_Id);
            // An empty string from the lookup means nothing is stored for this event, so the
            // jsonData extra is used instead. A form submitted earlier therefore reopens with its
            // earlier answers. ShowLoading is passed in so the form can toggle the spinner itself.
            jsonForm = ShowJsonForm(FindViewById<LinearLayout>(Resource.Id.formContainer), saved != "" ? saved : Intent.GetStringExtra("jsonData"), selectedEvent.NETitle, ShowLoading);
            jsonForm.PostDataToServer += JsonForm_PostDataToServer;
        }

        protected override void OnPause()
        {
            base.OnPause();
            jsonForm?.FormDisappeared();
        }

        void ShowLoading(bool show)
        {
            // The task reports status from the thread pool, so the visibility change is posted to
            // the UI thread.
            RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        void JsonForm_PostDataToServer(string json)
        {
            var task = new AddNERegisteredUserTask();
            task.StatusListener += Register_StatusListener;
            // IsRegistered carries the event's current IsRegUnReg value. The extras dictionary
            // hands the event object to the task as "selectedEvent".
            task.ExecuteinThreadPool(new NERegisteredUser { NE_Id = selectedEvent.NE_Id, IsRegistered = selectedEvent.IsRegUnReg, SubmittedJson = json },
                new Dictionary<string, object> { { "selectedEvent", selectedEvent } });
        }

        void Register_StatusListener(CustomTask<NERegisteredUser, NERegisteredUserResponse> task, CustomTaskStatus status)
        {
            switch (status)
            {
                case CustomTaskStatus.Started:
                case CustomTaskStatus.Ended:
                    // Started shows the spinner and Ended hides it, so one branch serves both
                    // statuses.
                    ShowLoading(status == CustomTaskStatus.Started);
                    break;
                case CustomTaskStatus.Success:
                    var input = task.Input;
                    // This saved JSON is what OnCreate reads back the next time the form is opened
                    // for the same event.
                    new NESubmittedJsonForm { NEId = input.NE_Id, SubmittedJson = input.SubmittedJson }.SaveSubmittedJson(new MimeRo.Droid.Sqlite.Connection().GetConnection);
                    var intent = new Intent(NESubmitStatusReceiver.RatingSubmittedIntent);
                    // The state that is broadcast comes from the server's reply
                    // (task.Result.Data), not from the input that was sent.
                    intent.PutExtra("isRegUnReg", task.Result.Data.IsRegUnReg);
                    intent.PutExtra("neId", input.NE_Id);
                    LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);
                    // Like the spinner, Finish is posted to the UI thread because the listener
                    // runs off it.
                    RunOnUiThread(Finish);
                    break;
                default:
                    // Every status other than Started, Ended and Success is shown as a failure
                    // alert.
                    CustomAlert.ShowFailure(this, status);
                    break;
            }
        }
    }
}
