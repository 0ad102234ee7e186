/*
 * Records a login attempt's user, client and network details, all as strings. It also defines an
 * internal reply shape holding the user id, response text, an integer IsHRMSId and the last
 * selected domain.
 */
using System;

namespace FenroLin.Models
{
    public class LoginUserAttempInfo
    {
        //Input Params Model Starts
        public String UserId { get; set; }
        public String UserType { get; set; }
        public String IsMobileBrowser { get; set; }
        public String UserAgent { get; set; }
        public String IPAddress { get; set; }
        public String AppVersion { get; set; }
        //Input Params Model End
    }

    class LoginUserAttempInfoOut
    {
        public string UserId { get; set; }
        public string ResponseText { get; set; }
        public int IsHRMSId { get; set; }
        public string LastSelectedDomain { get; set; }
    }
}
