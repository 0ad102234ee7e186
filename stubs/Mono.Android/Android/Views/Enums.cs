// Stand-in for the android.view constants the code names.
using System;

namespace Android.Views
{
	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112 }
}

namespace Android.Views
{
	public enum Keycode { Unknown = 0, Back = 4, Enter = 66, Del = 67, Menu = 82 }
	[System.Flags]
	public enum SoftInput { AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4 }
}
