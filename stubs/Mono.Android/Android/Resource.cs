// Stand-in for Android.Resource (android.R): the framework ids the code names.
namespace Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int Content = 16908290;
			public const int Home = 16908332;
		}
	}
}
