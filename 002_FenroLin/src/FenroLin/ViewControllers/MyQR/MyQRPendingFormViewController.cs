/*
 * Asks the server for the signed-in non-employee's pending form or QR code as soon as the screen
 * is created. The reply can show a message, render a JSON form into the container, and open the QR
 * screen. These three steps happen independently, in that order. The rendered form is kept so
 * OnPause can tell it that it has disappeared.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Tasks;
using FenroLin.Tasks.MYQR;
using FenroLin.ViewControllers.Form;
using MimeRo.Droid;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyQR
{
    /// <summary>
    /// The signed-in non-employee's pending form, opened by the splash when online.
    /// </summary>
    [Activity(Label = "MyQRPendingFormViewController")]
    public class MyQRPendingFormViewController : CustomAppCompactActivity
    {
        ProgressBar loading;
        /// <summary>
        /// Stays null until a form is shown, which is why OnPause uses the null-conditional call.
        /// </summary>
        JsonForm jsonForm;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ss_json_view);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            var task = new FetchPendingTask();
            task.StatusListener += FetchPending_StatusListener;
            task.ExecuteinThreadPool(new AppRequestInputs(), null);
        }

        protected override void OnPause()
        {
            base.OnPause();
            jsonForm?.FormDisappeared();
        }

        /// <summary>
        /// Passed to ShowJsonForm as its loading callback. It moves the visibility change onto the
        /// UI thread.
        /// </summary>
        void ShowLoading(bool show)
        {
            RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        /// <summary>
        /// The message the reply asks to show on load, the form when IsFormShown is 1 (no task
        /// submits it), then the QR code when one came (the task caches it).
        /// </summary>
        private void FetchPending_StatusListener(CustomTask<AppRequestInputs, FormOrQRCodeCheckResponse> task, CustomTaskStatus status)
        {
            // Every status other than Success, Started and Ended included, goes to ShowFailure.
            switch (status)
            {
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
                case CustomTaskStatus.Success:
                    if (task.Result.Data.FormTaskMessageShowOnLoad == 1)
                        CustomAlert.ShowSimpleAlert(this, task.Result.Data.FormTaskMessage);
                    // The checks do not exclude each other. When QRCode is not blank, the QR
                    // screen opens on top of any form just shown.
                    if (task.Result.Data.IsFormShown == 1)
                        RunOnUiThread(() => jsonForm = ShowJsonForm(FindViewById<LinearLayout>(Resource.Id.formContainer), task.Result.Data.FormJSON, null, ShowLoading));
                    if (!string.IsNullOrWhiteSpace(task.Result.Data.QRCode))
                        RunOnUiThread(() => StartActivity(new Intent(this, typeof(MyQRCodeViewController))));
                    break;
            }
        }
    }
}
