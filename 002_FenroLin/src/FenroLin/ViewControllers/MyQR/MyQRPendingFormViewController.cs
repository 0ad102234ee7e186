using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyQR
{
    /// <summary>
    /// The signed-in non-employee's pending form, opened by the splash when online.
    /// </summary>
    [Activity(Label = "MyQRPendingFormViewController")]
    public class MyQRPendingFormViewController : CustomAppCompactActivity
    {
    }
}
