using Android.App;

namespace FenroLin.ViewControllers.Selfserve.CovidLeaveForms
{
    /// <summary>
    /// The leave application, opened from the ApplyLeaveIND self-serve tile (SSModel): the tile's
    /// form shown and sent as a self-serve JSON form, whose "Apply Leave" date rule checks it.
    /// </summary>
    [Activity(Label = "ApplyLeaveController")]
    public class ApplyLeaveController : SSJSONViewController
    {
    }
}
