using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve.SmartBytes
{
    /// <summary>
    /// The SmartBytes tile (SSModel). No part belongs to it, so the screen opens under the tile's
    /// name and holds nothing more.
    /// </summary>
    [Activity(Label = "ListView")]
    public class ListView : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"))?.SSName;
        }
    }
}
