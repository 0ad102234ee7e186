using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.JIRA
{
    /// <summary>
    /// The JIRA IT-desk tile (SSModel). Its parts are data only (JIRA models, the category table),
    /// so the screen opens under the tile's name and holds nothing more.
    /// </summary>
    [Activity(Label = "JIRADashboardController")]
    public class JIRADashboardController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"))?.SSName;
        }
    }
}
