/*
 * Shows a form image loaded from the row's src, scaled to the screen width, and opens it full
 * screen in ImageZoomDetail when tapped. The constructor inflates the layout once and wires the
 * tap. BindData starts the asynchronous load and stores src, which the tap handler later passes on
 * as an intent extra. ImageZoomDetail reads that extra and loads the same image into a zoomable
 * PhotoView.
 */
using System;
using System.Collections.Generic;
using Android.Content;

using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Form;
using FenroLin.Utils;
using Square.Picasso;
using Android.App;
using Android.OS;
using ImageViews.Photo;

namespace MimeRo.Droid.Activities.Form
{
    public class Image : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        ImageView img;
        ProgressBar progress;
        private List<string> urls = new List<string>();
        /// <summary>
        /// Written by BindData and read by Img_Click; a tap before any bind sends a null src to the
        /// zoom screen.
        /// </summary>
        string src;
        public Image(Context ctx) : base(ctx)
        {
            LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.imageViewTamplate, this);
            img = FindViewById<ImageView>(Resource.Id.img);
            progress = FindViewById<ProgressBar>(Resource.Id.progress);
            // Wired once in the constructor, so rebinding through RefreshDependentView does not
            // add duplicate handlers.
            img.Click += Img_Click;
        }

        private void Img_Click(object sender, EventArgs e)
        {
            var nextScreen = new Intent(this.Context, typeof(ImageZoomDetail));
            nextScreen.PutExtra("src", src);
            this.Context.StartActivity(nextScreen);
        }

        #region IFormView implementation

        public object SelectedValue
        {
            get;
            set;
        }
        public object SelectedKey
        {
            get;
            set;
        }
        public Row asociatedRow
        {
            get;
            set;
        }
        public bool isVisible
        {
            get; set;
        }
        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }
        public void BindData(JsonForm form)
        {
            if (asociatedRow.data.family == Family.Parent.ToString() &&
                asociatedRow.data.dataSource == DataSource.Local.ToString() &&
                asociatedRow.data.content != null)
            {
                // Null when the content has no src key; the load below is then started with a null
                // path.
                src = asociatedRow.data.content.GetValueOrDefault("src")?.ToString();
                // The spinner is shown before loading and hidden in both the success and error
                // callbacks, so it never stays visible after a finished load.
                progress.Visibility = ViewStates.Visible;
                Picasso.With(Context)
                       .Load(src)
                       .Resize((int)FenroLin.Utils.DisplayInformation.ScreenWidth(this.Context), 0)
                       .Error(Resource.Mipmap.error_icon_blue_128dp)
                       .Into(img, () =>
                       {
                           progress.Visibility = ViewStates.Invisible;

                           // Only the exact string "No" removes the side margins; a missing key or
                           // any other value keeps the layout's margins.
                           if (asociatedRow.data.content.ContainsKey("marginRequired") &&
                           asociatedRow.data.content.GetValueOrDefault("marginRequired").ToString() == "No")
                           {
                               // Copies the current margins, zeroes left and right while keeping
                               // top and bottom, then wraps the result as RelativeLayout
                               // parameters because the image sits inside this RelativeLayout.
                               var imgparams = new MarginLayoutParams(img.LayoutParameters);
                               imgparams.SetMargins(0, imgparams.TopMargin, 0, imgparams.BottomMargin);
                               var relLayoutParam = new RelativeLayout.LayoutParams(imgparams);
                               img.LayoutParameters = relLayoutParam;
                           }
                       },
                       () =>
                       {
                          progress.Visibility = ViewStates.Invisible;
                       });
            }
        }
        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }
        #endregion
        public void SetPreviousState(JsonData data)
        {
        }
        #region IFormRefreshDependentView implementation
        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            BindData(form);
        }
        #endregion
    }

    [Activity(Label = "ImageZoomDetail")]
    public class ImageZoomDetail : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme has to be set before base.OnCreate, so that the views created afterwards
            // use the no-action-bar theme that the custom toolbar below relies on.
            SetTheme(Resource.Style.MyThemeNoActionBar);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ImageSizeActivity);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_black_24dp);
            string src = this.Intent.GetStringExtra("src");
            var imageDetails = FindViewById<PhotoView>(Resource.Id.imageDetails);
            // Uses the same width-fit resize and error icon as the inline view, so a failed load
            // shows the same placeholder in both places.
            Picasso.With(this)
                   .Load(src)
                   .Resize((int)FenroLin.Utils.DisplayInformation.ScreenWidth(this), 0)
                   .Error(Resource.Mipmap.error_icon_blue_128dp)
                   .Into(imageDetails);
        }
    }
}
