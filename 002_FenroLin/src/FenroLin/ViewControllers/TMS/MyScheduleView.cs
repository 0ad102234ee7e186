using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace FenroLin.ViewControllers.TMS
{
    /// <summary>
    /// The SCHEDULES tab. Its parts are data only (no fetch task in the app), so it holds nothing.
    /// </summary>
    public class MyScheduleView : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new FrameLayout(Context);
        }
    }
}
