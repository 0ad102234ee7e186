using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.ViewControllers.JIRA;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.Selfserve;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// The sub-tiles of a self-serve tile (SSModel), for the employee's geo; a tap records the
    /// sub-tile's rank and opens its screen.
    /// </summary>
    [Activity(Label = "SubSelfServeDashBoardViewController")]
    public class SubSelfServeDashBoardViewController : CustomAppCompactActivity
    {
        List<SelfServe> subList;

        /// <summary>
        /// The screens a sub-tile opens with its SSModel, by SSRequestType; any other type is a form.
        /// </summary>
        static readonly Dictionary<string, Type> screens = new Dictionary<string, Type>
        {
            ["GetHTML"] = typeof(WebViewController),
            ["GetWebURI"] = typeof(WebViewController),
            ["GetWebURIEmpID"] = typeof(WebViewController),
            ["GetOTT"] = typeof(WebViewController),
            ["AuthAndGetOTT"] = typeof(WebViewController),
            ["Subselfserve"] = typeof(SubSelfServeDashBoardViewController),
            ["Feedback"] = typeof(SubSelfServeDashBoardViewController),
            ["Games"] = typeof(SubSelfServeDashBoardViewController),
            ["Favorites"] = typeof(FavoritesTabViewController),
            ["WiFiPassword"] = typeof(WiFiPasswordController),
            ["JIRAITDesk"] = typeof(JIRADashboardController),
            ["GetNotifications"] = typeof(SmartBytes.ListView),
        };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.sub_selfserve_dashboard);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            EmployeeData ed = EmployeeData.GetInstance();
            subList = new SubSelfServe().GetAllSubSelfServe(ed.EmpGeoId, ed.EmpLocalGeoId, ss.SSId).Cast<SelfServe>().ToList();
            var grid = FindViewById<GridView>(Resource.Id.ssGrid);
            grid.Adapter = new SelfserveDashboardAdapter(subList);
            grid.ItemClick += Grid_ItemClick;
        }

        void Grid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var sub = subList[e.Position];
            sub.SSFormContent ??= "";
            new UpdateSelfserveRankTask().ExecuteinThreadPool(new PostRequestData { SSId = sub.SSId, IsSub = 1 });
            var intent = new Intent(this, screens.GetValueOrDefault(sub.SSRequestType ?? "", typeof(SSJSONViewController)));
            intent.PutExtra("SSModel", JsonConvert.SerializeObject(sub));
            StartActivity(intent);
        }
    }
}
