/*
 * Shows cafeteria ratings read from the local tables through CafeCountersData and
 * CafeFeedinfoMaster. OnCreate fills the counter list once and wires the city picker and the tap
 * on a counter average, then shows "ALL". ShowCity refreshes the header text, the counters field
 * and the averages list together. The tap handler indexes the counters field by row position, so
 * that field must always be replaced along with the adapter.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.CafteriaFeedback;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.CafteriaFeedback
{
    /// <summary>
    /// Cafeteria feedback, opened from the cafeteria self-serve tile (SSModel): the counters and the
    /// feedback the device holds, averaged for a city ("ALL" for every city), and a counter's reviews.
    /// No task downloads these tables, so it shows what a sync left in them.
    /// </summary>
    [Activity(Label = "UserDashboardController")]
    public class UserDashboardController : CustomAppCompactActivity
    {
        TextView city, average;
        ListView counterAverages;
        /// <summary>
        /// Kept in the same order as the rows of counterAverages, because a tap reads
        /// counters[e.Position].
        /// </summary>
        List<CafeFeedinfoMaster> counters = new List<CafeFeedinfoMaster>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.cafeteria_dashboard);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel")).SSName;
            city = FindViewById<TextView>(Resource.Id.tvCafeCity);
            average = FindViewById<TextView>(Resource.Id.tvCafeAverage);
            counterAverages = FindViewById<ListView>(Resource.Id.lvCafeCounterAverages);
            // This list of counter descriptions is filled once and does not follow the chosen
            // city.
            FindViewById<ListView>(Resource.Id.lvCafeCounters).Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1,
                new CafeCountersData().GetCountersList().Select(x => x.CounterNo + " " + x.CounterDescription).ToList());
            city.Click += (s, e) =>
            {
                // The city list is rebuilt on every tap, with "ALL" at index 0. a.Which indexes
                // this same array, so the name picked is the one shown.
                var cities = new[] { "ALL" }.Concat(new CafeFeedinfoMaster().GetDistinctCities()).ToArray();
                new AlertDialog.Builder(this).SetItems(cities, (d, a) => ShowCity(cities[a.Which])).Show();
            };
            // The reviews are read from the table on each tap, and picking one in the dialog does
            // nothing.
            counterAverages.ItemClick += (s, e) => new AlertDialog.Builder(this).SetTitle(counters[e.Position].CounterDesc)
                .SetItems(new CafeFeedinfoMaster().GetAllCounterReviews(counters[e.Position].CafeCounterId).Select(x => x.EmpName + " " + x.RatingAverage + " " + x.RatingComments).ToArray(), (d, a) => { })
                .Show();
            ShowCity("ALL");
        }

        void ShowCity(string name)
        {
            city.Text = name;
            var all = new CafeFeedinfoMaster().GetAllAverageDetails(name);
            // For example, an average of 4.26 over 12 comments shows as "4.3 (12)".
            average.Text = all.CounterAverage.ToString("0.0") + " (" + all.NoOfComments + ")";
            // Replaced before the adapter below, so row positions and the list stay in step.
            counters = new CafeFeedinfoMaster().GetAllDistinctCounters(name);
            counterAverages.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1,
                counters.Select(x => x.CounterDesc + " " + x.CounterAverage.ToString("0.0") + " (" + x.NoOfComments + ")").ToList());
        }
    }
}
