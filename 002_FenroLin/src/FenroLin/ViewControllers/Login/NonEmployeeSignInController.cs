using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Login
{
    /// <summary>
    /// The non-employee password screen; the splash hands it the login id in "UserName".
    /// </summary>
    [Activity(Label = "NonEmployeeSignInController")]
    public class NonEmployeeSignInController : CustomAppCompactActivity
    {
    }
}
