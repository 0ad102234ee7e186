using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Login
{
    /// <summary>
    /// Sign-in or registration, as the "registerType" extra says.
    /// </summary>
    [Activity(Label = "LoginViewcontroller")]
    public class LoginViewcontroller : CustomAppCompactActivity
    {
        EditText userId;
        string registerType;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.login);
            // Passed on unchanged to the staff password screen, which parses it.
            registerType = Intent.GetStringExtra("registerType");
            userId = FindViewById<EditText>(Resource.Id.txtUserId);
            FindViewById<TextView>(Resource.Id.txtSelectEmpType).Text = Constants.Text.SelectNonEmpOrEmp;
            FindViewById<Button>(Resource.Id.btnEmployee).Click += (s, e) => OpenPasswordScreen(typeof(EmployeeSignInController));
            FindViewById<Button>(Resource.Id.btnNonEmployee).Click += (s, e) => OpenPasswordScreen(typeof(NonEmployeeSignInController));
            // Sent after a forced unregister.
            if (Intent.GetStringExtra("showregistrationalert") == "yes")
                CustomAlert.ShowSimpleAlert(this, Constants.Text.ReSyncForceUnregisterMsg);
            new GetAppThemeTask(this).Execute(null, null);
        }

        /// <summary>
        /// Opens the password screen for the id typed, as an employee or a non-employee.
        /// </summary>
        void OpenPasswordScreen(System.Type screen)
        {
            if (string.IsNullOrWhiteSpace(userId.Text))
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.UserValidation);
                return;
            }
            var intent = new Intent(this, screen);
            intent.PutExtra("UserName", userId.Text.Trim());
            if (screen == typeof(EmployeeSignInController))
                intent.PutExtra("registerType", registerType);
            StartActivity(intent);
        }

        /// <summary>
        /// Keeps a theme fetched by GetAppThemeTask: the colour in Configuration and all three values in ThemeTable.
        /// </summary>
        public void FetchLatestTheme(GetAppThemeModel themeModel)
        {
            Constants.Configuration.ThemeColor = themeModel.ColorCode;
            Constants.Configuration.Animation = themeModel.Theme;
            ThemeTable theme = new ThemeTable();
            theme.CreateTable();
            foreach (var kv in new[] { (ThemeTable.AnimationJson, themeModel.Theme), (ThemeTable.ThemeColor, themeModel.ColorCode), (ThemeTable.BannerImg, themeModel.BannerImageUrl) })
            {
                theme.Key = kv.Item1;
                theme.Value = kv.Item2;
                theme.SaveKey();
            }
        }
    }
}
