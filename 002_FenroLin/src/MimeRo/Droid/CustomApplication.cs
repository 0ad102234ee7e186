using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace MimeRo.Droid
{
    /// <summary>
    /// The app's Application class. AppContext is the application context the non-UI code uses
    /// (account store, assets, main looper).
    /// </summary>
    [Application]
    public class CustomApplication : Application
    {
        public static Context AppContext;

        public CustomApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            AppContext = this.ApplicationContext;
        }
    }
}
