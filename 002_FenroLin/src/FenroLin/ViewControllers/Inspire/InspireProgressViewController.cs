using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Inspire
{
    /// <summary>
    /// The progress of the user's Inspire suggestions.
    /// </summary>
    [Activity(Label = "InspireProgressViewController")]
    public class InspireProgressViewController : CustomAppCompactActivity
    {
    }
}
