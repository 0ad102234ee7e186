using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// The RSVP form of an event (selectedEvent, jsonData, btnText).
    /// </summary>
    [Activity(Label = "NERSVPJsonFormViewController")]
    public class NERSVPJsonFormViewController : CustomAppCompactActivity
    {
    }
}
