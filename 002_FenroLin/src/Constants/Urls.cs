/*
 * Holds the app's endpoint addresses and related values as static read-only strings, grouped by
 * feature under short labels. Most entries are opaque encoded text, and a few are plain https
 * addresses that can be used directly. Callers read fields by name; there are no methods and no
 * instance state. The fields are set in the order they appear when the class is first touched.
 * GetAppThemeBaseUrl copies CloudURI, and CafeFallGetLatest is computed by calling
 * Crypto.SimpleEncryptWithPassword, so a throw from that call makes every field of the class
 * unreadable.
 */
using System;
using MimeRo.Utils;

namespace Constants
{
    /// <summary>
    /// A static class cannot be instantiated, and readonly stops reassignment after type
    /// initialization. The fields are static readonly rather than const, so their values are read
    /// from this assembly at run time and are not copied into calling assemblies when those are
    /// compiled. If a field initializer throws, each later access to any member raises
    /// TypeInitializationException for the rest of the process.
    /// </summary>
    public static class URLS
    {
        
           /// <summary>
           /// Starts with the applinks: prefix rather than an http or https scheme, so it is not an
           /// address to request. It is a plain literal, not encoded like most entries below.
           /// </summary>
           public static readonly string DeeplinkUrl = "applinks:deeplinks.example";

/// <summary>
/// Like most entries here, this value shows no readable scheme or host, so it cannot be used as an
/// address in the form stored. It must be converted before a request is built. Nothing checks the
/// literal when the class loads, so a mistyped or truncated value only fails where it is read.
/// </summary>
public static readonly string DigiShelfBaseUrl = "FluHa4cxisdb7x4dRQWclGmQiV9LKmQfqnTpbw/GZIt8gIpeE99kWBAE6VRp91RiV+WTNyxE7P2eqVs9pluy2KtOpZvvFUrEK51orc2LXOd0KQ==";

        /// <summary>
        /// The encoded values contain '/', '+' and '=' characters. These are reserved in URLs, so
        /// such a value would need percent-encoding if it were ever placed inside a query string
        /// unconverted.
        /// </summary>
        public static readonly string DigiShelfFetchResume = "EMYH+Mn6Xv1XmuoOkOVULvonorHkbB55IbJUHjM5SCH0JW0cHeGKonHU/jMzsAYhxp6JNNQn615oX4hMzXOok+1bANpT9z3KQLNvmzvv";

        /// <summary>
        /// GetAppThemeBaseUrl further down is initialized from this field. Static initializers run
        /// top to bottom, so this declaration must stay above that one.
        /// </summary>
        public static readonly string CloudURI = "jwZD5A9fn1zCOZWuWsRXoYIht//qXQGs3eiu+0z8SSfCrOhN1t+l2hxH2ELjgWZR+Ddlq99RXutAhZJcieaTkh5c1NclC1c/v//rk7w+f0MgN9wGbB3q8qM+JQ==";
    public static readonly string SSImageUrl = "XtBroV4tm0KODCqv75CMMVTpmE+itI2/CBn6F1+MI4htjlTn0QEoW+yAtb2M9asjvsKsZcDSVWi3Z1oKafHQtu25BUwilobBvCeC0U7RFAmwWSu0utyGRYgmHmN38B8yZaMu7eoDJvF9V+Jq8Q==";  
        /// <summary>
        /// A plain https address that can be requested as written, unlike its encoded neighbours.
        /// Its path differs from the other plain notifier.example addresses below.
        /// </summary>
        public static readonly string UpgradeURI = "https://notifier.example/TestFenroLin";

        /// <summary>
        /// Stored in the same encoded form as the addresses around it. Replacing it means supplying
        /// a value in that same form, since nothing here converts or checks it.
        /// </summary>
        public static readonly string domainsEnDecKey = "+IF3VOBXPIPqWg4nRN9JY5hBTXKKTncbIW8B27aimc3sG7thAQ+gJisoU+SqMv9UI+JaJHw/MbOI35Jc";

        /// <summary>
        /// A separate entry from domainsEnDecKey. Changing one leaves the other untouched, and
        /// neither is read anywhere in this class.
        /// </summary>
        public static readonly string applicationsEnDecKey = "EzcgsD+RRdBJYWgiQFDIZTja+kNHc8pQDvqa65BBuvIBASxfn2ANHNDodswnx7dKvNWLmuse6woeZieL";

        public static readonly string domainsURI = "dtPswnhGW0I6+dEVTIu5PfN4l7zNKMt1+0WttEA4C8knrMCRpmGJfbBpTV99vrt6sO4apTNM0w==";

        public static readonly string syncTableURI = "eJjU8M8cSJCR7Qoc2HWuOC3RitpEBoMj2AI2N8Cq/e3aT+zp4gt15Pcb2+9qc1t5agxshTwMGrf5IUsek4w=";
        
        public static readonly string adAuthURI = "YarltSC7w8HMUAxMYWdH93bUiCbqzIt4WAbRUxpBB+Bjt0vu9T90QMOAjukt4zJvRu/0qjzy4BQhX+I=";
        public static readonly string appURI = "N2DZdjzw3hPqZNMjZ/01keZ0hd+xJbD1w4LqiNY4KlfoeA6CTWatGJ+RVWQYuCgjQjFFaIOcRHXQ8bjD";
        public static readonly string actionsURI = "dF+aoSUU2TBjtdiHVeAm3KYzCQ/XIKK6K41Vs1Do8UPc6kawMo7BFCsGy2LeVauidK2kgbMqsg==";
        /// <summary>
        /// Shares its group with the archive and trash entries on the next two lines. Each of the
        /// three holds its own value, so changing one does not affect the other two.
        /// </summary>
        public static readonly string notifiSyncURI = "IHQymE2Wn19dNvqkgW742qe7e6D/PclrBDQjmGiHkQh5guu66B2bSyHqj04/uvKVP33U3nboEuj5MDS4Z0C24/suaeNoimKjtCxSCOk=";
        public static readonly string notifiSyncArchiveURI = "F1fAmXrO8bikH4/xb2TzsyMg5gZvW/P+3pkIMBidTAFYmox+5Wql2wbTuHeK1R8BW4njk7Rbhw3dWTotQF4647o9VYzYpitmaejoegc=";
        public static readonly string notifiSyncTrashURI = "gCtFfKw6DX+3rGr05Ua0lxzI0bqeH9PnRUL7zD9VgFf4X7UpOsQ7gzuGTE6RTmR7zRcootEWfAZpCJFbfPQ8SfbMFpql2B8XDhAg";
        public static readonly string readNotifiURI = "05oozcw9QcdNukscgAJTUGgnnww0aYsDfNuLjZSVl9emxwzYQw3fYbDo/tA5ZdFCQTu43i6sTneQTFEziFiaGg==";
        public static readonly string deleteNotifiURI = "KZ460aq7RZbnb/R+uK9GHTau46MNeFB76H4tiEkEbArEvPaX/f7E3FW2Rtv2sdX+Hh/U9Ur3gnSbLHX+miXsRBD7Fw==";
        /// <summary>
        /// Each entry in this run is an independent value. Adding an endpoint means adding a field
        /// with a value in the same encoded form, because callers convert whatever string they
        /// read.
        /// </summary>
        public static readonly string updatePushRegIdURI = "0QDMIEzk2WVWByMG+gwdW4vxEVEBIegtGAW8LYzCkFTxjJjelcjhC1/nBaW93S/dTSOdClOW7WcGbIkTkWKtg7tOlnvMutG3";

        public static readonly string unregisterURI = "7dWun5wNoh1fBs1do555FoPCmHH2AJdgurqBVht6eC/tjrJDEVaucg+tPSpPOIMHhVNrWEO6CzaBh/kT1QI=";
        /// <summary>
        /// GetForms & GetControls
        /// </summary>
        public static readonly string AppActionSSFormAndControlsURI = "L51Y1Jh+kaVCJKOHCarpGfU7g4IGrguhLFr/320cB9i3ZFgm5ve5DNfb4BWOzXS93q5UONVolydMuL3vOmTEq02xMel5r6TXH9fD";
        /// <summary>
        /// Reading and posting actioned info use separate fields. The two posting variants on the
        /// following lines are also distinct values, so editing one does not change the others.
        /// </summary>
        public static readonly string GetUserActionedInfoURI = "UxsjJ9W18V+EHrTNE7otZAIQ4WyIgJxLlDMyVU54F7CK/cv9gVA8uRjxDJeKDDwpOvMGcgZyZ5x557UxLt3Rj/8ndQ==";
        public static readonly string PostUserActionedInfoURIWothoutFiles = "OsVexMFDQ0Y4/L2jP6WwQjZhGRx31Dky3IGLtuaW7EG8ddiyJ2zhudw3yk+ycPZN6slFmz0JSIblnGO6aYiC+QjzzJs=";
        public static readonly string PostUserActionedInfoURI = "ZAo00PaFt6Sg71vOphy8jQfCe+l6EJVlNzW3A8TKXCyBTRF9fgIU9QLmZKWtB8g1bW3/igmIgK8WOYvcSg/b9ivvn9aQIEA=";
        public static readonly string GetAllEmpListURI = "q6WXkKwnZjICme1rbVc/R3tiHVIELyz/xatlTR44qn2VZPMp1vBgSCgCjMb2gkuXTN2W+lJukf9JRL6TkQ==";
        public static readonly string GetUserNotificationFilter = "AtfxRAKmhgr3CD+oeiEEpgkWU2e2mHYCgKDnyx11dE28cZomghid2S4lzL+gI0JR9daEXcvGFds6dGazkD5h2ePLYgWWGuKo2w==";
        public static readonly string UpdateUserNotificationFilter = "zJuTsOYSdjaW851Tn0l4MBogxJF1fHYHBpNdOT34FxUijZnzjSzQPZcA45cXaoudavy/Fnjv10BN6RrigQQB2LrzKX7MuAuqq8+xNA==";

        /// <summary>
        /// This entry and the next four carry the NonEmployee prefix. Each holds its own value, and
        /// this class imposes no order in which they are used.
        /// </summary>
        public static readonly string NonEmployeeResendOTPorForgotPassword = "Ncr5DT9LZjAB22w3hP9BulRLICf0FEBZ+mMp/H6DQXjiZEiMGlnRIQQeuBx0vOb7vMppn4bBlsbiGKNUCamFQ8Wdd7sUrvy622a/rr9HG9Lqtf0Q";

        public static readonly string NonEmployeeValidateOTP = "y34xbi13UyXUhHvqtjD/djIAZ6R8cGy79bUspJBqu7Xqdnj3l85X7Dlk6sacN0r0p/vauSwWtl3xBuN6b+F+oM1Vu45syA==";

        public static readonly string NonEmployeeSavePassword = "WaCIAw2jicAwHhofVvhVSt2EUymOx+5GM9bVIuQBG5y0+1k3Oo0kL49VoXbmv5E83ZDlhwE1gPZh6YtmolOKFom8F9okkNl=";

        public static readonly string NonEmployeeValidatePassword = "spXyqvWnGqzYC8hdB9pEUBFGD+58ckYPrFLBMpX+aXTC1d2xe/OBMht1rVvCTPpPRCLD/ip/dJA2jubNS/B40HEEMguD0mdLGpN6";

        public static readonly string NonEmployeeGetCurrentState = "PGIB4J/mjJ3KvJg7bUulFA2soAgmIHwdwzOz6bTV85PEm2GRJhs5gyePngy/8p1360xDoZ4JmtIeVAML4DAoMyiAv8CXhtYiOCo=";

        public static readonly string AddLoginAttempLog = "Xk9g0gNdjnaFv8pDv92P5+NHuy8jSJzoI8ZTZ3d0dkU8RvY8sGs1luPHWM6n4Bx78kd6W1W+Li5y5T5FWlJTfsU=";

        /// <summary>
        /// This run of notification entries follows the same pattern. Each is an independent
        /// encoded string, and none refers to another field, so any of them can be reordered
        /// without changing initialization.
        /// </summary>
        public static readonly string ADAuthAndBaseNotifications = "VbhUWWwPSM0+3gGsaaJq5LRTXALnvK4UprZSsPeppjlAL8gP0K6UYcr0jaYihPU1a1B2MSH5R0MWuhYwqyFPrzhS/ZCyaMbjuTB=";
        public static readonly string GetNotificationContent = "Jg/SRWLfPGvHTegwGeOVofdVXVGFxk4TNNtDqflcO40DROiiiR9CQJaUwIOqJ6Ih2O95/SGqtycku4NgU1L8gFjFoHzU5Q==";
        public static readonly string DeleteNotifications = "hBx8Zp6ORPrnKTdU3Fa16Igtza6KY8UsGtpjubkRo3f31AvdlP/ircDpTTXZngoGtSxEXMsjq2BPmmeSdhkqjft4Nts+axA=";
        public static readonly string GetMainNotifications = "vTEFHfyF/vU1d7QbRX7abrh0MK5Wg7fvslcaSKnm5vnh7wz0wZ2KWvZp710KgCGmn1DokWf53RLU43RMrpSAlmCfOso=";
        public static readonly string GetArchiveNotifications = "RAzp+YuPvxA9G97Yb9ml87AZVKSLGXCmHJU8wipcwbPbnPXAErmqd+vzzFVc8DVqrOl4t5s2b2P3sSEMRKSy3wrzhIAyZ9g=";
        public static readonly string GetTrashNotifications = "tjJ/EJYeYpqTk3PFRDbqP3NBWKhliEuXeZA5ldMiXTk5o4FFj/LdoDcEfzcN+9Cpf7oQzWS4LAyfVBXcOjICdwoXwb/h";
        public static readonly string UpdateReadStatusByIds = "Q6Tcbg85XiVHO6PP29rAwI+OZI9Qo+WsE/Ok8lXAPXCO3TmRni2lAT83VvcOMCtShXkvrNm3e1Fr4E6MRaAt7iFRKM+e";
        public static readonly string UpdateUserNotificationLimit = "yColCDN57Zb++UzgGGSM+Yup9n7tS9uEcJByJBUfC8oi0WmhajuxiMY8WddFIHvwTOpzpTbBAIKhCIo/1XjfXlAJbpzZkCmoyBS7";
        public static readonly string GetSettingsInfo = "urtOPCZRHxIV97qBfHbMOLFaT4q+SYjg+9n6l2gtJGkBCuaCZNUvvvsN2nunYtPj/lvtTqraWtM/I7CM6RIR";
        /// <summary>
        /// The resync fetch entry and the resync status entry are separate values. Changing one
        /// does not change the other.
        /// </summary>
        public static readonly string GetReSyncAllNotifications = "W7U9zlodCYLg2VyNDt6jCzUG3N8GOL6OD1mwGg2t9HxvQWSTlJePW7dB/9mVuuvgwLVHI2ynWMOgw1aP8TgNuHoLCQ==";
        public static readonly string UpdateReSyncStatus = "VFPUOhkiWXynqMJwRKu0ZhYRKVrctiV97KcIpLp2DEiCHEX2wBowrUelAYo7m+qpUO14OZVkCPi2Y9XDtdWU4Tvd";
        public static readonly string GetAckNotifications = "6uOsmNpTJCaFaAP8JwBnYgCaYWLyrJFZ0+B851K9R2o9knybc138NGivuyBY8QX4KJU1eJrH/tF805IOxMDchs7hAQ==";
        public static readonly string ChatGetEmployeeMaster = "PxRT0FGfcAnjU+KqhaPrkJ715TxfajLTJMOlx4d11gubMHkDhLALkGtqchrvSTzConoPGuzOKkQAGQR4C3Ck5V1jpwvc";
        /// <summary>
        /// Outlook Online Instance //
        /// </summary>        
        public static readonly string OutlookURL = "https://outlook.office365.com/EWS/Exchange.asmx";
        
        /// <summary>
        /// Cafetaria//
        /// </summary>
        public static readonly string GetCafeCounterMaster = "pPCFTIuDyheuPxbavCduys2fmc13m6XqR3X4Fosk4UNdqBNeBhy9gcN0q9aSqZXkf5yJEESwMzjf2br1nA6dE7dtvIk=";
        /// <summary>
        /// Sits under the Cafetaria label together with the counter master entry above it and the
        /// feedback entries on the next two lines. All of them are encoded literals.
        /// </summary>
        public static readonly string GetCafeRatingMaster = "yiFI1gTAh+jcvenLhEd8v3zH9hQhLBKAcgznSURsvf+H8DSeHIi/erlZdJT/3+29jJC1YVwJgzmm8DXMBXt/hCJvRg==";
        public static readonly string CafeFeedinfoMaster = "MjosWgbFInc29yXfRj0Auvqzz/Z7FlaPF/CVO3IGNHx3p4MdbzuB80oYgPRR08bGjplpgZ7uB3lY1deEGh3Ne8iU";
        public static readonly string SubmitFeedback = "HzRXQdYWJcdbesQn1GhOzKQOz5QTTN32Q/lGpU4jNgqwpcl1sJXWZyAOs1aydxtgWvdGaGWMgXeZRTQEWvFyxA==";

        /// <summary>
        /// SafeTrax//
        /// </summary>
        public static readonly string SafeTraxAuthUserName = "FKrtV9FGiL6xyibisemwGeOtp8WaL07TVbi8yGB3ScmM6inVeiwXl0zWS4+ylY3PNecFBoDkrs8=";
        /// <summary>
        /// Belongs to the SafeTrax group, whose auth user name, password and realm entries are
        /// stored encoded like every address. A replacement value must be written in the same
        /// encoded form, or it fails only where it is read, not when the class loads.
        /// </summary>
        public static readonly string SafeTraxAuthUserPwd = "22MXLGxOh0hZNTrG4i5mJTlRUIfXcpHLIVRZePknbxl833OSxZV/fMC4/dnr+qGuZj8oOkOOarU=";
        public static readonly string SafeTraxAuthRealm = "D66hdt2F9nBfEcFraNQuXgj6lhdD1MmoGbU77nWhB4BxJXPReFR72/3rvuaiSZ8i6ZbOhbdrX7xZSmtSMw==";
        /// <summary>
        /// The SafeTrax base entry and the operation entries that follow are separate fields.
        /// Nothing in this class joins them.
        /// </summary>
        public static readonly string SafeTraxBaseURI = "oRT6W+yBKjqZVLnaHjPFEo0aOD4GDk7IUdY9U1lu/bQaVGUZiNxH1EWJsqMCmKONIkbYBb+EfaCUDwv48DPSHvbnAsWROA8RM+HhLD4=";
        public static readonly string SafeTraxAuth = "KdNCE3oQZen6RR9K5T/O2pkp4lua/Vj1NokDEwTA2+0lX7mewdyxbtuji62+XtutbkWyhw==";
        public static readonly string SafeTraxFetchTrips = "rZIEeMVSlQvf8QrQ9+NBQPErt0MtlXaHr1/bW6/SNRlpw3rLZDJUdBW03bI+ZuB+HujfUo7LYX/Q0z0=";
        public static readonly string SafeTraxSendSOS = "jKuCr0Xiqk9sTWRkajJe5W0+jNI4ogMmbwjIg0EvNNKaWbWCONF5I/KPhP/nFPBPQozozCR3HeNbYgxO0RUOyA==";
        /// <summary>
        /// The trip-cancel entry and the roster-cancel entry on the next line are distinct values.
        /// Editing one leaves the other as it was.
        /// </summary>
        public static readonly string SafeTraxTripCancel = "gkmP+2uCVUSeTt+nTVl6kX5ZPtvhK8MTxgcCB8BXig3tUuY4LQXJBucgn7hU0YGyX8Lt7ZUC/9Ca7hlXV9YzdoUIzg==";
        public static readonly string SafeTraxTripCancelRoster = "QpMjTXqHmcWVE2tw1nRbBDyTehluHUeS/UF0AOuorATSXmURHbxGusV5Y+IgTwsQYgAC3wcLfmPPlHxSnA==";
        public static readonly string SafeTraxFetchvehiclelocation = "NyK6XI7wzj/hX3l5FShkrdffyWkPbGxLCqJxBmaa76EDGJRfCDgyxGlD1Jvw79rUNu4IbBlqdThZNzjbshoXVu0HlDM=";
        public static readonly string SafeTraxLogLocation = "GhJqPqCffCfXePHTCBMaLHNxm4m6aXxj+mF7Tx6b3g9MVlnifNMEB+yzcIiLU+Q6bH7v8DmIrJqYLX4=";

        /// <summary>
        /// Transport Rating//
        /// </summary>
        public static readonly string TransportRatingExists = "kUUY3p77rmioqA0LIdmXhI/sqsF0fKhtSURwgr5aOtg2MkG6XsYkEEmudo8qr6wOJYDcnvErale64/jYSt1BKrCX+U4L";
        /// <summary>
        /// The transport rating entries here, like the SOS track and rank entries below, are plain
        /// encoded literals with no dependency on other fields.
        /// </summary>
        public static readonly string PostTransportRating = "RKZ40TGm+E/FVLw3VdMX5NFPjPw/EMrHCyruZGM75sZ7qrIceG+DE7Y9yyO+NbWzxkBmnaWQEkFy9MFAnBWX6QTCRw==";
        public static readonly string GetTransportAuthToken = "3uhfi6YqXZtqgjihT1CqQe3ibDrsmh0ZuHxwX4Z/OAoS/jcq7dthfP+k9pJyMm02SddnDOrFNjg6HruYq6vg/hI4p0Fl";
        public static readonly string AddSOSTrackData = "0xEQ7bJfn79kDg+lNKwcGuAjfVn/UYrn6j3LVJqWKBktRDStBTX/FOZnyBvgxFdQDw6+1PRG3/LFTmYuovnb";
        public static readonly string UpdateSelfserveRank = "hlilw6fRSswBTVIxQJhETjg8YLtsKIhd2v4ydbWwk0RkHjBUi0/73nOFspBFLwEhKSVb/j5blcaw2GddQdmlW6EtFA==";


        /// <summary>
        /// Profit Pals//
        /// </summary>
        public static readonly string EmployeePhotosBasePath = "HNuIkND6ZEyklkpoyg03184I1zFVqTFcd5BeAdNDgLBLcnbCvbnwYria8G8xamx5zadBZCIQMSIs/9D+CTJykSUTSJPEdXnKOUHkx+oMAYKprjvHFjLoC8F55ZAM330=";

        /// <summary>
        /// Belongs to the Profit Pals group introduced by the photo base path above. Each entry is
        /// converted on its own by whoever reads it.
        /// </summary>
        public static readonly string GetMyRefJobsByCategory = "mwpWJBPx4QlH9YwSL6kCf4WvJZKXdKeujuettRqaAVfb49ufjAebCu+XGDf41zGtR74Im2zTObIS4A3Z5F3+dI9OndnkXA==";
        public static readonly string GetProfitPalsDashBoard = "pUxSTVlo5Uj1Vx/lzFqyJerHiNtOKpYv65/rBShxbZM436UuwtM72lG+I7W6mxhW1QNELYFUwvvR1fLl8WPJaRbQM2giUg==";

        /// <summary>
        /// The trailing C in this name and the next is part of the field name and must be matched
        /// exactly by callers.
        /// </summary>
        public static readonly string GetProfitpalsCampByCatgC = "Jlj31vsg+GbD9I/imw7M538kD+4eJbUBM7lIxF06eMf13i1OvszPXdUDWewI+S75cfMfKP94IQGkpjlm6voZZTVweSCvEFUp";
        public static readonly string GetProfitpalsReferralsByIdC = "E2vgE9csUPt+wbXQ55GKtq/UuKRpFdPDuvWuBTVAHEKR3+CVHYq5Eos3lbQjfyQRM9PCDT69nD13/GvC481XEbq+BU1ZfzfOEuSa";
        public static readonly string GetMyRefJobDetailsByTitle = "f4Z4ZB2sYwTCpEEwSFNWlPzxLcgfyDKRcZ9ACsulvGKw7236euWlpVyQbpx47Ar9orKim+Rw0mtifHSDa5uOQwfL612nmmf5Ug==";


        /// <summary>
        /// JIRA//
        /// </summary>
        public static readonly string JIRASDBaseURI = "CyE7z8DKnOp4ptHBoNV6bH9bb2rEyJen3n3yeEENEdPRTdnf1+zNNIFw6jM0VrXAmWY4tR6aCuHP9UKeJSlza0+W2+M8SDwy3ttDP8EbPZn28NhVuzSko+RDZkpmjY2+AW5IWPnWIfZwLl2S5A==";
        /// <summary>
        /// The JIRA group mixes encoded entries, such as this one and the base entry above, with
        /// plain https entries further down. A caller must know which form each field holds.
        /// </summary>
        public static readonly string JIRASDCatgURI = "ummqUV8XjOtfSKfA36MU7cQIq6ISD54he5c8tyEDfCGy1C100W1cQpvMbBTEDu2SalFxMpRjwdWqQxGhoYQVJLk=";
        public static readonly string JIRASDSubCatgURI = "UrA0gCrOCwIuZfJTjiHCBGpgikyY15hGeCfneOZK1GTtRsyDAKj6scjuV7WlLWhNJ+sCPp/pR63Fnzph";
        public static readonly string GetUserNameURI = "AyPm6nm9qLPTp4LZkAgs0RfWQfozOp+m5cU0IPRIPajSTTSrNWO2u9gWgWQ++JhCRajYrUGqoMHIvJPLZiaums06xNyy7Dbs3yFgj1O7CSe8Zw7QJRJPdR7V2Ilg+ad3rc01TgAMoIbidm1Y/g==";

        /// <summary>
        /// A plain address ending in '/', so a caller can append a path directly. The next field
        /// holds exactly the same text as a separate field, so changing one does not change the
        /// other.
        /// </summary>
        public static readonly string JiraCommentsUrl = "https://servicedesk.example/servicedesk/customer/portal/33/";
        public static readonly string JiraTicketDetailssUrl = "https://servicedesk.example/servicedesk/customer/portal/33/";

        /// <summary>
        /// The status entry and the JSON status entry on the next line are distinct fields.
        /// </summary>
        public static readonly string GetTicketStatusURI = "BUmAi1bMV4Ljh5NqdOFwFpEKyvjoh+O5fDFEzQEswak5I/cvSxashrfML5OUAcmboRJQhDSwjjcQdFn91TqKnMAC5wkqXLYwHhVReRARbiBV3yWtSz0P8AAbY6QRVRHvRVknPxSecNrR";
        public static readonly string GetJSONTicketStatusURI = "vY0g8LtryrzdScggmha/ZkxpV5beXiSm2xeso0Tg+9rx4Xu5XJ6gv/ZCDjcb4nttu8Ov/03ORIOM88zhdmg6QC4ucA==";



        //EC Web
        public static readonly string JiraMicrositesURI = "https://servicedesk.example/rest/servicedeskapi/servicedesk/21/requesttype/743/field";

        /// <summary>
        /// This dashboard entry and GetJIRADashBoardNew further down exist side by side. Callers
        /// choose one by field name.
        /// </summary>
        public static readonly string GetJIRADashBoard = "QQhO5Xv9AM4+KnjUpSswO0Metm/u9eLsN0O9AE3qmibOOtKS/uVjxW9aGjMpGhW2lILSsGpYGokPIxJiwcNhhQ==";

        public static readonly string GetJIRATicketsInfoById = "zu/U0Ux/LU0dD+AmGLr+qQNTDoRpK9D632v+6f/4brTsqItWDPUqUBjp3zrnfWc/Hkye8oFwEMF2x+QHaY2605P1P5bMZw==";
        /// <summary>
        /// The Web variant is a separate field from GetJIRATicketsInfoById above, and the two hold
        /// different values.
        /// </summary>
        public static readonly string GetWebJIRATicketsInfoById = "6w3vV56bO5iYIN+v8msHANZHvMynfBPF5pL+y/7u1gS7OyMNFNWOmnjqx813oiyk1uTqprCm5NI6zTqKL9wMqx0dgDSjEGqZQfY=";
        public static readonly string PostJIRATicketCommentURI = "ixhNp7h9IKeiSa2nXcNjAxXZTdEis+GTYMSQdETSk+ftjxaec+rp6kI/CvXbZxiI5NpqCaMJ/7M7HFzxBVo=";

        /// <summary>
        /// Posting an INC ticket has this entry and PostJIRAIncTicketNew below. The field names
        /// differ only in letter case and suffix, so a caller must spell the intended one exactly.
        /// </summary>
        public static readonly string PostJIRAINCTicketURI = "gPIYofzhZn49XNW4AE8Z7WS8/Ln0X+zyX348VyCDOVTmbF5rIgLC65W/IuWomftNhYnZKxpb2DI1VuugfbrRMfU=";

        public static readonly string GetJIRADashBoardNew = "OLNXFUznmHhNk3RgHKUSHKbCcANx4vOWMRDp6496ABStW+1jyROOyJJh6WgWZcwUGX6Z3+Y5Wk56EfbcGJfsFRGshA==";

        /// <summary>
        /// The categories entry and the sub-categories entry on the next line are encoded like the
        /// rest despite their greater length.
        /// </summary>
        public static readonly string GetJIRACategoriesURI = "ZAX1Np3RJNxcuhOufgEK2wadpbiWVUKq5SpLYoC6pcuTrmWYCYKf1SpBtDRKROL9FHV3WbVXRgXn1rg2H/7sY5d/vAXyitcERHpY1iKdYm8xPt/b3qeQfRBV2Ga5+IJC9jf9jmWvHU8f8ympQ1foXpcWSyHpszfteVMNIDsxuy4=";
        public static readonly string GetSubJIRACategoriesURI = "HZEU4HrRuGmnVULns/5YwGBEzjg/qgixz5+atm8OsZYro1sLRrma4H6mdouuxSB+e3TzbqKDuntg1p54Yc2qrJUmYm4SRggndjkGnncHDD+9ekEUQiQFbhYuUJj0D+JUTvtTff8E2Hlci28SiOCUC7SFL/OkuFiG0iWX";

        /// <summary>
        /// NE
        /// </summary>
        public static readonly string AddNEUserLike = "gV2LwEdkMTAIWV0Dz7su66FH/nqhiQFfN5PIclWoQsVumpNZ2U3rJQWe7OgLk/oCgIjHEPBoS+wVW/NITg==";
        /// <summary>
        /// The NE group covers like, rating, voting, event, form, registration, reminder and FAQ
        /// entries, each as its own encoded string.
        /// </summary>
        public static readonly string AddNEUserRating = "RtVvqIKysveYcUSNthW75gW0X6NJMl3p1ePjksqC66zvCRZKLw86HlWaerGXsjZmoiEzae6t/yB8Q2JEPgvV";
        public static readonly string AddNEUserVoting = "m4V1NAByHly0F95q147TQIu+aljZ3E8XCm7gnk4NlyqbqMWqR/G+fhUzHURWeq7dZcgJLW70tcr8vaeTf1zk";

        public static readonly string GetNEMainInfo = "kn3vjbH77GztP1I+vNylVBqv+pjt+l7w/Y1DJD081HQCSRSX9BgeMpe89s4mpmKRw0NyOwy0fhzjDe4d7L13cA==";
        public static readonly string GetNEEventDetail = "nItAzqwwyPV9gj3u1snjqaUiy4pjZ1/fYieBwFvYBiyHpdsUWCOdL7V4hf5nGrin45qlD6DDvX/PaGlOgViR/Q==";

        public static readonly string GetNEVotingOptionInfo = "7e96aoEKK3JrId2eA23kGy9AVaf+jv6qCR2ld/bVWpjE5oV6UVITdDY6cUnJFXOSOltsNnQip71q7suLsNPBoVyI1uvy";

        public static readonly string GetNEJSONFormContent = "xwvvmy5TdhYO3yB/jKgeBakdaHLO5syJd2yjWOgnl4z4ucAHmW5d2mYb0AAV0kWrgTmwoj3Q8+Z0sYelIw05/vP3XOs=";

        /// <summary>
        /// Registration and reminder use separate fields. Neither value depends on any other field
        /// in this class.
        /// </summary>
        public static readonly string AddNERegisteredUser = "kIcm5eGJyWTWXWb0rL0Cj6e7IVjH+0lcfc88BmWVCaDARPAjpy2l4CBuxWRQDufJFkUIomrUM4ZaFq0XjShXa9aYjQ==";
        public static readonly string AddNEUserRemainder = "ep90XwD/XRhOTAjNXS4H6Q0uPy9ze/Fjy8XYQaZISk6EXgjkzPuF0Pi8yzump8qh8hIE4IoxFO4VcDiqytvVZpDk";
        public static readonly string GetNEFAQContent = "KH7S0Md3k2ednrVB7dsM9fsBm+1AaJvht1lJpzNFkYpAq9tgMFDR1936bLZMLNu2VQOFUpPZlhgmCtWTqtDL";

        /// <summary>
        /// JIRA INC NEW //
        /// </summary>
        public static readonly string PostJIRAIncTicketNew = "v+nvR9PPcrYqYmImUHj0GUo0VWTXw6JywulNRlur/ZtKCxjIEIwYjVo5yU/FlPSXkEFlfHH8igUzVym35DW8++JGA8k=";

        /// <summary>
        /// AFB CALL Feedback APIS
        /// </summary>
        public static readonly string GetAFBFeedbackController = "4l8gXARFNA5MFXQ5Z1Rl4VdJ2UarKJVHZGOGo9rNNvmZLVs9rTX1UZ8ojXVh7dfiprwgaigHyYQq/mirqLM=";
        /// <summary>
        /// The GET and POST feedback entries are separate fields under the AFB label above.
        /// </summary>
        public static readonly string PostAFBFeedbackController = "OA0jl6cKj0eeJ2sTPYVXYnkMOWuOHKhEP9N0qg28BhbObqD6BOxTTb1Y2sYtuzd7WUPhpthNIeUK/k1JLGat";

        /// <summary>
        /// Get TimeTypes in Zest
        /// </summary>
        public static readonly string GetZestUserTimeTypes = "DqM0r7FPRjcKDDclofRFitQzv1a9M5DwbCtYmed11vm0rT1D4tLHMcin8RVrat2wd/mD55/m7IFzj+tby0SbR+wqf6k=";

        /// <summary>
        /// APP DETAILS SERVICE DESK FIELD LIST
        /// </summary>

        public static readonly string GetApplicationDeatials = "https://servicedesk.example/rest/servicedeskapi/servicedesk/38/requesttype/1323/field";


        /* Photo Gallery */
        public static readonly string GetNEGalleryPhotos = "/gjwMo8Scic3D4DpkoLId9AGHLzsG6uic+iMfRNbFcXlqYGT5Sx8CoSDt7WlbucPyKOR5q07GmgJuvUP0aX3XBr8";
        /// <summary>
        /// The photo gallery entries follow the same encoded pattern. The approval-delete entry
        /// covers one operation under a single field.
        /// </summary>
        public static readonly string AddNEGalleryImageUserLike = "ge0PYCoX/tOQeJNZhqo7fLPmyrLel7XT7dmt/IU4c3KV0m+hYjE2sfJ8URrBK3pcgg0QYlSA/KqhTu3+pPLTqEYAjv7y9KhJnw==";
        public static readonly string UploadNESinglePhoto = "oqghsY/CH0gx+aRBUsEQxjFAkwVkNlLEoaDoMaal6CpOudqkT7y3NQMh9bKfPu20MzvnEsU+P3Cz3YpW8JTE7NRgvw==";
        public static readonly string UpdateNEGalleryPhotoApprovalDelete = "5qb1N1J6X7rYtVpLKEsfK1JKYgkhIz1iGztT7k7Rwq+uv25Y0wH0EBghG+H/2uuE/oaACy5iVz/Bmo6TSegiKuQf6w6FsVFktXJ0r2k/r95I6Q==";


        /* SelfServe Follow Num Notifications */
        public static readonly string GetSelfServeNotifications = "KOioapKRNuW5AjLK2L8Zapvydiea1eYKzQrj4py8lIpa0IFr/mYq+49uRjfFuIxgarIHyt2cmXwgZWWFecG2YZq/nVAZurgrZA==";
        /// <summary>
        /// The list entry above and this content entry are separate values for SelfServe
        /// notifications.
        /// </summary>
        public static readonly string GetSelfServeNotificationContent = "g2vMx2F0E2xPOupOi7REmuG8FkdIk+Y05H6SVOdt57AKRYZh82TJbgAoRRpvomVrR6LAjfcc+BL4EXlpswZvpg2AnduCvYuteKqLVwVRYw==";

        /* WFH Photo Upload */
        public static readonly string WFHPhotoUpload = "Kvn3uSL52xabeTZrhO1ZWQ0ocXEa9IfpWDLR8TacW/uKDhnNXshEnQikcyt7/xDScRtaDnBkk0Q7khFiC0n9TIxSnYFC";
        /*SPEED TEST*/
        public static readonly string SpeedTestAPI = "BIgbgRo2yLwhqhZ6+sJnrwTAzstk/cmj2zR51obvnOLKr2gFVNpPswfhjbHWQrpWThlWiWbABr1aYHJXvhmp+RI=";
        /// <summary>
        /// Plain https address with a trailing '/', used as written. The iOS and Android variants
        /// differ only in the last path segment, so a caller picks one by platform.
        /// </summary>
        public static readonly string SpeedTestURLiOS = "https://notifier.example/SpeedTestJqueryiOS/";
        /// <summary>
        /// The Android counterpart of the previous field. The encoded SpeedTestAPI entry above is a
        /// separate value of a different form.
        /// </summary>
        public static readonly string SpeedTestURLAndroid = "https://notifier.example/SpeedTestJqueryAndroid/";

        /// <summary>
        /// The QR task entry here and the QR entries below stay encoded. Only CafeFallGetLatest in
        /// this part of the class is computed rather than written as a literal.
        /// </summary>
        public static readonly string QRTaskCheckGetFormOrQRCode = "vRV/8SXsULjINnJVzkydg9+g6nbqtobZzWvImsB43fDhrICf3P9ZgXC5U3djr8UzpXYLcU7d/vfAlUsgg8Md+TLnkHsjmH3rUKQ=";

        /* CafeFallCount */
        public static readonly string CafeFallGetLatest = Crypto.SimpleEncryptWithPassword("CafeFallGetLatestCount");

        /* to get OTT */
        public static readonly string GetOTT = "nBY98Gi2gb002IOAJKVBw1dri7eG+8VimZd4fJLRFCO9tsnWrPkWXnJ8LvIessUgr/sSNbla";

        /* device authentication for scanner - QR process */
        public static readonly string AuthAndGetOTT = "iEf9xno+gaRj7AHLzR3TcH5z7uQStNejkEfhxiAOAibARl4shOhVp+hPP/uOzx47Xi6bsFXFrEOl1r0ugA==";

        /* device authentication for scanner - QR process */
        public static readonly string CheckOTT = "+k5beAlf5uog0l87W+dvmhWhgogwUQuM5JpoWsg72QQEERpWQm0JzMJaVHs7kwl8ij4RknO+sHo=";

        /// <summary>
        /// Belongs with the OTT entries above to the scanner QR process. Each is its own field, and
        /// this class enforces no order of calls between them.
        /// </summary>
        public static readonly string QRCodeScannerUserAuth = "9eVKZBhzu6jBa6yICRTSGWcl3lFQuhiKwf4XL6fUb3fEJ/cejoTtu1oPdfvIWMPEW9MnnY6omUS4ZTMq3WqOKZHsj7be";

        public static readonly string AddQRCodeScannerInfo = "Im0T5GbeyUfOZSuYvO+r+de5Xn9S14TglMQdHxXEtzzFommj7pIod1HEZXSG++n0/I/9ayt8A2fqyyd4ChhsRYjHSck=";


        /// <summary>
        /// Submitting a QR task action uses its own field, distinct from the form-or-code entry
        /// above.
        /// </summary>
        public static readonly string PostQRTaskActionSubmit = "4HLfo1/3RqhTj8j5z9CWUMXKfsVyxYC64zhjlcS9/P8aZFG5XSah4R8V8xVF4drQU0ZxUzQAubfJqXpoiHxHsBZRXyxRqw==";

        /* User search, and CafeFallCount for user */
        public static readonly string UserSearchByEmpId = "rSy98PYPyS5+xjv/f+psl2MNwdOdp6Qmvj2k+FiXREs3SsR+Iv3s3VdkOY9cuV1qVSj+0Qogmxn7ckdAn9OOS+4=";
        /// <summary>
        /// Unlike CafeFallGetLatest, which gets its value from a Crypto.SimpleEncryptWithPassword
        /// call while the class initializes, this entry is a fixed literal. Its value cannot vary
        /// from run to run.
        /// </summary>
        public static readonly string CafeFallManageCount = "Vyhs+iif18vcsNUWosKB4GGepMOBWqYwiZhjhyH9e85aME4Bjhp2flZcx/bn3YuWDkWTgtm2wJa2OniboitnKqcMUw==";
        public static readonly string MyConnectUserSearch = "0gPC0IqHKjisQxBoVaH+zHjTdwiikGWC+R11hPN2StvjHJldMgn4ICiURTweznTzbbrxPCVlqTxc4hgP0OJZufnBKQ==";

        /* Asset API*/
        public static readonly string AssetsGetMyAssetsByConnectId = "jGrmF5kEuKXolxci89iwruydf2m7sP2Psjli7nbfX8fupdK1njhi9XUu3llRyNCBo0mK3g/1ilYFUa/RQzGuHJBfD1/t6RyKETIVjg==";
        /// <summary>
        /// The asset read, user-view and search entries each hold independent values.
        /// </summary>
        public static readonly string AssetsReadAssetDetailsByAssetId = "XlyOymmfvD3Cx4o/dslSnGTTT55nzC9Nyh+dl3klCm/EOP+55h5HNdTc6+NLIlwqF9/8qY+3hJBCvqwlk5ppnCZsOl0R18R5i05DBSAP5Q==";
        public static readonly string AssetsGetAssetDetailsUserView = " l8gAmY535OTkjFpbUfFNPmwEsi4bI5SRhccrtGaauzeNWA7dE4AKidqaYY9DLDA47YYbKR2rc0tdhQeNTYzQZtkNscrtVXwnA5/RFek=";
        public static readonly string AssetsSearch = "S9WJmGoj5yKBCCINGxmVBkHo84Mr9ZiLZHoFnPmVsN6+w5m5LnQhLpdccPer5x3//aC8TreP0IGnzFM0";

        /* Manage Asset API's Starts Here */
        public static readonly string AssetsManageGetMasterDropdowns = "4BOgz2wc7XxImSc08PkiDCvZrk2yyQaxi9Ua7jMTD2Ki/uGdBFjAwwKDPYpwNpjqJqQeuiLCuGJehwzbK5i+epgcaQN78U7E2qH6Ecwv";
        /// <summary>
        /// The make, model, search, add, edit and cost entries that follow form the manage-asset
        /// block. They are plain literals with no ordering dependency.
        /// </summary>
        public static readonly string AssetsManageGetMakeByCatgId = "fGwe1lQ6ZrVRqbW0IltGNXUkPeobbPamzv4jGhUXtdO+5g9n6uubCxyxd4r6GlbL0TxjEVbQwSZMkfLqFWTXdMIpp2kA93AGAYmL";
        public static readonly string AssetsManageGetModelByCatgMake = "SHTpNRgO3XNPmLC/Wf1iGft2/Iiog+TVyNA8I49OvdEtoUmDc5Da20T8c6q/AO51cmLXS1NHSeXtYLgnKVOIfIOMah1XGCsxXM1O5pNG";
        public static readonly string GetEmpListBySearch = "87O+hlA37IgCZoDrly1+x65yEn1cttCdiZ9ZuFQM2MJVo0JxBMSyab3pPqzX/szS4a8nyU6t0KOY3ZBUtdmUvxxX";
        public static readonly string GetProgListBySearch = "ZrXJ1X0dW9sXcs3gfTEHpIuK76udhNs0aoHM5ODi48jTs56VzigPM5rfSuWGpOTztj+pb6x4oyWCMWEuAFn0NyHJ6Q==";
        public static readonly string AssetsAddManageAsset = "r0/h0CSWQGqwG/XB8fv69rcnm/qwjSWTkD7dSSQ+PAvvaqcAuWvtaQ7vl9bELdaRDdY5aqHTCK0y+ejNzE4JV9rmxIA=";
        public static readonly string AssetsGetAssetDataForEdit = "X0+U5BMWpKL+/xx43CADExa1rUCoVSfyeq7lJ7hDh7WLejrlNStyhdcx82vKG4x6oOLvtLlD0aH3gL6XNb02mziDiGkrrx2Z4g==";
        /// <summary>
        /// The last entry before the block's closing comment. New manage-asset fields can go
        /// anywhere inside the block, since none reads another.
        /// </summary>
        public static readonly string AssetsManageGetCostByModel = "FBeVQrtiVOoHSjFrHvDGezsHmRZyh/dxD/MC3LBWjQJGRkCp5KZduQNekvhc0pr81CDCc6dySBM1D+3mXUVecxwj7GOszdLLEiQ=";
        /* Manage Asset API's Ends Here */

        public static readonly string AssetsPostUserActioned = "U5lKhaY4SLRvJVUplo4W3Hhv3URr4BQS+mikwKWi4jOHyz1rDbFHmODoJiMdSBWvo2TLDoNVhhi+PEglLpQkVTE16DdlDg==";

        /* Asset Report Issue API */
        public static readonly string AssetsAddAssetUserReportedInfo = "1ewuS1g3VMAidl+UHm5oHmM8KHFwQtIjdPalbBoGDI4w0yf8X8/OWF4rFpaKZIqv69g1ZiM0ABtIi0RfbWWqdM+AMvaCGqf1GUoevLzC";
        /* Asset Report Issue API */

        /*New Version user action info */
        public static readonly string GetForceOperationStatusOnly = "lSUiqLTqUe04wUO7n046bjP/xH5Mrq2nl9P2lC2gRhYtRPRiiGJF1aeN3haRW5jmRN91EVVhVlvx8HmzLL4Owfm+/DRpjkPlmIzX";

        /*v42.1 Social Messaging API */
        public static readonly string SocialMsgGetUnsyncInfo = "M+9D5dWJAq1zbPdCIh2jGEuUdpA3auRIPkkwHViqitJh86OLSL7jGkT5IT/uP2F5862QLOzVfomhqtRo8pFykU76rq1Lxg==";
        /// <summary>
        /// The unsynced-info entry above and this chat-message entry are the two Social Messaging
        /// fields.
        /// </summary>
        public static readonly string SocialAddChatMsg = "tjLa3T1ueHIsZiD9UuZWVXdZHiCEvJd2ZreWfopnIMGcpvUblAPksStH1xyPd3sFy8dM5fN3ARLPV4GRkl6wwQ==";

        /* v43 Profitpals Resume upload */
        public static readonly string ProfitpalsResumeUpload = "vA968SNIwruN7vCCRDuEAX2PDTpFqsf7HgCDBNbQlyIgg/iluTGoejO14dQnG1gBOCA1Td24EFwAwO/ZEqq8KXdxM6wmxg==";

        /*v43.1.x (inline meetings) */

        public static readonly string GetScheduleMeetingToken = "1BSWWdAj4UHhX8nC/2pbhVawf5VWPYRF7rIxuBP0uDgQh0Yci1vR7tIwSTTb+sqS8Hy+mlPj0jCmb8Crqi1/SL6pdL1j/IU=";
        /// <summary>
        /// A plain Microsoft Graph v1.0 address for room places. Unlike most entries, it points at
        /// a public service and is used unconverted. Graph requests need an access token, which
        /// this class does not supply.
        /// </summary>
        public static readonly string GetScheduleMeetingRooms = "https://graph.microsoft.com/v1.0/places/microsoft.graph.room";

        /* v22.0 INSPIRE Suggestions*/
        public static readonly string InspireGetGenericTypes = "kgoo8uIai/eu+rWcYd69TVeg4vfryLw0q3HlJjeO/0rWXGHy65HiWaAky8d1YmIZG85Ml6WdUB4yMCJZoMeYVaTRnGRR+I3x+eMFa7EtZvF4K1dF1xj76w==";
        /// <summary>
        /// The Inspire base entry and the suggestion entries around it are all encoded. Nothing
        /// here combines the base with the others.
        /// </summary>
        public static readonly string InspireBaseUrl = "3pKZZWwI1gh1hax+vmD8YRUHopAsGh5X9naFm0gTObA8GnLiAhMLHwvHj1xFKtRTe7ZQSjXCI/8qzU3VYW3vjF5+9kV+j6GZHCKpco/eJ/1hf5V+Sx12OetohtNXTxo=";
        public static readonly string InspireRaiseSuggestions = "7sDTZDq6NoeWfPRQVQbnuNrS+hGBYj0xs3U9VWAygkJDtpz5kmkjZe4gPBALZoeXvhdIUyHzrCao+J94ALk+MSOxQdVquQ==";
       public static readonly string InspireGetAllSuggestions = "cHlNOThPw5fq7cVPEiGoifKs2nUiwXc6sIMXyTW3nK9GYrTzpTxqgtncDzbl6/n1GIuL8oQ/vdiZmo8u2IB2bszTe+dDcNx0oTmnK0a6OQ==";
       /// <summary>
       /// Both this entry and the one above it begin with InspireGetAllSuggestions, so callers must
       /// use the exact field name.
       /// </summary>
       public static readonly string InspireGetAllSuggestionsDetails = "kr+UyJsauI+9JjIGKYMqLv2EjNYnS/obbWATdt3qF161YeX3rv36HbSeJ2XjOLfzgdlWQLKzBvOCFgMxAoBWN96rLmE17tsCKDtpPzMN8z27j2pMWJvACeI=";
	
	    /* v36.1.3:Getting app theme based on domain url  */
		public static readonly string GetAppTheme = "FUNlrmtYtZDlSyTVXRByP0iOeMK2XF1OEw553nqcL+j5MvJ9L1DfniuAKFRR3GsbR4plexANzmLmjttXSwlx3NzdvA==";
        /// <summary>
        /// Holds the same string reference as CloudURI. If CloudURI were declared below this line,
        /// it would still be null when this initializer ran, and this field would stay null.
        /// </summary>
        public static readonly string GetAppThemeBaseUrl = CloudURI;

        /* v49.9 GUA*/
        public static readonly string GUAGetPayrollSummary = "KS2xjbpdfxb5Htm4fA3mx1m8dTTBY15d3h0QmuP6BH0WBI7ErWRTXvvodtsWoQO0yXDPledhBOW+/TKJcDWhHqjEfNsmU3C4GrBWfky2/KQAGg==";
        /// <summary>
        /// The payroll summary and payslip cycles entries are the two GUA fields, both encoded.
        /// </summary>
        public static readonly string GUAGetPayslipCycles = "CEji/DVhk/arBI9kz/DmP9lghSkfFpOAzTWti2twpqqtx8vIaMHTEMO3GgV49SGpdBh/HWNiXwx8cqMr6z49bnxHl+A4qUOmDF61sqHOvvNi1YzPz1NWjZeQi/A=";

        /* v49.9 Program - Leave Planner */
        public static readonly string LeavePlannerLiveURL = "https://attendance.example/BAMSLeavePlanner/Employee/FenroLinLogin?data=";        
        /// <summary>
        /// Like the live address above it, this ends with '?data=', so the caller appends the
        /// value. Anything appended must be percent-encoded to keep the query valid. The two
        /// addresses differ only in the BAMSLeavePlanner versus BAMSLeavePlannerTest path segment.
        /// </summary>
        public static readonly string LeavePlannerStageURL = "https://attendance.example/BAMSLeavePlannerTest/Employee/FenroLinLogin?data=";

        /* Leave Planner Block */
        public static readonly string GetLeaveBalance = "wKXcnZNzl/bPfR/6nQcEPUxLyH2ersn9ouyN1Jp1R9iOsG8wP8mEYqPIQMURquFjgM77jxsgKREcGdj/EzpaoYXPuXWGM53rEYl0Eg0U6jQ=";
        /// <summary>
        /// The leave planner block's API entries are encoded, unlike the two plain login addresses
        /// just above.
        /// </summary>
        public static readonly string GetDashboardHistoryApi = "cDN5m8RrtxgBEKDeq88a6OD3Vt1UTWX9yXEy0BuhnB5UySH+ZL4WlWO9SntP2+AIxEAzTu0crizo3BEPercnRBK0Fx5CWLJz5HRR2A==";
        public static readonly string GetApprovalHistoryApi = "bRfccjSuBmikSMjNlZ9inzr6s0Eo7k9oesIeglI6K35XMmWsw7yDNdEps7/Xz4gOqBkx0K2iTar04KPhD3hOCXEdGUZB/Ncv07OD4ST/s90wfis=";
        public static readonly string ApplyLeaveApi = "EjJyx2EJMb++iPuU4kQtTLmb2vRp3H8TFQzG60+3vsMa/IK0Y7oWcQ/6qk9ehv338pABJD2PaD2uiyEEEJXrDQQWbfn5";
        public static readonly string GetOldLeavesApi = "wb1WJxh1CJcyIHo+Ak40A060/PVR/uRIt3BcZIjVlf6dByKzixs5OYC06iEHKTVpwwswKFyrPPruItQqPz0YuFgFEroJFk1oaul/teD3rw==";
        /// <summary>
        /// The last entry in the leave planner block. Like the others it is independent, so any
        /// field can be added after it without affecting initialization order.
        /// </summary>
        public static readonly string AcceptRejectApi = "C+UEtUzUjxvJN+q67+5Th9l2svuzSzUlhmOu1vhn92FB1wEzBhjTqDzn6CATdQBALak2gGlzY82EfcNlZfrbq92TOPwIPEJv";

        /* Leave Planner Block Ends Here*/

        /* Non-Adherence */
        public static readonly string GetNonAdherenceSummaryApi = "RnE0dr4AJ9a1IEFEUIX0qOUJ1pqdj5VnuuxNLtyFaXHRmy55GbTPJkFsxOnl8NbHKSASoPos5/AMYBpEBrINWb/Fqw==";

        /* WHISTLEBLOWER */
        public static readonly string SubmitWhistleBlowerApi = "BMt10j/eG3DQvXatJxhcjWcEs47VPd44TzGIVN+Z6Cw/XLBnTGzIKIi2IEkkgqT3jN9pDZ3kdFeicvrhsMJmWLxpr6A2UOQwvg==";

    }
}
