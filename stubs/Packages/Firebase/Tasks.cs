// Stand-in for Xamarin.GooglePlayServices.Tasks: a finished task whose success listeners run on the UI thread.
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Tasks
{
    public partial interface IOnSuccessListener : IJavaObject
    {
        void OnSuccess(Java.Lang.Object result);
    }

    public partial class Task : Java.Lang.Object
    {
        readonly Java.Lang.Object result;

        internal Task(Java.Lang.Object result)
        {
            this.result = result;
        }

        /// <summary>Posts the result to the listener; with the activity gone by then, nothing is called.</summary>
        public virtual Task AddOnSuccessListener(Activity activity, IOnSuccessListener listener)
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (!activity.IsDestroyed)
                    listener.OnSuccess(result);
            });
            return this;
        }
    }
}
