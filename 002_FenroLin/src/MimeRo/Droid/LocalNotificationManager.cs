/*
 * Broadcasts an empty Intent with the given action through the process-local
 * LocalBroadcastManager, reaching only receivers registered in this app.
 */
using Android.App;
using Android.Content;

namespace MimeRo.Droid
{
	public class LocalNotificationManager
	{
		public LocalNotificationManager()
		{
		}
		public static void Send(string action)
		{
			Intent intent = new Intent(action);
			AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(Android.App.Application.Context).SendBroadcast(intent);
		}
	}
}
