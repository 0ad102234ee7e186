/*
 * Shapes the login exchange for users without an employee record. The plain input holds the login
 * id, OTP, password, password key and captcha text, and a wrapper holds the request as one
 * EncInput string. The reply holds creation status, ids, contact details, state, session key and
 * token, and captcha and QR image paths.
 */
namespace FenroLin.Models
{
    public class NonEmployeeLoginInput
    {
        public string UserLoginId { get; set; }
        public int OTP { get; set; }
        public string Generated_By { get; set; }
        public int Generated_By_User_Type_ID { get; set; }
        public string LoginPassword { get; set; }
        public string LoginPasswordKey { get; set; }
        public string CaptchaText { get; set; }
    }
    public class NonEmployeeLoginInputEncrypted
    {
        public string EncInput { get; set; }
    }
    public class NonEmployeeLoginOutput
    {
        public int IsCreated { get; set; }
        public string RetMessage { get; set; }
        public int NonEmployeeId { get; set; }
        public int OTPId { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string UserFullName { get; set; }
        public int NonEmployeeState { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
        public string CaptchaText { get; set; }
        public string CaptchaImagePath { get; set; }
        public string QRCodeImagePath { get; set; }
    }
}
