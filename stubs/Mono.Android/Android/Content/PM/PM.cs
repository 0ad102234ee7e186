// Stand-in for android.content.pm constants used in activity attributes and permission checks.
using System;

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
	[Flags]
	public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, Keyboard = 16, ScreenSize = 1024, UiMode = 512, ScreenLayout = 256, SmallestScreenSize = 2048, Locale = 4, Density = 4096 }
}
