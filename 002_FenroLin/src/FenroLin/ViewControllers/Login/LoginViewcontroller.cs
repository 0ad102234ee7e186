using Android.App;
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
