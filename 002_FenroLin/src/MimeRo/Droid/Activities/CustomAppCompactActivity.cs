using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.App;
using FenroLin.Tasks;

namespace MimeRo.Droid.Activities
{
    /// <summary>
    /// Base of the app's screens: the loading hooks a screen fills in, the default opening
    /// animation and the soft keyboard.
    /// </summary>
    public class CustomAppCompactActivity : AppCompatActivity
    {
        /// <summary>
        /// A screen that animates its own opening turns this off.
        /// </summary>
        protected virtual bool DefaultAnim { get; set; } = true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (DefaultAnim)
                OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
        }

        protected override void OnResume()
        {
            base.OnResume();
            MimeRo.Utils.GlobalConstants.isAppInForeground = true;
        }

        protected override void OnPause()
        {
            base.OnPause();
            MimeRo.Utils.GlobalConstants.isAppInForeground = false;
        }

        public virtual void ShowLoading(string msg = null)
        {
        }

        public virtual void HideLoading()
        {
        }

        int running;

        /// <summary>
        /// A screen's task status: its loading view shows while any task runs, onSuccess runs on
        /// the UI thread, a failure shows the app's message for it.
        /// </summary>
        protected void OnTaskStatus(CustomTaskStatus status, View loading, Action onSuccess)
        {
            switch (status)
            {
                case CustomTaskStatus.Started:
                case CustomTaskStatus.Ended:
                    RunOnUiThread(() =>
                    {
                        running += status == CustomTaskStatus.Started ? 1 : -1;
                        loading.Visibility = running > 0 ? ViewStates.Visible : ViewStates.Gone;
                    });
                    break;
                case CustomTaskStatus.Success:
                    if (onSuccess != null)
                        RunOnUiThread(onSuccess);
                    break;
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
            }
        }

        /// <summary>
        /// A JSON form in the container: bound to its JSON, laid out and filled as the form asks.
        /// </summary>
        protected FenroLin.ViewControllers.Form.JsonForm ShowJsonForm(ViewGroup container, string json, string title, Action<bool> showLoading)
        {
            var form = new FenroLin.ViewControllers.Form.JsonForm(this, showLoading);
            container.AddView(form);
            form.BindJson(json, title);
            form.initializeAllViews();
            form.LayoutFormViews();
            form.UpdateData(form.data.childsLayoutOrder);
            return form;
        }

        public void HideKeyboard(View view)
        {
            var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }

        public void ShowKeyboard(View view)
        {
            view.RequestFocus();
            var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputMethodManager.ShowSoftInput(view, ShowFlags.Implicit);
        }

        /// <summary>
        /// Closes the screen sliding out the way "L-R" (left to right) names; any other value fades.
        /// </summary>
        public void Custom_Finish_Animation(string direction)
        {
            Finish();
            if (direction == "L-R")
                OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
            else
                OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
        }
    }
}
