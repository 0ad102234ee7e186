using Android.App;
using Android.OS;
using Android.Widget;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyQR
{
    /// <summary>
    /// The signed-in non-employee's QR code, opened by the splash offline when QR content is cached.
    /// </summary>
    [Activity(Label = "MyQRCodeViewController")]
    public class MyQRCodeViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// Shows the QR content cached by the pending fetch or the base-table download.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.my_qr_code);
            FindViewById<TextView>(Resource.Id.txtMyQRCode).Text = AppSettings.MyQRCodeContent;
        }
    }
}
