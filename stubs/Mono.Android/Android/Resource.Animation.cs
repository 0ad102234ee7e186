// Stand-in for Android.Resource (android.R): the framework animations the app's screens name.
namespace Android
{
	public partial class Resource
	{
		public partial class Animation
		{
			public const int FadeIn = 17432576;
			public const int FadeOut = 17432577;
			public const int SlideInLeft = 17432578;
			public const int SlideOutRight = 17432579;
		}
	}
}
