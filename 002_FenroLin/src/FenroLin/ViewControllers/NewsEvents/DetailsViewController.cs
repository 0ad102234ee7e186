using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The detail of a news item or event (selectedEvent, isNEAdmin).
    /// </summary>
    [Activity(Label = "DetailsViewController")]
    public class DetailsViewController : CustomAppCompactActivity
    {
    }
}
