// Stand-in for android.provider: the Settings action the code starts, and the classes it imports statically.
namespace Android.Provider
{
	public partial class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
	}

	public sealed partial class MediaStore { }

	public sealed partial class ContactsContract
	{
		public sealed partial class CommonDataKinds { }
	}
}
