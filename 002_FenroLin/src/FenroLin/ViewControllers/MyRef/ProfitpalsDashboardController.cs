/*
 * Opens the referral dashboard in one of two ways, depending on the intent. Without a "link" extra
 * it only sets the title from the SSModel tile. With a link it takes the last path segment as the
 * job title and fetches that job with GetJobDetailsTask. ShowCampaign then fills four text views.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.MyRef;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.MyRef
{
    /// <summary>
    /// The referral dashboard. Given a "link" (a profitPals or hiring deep link) it shows the job
    /// whose title ends the link's path; given "SSModel" (its tile) it opens under the tile's name.
    /// </summary>
    [Activity(Label = "ProfitpalsDashboardController")]
    public class ProfitpalsDashboardController : CustomAppCompactActivity
    {
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.profitpals_dashboard);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            string link = Intent.GetStringExtra("link");
            if (link == null)
            {
                // A missing SSModel extra becomes the JSON text "null". That deserializes to null,
                // leaving Title null.
                var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel") ?? "null");
                Title = ss?.SSName;
                return;
            }
            // For a link whose path ends in /jobs/Analyst, "Analyst" becomes both the title and
            // MyRefJobCategory.
            string jobTitle = Android.Net.Uri.Parse(link).LastPathSegment;
            Title = jobTitle;
            var task = new GetJobDetailsTask();
            task.StatusListener += GetJobDetails_StatusListener;
            task.ExecuteinThreadPool(new AppRequestInputs { MyRefJobCategory = jobTitle });
        }

        void GetJobDetails_StatusListener(CustomTask<AppRequestInputs, MyRefCampaign> task, CustomTaskStatus status)
        {
            // OnTaskStatus receives the loading bar and runs ShowCampaign as its action on
            // success.
            OnTaskStatus(status, loading, () => ShowCampaign(task.Result.Data));
        }

        void ShowCampaign(MyRefCampaign campaign)
        {
            FindViewById<TextView>(Resource.Id.myref_title).Text = campaign.RoleTitle;
            FindViewById<TextView>(Resource.Id.myref_location).Text = campaign.JobLocation;
            FindViewById<TextView>(Resource.Id.myref_experience).Text = campaign.Experience;
            FindViewById<TextView>(Resource.Id.myref_description).Text = campaign.JobRole_Description;
        }
    }
}
