/*
 * Shows one notification and, when its content is a form, lets the user answer it and chat about
 * it. OnCreate loads the row for the NRIUMDeviceMappingId extra, marks it read, and either shows
 * the stored content or downloads it first. ShowContent then chooses between plain text and a
 * JsonForm. A form allowing social interaction gets the chat from ShowChat. Once the chat is set
 * up, chatCancel is non-null, and OnPause, OnResume and OnDestroy test it to stop the messenger's
 * interval, reload the messages, and unsubscribe and cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Services;
using FenroLin.SQLiteTables.SocialInteractions;
using FenroLin.Tasks;
using FenroLin.ViewControllers.Form;
using FenroLin.ViewControllers.Selfserve;
using FenroLin.ViewControllers.SocialInteractions;
using FenroLin.ViewModels.SocialInteractions;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.SocialInteractions;
using MimeRo.Models;
using Newtonsoft.Json.Linq;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// One notification, given by the int extras "NRIUMDeviceMappingId" and "ActionId": it is
    /// marked read and its content shown, downloaded first when not yet stored. A JSON-form
    /// content is a JsonForm whose answers are submitted; a form allowing social interaction
    /// carries its chat.
    /// </summary>
    [Activity(Label = "NotificationDetailViewController")]
    public class NotificationDetailViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// Taken from the intent extra, and 0 when that extra is missing.
        /// </summary>
        int id;
        NotificationsInfo ns;
        TextView content;
        LinearLayout formContainer;
        View loading;
        JsonForm jsonForm;
        RecyclerView messagesList;
        SocialMessageComposeView composeView;
        DroidMessagesAdapter messagesAdapter;
        /// <summary>
        /// Null until ShowChat runs, so the lifecycle methods also use it to tell whether the chat
        /// is shown.
        /// </summary>
        CancellationTokenSource chatCancel;
        /// <summary>
        /// Set by OnPause while the chat is shown, so that OnResume reloads messages that came in
        /// while the interval was stopped.
        /// </summary>
        bool chatPaused;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notification_detail);
            content = FindViewById<TextView>(Resource.Id.nsContent);
            formContainer = FindViewById<LinearLayout>(Resource.Id.formContainer);
            loading = FindViewById(Resource.Id.loading);
            messagesList = FindViewById<RecyclerView>(Resource.Id.messagesList);
            composeView = FindViewById<SocialMessageComposeView>(Resource.Id.composeView);

            id = Intent.GetIntExtra("NRIUMDeviceMappingId", 0);
            var table = new NotificationsInfo();
            ns = table.GetAllDetailsOfNS<NotificationsInfo>(id);
            // With no stored row the screen keeps its empty layout: nothing is marked read, shown
            // or downloaded.
            if (ns == null)
                return;
            table.ReadOrUnreadNS(new List<int> { id }, (int)NotificationReadState.Read);
            FindViewById<TextView>(Resource.Id.nsSubject).Text = ns.NotificationSubject;
            // Empty content means it has not been fetched yet, so it is downloaded and shown once
            // the task succeeds.
            if (string.IsNullOrEmpty(ns.NotificationContent))
                DownloadContent();
            else
                ShowContent(ns.NotificationContent);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (chatPaused)
                ReloadMessages();
            chatPaused = false;
        }

        protected override void OnPause()
        {
            base.OnPause();
            jsonForm?.FormDisappeared();
            if (chatCancel != null)
            {
                SocialMessenger.Instance.StopInterval();
                chatPaused = true;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (chatCancel != null)
            {
                SocialMessenger.Instance.MessagesUpdated -= Messenger_MessagesUpdated;
                chatCancel.Cancel();
            }
        }

        void DownloadContent()
        {
            var task = new DownloadNSContentTask();
            // OnTaskStatus is given the spinner view and the success action: the content from the
            // server's reply is shown.
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () => ShowContent(t.Result.Data.NotificationContent));
            var input = new NotificationContentInfo
            {
                NRIUMDeviceMappingId = id,
                ContentFrom = (int)NotificationCategory.NotificationsInfo,
                NotificationContentTypeId = ns.NotificationContentTypeId,
                DeviceId = EmployeeData.GetInstance().DeviceId,
                AppVersion = Constants.Configuration.AppVersion
            };
            task.ExecuteinThreadPool(input, new Dictionary<string, object> { { "nsobject", ns } });
        }

        void ShowContent(string nsContent)
        {
            JObject form = null;
            try
            {
                // Text that is not a JSON object makes Parse throw. The exception is swallowed and
                // form stays null, so such content falls through to plain text.
                form = JObject.Parse(nsContent);
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
            }
            // Valid JSON without a "rows" key is also shown as text. For example, "Meeting at 10"
            // is shown as text, while {"rows":[...]} becomes a form.
            if (form?["rows"] == null)
            {
                content.Text = nsContent;
                return;
            }
            jsonForm = ShowJsonForm(formContainer, nsContent, ns.NotificationSubject, ShowLoading);
            jsonForm.PostDataToServer += JsonForm_PostDataToServer;
            // Only the value 1 turns the chat on.
            if (jsonForm.data.AllowSocialInteraction == 1)
                ShowChat();
        }

        void ShowLoading(bool show)
        {
            RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        /// <summary>
        /// Submits the form's answers for this notification; with files picked in an upload
        /// control they go with them. Once taken, the task archives the notification.
        /// </summary>
        void JsonForm_PostDataToServer(string json)
        {
            var input = SSJSONViewController.NewUserActionedInfo(ns.AppId, ns.ActionId);
            input.NRIUMDeviceMappingId = id;
            input.NotificationToken = ns.NotificationToken;
            input.ActionControlsState = json;
            // FileCollection may be null; the "== true" turns that case into false. At least one
            // non-null entry with a stream is needed to count as having files.
            bool hasFiles = FileCollectionModelList.FileCollection?.Any(f => f != null && f.FileStreamCollection.Count > 0) == true;
            CustomTask<UserActionedInfo, UserActionResponse> task = hasFiles ? new ApproveNotificationTask() : new SubmitFormTask();
            // On success OnTaskStatus finishes the screen.
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, Finish);
            task.ExecuteinThreadPool(input);
        }

        #region Chat
        void ShowChat()
        {
            // Created first, so OnPause and OnDestroy already treat the chat as active if they run
            // while it is being set up.
            chatCancel = new CancellationTokenSource();
            messagesAdapter = new DroidMessagesAdapter(new MessagesAdapter());
            messagesList.SetLayoutManager(new LinearLayoutManager(this));
            messagesList.SetAdapter(messagesAdapter);
            var scrollListener = new CustomScrollListener();
            // Scrolling the message list hides the keyboard of the compose box.
            scrollListener.Scrolled += () => HideKeyboard(composeView);
            messagesList.AddOnScrollListener(scrollListener);
            messagesList.Visibility = ViewStates.Visible;
            composeView.Visibility = ViewStates.Visible;
            composeView.SendMessage += ComposeView_SendMessage;
            // This subscription is removed in OnDestroy.
            SocialMessenger.Instance.MessagesUpdated += Messenger_MessagesUpdated;
            ReloadMessages();
        }

        /// <summary>
        /// Shows the stored messages of this form instance and scrolls to the last one.
        /// </summary>
        void ReloadMessages()
        {
            // Messages are loaded into MsgAdapter for this form's formID and InstanceId.
            // OnlyOnRanToCompletion keeps a cancelled load (after OnDestroy) or a failed load from
            // touching the views.
            SocialMessenger.Instance.ReloadMessagesOf(jsonForm.data.formID, jsonForm.data.InstanceId, messagesAdapter.MsgAdapter, chatCancel.Token)
                .ContinueWith(t => RunOnUiThread(() =>
                {
                    messagesAdapter.NotifyDataSetChanged();
                    // The scroll targets the last item, at index ItemCount - 1.
                    var scroller = new CustomLinearSmoothScroller(this) { TargetPosition = messagesAdapter.ItemCount - 1 };
                    messagesList.GetLayoutManager().StartSmoothScroll(scroller);
                }), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        void Messenger_MessagesUpdated(int formId, List<SocialMessage> messages, int polled)
        {
            // Updates for other forms are ignored. A matching update reloads the whole list
            // instead of using the messages it carries.
            if (formId == jsonForm.data.formID)
                RunOnUiThread(ReloadMessages);
        }

        /// <summary>
        /// Sends the typed message; the box is cleared once the server takes it, and keeps the
        /// text otherwise.
        /// </summary>
        void ComposeView_SendMessage(ISocialMessageComposeView view, string msg)
        {
            Task.Run(() =>
            {
                bool sent = false;
                try
                {
                    // Only an HttpResponseCode of 0 counts as sent.
                    sent = SocialMessenger.Instance.SendMessage(msg).HttpResponseCode == 0;
                }
                catch (Exception e)
                {
                    // An exception is reported to the server, and the message is then handled as
                    // not sent.
                    FenroLin.Exceptions.Debug.SendToServer(e);
                }
                view.Reset(sent);
                if (!sent)
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
            });
        }
        #endregion
    }
}
