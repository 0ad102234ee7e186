// Replacement of the Java class com.pridadex.loadingdots.LoadingDots (a LinearLayout of jumping dots), written
// from the calls binding 004 makes. Its managed peer is the binding's LoadingDots, a stand-in LinearLayout:
// the dots are that layout's child views. The loop itself is a state (no frames are drawn on the stand-in).
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace com.pridadex.loadingdots
{
	[JavaClass ("com/pridadex/loadingdots/LoadingDots")]
	public partial class LoadingDots : JavaObject
	{
		public const int DEFAULT_DOTS_COUNT = 3;
		public const int DEFAULT_JUMP_DURATION = 400;
		public const int DEFAULT_LOOP_DURATION = 600;
		public const int DEFAULT_LOOP_START_DELAY = 100;

		bool autoPlay = true;
		int dotsColor = unchecked ((int) 0xFF9E9E9E);
		int dotsCount = DEFAULT_DOTS_COUNT;
		int dotsSize, dotsSpace, jumpHeight;
		int jumpDuration = DEFAULT_JUMP_DURATION;
		int loopDuration = DEFAULT_LOOP_DURATION;
		int loopStartDelay = DEFAULT_LOOP_START_DELAY;

		/// <summary>True while the dots loop: from startAnimation (or autoPlay once the view is up) to stopAnimation.</summary>
		public bool IsAnimating { get; private set; }

		LinearLayout Layout => PeerAs<LinearLayout> ();

		[JavaMember ("<init>.(Landroid/content/Context;)V")]
		void Init (Context context) => Init (context, null, 0, 0);

		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		void Init (Context context, IAttributeSet attrs) => Init (context, attrs, 0, 0);

		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;I)V")]
		void Init (Context context, IAttributeSet attrs, int defStyleAttr) => Init (context, attrs, defStyleAttr, 0);

		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;II)V")]
		void Init (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
		{
			var layout = Layout;
			layout.InitFromJava (context);
			layout.Orientation = Orientation.Horizontal;
			float density = layout.Resources.DisplayMetrics.Density;
			dotsSize = (int) (8 * density);
			dotsSpace = (int) (4 * density);
			jumpHeight = dotsSize / 2;
			BuildDots ();
			// Like attaching to the window: the loop starts once the UI thread gets to it, if autoPlay still holds then.
			layout.Post (() => {
				if (autoPlay)
					StartAnimation ();
			});
		}

		void BuildDots ()
		{
			var layout = Layout;
			layout.RemoveAllViews ();
			for (int i = 0; i < dotsCount; i++) {
				var dot = new View (layout.Context);
				dot.SetBackgroundColor (new Android.Graphics.Color (dotsColor));
				var lp = new LinearLayout.LayoutParams (dotsSize, dotsSize + jumpHeight);
				lp.LeftMargin = i == 0 ? 0 : dotsSpace;
				layout.AddView (dot, lp);
			}
		}

		[JavaMember ("getAutoPlay.()Z")]
		bool GetAutoPlay () => autoPlay;

		[JavaMember ("setAutoPlay.(Z)V")]
		void SetAutoPlay (bool autoPlay) => this.autoPlay = autoPlay;

		[JavaMember ("getDotsColor.()I")]
		int GetDotsColor () => dotsColor;

		[JavaMember ("setDotsColor.(I)V")]
		void SetDotsColor (int color)
		{
			dotsColor = color;
			BuildDots ();
		}

		[JavaMember ("setDotsColorRes.(I)V")]
		void SetDotsColorRes (int colorRes) => SetDotsColor (Layout.Resources.GetColor (colorRes));

		[JavaMember ("getDotsCount.()I")]
		int GetDotsCount () => dotsCount;

		[JavaMember ("setDotsCount.(I)V")]
		void SetDotsCount (int count)
		{
			dotsCount = count;
			BuildDots ();
		}

		[JavaMember ("getDotsSize.()I")]
		int GetDotsSize () => dotsSize;

		[JavaMember ("setDotsSize.(I)V")]
		void SetDotsSize (int size)
		{
			dotsSize = size;
			BuildDots ();
		}

		[JavaMember ("setDotsSizeRes.(I)V")]
		void SetDotsSizeRes (int sizeRes) => SetDotsSize (Layout.Resources.GetDimensionPixelSize (sizeRes));

		[JavaMember ("getDotsSpace.()I")]
		int GetDotsSpace () => dotsSpace;

		[JavaMember ("setDotsSpace.(I)V")]
		void SetDotsSpace (int space)
		{
			dotsSpace = space;
			BuildDots ();
		}

		[JavaMember ("setDotsSpaceRes.(I)V")]
		void SetDotsSpaceRes (int spaceRes) => SetDotsSpace (Layout.Resources.GetDimensionPixelSize (spaceRes));

		[JavaMember ("getJumpHeight.()I")]
		int GetJumpHeight () => jumpHeight;

		[JavaMember ("setJumpHeight.(I)V")]
		void SetJumpHeight (int height)
		{
			jumpHeight = height;
			BuildDots ();
		}

		[JavaMember ("setJumpHeightRes.(I)V")]
		void SetJumpHeightRes (int heightRes) => SetJumpHeight (Layout.Resources.GetDimensionPixelSize (heightRes));

		[JavaMember ("getJumpDuration.()I")]
		int GetJumpDuration () => jumpDuration;

		/// <summary>
		/// Jump duration, loop duration and start delay are only stored and handed back. No
		/// animation reads them here, so they change nothing a caller can see.
		/// </summary>
		[JavaMember ("setJumpDuraiton.(I)V")]
		void SetJumpDuraiton (int duration) => jumpDuration = duration;

		[JavaMember ("getLoopDuration.()I")]
		int GetLoopDuration () => loopDuration;

		[JavaMember ("setLoopDuration.(I)V")]
		void SetLoopDuration (int duration) => loopDuration = duration;

		[JavaMember ("getLoopStartDelay.()I")]
		int GetLoopStartDelay () => loopStartDelay;

		[JavaMember ("setLoopStartDelay.(I)V")]
		void SetLoopStartDelay (int delay) => loopStartDelay = delay;

		/// <summary>
		/// Neither call touches the dots or any timer: the library's jumping loop shows here only
		/// as IsAnimating.
		/// </summary>
		[JavaMember ("startAnimation.()V")]
		void StartAnimation () => IsAnimating = true;

		[JavaMember ("stopAnimation.()V")]
		void StopAnimation () => IsAnimating = false;
	}
}
