using Android.App;
using MimeRo.Droid;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers
{
    /// <summary>
    /// Shows the upgrade messages the server left in AppSettings on the home screen: a forced
    /// upgrade blocks the app (the only button closes it); an optional one can be dismissed.
    /// </summary>
    public static class AppVersionValidator
    {
        /// <summary>
        /// The home screen while it is in front; the messages wait for it otherwise.
        /// </summary>
        internal static Activity Host;

        public static void Validate()
        {
            var host = Host;
            if (host == null || !(AppSettings.ShouldForceUpgrade || AppSettings.ShouldShowUpgradeMsg))
                return;
            host.RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(host);
                if (AppSettings.ShouldForceUpgrade)
                {
                    builder.SetTitle(AppSettings.ForceUpgradeMsgVDisplayText)
                        .SetMessage(AppSettings.ForceUpgradeMsg)
                        .SetCancelable(false)
                        .SetPositiveButton(string.IsNullOrWhiteSpace(AppSettings.ForceUpgradeMsgButtonText) ? "OK" : AppSettings.ForceUpgradeMsgButtonText, (s, e) => host.FinishAffinity());
                }
                else
                {
                    builder.SetTitle(AppSettings.UpgradeMsgVDisplayText)
                        .SetMessage(AppSettings.UpgradeMsg)
                        .SetPositiveButton(string.IsNullOrWhiteSpace(AppSettings.UpgradeMsgButtonText) ? "OK" : AppSettings.UpgradeMsgButtonText, (s, e) => { });
                }
                builder.Show();
            });
        }
    }
}
