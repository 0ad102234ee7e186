using Android.App;
using FenroLin.ViewControllers.Selfserve;

namespace MimeRo.Droid.Activities.Selfserve
{
    /// <summary>
    /// The Shield link of a form (SSModel, no request type): the web view screen showing its page
    /// (SSFormContent) under its title.
    /// </summary>
    [Activity(Label = "ShieldViewController")]
    public class ShieldViewController : WebViewController
    {
    }
}
