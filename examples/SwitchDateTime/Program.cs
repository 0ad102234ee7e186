// Shows the SwitchDateTime dialog on the stand-in device, picks a year, a day and a time through its own views,
// presses its positive button and prints the date its listener gets.
using Android.App;
using AndroidX.AppCompat.App;
using Velvolia.SwitchDateTime;

var activity = Device.Start<AppCompatActivity> ();
var dialog = SwitchDateTimeDialogFragment.NewInstance ("Meeting", "OK", "Cancel", "Clear");
dialog.Set24HoursMode (true);
dialog.SetDefaultDateTime (new Java.Util.Date (new DateTimeOffset (2024, 6, 15, 14, 30, 0, TimeZoneInfo.Local.GetUtcOffset (new DateTime (2024, 6, 15))).ToUnixTimeMilliseconds ()));
dialog.SetOnButtonClickListener (new SwitchDateTimeDialogFragment.ButtonWithNeutralClickListener (
	d => Console.WriteLine ("negative: " + d),
	d => Console.WriteLine ("positive: " + d),
	d => Console.WriteLine ("neutral: " + d)));
Device.Ui (() => dialog.Show (activity.SupportFragmentManager, "datetime"));
Device.WaitIdle ();
Console.Write (Device.Screen ());
foreach (var target in new [] { "2024", "2026", "3", "14:30", "9:", ":45" }) {
	Console.WriteLine ("> tap " + target);
	Device.Tap (target);
}
Console.Write (Device.Screen ());
Console.WriteLine ("> button OK");
Device.PressDialogButton ("OK");
