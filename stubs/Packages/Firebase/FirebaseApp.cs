// Stand-in for Xamarin.Firebase.Common's FirebaseApp: the app-wide Firebase instance, made once.
using Android.Content;

namespace Firebase
{
    public partial class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp instance;

        FirebaseApp() { }

        /// <summary>The first call makes the instance; later calls return it.</summary>
        public static FirebaseApp InitializeApp(Context context)
        {
            lock (typeof(FirebaseApp))
                return instance ??= new FirebaseApp();
        }
    }
}
