using Android.App;
using Android.OS;
using Android.Widget;
using MimeRo.Droid;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Selfserve.WFH
{
    /// <summary>
    /// The work-from-home shift form, opened once the WFH location check answers Success. Its parts
    /// are data only (no request task in the app): it shows the last WFH activity kept on the phone.
    /// </summary>
    [Activity(Label = "ShiftFormController")]
    public class ShiftFormController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.shift_form);
            Title = Constants.Text.WFHHomeScreenTitle;
            string last = FenroLin.AppSettings.WFHLastActivity;
            FindViewById<TextView>(Resource.Id.wfh_status).Text = string.IsNullOrEmpty(last) ? Constants.Text.WFHLoginFirst : last;
        }
    }
}
