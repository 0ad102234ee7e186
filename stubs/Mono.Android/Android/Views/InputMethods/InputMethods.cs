// Stand-in for android.view.inputmethod: IME actions and the soft keyboard manager.
namespace Android.Views.InputMethods
{
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

	public partial class InputMethodManager : Java.Lang.Object
	{
		/// <summary>
		/// Does nothing and always gives true, unlike Android's keyboard hide.
		/// </summary>
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
		public void ShowSoftInput (View view, ShowFlags flags) { }
	}

	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	public enum ShowFlags { Implicit = 1, Forced = 2 }
}
