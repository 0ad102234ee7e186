using Android.App;
using Android.Content;
using Android.OS;
using FenroLin.Tasks;
using FenroLin.Tasks.MYQR;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyQR
{
    /// <summary>
    /// The signed-in non-employee's pending form, opened by the splash when online.
    /// </summary>
    [Activity(Label = "MyQRPendingFormViewController")]
    public class MyQRPendingFormViewController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var task = new FetchPendingTask();
            task.StatusListener += FetchPending_StatusListener;
            task.ExecuteinThreadPool(new AppRequestInputs(), null);
        }

        /// <summary>
        /// The message the reply asks to show on load, then the QR code when one came (the task caches it).
        /// </summary>
        private void FetchPending_StatusListener(CustomTask<AppRequestInputs, FormOrQRCodeCheckResponse> task, CustomTaskStatus status)
        {
            switch (status)
            {
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
                case CustomTaskStatus.Success:
                    if (task.Result.Data.FormTaskMessageShowOnLoad == 1)
                        CustomAlert.ShowSimpleAlert(this, task.Result.Data.FormTaskMessage);
                    if (!string.IsNullOrWhiteSpace(task.Result.Data.QRCode))
                        RunOnUiThread(() => StartActivity(new Intent(this, typeof(MyQRCodeViewController))));
                    break;
            }
        }
    }
}
