/*
 * Shows one news item or event from the serialized "selectedEvent" extra. OnCreate starts three
 * independent requests, for the detail text, the FAQ and the gallery photos. All three share one
 * loading bar. Photo rows are built from photosShown. Their buttons raise PhotoActionSelected, and
 * the handler sends like, approve, reject or delete requests and redraws the rows from the same
 * list. The reminder button reads and writes the local RemindMe table and uses AddNEReminderTask
 * only to add a reminder.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Models.NewsEvents;
using FenroLin.SQLiteTables.NewsEvents;
using FenroLin.Tasks;
using FenroLin.Tasks.NewsEvents;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.NewsEvents;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The detail of a news item or event (selectedEvent, isNEAdmin): its detail and FAQ, its
    /// gallery photos with like, approve, reject and delete, and the reminder kept in RemindMe.
    /// </summary>
    [Activity(Label = "DetailsViewController")]
    public class DetailsViewController : CustomAppCompactActivity
    {
        NEMainInfo selectedEvent;
        /// <summary>
        /// Defaults to -1 when the extra is missing. Only the value 1 grants the admin buttons.
        /// </summary>
        int isNEAdmin;
        ProgressBar loading;
        Button remind;
        LinearLayout photos;
        /// <summary>
        /// Holds the list last drawn. Like, approve, reject and delete change it in place and call
        /// ShowPhotos with it again.
        /// </summary>
        List<NEGalleryPhotoInfo> photosShown = new List<NEGalleryPhotoInfo>();
        /// <summary>
        /// Raised by every photo button through AddAction. OnCreate subscribes
        /// DetailsViewController_PhotoActionSelected to it.
        /// </summary>
        public event PhotoActionsHandler PhotoActionSelected;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ne_details);
            selectedEvent = JsonConvert.DeserializeObject<NEMainInfo>(Intent.GetStringExtra("selectedEvent"));
            isNEAdmin = Intent.GetIntExtra("isNEAdmin", -1);
            Title = selectedEvent.NETitle;
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            FindViewById<TextView>(Resource.Id.ne_title).Text = selectedEvent.NETitle;
            FindViewById<TextView>(Resource.Id.ne_date).Text = selectedEvent.NEStartedOn;
            FindViewById<TextView>(Resource.Id.ne_location).Text = selectedEvent.NELocation;
            photos = FindViewById<LinearLayout>(Resource.Id.ne_photos);
            remind = FindViewById<Button>(Resource.Id.ne_remind);
            remind.Click += (s, e) => ToggleReminder();
            PhotoActionSelected += DetailsViewController_PhotoActionSelected;
            ShowReminderState();

            // The three requests run independently, so their results can arrive in any order.
            var detailTask = new GetNEEventDetailTask();
            detailTask.StatusListener += (t, status) => OnTaskStatus(status, loading, () => FindViewById<TextView>(Resource.Id.ne_detail).Text = t.Result.Data);
            detailTask.ExecuteinThreadPool(new AppRequestInputs { NE_Id = selectedEvent.NE_Id });
            var faqTask = new GetNEEventFAQTask();
            faqTask.StatusListener += (t, status) => OnTaskStatus(status, loading, () => FindViewById<TextView>(Resource.Id.ne_faq).Text = t.Result.Data);
            faqTask.ExecuteinThreadPool(new AppRequestInputs { NE_Id = selectedEvent.NE_Id });
            var photosTask = new GetNEGalleryPhotos();
            photosTask.StatusListener += (t, status) => OnTaskStatus(status, loading, () => ShowPhotos(t.Result.Data));
            photosTask.ExecuteinThreadPool(new AppRequestInputs { NE_Id = selectedEvent.NE_Id });
        }

        #region Reminder
        void ShowReminderState()
        {
            // An empty identifier means no reminder is kept for this event.
            bool set = new RemindMe().getEventIdentifier(selectedEvent.NE_Id) != "";
            remind.Text = set ? "Remove reminder" : "Remind me";
        }

        /// <summary>
        /// With a reminder kept, removes it; else asks the server for one and keeps the id it
        /// returns.
        /// </summary>
        void ToggleReminder()
        {
            var reminder = new RemindMe();
            if (reminder.getEventIdentifier(selectedEvent.NE_Id) != "")
            {
                // Removing a reminder is local only. No server request is made.
                reminder.deleteEvent();
                ShowReminderState();
                CustomAlert.ShowSimpleAlert(this, Constants.Text.EventRemovedSuccessfully);
                return;
            }
            var task = new AddNEReminderTask();
            task.StatusListener += (t, status) =>
            {
                // Started and Ended go to OnTaskStatus with no action, which only drives loading.
                // Success stores the calendar id from the reply, and any other status shows the
                // add-failed alert.
                if (status == CustomTaskStatus.Started || status == CustomTaskStatus.Ended)
                    OnTaskStatus(status, loading, null);
                else if (status == CustomTaskStatus.Success)
                    RunOnUiThread(() =>
                    {
                        new RemindMe { NEId = selectedEvent.NE_Id, CalanderEventId = t.Result.Data }.saveEvent();
                        ShowReminderState();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.EventAddedSuccessfully);
                    });
                else
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.EventAddedUnSuccessfully);
            };
            task.ExecuteinThreadPool(new NEUserReminder { NE_Id = selectedEvent.NE_Id });
        }
        #endregion

        #region Photos
        /// <summary>
        /// One row per photo: its title and likes, Like, and for an admin Approve and Reject, for
        /// an admin or its owner Delete.
        /// </summary>
        public void ShowPhotos(List<NEGalleryPhotoInfo> list)
        {
            photos.RemoveAllViews();
            // A null list is treated as empty, so the rows are simply cleared.
            photosShown = list ?? new List<NEGalleryPhotoInfo>();
            foreach (var photo in photosShown)
            {
                var row = new LinearLayout(this) { Orientation = Orientation.Horizontal };
                row.AddView(new TextView(this) { Text = photo.PhotoTitle });
                row.AddView(new TextView(this) { Text = photo.PhotoLikes + " likes" });
                // The button label follows LikeStatus, for example "Unlike" when it is 1.
                AddAction(row, photo, PhotoActions.Like, photo.LikeStatus == 1 ? "Unlike" : "Like");
                // Approve and Reject appear for a news-events admin or when the photo's IsAdmin is
                // 1. Delete appears for those and also for the photo's owner.
                if (isNEAdmin == 1 || photo.IsAdmin == 1)
                {
                    AddAction(row, photo, PhotoActions.Approve, "Approve");
                    AddAction(row, photo, PhotoActions.Rejecte, "Reject");
                }
                if (isNEAdmin == 1 || photo.IsAdmin == 1 || photo.IsMine == 1)
                    AddAction(row, photo, PhotoActions.Delete, "Delete");
                photos.AddView(row);
            }
        }

        void AddAction(LinearLayout row, NEGalleryPhotoInfo photo, PhotoActions action, string text)
        {
            var button = new Button(this) { Text = text };
            button.Click += (s, e) => PhotoActionSelected?.Invoke(this, new PhotoActionsArgs(action, photo));
            row.AddView(button);
        }

        void DetailsViewController_PhotoActionSelected(object sender, PhotoActionsArgs args)
        {
            var photo = args.Photo;
            // Like sends the opposite of the current state. For example, with LikeStatus 1 it
            // sends IsLiked 0. On success it flips the local flag and takes the like count from
            // the reply.
            if (args.Action == PhotoActions.Like)
            {
                var like = new AddNEGalleryImageUserLike();
                like.StatusListener += (t, status) => OnTaskStatus(status, loading, () =>
                {
                    photo.LikeStatus = photo.LikeStatus == 1 ? 0 : 1;
                    photo.PhotoLikes = t.Result.Data;
                    ShowPhotos(photosShown);
                });
                like.ExecuteinThreadPool(new NEGalleryUserInfo { NE_Id = selectedEvent.NE_Id, PhotoId = photo.PhotoId, IsLiked = photo.LikeStatus == 1 ? 0 : 1 });
                return;
            }
            // Delete is the final fallback, since only approve, reject and delete reach this
            // point.
            string message = args.Action == PhotoActions.Approve ? Constants.Text.ApprovePhotoMessage
                : args.Action == PhotoActions.Rejecte ? Constants.Text.RejectPhotoMessage : Constants.Text.DeltePhotoMessage;
            CustomAlert.ShowYesNoAlert(this, message, yes =>
            {
                if (!yes)
                    return;
                var task = new PhotoApproveRejectDeleteTask();
                task.StatusListener += (t, status) => OnTaskStatus(status, loading, () =>
                {
                    // An approved photo stays with ApprovalStatus 1. A rejected or deleted photo
                    // is removed from the list.
                    if (args.Action != PhotoActions.Approve)
                        photosShown.Remove(photo);
                    else
                        photo.ApprovalStatus = 1;
                    ShowPhotos(photosShown);
                });
                // Approve sends ApprovalStatus 1, Reject sends 2, and Delete sends 0 with
                // IsDeleted 1.
                task.ExecuteinThreadPool(new NEGalleryPhotoApprovalDeleteInput
                {
                    NE_Id = selectedEvent.NE_Id,
                    PhotoId = photo.PhotoId,
                    ApprovalStatus = args.Action == PhotoActions.Approve ? 1 : args.Action == PhotoActions.Rejecte ? 2 : 0,
                    IsDeleted = args.Action == PhotoActions.Delete ? 1 : 0
                });
            });
        }
        #endregion
    }
}
