/*
 * Collects an NT password and domain for the user id passed in the launching intent, then either
 * registers that user or authenticates them, depending on the registration type also passed in the
 * intent. On each resume it loads domains from local storage. If there are none, it starts a
 * base-table download and reloads the domains once the download reports them. It then logs a login
 * attempt, and the response supplies the last selected domain, which is preselected in the
 * spinner. A Register tap validates the form and starts a register or authenticate task. The
 * status listeners toggle the loading overlay and the button, and on success start a module sync
 * and open the home screen.
 */
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using MimeRo.Droid.Activities;
using Android;
using Android.Text;
using static FenroLin.Tasks.DownloadBaseTablesTask;
using static FenroLin.Tasks.AuthenticateUserTask;
using static FenroLin.Tasks.RegisterUserTask;
using System.Collections.Generic;
using System.Linq;
using FenroLin.SQLiteTables;
using Android.Views.InputMethods;
using AndroidX.Core.View.InputMethod;
using AndroidX.AppCompat.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using FenroLin.Tasks;
using MimeRo.Models;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Graphics.Drawables.Shapes;
using MimeRo.Utils;
using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.Utils;
using Javax.Net.Ssl;
using System.Text;
using Java.Security;
using FenroLin;

namespace FenroLin.ViewControllers.Login
{
    [Activity(Label = "EmployeeSignInController", WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class EmployeeSignInController : CustomAppCompactActivity, View.IOnTouchListener
    {
        /// <summary>
        /// Shows the values of domainsDictionary below a hint item at position 0, so spinner
        /// positions are one higher than dictionary positions.
        /// </summary>
        Spinner domainsSpinner;
        Button Register;
        EditText Password;
        RelativeLayout loadingLayout;
        /// <summary>
        /// Holds the spinner's display text for the chosen domain, or null when the hint item is
        /// chosen. FillUserNameDomain may instead put a stored domain key here until the spinner
        /// reports a selection.
        /// </summary>
        string SelectedNtDomainText;
        TextView spinnerSelectedView;
        /// <summary>
        /// Sent as the user agent in every login-attempt log started from this screen.
        /// </summary>
        string UserAgent = "# Android";
        LinearLayout BottomLayout;
        RelativeLayout userNameLayout, passowrdLayout;
        ImageView password;
        /// <summary>
        /// Set from the login-attempt response. The screen only writes it and does not read it
        /// back.
        /// </summary>
        string LastSelectedDomain = "";
        /// <summary>
        /// Always reports false, so the base activity sees the default animation as off for this
        /// screen. The setter only forwards to the base property.
        /// </summary>
        protected override bool DefaultAnim { get => false; set => base.DefaultAnim = value; }
        InputMethodManager inputMethodManager;
        string UserId;
        /// <summary>
        /// Maps domain keys to display texts. Keys and Values enumerate in the same order, and the
        /// spinner and index lookups rely on that so a key's position matches its display text's
        /// position.
        /// </summary>
        Dictionary<string, string> domainsDictionary;
        RegistrationType registrationType;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme is applied before base.OnCreate so the layout inflated below uses it.
            SetTheme(Resource.Style.AppThemeFull);
            base.OnCreate(savedInstanceState);
            // The intent must carry "UserName" and "registerType" extras. Enum.Parse throws if the
            // type string is missing or is not a RegistrationType name.
            UserId = this.Intent.Extras.GetString("UserName");
            registrationType = (RegistrationType)Enum.Parse(typeof(RegistrationType), this.Intent.Extras.GetString("registerType"));
            SetContentView(Resource.Layout.employee_sign_in);
            Password = FindViewById<EditText>(Resource.Id.txtNTPassword);
            TextView welcomeUserName = FindViewById<TextView>(Resource.Id.welcomeUserNameTxt);
            ImageView backArrow = FindViewById<ImageView>(Resource.Id.backArrow);
            password = FindViewById<ImageView>(Resource.Id.password_image);
            domainsSpinner = FindViewById<Spinner>(Resource.Id.domainsSpinner);
            loadingLayout = FindViewById<RelativeLayout>(Resource.Id.viewLayout);
            passowrdLayout = FindViewById<RelativeLayout>(Resource.Id.passwordRelative);
            Register = FindViewById<Button>(Resource.Id.btnRegister);
            try
            {
                // Creates an empty domains dictionary, so code that reads Keys or Values before
                // the domains load sees empty lists instead of null.
                InitializeViewController();
            }
            catch (Exception)
            {
            }
            ChangeButtonType(registrationType);
            AddEvents();
            // Cleared here and filled with the welcome text in OnResume.
            welcomeUserName.Text = "";
            backArrow.Click += LogInScreen;
            Password.RequestFocus();
            // The InputMethodManager is fetched after the views are set up and stored in a field.
            inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
        }

        /// <summary>
        /// Builds a text report from a client-mode TLSv1.2 engine. It lists the enabled cipher
        /// suites, then the suites in the engine's SSL parameters, then the supported suites, with
        /// a line of asterisks between the groups. Any exception is sent to the server, and
        /// whatever had been appended so far is returned, so the result can be empty.
        /// </summary>
        private string TLSCiphers()
        {
            StringBuilder str = new StringBuilder();
            try
            {
                SSLContext sslContext = SSLContext.GetInstance("TLSv1.2");
                sslContext.Init(null, null, null);
                SSLEngine sslEngine = sslContext.CreateSSLEngine("notifier.example",443);
                sslEngine.UseClientMode = true;
                sslEngine.BeginHandshake();
                string[] enabledCipherSuites = sslEngine.GetEnabledCipherSuites();
                foreach (string protocol in enabledCipherSuites)
                {
                    str.AppendLine(protocol);
                }

                enabledCipherSuites = sslEngine.SSLParameters.GetCipherSuites();
                str.AppendLine("*******************************");
                foreach (string protocol in enabledCipherSuites)
                {
                    str.AppendLine(protocol);
                }

                enabledCipherSuites = sslEngine.GetSupportedCipherSuites();
                str.AppendLine("*******************************");
                foreach (string protocol in enabledCipherSuites)
                {
                    str.AppendLine(protocol);
                }

            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
            return str.ToString();
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // Hides the keyboard on every finger-up while the password field has focus. The hide
            // runs before the base dispatch delivers the click, so a tap on the password field or
            // its layout still reopens the keyboard through their Click handlers.
            if (Password.IsFocused && ev.Action == MotionEventActions.Up)
            {
                HideKeyboard(Password);
            }
            return base.DispatchTouchEvent(ev);
        }

        private void EmployeeSignInController_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            HideKeyboard(Password);
        }

        private void callLoginUserAttemptMethod()
        {
            // Makes the same call as the resume path, with user type "1" and the screen's user
            // agent.
            LoginAttemptMethod(UserId, "1", UserAgent);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The domains are loaded, or a download is started, before the welcome text is set.
            // The domain spinner is therefore refreshed on every resume, not only on first
            // creation.
            OnViewControllerResume();
            TextView NtUser = FindViewById<TextView>(Resource.Id.welcomeUserNameTxt);
            if (NtUser != null)
            {
                // Throws if UserId is null, which happens when the "UserName" extra was absent.
                NtUser.Text = "Welcome " + UserId.Trim().ToString();
                // Subscribes on every resume. The handler has an empty body.
                NtUser.LongClick += WelcomeUsertxt_Click;
            }
        }

        private void WelcomeUsertxt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finishes this screen and opens the login screen in Register mode. It runs on the UI
        /// thread because it is called from a task status callback.
        /// </summary>
        private void LaunchLoginScreen()
        {
            RunOnUiThread(() =>
            {
                Finish();
                var intent = new Intent(this, typeof(LoginViewcontroller));
                intent.PutExtra("registerType", EnumConversion.ConvertToString(RegistrationType.Register));
                StartActivity(intent);
            });
        }

        private void SetSpinnerPlaceHolderToColor(string c)
        {
            // spinnerSelectedView is the view last reported by the spinner's ItemSelected event.
            // It stays null until the spinner has reported a selection.
            spinnerSelectedView.SetTextColor(ColorConversion.ToColor(c));
        }
        /// <summary>
        /// Method to fill user name and domain name in login screen.
        /// </summary>
        private void FillUserNameDomain()
        {
            // Runs only in Login mode, and only when both the stored NT id and the stored domain
            // are non-blank.
            if (registrationType == RegistrationType.Login)
            {
                var empData = EmployeeData.GetInstance();
                if (!string.IsNullOrWhiteSpace(empData.EmpNTId) && !string.IsNullOrWhiteSpace(empData.Domain))
                {
                    SelectedNtDomainText = empData.Domain;
                    List<string> domainKeys = domainsDictionary.Keys.ToList();
                    // Looks up the stored domain among the dictionary keys. With keys [A, B, C]
                    // and a stored domain B, the index is 1, and SetSelection(2) picks B's display
                    // text, because the hint occupies position 0. An unknown domain gives -1, and
                    // -1 + 1 selects the hint.
                    var domainIndex = domainKeys.FindIndex(x => x.Equals(SelectedNtDomainText));
                    try
                    {
                        domainsSpinner.SetSelection(domainIndex + 1);
                    }
                    catch(Exception ex)
                    {
                        Debug.SendToServer(ex);
                    }
                    FocusPassword();
                }
            }
        }
        /// <summary>
        /// Reloads the employee singleton before reading it, and navigates only when the reloaded
        /// data has a non-blank name. Otherwise the screen stays open with no message. ClearTop
        /// removes any copy of the home screen above in the stack.
        /// </summary>
        private void LaunchHomeScreen()
        {
            RunOnUiThread(() =>
            {
                EmployeeData.ResetInstance();
                if (!string.IsNullOrWhiteSpace(EmployeeData.GetInstance().EmpName))
                {
                    Finish();
                    var intent = new Intent(this, typeof(LatestHomeViewController));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                }
            });
        }

        private void AddEvents()
        {
            // Wires the button, the spinner, the keyboard Go action and the two taps that show the
            // keyboard. OnCreate calls this once.
            Register.Click += Register_Click;
            domainsSpinner.ItemSelected += DomainsSpinner_ItemSelected;
            Password.EditorAction += Password_EditorAction;
            passowrdLayout.Click += delegate
            {
                ShowKeyboard(Password);
            };
            Password.Click += delegate
            {
                ShowKeyboard(Password);
            };
        }
        /// <summary>
        /// This method updates the domains dropdown with the given selected domain from service.
        /// </summary>
        private void UpdateDomainsDropDown(string lastSelectedDomain)
        {
            // Runs on the UI thread because it is called from the login-attempt callback. Every
            // path ends with HideLoading, and this is what hides the overlay the login-attempt
            // task showed on Started.
            RunOnUiThread(() =>
            {
                var empData = EmployeeData.GetInstance();
                // When the stored ADStatus is 1, the spinner is left as UpdateDomainsDropDownUI
                // set it, on the hint item.
                if (empData.ADStatus == 1)
                {
                    HideLoading();
                    return;
                }
                if (lastSelectedDomain == null || lastSelectedDomain == "")
                {
                    HideLoading();
                    return;
                }
                    // Rebuilds the adapter with the hint item first.
                    var domainsAdapter = new SpinnerHintTextAdapter(this, Resource.Layout.domains_spinner_item, GetDisplayDomains());
                    domainsSpinner.Adapter = domainsAdapter;

                    List<string> domainKeys = domainsDictionary.Keys.ToList();
                    // A placeholder key is inserted at position 0 so that key positions line up
                    // with the adapter's positions. With keys [A, B] and a last domain B, the list
                    // becomes [SelectNTDomain, A, B], and position 2 is chosen, which is B's
                    // display text.
                    domainKeys.Insert(0, "SelectNTDomain");
                    var domainIndex = domainKeys.FindIndex(x => x.Equals(lastSelectedDomain));
                    domainsSpinner.SetSelection(domainIndex);
                HideLoading();
            });
        }

        #region getters
        private string GetUserPassword()
        {
            return Password.Text;
        }

        /// <summary>
        /// Maps the chosen display text back to its dictionary key. The first key whose value
        /// matches wins. It returns "" when nothing matches, for example when SelectedNtDomainText
        /// is null or holds a key rather than a display text.
        /// </summary>
        private string GetSelectedDomain()
        {
            foreach (var item in domainsDictionary)
            {
                if (item.Value == SelectedNtDomainText)
                {
                    return item.Key;
                }
            }
            return "";
        }
        #endregion

        private bool IsDomainsDataValid()
        {
            // False while the hint item is chosen, because the selection handler then stores null.
            return !string.IsNullOrEmpty(SelectedNtDomainText);
        }

        private void Register_Click(object sender, EventArgs e)
        {
            // The button is disabled before validation, so a second tap cannot start another task
            // while this one runs. It is re-enabled here on a validation failure, and otherwise by
            // the task listeners or by the different-user prompt.
            DisableRegisterButton();
            if (ValidateLoginForm())
            {    
                RegisterHandler();
            }
            else
            {
                EnableRegisterButton();
            }
        }

        private void UpdateDomainsDropDownUI()
        {
            RunOnUiThread(() =>
            {
                // Replaces the adapter with the current dictionary values and resets the selection
                // to the hint item.
                var domainsAdapter = new SpinnerHintTextAdapter(this, Resource.Layout.domains_spinner_item, GetDisplayDomains());
                domainsSpinner.Adapter = domainsAdapter;
                domainsSpinner.SetSelection(0);
            });
        }

        private void SetPasswordHintTextColorTo(string hex)
        {
            Password.SetHintTextColor(ColorConversion.ToColor(hex));
        }

        private void FocusPassword()
        {
            ShowKeyboard(Password);
        }

        private void DisableRegisterButton()
        {
            RunOnUiThread(() =>
            {
                Register.Enabled = false;
            });
        }

        private void EnableRegisterButton()
        {
            RunOnUiThread(() =>
            {
                Register.Enabled = true;
            });
        }

        ///////   EVENTS    ////////
        /// <summary>
        /// Domains dropdown item select event
        ///  This method stores the selected domain text in a variable and if the selected domain is first item, then
        ///  store null in variable.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event args.</param>
        private void DomainsSpinner_ItemSelected(object sender, EventArgs e)
        {
            // The event args are cast to the spinner's ItemSelectedEventArgs, which carry the
            // chosen view and position.
            Android.Widget.AdapterView.ItemSelectedEventArgs args = (Android.Widget.AdapterView.ItemSelectedEventArgs)e;
            spinnerSelectedView = args.View as TextView;
            // Position 0 is the hint item, so it clears the selection rather than storing the hint
            // text.
            if (args.Position > 0)
            {
                // The stored value is the display text from the adapter, not the dictionary key.
                // GetSelectedDomain converts it back.
                SelectedNtDomainText = (string)domainsSpinner.Adapter.GetItem(args.Position);
            }
            else
            {
                SelectedNtDomainText = null;
            }
        }
        private void ChangeButtonType(RegistrationType type)
        {
            // Both registration types set the same button text.
            switch (type)
            {
                case RegistrationType.Login:
                    Register.Text = "Sign In";
                    break;
                case RegistrationType.Register:
                    Register.Text = "Sign In";
                    break;
            }
        }

        public override void ShowLoading(String msg = null)
        {
            RunOnUiThread(() =>
            {
                // Shows the overlay only when no message is passed. A call with a message leaves
                // the overlay as it was.
                if (msg == null)
                {
                    loadingLayout.Visibility = ViewStates.Visible;
                }
            });
        }

        public override void HideLoading()
        {
            RunOnUiThread(() =>
            {
                loadingLayout.Visibility = ViewStates.Gone;
            });
        }


        private void Password_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // The keyboard's Go action submits through the same path as a tap on Register,
            // including validation.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Go)
            {
                Register_Click(null, null);
                HideKeyboard(Password);
            }
        }

        public override void OnBackPressed()
        {
            // Finishes this screen and then opens the login screen with ClearTop, in Register
            // mode, using a fade animation.
            Finish();
            LogInScreen(null, null);
        }

        /// <summary>
        /// Opens the login screen with ClearTop and a fade, but does not finish this activity
        /// itself. The back arrow uses this directly, while OnBackPressed finishes first.
        /// </summary>
        private void LogInScreen(object sender,EventArgs e)
        {
            RunOnUiThread(() =>
            {
                var intent = new Intent(this, typeof(LoginViewcontroller));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("registerType", EnumConversion.ConvertToString(RegistrationType.Register));
                StartActivity(intent, ActivityOptions.MakeCustomAnimation(this, Resource.Animation.fadein, Resource.Animation.fadeout).ToBundle());
            });
        }
        /// <summary>
        /// Hides the keyboard, If User touches on any other parts of the UI
        /// </summary>
        /// <param name="v"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool OnTouch(View v, MotionEvent e)
        {
                // Returns false so the touch is not consumed and the touched view still handles
                // it.
                HideKeyboard(v);
                return false;
        }

        ////////// CORE METHODS FOR VC ////////
        /// <summary>
        /// INITIALIZE THE VARIABLE VARBIABLES AND INSTANCES
        /// </summary>
        public void InitializeViewController()
        {
            domainsDictionary = new Dictionary<string, string>();
        }

        /// <summary>
        /// Drops the dictionary. Methods that read domainsDictionary need InitializeViewController
        /// or OnViewControllerResume to run again first.
        /// </summary>
        public void DeInitializeViewController()
        {
            domainsDictionary = null;
        }
        /// <summary>
        /// Gets the domains names as List<string>
        /// at first index, the text will be "Select NT Domain" to show in the Domains Dropdown
        /// </summary>
        /// <returns> list of domain domains as a string </returns>
        private List<string> GetDisplayDomains()
        {
            // For domain values [vA, vB], the list is ["Select NT Domain", vA, vB]. Every index
            // lookup in this class assumes this one-item offset.
            List<string> displayDomains = domainsDictionary.Values.ToList();
            displayDomains.Insert(0, "Select NT Domain");
            return displayDomains;
        }

        private void OnViewControllerResume()
        {
            try
            {
                Domains dd = new Domains();
                // Reads the domains already stored on the device.
                domainsDictionary = dd.GetAllDomains();
                // With stored domains, it fills the spinner, preselects the stored domain in Login
                // mode and logs the login attempt. Without them, those steps wait for the download
                // listener's Running status.
                if (domainsDictionary.Count > 0)
                {
                    UpdateDomainsDropDownUI();
                    FillUserNameDomain();
                    LoginAttemptMethod(UserId, "1", UserAgent);
                }
                else
                {
                    ///Need to start the Domains Download here..
                    DownloadBaseTablesTask task = new DownloadBaseTablesTask();
                    PostRequestData PushdomainsModel = new PostRequestData();
                    // ActId is set to 1 on the download request.
                    PushdomainsModel.ActId = 1;
                    task.StatusListener += DomainsDownloadTask_StatusListener;
                    task.ExecuteinThreadPool(PushdomainsModel, null);
                }
            }
            catch (Exception exception)
            {
                Debug.SendToServer(exception);
            }
        }
        /// <summary>
        /// Validates the login form in the Employee Signin screen.
        /// Validates the domains and password of the user.
        /// </summary>
        /// <returns>a boolean, true if all fields are successfully validated, else false.</returns>
        private bool ValidateLoginForm()
        {
            bool isValid = false;
            try
            {
                // The password is checked first, and only one alert is shown per attempt. A
                // whitespace-only password counts as missing, and the alert's callback moves focus
                // back to the password field.
                if (string.IsNullOrWhiteSpace(GetUserPassword()))
                {
                    SetPasswordHintTextColorTo(Constants.Text.RedColor);
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.InvalidNTPwd, () => FocusPassword());
                    isValid = false;
                }
                else if (!IsDomainsDataValid())
                {
                    // Colors the spinner's selected view red. If the spinner has not yet reported
                    // a view, this throws, and the catch below leaves isValid false.
                    SetSpinnerPlaceHolderToColor(Constants.Text.RedColor);
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.InvalidDomain, null);
                    isValid = false;
                }
                else
                {
                    isValid = true;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
            // Also false when any check throws.
            return isValid; 
        }
        /// <summary>
        /// This method handles the registration and Login AD authentication depending on the route.
        /// </summary>
        private void RegisterHandler()
        {
            try
            {
                // Register mode sends the domain key, the trimmed user id and the encrypted
                // password in the model, and repeats the encrypted password under "pwd" in the
                // parameters.
                if (registrationType == RegistrationType.Register)
                {
                    ADRequestData registerModel = new ADRequestData();
                    registerModel.NTDomain = GetSelectedDomain();
                    registerModel.NTId = UserId.Trim();
                    registerModel.NTPwd =Crypto.SimpleEncryptWithPassword(GetUserPassword());

                    Dictionary<string, object> parameters = new Dictionary<string, object>
                    {
                        ["pwd"] = registerModel.NTPwd
                    };
                    RegisterUserTask registerTask = new RegisterUserTask();

                    registerTask.StatusListener += RegisterUser_StatusListener;
                    registerTask.ExecuteinThreadPool(registerModel, parameters);
                }
                else
                {
                    EmployeeData empData = EmployeeData.GetInstance();
                    // In Login mode, an active record (ADStatus 0) for a different NT id prompts
                    // the user. The unregister call runs only from the alert callback, and the
                    // authentication below is not started for this attempt.
                    if (registrationType == RegistrationType.Login && empData.ADStatus == 0 && !string.IsNullOrEmpty(empData.EmpNTId) && empData.EmpNTId != UserId.Trim())
                    {
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.OldLoginPromptd1 + empData.EmpNTId + Constants.Text.OldLoginPromptd2 + UserId.Trim() + Constants.Text.OldLoginPromptd3, () =>
                        {
                            PostRequestData unregisterInput = new PostRequestData();
                            unregisterInput.UnRegisteredReason = "Device logged with different user id";
                            UnregisterTask task = new UnregisterTask();
                            task.StatusListener += UnRegisterUser_StatusListener;
                            task.ExecuteinThreadPool(unregisterInput, null);
                        });
                        EnableRegisterButton();
                        return;
                    }
                    // The trimmed user id is written into the employee singleton before
                    // authentication starts.
                    EmployeeData empData1 = EmployeeData.GetInstance();
                    empData1.EmpNTId = UserId.Trim();
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // When the field is empty, it falls back to the stored employee password. The
                    // form validation normally rejects an empty field before this point.
                    if(GetUserPassword() == null || GetUserPassword() == "")
                    {
                        parameters.Add("pwd", Crypto.SimpleEncryptWithPassword(empData1.EmpPwd));
                    }
                    else
                    {
                        parameters.Add("pwd", Crypto.SimpleEncryptWithPassword(GetUserPassword()));
                    }
                    // When the selection cannot be mapped back to a key, it falls back to the
                    // stored employee domain.
                    if (GetSelectedDomain() == null || GetSelectedDomain() == "")
                    {
                        parameters.Add("domain", empData1.Domain);
                    }
                    else
                    {
                        parameters.Add("domain", GetSelectedDomain());
                    }

                    AuthenticateUserTask authenticationTask = new AuthenticateUserTask();

                    authenticationTask.StatusListener += Authenticateuser_StatusListener;
                    // The first argument is null. The authentication task receives only the
                    // password and domain through the parameters dictionary.
                    authenticationTask.ExecuteinThreadPool(null, parameters);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        private void UnRegisterUser_StatusListener(CustomTask<PostRequestData, string> arg1, CustomTaskStatus arg2)
        {
            try
            {
                // Started and Ended toggle the overlay. Errors show an alert and hide it. Success
                // hides the overlay and reopens the login screen in Register mode.
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        HideLoading();
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Running:
                        break;
                    case CustomTaskStatus.Success:
                        HideLoading();
                        LaunchLoginScreen();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        private void DomainsDownloadTask_StatusListener(CustomTask<PostRequestData, AppSSFormsData> task, CustomTaskStatus status)
        {
            try
            {
                // The listener reacts to the download's progress rather than its success. A
                // Running update whose message is DomainsDownloaded reloads the domains from
                // storage and continues with the same steps the resume path uses when domains
                // already exist.
                switch (status)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        HideLoading();
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Running:
                        if (task.Result.Message == Constants.Text.DomainsDownloaded)
                        {
                            Domains dd = new Domains();
                            domainsDictionary = dd.GetAllDomains();
                            UpdateDomainsDropDownUI();
                            // This starts the login attempt, whose success sets the last selected
                            // domain. Unlike the resume path, FillUserNameDomain is not called
                            // here.
                            LoginAttemptMethod(UserId, "1", UserAgent);
                            HideLoading();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        private void Authenticateuser_StatusListener(CustomTask<ADRequestData, EmployeeData> arg1, CustomTaskStatus arg2)
        {
            try
            {
                // Ended and SuccessFailed re-enable the button. Exception, NoConectivity and
                // Failed only show an alert and hide the overlay.
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        HideLoading();
                        EnableRegisterButton();
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Running:
                        break;
                    case CustomTaskStatus.Success:
                        // The module sync is started without a status listener and is not awaited.
                        // Navigation to the home screen proceeds at once.
                        SyncSSModulesTask syncSSModulesTask = new SyncSSModulesTask();
                        PostRequestData postRequestData = new PostRequestData();
                        postRequestData.isSelfServeApps = 0;
                        syncSSModulesTask.ExecuteinThreadPool(postRequestData, null);
                        HideLoading();
                        EnableRegisterButton();
                        LaunchHomeScreen();
                        break;
                    case CustomTaskStatus.SuccessFailed:
                        EnableRegisterButton();
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.AuthenticationLoginFailed);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        private void RegisterUser_StatusListener(CustomTask<ADRequestData, EmpAndNotificationsInfo> arg1, CustomTaskStatus arg2)
        {
            try
            {
                // Every terminal status re-enables the button except Success, which leaves the
                // screen through LaunchHomeScreen.
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        HideLoading();
                        EnableRegisterButton();
                        break;
                    case CustomTaskStatus.SuccessFailed:
                        EnableRegisterButton();
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.AuthenticationRegFailed);
                        break;
                    case CustomTaskStatus.Exception:
                        HideLoading();
                        EnableRegisterButton();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        break;
                    case CustomTaskStatus.Failed:
                        HideLoading();
                        EnableRegisterButton();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        break;
                    case CustomTaskStatus.NoConectivity:
                        HideLoading();
                        EnableRegisterButton();
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        break;
                    case CustomTaskStatus.Running:
                        break;
                    case CustomTaskStatus.Success:
                        SyncSSModulesTask syncSSModulesTask = new SyncSSModulesTask();
                        PostRequestData postRequestData = new PostRequestData();
                        postRequestData.isSelfServeApps = 0;
                        syncSSModulesTask.ExecuteinThreadPool(postRequestData, null);
                        // Passes the notification sync list from the register response to a
                        // separate background task that saves it.
                        new SaveNotificationsInfoAfterRegisterationTask().ExecuteinThreadPool(arg1.Result.Data.mainNotificationsSyncList);
                        HideLoading();
                        LaunchHomeScreen();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Logs a login attempt for the given id. Callers pass user type "1". The mobile-browser
        /// flag is the string "true", the IP address is empty and the version comes from the
        /// configuration constants.
        /// </summary>
        private void LoginAttemptMethod(string LoginId, string userType, string userAgent)
        {
            AddLoginAttemptsLog loginAttemptsLog = new AddLoginAttemptsLog();
            var loginUserAttemp = new LoginUserAttempInfo();
            loginUserAttemp.UserId = LoginId;
            loginUserAttemp.UserType = userType;
            loginUserAttemp.IsMobileBrowser = "true";
            loginUserAttemp.UserAgent = userAgent;
            loginUserAttemp.IPAddress = "";
            loginUserAttemp.AppVersion = Constants.Configuration.AppVersion;
            loginAttemptsLog.StatusListener += LoginAttemptMethodTask_StatusListener;
            loginAttemptsLog.ExecuteinThreadPool(loginUserAttemp, null);
        }
        private void LoginAttemptMethodTask_StatusListener(CustomTask<LoginUserAttempInfo, LoginUserAttempInfoOut> task, CustomTaskStatus status)
        {
            try
            {
                // Started shows the overlay, and Ended leaves it as it is. On Success,
                // UpdateDomainsDropDown hides it on every path, and the error and SuccessFailed
                // cases hide it directly.
                switch (status)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Running:
                        break;
                    case CustomTaskStatus.Success:
                        var respondatas = task.Result.Data;
                        // The adapter is reset to the hint item first. UpdateDomainsDropDown then
                        // rebuilds it and selects the returned domain, unless ADStatus is 1 or the
                        // returned domain is empty.
                        UpdateDomainsDropDownUI();
                        UpdateDomainsDropDown(respondatas.LastSelectedDomain);
                        LastSelectedDomain = respondatas.LastSelectedDomain;
                        break;
                    case CustomTaskStatus.SuccessFailed:
                        HideLoading();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

    }
}
