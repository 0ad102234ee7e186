using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace FenroLin.Tests
{
    /// <summary>The stand-in device's activity stack, on which the app's routing rests (ClearTop back to a screen, NoHistory, back).</summary>
    [Collection("Device")]
    public class DeviceTests
    {
        public class First : Activity
        {
            protected override void OnCreate(Bundle b)
            {
                var next = new Button(this) { Text = "next" };
                next.Click += (s, e) => StartActivity(new Intent(this, typeof(Middle)));
                SetContentView(next);
            }
        }

        [Activity(NoHistory = true)]
        public class Middle : Activity
        {
            protected override void OnCreate(Bundle b) => Task.Run(() => RunOnUiThread(() => StartActivity(new Intent(this, typeof(Last)).PutExtra("k", "v"))));
        }

        public class Last : Activity
        {
            protected override void OnCreate(Bundle b) => SetContentView(new TextView(this) { Text = "last " + Intent.GetStringExtra("k") });
        }

        [Fact]
        public void StartFromBackgroundWork_DropsNoHistory_ClearTopReturns_BackCloses()
        {
            Device.Reset(Path.Combine(Path.GetTempPath(), "fenrolin-device-" + Guid.NewGuid().ToString("N")));
            var first = Device.Start<First>();
            Device.Tap("next");
            Assert.Contains("last v", Device.Screen());
            Assert.Equal(new[] { typeof(First), typeof(Last) }, Device.Activities.Select(a => a.GetType()));

            Device.Ui(() => Device.TopActivity.StartActivity(new Intent(first, typeof(First)).AddFlags(ActivityFlags.ClearTop)));
            Device.WaitIdle();
            var again = (First)Device.TopActivity;
            Assert.NotSame(first, again);
            Assert.True(first.IsDestroyed);
            Assert.Single(Device.Activities);

            Device.Back();
            Assert.Null(Device.TopActivity);
            Assert.Empty(Device.Errors);
        }
    }
}
