// Stand-in for android.animation.LayoutTransition: changes show at once on the text screen.
namespace Android.Animation
{
	public enum LayoutTransitionType { ChangeAppearing = 0, ChangeDisappearing = 1, Appearing = 2, Disappearing = 3, Changing = 4 }

	public partial class LayoutTransition : Java.Lang.Object
	{
		public void EnableTransitionType (LayoutTransitionType transitionType) { }
	}
}
