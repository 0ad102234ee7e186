// Stand-in for android.app.Activity: the transition a screen asks for; the text screen has no animation to run.
namespace Android.App
{
	public partial class Activity
	{
		public void OverridePendingTransition (int enterAnim, int exitAnim)
		{
		}
	}
}
