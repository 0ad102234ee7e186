// Stand-in for Android.Resource (android.R): the framework row layouts the app's adapters name.
namespace Android
{
	public partial class Resource
	{
		public partial class Layout
		{
			public const int SimpleSpinnerItem = 17367048;
			public const int SimpleListItem1 = 17367043;
		}
	}
}
