using System;
using Android.App;
using Android.Content;
using Android.OS;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace MimeRo.Droid.Activities
{
    /// <summary>
    /// The app's message boxes. Callers are often on worker threads, so every alert is shown
    /// through the UI thread.
    /// </summary>
    public static class CustomAlert
    {
        public static void ShowSimpleAlert(Context context, string message)
        {
            ShowSimpleAlert(context, message, null);
        }

        /// <summary>The app's alert for a task that ended in Exception, NoConectivity or Failed; other statuses show nothing.</summary>
        public static void ShowFailure(Context context, FenroLin.Tasks.CustomTaskStatus status)
        {
            if (status == FenroLin.Tasks.CustomTaskStatus.Exception)
                ShowSimpleAlert(context, Constants.Text.ServerConnectivityIssue);
            else if (status == FenroLin.Tasks.CustomTaskStatus.NoConectivity)
                ShowSimpleAlert(context, Constants.Text.NoNetwork);
            else if (status == FenroLin.Tasks.CustomTaskStatus.Failed)
                ShowSimpleAlert(context, Constants.Text.ServerReturnedFailedIssue);
        }

        public static void ShowAlert(string message, Context context)
        {
            ShowSimpleAlert(context, message, null);
        }

        /// <summary>
        /// One OK button; onOk, when given, runs after it is pressed.
        /// </summary>
        public static void ShowSimpleAlert(Context context, string message, Action onOk)
        {
            OnUiThread(context, () => new AlertDialog.Builder(context)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton("OK", (s, e) => onOk?.Invoke())
                .Show());
        }

        /// <summary>
        /// Yes and No buttons (or the given texts); the answer goes to onAnswer.
        /// </summary>
        public static void ShowYesNoAlert(Context context, string message, Action<bool> onAnswer, string yesText = null, string noText = null)
        {
            OnUiThread(context, () => new AlertDialog.Builder(context)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(yesText ?? "Yes", (s, e) => onAnswer?.Invoke(true))
                .SetNegativeButton(noText ?? "No", (s, e) => onAnswer?.Invoke(false))
                .Show());
        }

        static void OnUiThread(Context context, Action show)
        {
            if (context is Activity activity)
                activity.RunOnUiThread(show);
            else
                new Handler(Looper.MainLooper).Post(show);
        }
    }
}
