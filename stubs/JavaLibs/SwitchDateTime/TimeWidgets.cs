// Replacement of the Java classes com.velvolia.switchdatetime.time.widget.TimeCircleView (the clock's circle and
// centre dot) and TimeRadialNumbersView (the numbers round the clock), written from the calls binding 001 makes.
// Their managed peers are the binding's views, stand-in Views; the stand-in Canvas draws nothing on the text screen,
// so onDraw has nothing to paint and the views keep only what they would draw with.
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace com.velvolia.switchdatetime.time.widget
{
	[JavaClass ("com/velvolia/switchdatetime/time/widget/TimeCircleView")]
	public partial class TimeCircleView : JavaObject
	{
		int circleColor = unchecked ((int) 0xFFFFFFFF), centerColor = unchecked ((int) 0xFF000000);
		bool is24HourMode;

		internal static TimeCircleView Create (Context context)
		{
			var v = new TimeCircleView ();
			v.Init (context, null, 0);
			return v;
		}

		[JavaMember ("<init>.(Landroid/content/Context;)V")] void Init (Context context) => Init (context, null, 0);
		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;)V")] void Init (Context context, IAttributeSet attrs) => Init (context, attrs, 0);
		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;I)V")] void Init (Context context, IAttributeSet attrs, int defStyleAttr) => PeerAs<View> ().InitFromJava (context);

		[JavaMember ("getCircleColor.()I")] int GetCircleColor () => circleColor;
		[JavaMember ("setCircleColor.(I)V")] void SetCircleColor (int color) => circleColor = color;
		[JavaMember ("getCenterColor.()I")] int GetCenterColor () => centerColor;
		[JavaMember ("setCenterColor.(I)V")] void SetCenterColor (int color) => centerColor = color;

		[JavaMember ("initialize.(Landroid/content/Context;Z)V")]
		internal void Initialize (Context context, bool is24HourMode)
		{
			this.is24HourMode = is24HourMode;
		}

		[JavaMember ("onDraw.(Landroid/graphics/Canvas;)V")]
		void OnDraw (Canvas canvas)
		{
		}
	}

	[JavaClass ("com/velvolia/switchdatetime/time/widget/TimeRadialNumbersView")]
	public partial class TimeRadialNumbersView : JavaObject
	{
		int numbersColor = unchecked ((int) 0xFF000000);
		string [] texts, innerTexts;
		bool is24HourMode, disappearsOut;
		float animationRadiusMultiplier = 1f;

		internal static TimeRadialNumbersView Create (Context context)
		{
			var v = new TimeRadialNumbersView ();
			v.Init (context, null, 0);
			return v;
		}

		[JavaMember ("<init>.(Landroid/content/Context;)V")] void Init (Context context) => Init (context, null, 0);
		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;)V")] void Init (Context context, IAttributeSet attrs) => Init (context, attrs, 0);
		[JavaMember ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;I)V")] void Init (Context context, IAttributeSet attrs, int defStyleAttr) => PeerAs<View> ().InitFromJava (context);

		[JavaMember ("getNumbersColor.()I")] int GetNumbersColor () => numbersColor;
		[JavaMember ("setNumbersColor.(I)V")] void SetNumbersColor (int color) => numbersColor = color;
		[JavaMember ("setAnimationRadiusMultiplier.(F)V")] void SetAnimationRadiusMultiplier (float multiplier) => animationRadiusMultiplier = multiplier;

		/// <summary>The numbers of the face: the outer ring, and in 24-hour mode an inner ring.</summary>
		[JavaMember ("initialize.(Landroid/content/res/Resources;[Ljava/lang/String;[Ljava/lang/String;ZZ)V")]
		internal void Initialize (Resources res, string [] texts, string [] innerTexts, bool is24HourMode, bool disappearsOut)
		{
			this.texts = texts;
			this.innerTexts = innerTexts;
			this.is24HourMode = is24HourMode;
			this.disappearsOut = disappearsOut;
		}

		/// <summary>The ring moves out (or in) as it fades when the face switches between hours and minutes.</summary>
		[JavaMember ("getDisappearAnimator.()Landroid/animation/ObjectAnimator;")]
		ObjectAnimator GetDisappearAnimator () => ObjectAnimator.OfFloat (PeerAs<View> (), "animationRadiusMultiplier", 1f, disappearsOut ? 1.2f : 0.8f).SetDuration (500);

		[JavaMember ("getReappearAnimator.()Landroid/animation/ObjectAnimator;")]
		ObjectAnimator GetReappearAnimator () => ObjectAnimator.OfFloat (PeerAs<View> (), "animationRadiusMultiplier", disappearsOut ? 1.2f : 0.8f, 1f).SetDuration (500);

		[JavaMember ("onDraw.(Landroid/graphics/Canvas;)V")]
		void OnDraw (Canvas canvas)
		{
		}
	}
}
