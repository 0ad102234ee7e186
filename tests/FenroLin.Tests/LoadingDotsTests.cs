/*
 * Checks that a LoadingDots view given a colour resource takes that colour and gives it to each of
 * its dot children.
 */
using Android.App;
using Com.Pridadex.Loadingdots;

namespace FenroLin.Tests
{
    /// <summary>The splash's LoadingDots (binding 004) coloured from the app's own colour resource.</summary>
    [Collection("Device")]
    public class LoadingDotsTests
    {
        [Fact]
        public void DotsColorResourceColoursEveryDot()
        {
            // Points the device at the app's resource assembly so the app's colour resource id
            // resolves.
            Device.AppAssembly = typeof(MimeRo.Droid.Resource).Assembly;
            var dots = Device.Ui(() =>
            {
                var d = new LoadingDots(Application.Context);
                d.SetDotsColorRes(MimeRo.Droid.Resource.Color.redColor);
                return d;
            });
            // unchecked is needed because 0xFFFF0000 exceeds int.MaxValue; the cast yields the
            // signed int the view stores.
            Assert.Equal(unchecked((int)0xFFFF0000), dots.DotsColor);
            Assert.All(Enumerable.Range(0, dots.ChildCount), i => Assert.Equal(dots.DotsColor, (int)dots.GetChildAt(i).BackgroundColor));
        }
    }
}
