// The start of the stand-in device: a console that runs the app as the Android host would.
System.Console.WriteLine("device");
