/*
 * Checks a non-employee's password and, if it is accepted, stores the account and opens the
 * pending QR form. Sign-in and forgot-password both send the login id from the intent, wrapped by
 * EncryptedInput. The sign-in reply goes to ValidatePassword_StatusListener, which treats
 * NonEmployeeState 1 as a refusal. The forgot-password reply only triggers an alert.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using FenroLin.Models;
using FenroLin.Tasks;
using FenroLin.ViewControllers.MyQR;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Login
{
    /// <summary>
    /// The non-employee password screen; the splash hands it the login id in "UserName".
    /// </summary>
    [Activity(Label = "NonEmployeeSignInController")]
    public class NonEmployeeSignInController : CustomAppCompactActivity
    {
        /// <summary>
        /// Read once from the intent. It is used in the welcome text, in both requests and in the
        /// stored account.
        /// </summary>
        string UserId;
        EditText Password;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            UserId = Intent.GetStringExtra("UserName");
            SetContentView(Resource.Layout.non_employee_sign_in);
            FindViewById<TextView>(Resource.Id.welcomeUserNameTxt).Text = "Welcome " + UserId;
            Password = FindViewById<EditText>(Resource.Id.txtNonEmpPassword);
            FindViewById<Button>(Resource.Id.btnNonEmpSignIn).Click += SignIn_Click;
            FindViewById<Button>(Resource.Id.btnForgotPassword).Click += ForgotPassword_Click;
        }

        /// <summary>
        /// The id and password go encrypted as one JSON text, as the daily password check sends them.
        /// </summary>
        NonEmployeeLoginInputEncrypted EncryptedInput(NonEmployeeLoginInput input)
        {
            // Serializes the input to JSON and encrypts that text with
            // Crypto.SimpleEncryptWithPassword. The single resulting string becomes EncInput.
            return new NonEmployeeLoginInputEncrypted { EncInput = Crypto.SimpleEncryptWithPassword(JsonConvert.SerializeObject(input), null) };
        }

        private void SignIn_Click(object sender, System.EventArgs e)
        {
            // An empty or whitespace-only password is not sent.
            if (string.IsNullOrWhiteSpace(Password.Text))
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.UserPwdValidation);
                return;
            }
            var task = new NonEmployeeValidatePasswordUserTask();
            task.StatusListener += ValidatePassword_StatusListener;
            task.ExecuteinThreadPool(EncryptedInput(new NonEmployeeLoginInput { UserLoginId = UserId, LoginPassword = Password.Text }), null);
        }

        private void ForgotPassword_Click(object sender, System.EventArgs e)
        {
            // The request carries only the login id, so LoginPassword keeps its default in the
            // JSON.
            var task = new ResendOTPForgotPasswordUserTask();
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Success)
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.NonEmpOTPEmail);
                else
                    CustomAlert.ShowFailure(this, status);
            };
            task.ExecuteinThreadPool(EncryptedInput(new NonEmployeeLoginInput { UserLoginId = UserId }), null);
        }

        /// <summary>
        /// A valid password (state other than 1) is kept in the non-employee account, and the QR flow opens as the splash opens it.
        /// </summary>
        private void ValidatePassword_StatusListener(CustomTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput> task, CustomTaskStatus status)
        {
            // Any status other than Success goes to ShowFailure and stops here.
            if (status != CustomTaskStatus.Success)
            {
                CustomAlert.ShowFailure(this, status);
                return;
            }
            var reply = task.Result.Data;
            // A successful call can still refuse the login when NonEmployeeState is 1.
            if (reply.NonEmployeeState == 1)
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.AuthenticationLoginFailed);
                return;
            }
            // The password is stored exactly as typed, together with the id, token and key from
            // the reply.
            var account = new EmployeeData { NonEmpLoginId = UserId, NonEmpPwd = Password.Text, NonEmpId = reply.NonEmployeeId.ToString(), UserToken = reply.UserToken, FenroLinKey = reply.FenroLinKey, ADStatus = 1 };
            // If saving fails, nothing further happens and this screen stays open.
            if (CredentialsStoreImplementation.SaveNonEmployeeAccount(account))
            {
                // The cached EmployeeData instance is reset after the save. This screen then
                // closes and the pending form opens on the UI thread.
                EmployeeData.ResetInstance();
                RunOnUiThread(() =>
                {
                    Finish();
                    StartActivity(new Intent(this, typeof(MyQRPendingFormViewController)));
                });
            }
        }
    }
}
