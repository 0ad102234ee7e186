/*
 * Tests the LoadingDots binding on the device. Each test builds the view on the UI thread through
 * Create and waits for the UI to go idle. It then checks values read back through the bound
 * properties or, for animation, through the Java-side object found by the view's handle.
 */
using Android.App;
using Com.Pridadex.Loadingdots;
using Java.Interop;

namespace Bindings.Tests
{
	[Collection ("Device")]
	public class LoadingDotsTests
	{
		static LoadingDots Create (System.Action<LoadingDots> setUp = null)
		{
			var dots = Device.Ui (() => {
				var d = new LoadingDots (Application.Context);
				setUp?.Invoke (d);
				return d;
			});
			// Lets the UI work queued by construction finish before any assertion reads the view.
			Device.WaitIdle ();
			return dots;
		}

		/// <summary>
		/// Reads IsAnimating from the Java-side LoadingDots object that PeerRegistry maps to the
		/// view's handle.
		/// </summary>
		static bool Animating (LoadingDots dots) => ((com.pridadex.loadingdots.LoadingDots) PeerRegistry.GetJava (dots.Handle)).IsAnimating;

		[Fact]
		public void SettersAndGettersRoundTripThroughTheJavaObject ()
		{
			var dots = Create ();
			Assert.Equal ((LoadingDots.DefaultDotsCount, LoadingDots.DefaultJumpDuration, LoadingDots.DefaultLoopDuration, LoadingDots.DefaultLoopStartDelay),
				(dots.DotsCount, dots.JumpDuration, dots.LoopDuration, dots.LoopStartDelay));
			dots.AutoPlay = false;
			dots.DotsColor = unchecked ((int) 0xFF00FF00);
			dots.DotsSpace = 7;
			dots.JumpHeight = 50;
			dots.LoopDuration = 900;
			dots.LoopStartDelay = 20;
			// The jump duration is set through SetJumpDuraiton and read back through the
			// JumpDuration property in the tuple below.
			dots.SetJumpDuraiton (250);
			Assert.Equal ((false, unchecked ((int) 0xFF00FF00), 7, 50, 900, 20, 250),
				(dots.AutoPlay, dots.DotsColor, dots.DotsSpace, dots.JumpHeight, dots.LoopDuration, dots.LoopStartDelay, dots.JumpDuration));
		}

		[Fact]
		public void DotsAreChildViewsOfTheCountSizeAndColourSet ()
		{
			// The set-up runs in the same UI call as the constructor, so count, size and colour
			// are in place before the idle wait. Each of the 4 children must then have width 33
			// and the red colour.
			var dots = Create (d => { d.DotsCount = 4; d.DotsSize = 33; d.DotsColor = unchecked ((int) 0xFFFF0000); });
			Assert.Equal (4, dots.ChildCount);
			for (int i = 0; i < 4; i++) {
				var dot = dots.GetChildAt (i);
				Assert.Equal ((33, unchecked ((int) 0xFFFF0000)), (dot.LayoutParameters.Width, (int) dot.BackgroundColor));
			}
		}

		[Fact]
		public void AnimationAutoPlaysAndStartsAndStops ()
		{
			var dots = Create ();
			Assert.True (Animating (dots));
			dots.StopAnimation ();
			Assert.False (Animating (dots));
			dots.StartAnimation ();
			Assert.True (Animating (dots));
			// A view whose AutoPlay is cleared in the set-up callback is not animating after the
			// idle wait.
			Assert.False (Animating (Create (d => d.AutoPlay = false)));
		}
	}
}
