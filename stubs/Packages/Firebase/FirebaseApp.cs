// Stand-in for Xamarin.Firebase.Common's FirebaseApp: the app-wide Firebase instance, made once from the app's context.
using Android.Content;

namespace Firebase
{
    public partial class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp instance;

        FirebaseApp(Context context)
        {
        }

        /// <summary>The first call makes the instance; later calls return it.</summary>
        public static FirebaseApp InitializeApp(Context context)
        {
            lock (typeof(FirebaseApp))
                return instance ??= new FirebaseApp(context.ApplicationContext);
        }
    }
}
