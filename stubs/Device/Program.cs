// The start of the stand-in device: a console that runs the app as the Android host would.
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.OS;

string data = null, uri = null;
var extras = new Bundle ();
for (int i = 0; i < args.Length; i++) {
	switch (args [i]) {
	case "--data": data = args [++i]; break;
	case "--uri": uri = args [++i]; break;
	case "--extra":
		var kv = args [++i].Split ('=', 2);
		extras.PutString (kv [0], kv.Length > 1 ? kv [1] : "");
		break;
	default:
		Console.Error.WriteLine ("usage: Device [--data DIR] [--uri URI] [--extra key=value]...");
		return 2;
	}
}
if (data != null)
	Device.DataDir = data;

var app = Assembly.Load ("FenroLin");
var types = app.GetTypes ();
var appClass = types.FirstOrDefault (t => t.GetCustomAttribute<ApplicationAttribute> () != null && typeof (Application).IsAssignableFrom (t));
var main = types.FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
if (main == null) {
	Console.Error.WriteLine ("No activity with MainLauncher = true in " + app.GetName ().Name);
	return 1;
}
Console.WriteLine ($"data folder: {Device.DataDir}");
string last = null;
Device.Shown += a => Show ();
Device.Launch (appClass, main, Android.Net.Uri.Parse (uri), extras.IsEmpty ? null : extras, 0);
Settle ();

string line;
while ((line = Console.ReadLine ()) != null) {
	var a = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Groups [2].Value).ToArray ();
	if (a.Length == 0)
		continue;
	try {
		switch (a [0]) {
		case "tap": Device.Tap (string.Join (" ", a.Skip (1)), 0); break;
		case "longtap": Device.LongTap (string.Join (" ", a.Skip (1)), 0); break;
		case "type": Device.Type (a [1], string.Join (" ", a.Skip (2)), 0); break;
		case "pick": Device.Pick (a [1], int.Parse (a [2]), 0); break;
		case "button": Device.PressDialogButton (string.Join (" ", a.Skip (1)), 0); break;
		case "ime": Device.Ime (a [1], a.Length > 2 ? Enum.Parse<Android.Views.InputMethods.ImeAction> (a [2], true) : Android.Views.InputMethods.ImeAction.Done, 0); break;
		case "back": Device.Back (0); break;
		case "wait": Settle (a.Length > 1 ? int.Parse (a [1]) : 10000); continue;
		case "location": if (a [1] == "on" || a [1] == "off") Device.LocationEnabled = a [1] == "on"; else Device.Position = (double.Parse (a [1], System.Globalization.CultureInfo.InvariantCulture), double.Parse (a [2], System.Globalization.CultureInfo.InvariantCulture)); break;
		case "network": Device.IsConnected = a [1] == "on"; break;
		case "screen": Console.Write (Device.Screen ()); continue;
		case "quit": return 0;
		default:
			Console.WriteLine ("commands: tap TARGET | longtap TARGET | type TARGET TEXT | pick TARGET N | button TEXT | ime TARGET [go|done|next|search|send] | back | wait [MS] | location LAT LNG|on|off | network on|off | screen | quit");
			continue;
		}
	} catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException) {
		Console.WriteLine ("error: " + e.Message);
		continue;
	}
	Settle ();
}
return 0;

void Show ()
{
	var s = Device.Screen ();
	if (s != last)
		Console.Write (last = s);
}

// Prints each new state of the screen until the app is idle (or the timeout passes): a splash, then where it leads.
void Settle (int timeoutMillis = 10000)
{
	var clock = System.Diagnostics.Stopwatch.StartNew ();
	while (true) {
		var idle = Device.WaitIdle (200);
		Show ();
		if (idle || clock.ElapsedMilliseconds > timeoutMillis)
			return;
	}
}
