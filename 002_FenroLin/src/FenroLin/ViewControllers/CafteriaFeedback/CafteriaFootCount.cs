using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.CafteriaFeedback
{
    /// <summary>
    /// The cafeteria foot count, opened from the CafeteriaTracker self-serve tile (SSModel). No
    /// task fetches the counts, so it shows the tile's title only.
    /// </summary>
    [Activity(Label = "CafteriaFootCount")]
    public class CafteriaFootCount : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel")).SSName;
        }
    }
}
