using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.NonAdherence
{
    /// <summary>
    /// The transport non-adherence summary, opened from the NonAdherence self-serve tile (SSModel).
    /// No request fetches the summary (NonAdherenceModel), so the screen holds nothing more.
    /// </summary>
    [Activity(Label = "NonAdherenceDetailViewController")]
    public class NonAdherenceDetailViewController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel")).SSName;
        }
    }
}
