using Android.Content;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// Plays the video at content "src"; the form pauses it when it goes out of view.
    /// </summary>
    public class Video : FormFieldView, IFormVideoView
    {
        VideoView videoView;

        public Video(Context ctx) : base(ctx)
        {
            videoView = new VideoView(ctx);
            videoView.Click += (s, e) => videoView.Start();
            AddView(videoView);
        }

        public override object SelectedValue { get; set; }
        public override object SelectedKey { get; set; }

        public override void BindData(JsonForm form)
        {
            videoView.SetVideoURI(Android.Net.Uri.Parse(Content("src")));
        }

        public void StopVideo()
        {
            videoView.StopPlayback();
        }

        public void PauseVideo()
        {
            videoView.Pause();
        }
    }
}
