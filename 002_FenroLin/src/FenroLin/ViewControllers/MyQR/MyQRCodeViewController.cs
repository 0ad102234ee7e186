using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyQR
{
    /// <summary>
    /// The signed-in non-employee's QR code, opened by the splash offline when QR content is cached.
    /// </summary>
    [Activity(Label = "MyQRCodeViewController")]
    public class MyQRCodeViewController : CustomAppCompactActivity
    {
    }
}
