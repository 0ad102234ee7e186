// Makes a LoadingDots view on the stand-in device the way the app's splash screen does, then prints what it holds.
using Android.App;
using Android.Views;
using Android.Widget;
using Com.Pridadex.Loadingdots;

// The resource assembly is set before the UI block, which reads the redColor colour resource.
Device.AppAssembly = typeof (MimeRo.Droid.Resource).Assembly;
// The view is built, configured and attached to a layout inside this block, and only the dots view
// is returned out.
var dots = Device.Ui (() => {
	var d = new LoadingDots (Application.Context);
	d.DotsCount = 4;
	d.SetDotsColorRes (MimeRo.Droid.Resource.Color.redColor);
	d.JumpHeight = 50;
	d.DotsSize = 33;
	d.SetGravity (GravityFlags.Center);
	var layout = new LinearLayout (Application.Context);
	// The view is added with wrap-content width and match-parent height.
	layout.AddView (d, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
	return d;
});
Device.WaitIdle ();
// DotsColor is printed as eight hex digits, e.g. an int value 255 prints 000000FF.
Console.WriteLine ($"LoadingDots: {dots.DotsCount} dots of {dots.DotsSize}px, colour #{dots.DotsColor:X8}, space {dots.DotsSpace}px, jump {dots.JumpHeight}px");
Console.WriteLine ($"durations: jump {dots.JumpDuration} ms, loop {dots.LoopDuration} ms, start delay {dots.LoopStartDelay} ms, autoplay {dots.AutoPlay}");
for (int i = 0; i < dots.ChildCount; i++) {
	var dot = dots.GetChildAt (i);
	// BackgroundColor is cast to int so the X8 format applies.
	Console.WriteLine ($"  dot {i}: {dot.LayoutParameters.Width}x{dot.LayoutParameters.Height}, colour #{(int) dot.BackgroundColor:X8}");
}
// This reads IsAnimating from the Java object registered for the view's handle, not from the
// managed wrapper. It is evaluated again on each call, so both printed lines show the state at
// that moment.
bool Animating () => ((com.pridadex.loadingdots.LoadingDots) Java.Interop.PeerRegistry.GetJava (dots.Handle)).IsAnimating;
Console.WriteLine ($"animating: {Animating ()}");
dots.StopAnimation ();
Console.WriteLine ($"after StopAnimation: animating {Animating ()}");
