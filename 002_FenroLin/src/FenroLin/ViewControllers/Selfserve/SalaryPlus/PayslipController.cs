using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve.SalaryPlus
{
    /// <summary>
    /// The payslip download, opened from the PayslipIND self-serve tile (SSModel). No request
    /// fetches the payslip, so the screen holds nothing more.
    /// </summary>
    [Activity(Label = "PayslipController")]
    public class PayslipController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel")).SSName;
        }
    }
}
