// Stand-in for Xamarin.Firebase.Iid's FirebaseInstanceId: this install's push token, made once and kept
// in the device's data folder until the app's data is cleared.
using System;
using System.IO;

namespace Firebase.Iid
{
    public partial class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token
        {
            get
            {
                lock (this)
                {
                    var file = Path.Combine(Android.App.Device.Dir("files"), "firebase_iid_token");
                    if (!File.Exists(file))
                        File.WriteAllText(file, Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=') + ":" + Guid.NewGuid().ToString("N"));
                    return File.ReadAllText(file);
                }
            }
        }
    }
}
