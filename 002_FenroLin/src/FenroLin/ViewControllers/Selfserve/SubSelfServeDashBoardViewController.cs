/*
 * Lists the sub-tiles of the self-serve tile passed in the SSModel extra and opens the one tapped.
 * OnCreate loads them for the employee's geo ids, binds them to the grid and adds a
 * SelfServeDashBoardView fragment, whose OpenSelfServe then handles each tap.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.Selfserve;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// The sub-tiles of a self-serve tile (SSModel), for the employee's geo; a tap opens its screen
    /// as a top-level tile of its type does, through the self-serve dashboard hosted here.
    /// </summary>
    [Activity(Label = "SubSelfServeDashBoardViewController")]
    public class SubSelfServeDashBoardViewController : CustomAppCompactActivity
    {
        List<SelfServe> subList;
        SelfServeDashBoardView tiles;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.sub_selfserve_dashboard);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            EmployeeData ed = EmployeeData.GetInstance();
            // Filtered by the employee's geo and local geo ids and the parent's SSId; Cast throws
            // if any item is not a SelfServe.
            subList = new SubSelfServe().GetAllSubSelfServe(ed.EmpGeoId, ed.EmpLocalGeoId, ss.SSId).Cast<SelfServe>().ToList();
            var grid = FindViewById<GridView>(Resource.Id.ssGrid);
            grid.Adapter = new SelfserveDashboardAdapter(subList);
            grid.ItemClick += Grid_ItemClick;
            // Added with no container, so it shows nothing; it exists so OpenSelfServe runs with
            // this activity as homeActivityContext.
            tiles = new SelfServeDashBoardView { homeActivityContext = this };
            SupportFragmentManager.BeginTransaction().Add(tiles, "tiles").Commit();
        }

        void Grid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes subList because the adapter was built from this same list.
            tiles.OpenSelfServe(subList[e.Position]);
        }
    }
}
