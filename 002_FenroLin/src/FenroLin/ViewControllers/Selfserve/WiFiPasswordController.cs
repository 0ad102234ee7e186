/*
 * Fetches Wi-Fi passwords for a network the user picks in a server-defined form. OnCreate loads
 * the tile's content through SSJSONViewController.LoadContent, builds a SelfServeForm from it and
 * hands the form FetchPassword as its action. FetchPassword validates the form, takes the first
 * answer and runs WiFiPasswordTask. The listener stores the returned entries and shows their data
 * lines. The copy button copies the first stored entry's value, so it has something to copy only
 * after a successful fetch.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// The Wi-Fi password tile (SSModel): its form asks which network; the form's button fetches
    /// the password, which can be copied to the clipboard.
    /// </summary>
    [Activity(Label = "WiFiPasswordController")]
    public class WiFiPasswordController : CustomAppCompactActivity
    {
        SelfServe ss;
        SelfServeForm form;
        TextView passwordText;
        ProgressBar loading;
        /// <summary>
        /// Starts empty, so copying before any fetch shows the invalid-copy toast; a successful
        /// fetch replaces it.
        /// </summary>
        List<DynChildCtrlData> passwords = new List<DynChildCtrlData>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.wifi_password);
            ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            passwordText = FindViewById<TextView>(Resource.Id.wifiPassword);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            FindViewById<Button>(Resource.Id.btnCopy).Click += Copy_Click;
            SSJSONViewController.LoadContent(this, ss, content =>
            {
                form = new SelfServeForm(this, ss) { FormJSON = content, ShowLoadingProgress = ShowLoading };
                FindViewById<LinearLayout>(Resource.Id.formContainer).AddView(form);
                // FetchPassword is the action given to CreateForm; it reads the answers from the
                // form itself, not from its argument.
                form.CreateForm(content, FetchPassword);
            }, ShowLoading);
        }

        void ShowLoading(bool show)
        {
            RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        void FetchPassword(string unused)
        {
            // isValidForm returns a validity flag and the answers as JSON; only the first answer
            // is taken as the network choice.
            var fields = form.isValidForm();
            var chosen = JsonConvert.DeserializeObject<List<MimeRo.Droid.Activities.DynamicForm.FormControlsState>>(fields.Item2).FirstOrDefault();
            // An invalid form, or one with no answers, shows the validation alert and sends
            // nothing.
            if (!fields.Item1 || chosen == null)
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.SSFormValidationAlert);
                return;
            }
            var task = new WiFiPasswordTask();
            task.StatusListener += WiFiPassword_StatusListener;
            // The chosen control's id and value go as contrlName and parentCtrlVal, with an empty
            // parentCtrlName; the tile's post ids address the request.
            task.ExecuteinThreadPool(SSJSONViewController.NewUserActionedInfo(ss.PostAppId, ss.PostActId),
                new Dictionary<string, object> { { "contrlName", chosen.ControlId }, { "parentCtrlName", "" }, { "parentCtrlVal", chosen.ControlValue } });
        }

        void WiFiPassword_StatusListener(CustomTask<UserActionedInfo, List<DynChildCtrlData>> task, CustomTaskStatus status)
        {
            switch (status)
            {
                case CustomTaskStatus.Started:
                    ShowLoading(true);
                    break;
                case CustomTaskStatus.Ended:
                    ShowLoading(false);
                    break;
                case CustomTaskStatus.Success:
                    RunOnUiThread(() =>
                    {
                        // A null result becomes an empty list, so the text clears and a later copy
                        // reports nothing to copy.
                        passwords = task.Result.Data ?? new List<DynChildCtrlData>();
                        // Example: entries whose data are Office and Guest show as two lines,
                        // Office then Guest.
                        passwordText.Text = string.Join("\n", passwords.Select(p => p.data));
                    });
                    break;
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
            }
        }

        async void Copy_Click(object sender, System.EventArgs e)
        {
            // Copies the value field of the first entry, not the data text on screen; later
            // entries cannot be copied.
            var password = passwords.FirstOrDefault()?.value;
            if (string.IsNullOrEmpty(password))
            {
                Toast.MakeText(this, Constants.Text.InvalidWiFiPwdCopy, ToastLength.Short).Show();
                return;
            }
            await Clipboard.SetTextAsync(password);
            Toast.MakeText(this, Constants.Text.WiFiPwdCopy, ToastLength.Short).Show();
        }
    }
}
