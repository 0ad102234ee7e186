/*
 * User-facing text and a few shared values: validation prompts, confirmation questions, status and
 * error messages, option lists for pickers, and escaped icon glyph strings. Almost everything is a
 * static field that callers read directly. Three methods build the same confirmation question
 * around a button label. Several fields are writable statics, such as the event labels, the
 * downloaded file name and the TMS flag, so any code can change them for every later reader. Some
 * messages spell out limits as fixed text that also exist as numbers in Configuration, so the two
 * files have to be changed together.
 */
namespace Constants
{
    public static class Text
    {
        /// <summary>
        /// Writable static int with no initializer, so it starts at 0.
        /// </summary>
        public static int GAEventValueAppId;
        /// <summary>
        /// Builds the question by concatenation. With "Unregister" it returns "Are you sure want to
        /// Unregister?". A null label counts as empty in C# concatenation and gives "Are you sure
        /// want to ?".
        /// </summary>
        public static string EventUnRegisterConfirmation(string btnText)
        {
            return "Are you sure want to " + btnText + "?";
        }
        /// <summary>
        /// Returns the same text as EventUnRegisterConfirmation for the same label. The two methods
        /// differ only in name.
        /// </summary>
        public static string RegisterConfirmation(string btnText)
        {
            return "Are you sure want to " + btnText + "?";
        }
        /// <summary>
        /// Puts the label in twice and adds a second line after "\n". With "Register" it returns
        /// "Are you sure want to Register?\nImportant Note: Once you Register, it can't be changed
        /// later.".
        /// </summary>
        public static string RegisterConfirmatioNoUnregister(string btnText)
        {
            return "Are you sure want to " + btnText + "?\nImportant Note: Once you " + btnText + ", it can't be changed later.";

        }
        /// <summary>
        /// Screen and tab titles are readonly, so they can't be reassigned after the type is
        /// initialized.
        /// </summary>
        public static readonly string HomeScreenTitle = "Contoso Connect";
        public static readonly string NotificationsTab = "NOTIFICATIONS";
        public static readonly string SelfServeTab = "Self Serve";
        public static readonly string SettingsTab = "Settings";
        public static readonly string NewsEventsTab = "Home";
        public static readonly string NoNotificationFound = "No Notification Found";
        public static readonly string NoNewsEventsFound = "No News or Event Found";
        /// <summary>
        /// Read once, when the static fields of Text are initialized, from the object returned by
        /// EmployeeData.GetInstance(). A later change to EmpEmailId does not show up here unless
        /// this field is assigned again. If that call throws during initialization, the runtime
        /// raises TypeInitializationException, and every later use of Text fails too.
        /// </summary>
        public static string EmpEmail = MimeRo.Models.EmployeeData.GetInstance().EmpEmailId;
        public static readonly string JSONParseFailed = "JSON Parsing Failed.";
        /// <summary>
        /// These label fields start as empty strings and are writable, so their value depends on
        /// whatever code last assigned them.
        /// </summary>
        public static string GAEventLabelSettingNotificationLimitUpdatedLabel="";
        public static string GAEventLabelSettingsNotificationsFilterNotificationTypeId = "";
        public static string GAEventLabelPhotoName="";
        /// <summary>
        /// Each value is the same text as its field name.
        /// </summary>
        public static string DomainsDownloaded = "DomainsDownloaded";
        public static string SSDependencyControlsDownloaded = "SSDependencyControlsDownloaded";
        public static string RedColor = "#ff0000";
        public static string PageBgColor = "#6e6e6e";
        /// <summary>
        /// The numbers are fixed text that match Configuration.MaxMainNS (500) and
        /// Configuration.MinNS (1). The message does not follow those fields if they change.
        /// </summary>
        public static readonly string MainNSMaxMinCrossed = "Maximum 500 and Minimum 1 only.";
        /// <summary>
        /// 200 matches Configuration.MaxTrashArchiveNS and 1 matches Configuration.MinNS, as fixed
        /// text.
        /// </summary>
        public static readonly string TrashArchiveNSMaxMinCrossed = "Maximum 200 and Minimum 1 only.";
        /// <summary>
        /// This message and MainNSMaxCrossedActionableNS state one rule from its two sides: the
        /// actionable limit must not exceed the main limit.
        /// </summary>
        public static readonly string ActionableNSMaxCrossed = "Actionable notification limit should be lesser than or equal to main notification limit.";

        public static readonly string MainNSMaxCrossedActionableNS = "Main notification limit should be greater than or equal to actionable notification limit.";

        /// <summary>
        /// InvalidNTId and InvalidNTPwd further down carry nearly the same wording. The only
        /// difference is the capital U in "User".
        /// </summary>
        public static readonly string UserValidation = "Enter your user Id.";
        public static readonly string UserPwdValidation = "Enter your password.";

        /// <summary>
        /// The minimum of 6 characters exists only in this text. Nothing in this class enforces it.
        /// </summary>
        public static readonly string NonEmpConfirmPwd = "Confirm Password should be same as New Password.";
        public static readonly string NonEmPwdStrength = "New Password should be atleast 6 characters.";
        public static readonly string NonEmpOTP = "Please Enter OTP.";
        public static readonly string NonEmpOTPLength = "Invalid OTP.";
        public static readonly string NonEmpOTPCaptcha = "Please enter the security text.";
        /// <summary>
        /// This text only reports that a new OTP was sent. Generating and sending the OTP is not
        /// done here.
        /// </summary>
        public static readonly string NonEmpOTPInvalidCaptcha = "Invalid OTP or security text. A new OTP has been generated & sent to your registered email ID. Please check & try once again.";
        public static readonly string NonEmpOTPEmail = "OTP sent to your registered Email Id. Please check & enter to proceed.";
        public static readonly string NonEmpPwdFailed = "Failed to create password.";
        /// <summary>
        /// The escaped quotes make the words Employee and Non-employee appear in double quotes when
        /// shown.
        /// </summary>
        public static readonly string SelectNonEmpOrEmp = "Would you like to sign in as a Contoso \"Employee\", or a \"Non-employee\"? click the appropriate button above.";
        public static readonly string isContainsSpecialChars = "Only alphabets, numbers, period and underscore characters allowed.";

        /// <summary>
        /// AuthenticationRegFailed and AuthenticationLoginFailed hold identical text, so editing
        /// one does not change the other.
        /// </summary>
        public static readonly string AuthenticationRegFailed = "Access Denied !!\nPlease check & make sure the User Id entered is correct. Contact your Contoso administrator, if need be.";
        public static readonly string AuthenticationLoginFailed = "Access Denied !!\nPlease check & make sure the User Id entered is correct. Contact your Contoso administrator, if need be.";

        /// <summary>
        /// Despite the field name, this text talks about a timeout. The default limit for that is
        /// Configuration.requestTimeout, one minute.
        /// </summary>
        public static readonly string AppsLoadingFailed = "Request timed out. Please try again.";
        public static readonly string NetworkConnectionFailed = "Please check your internet connection & try again.";
        public static readonly string UnregisterConfirmation = "Are you sure you want to sign out & stop receiving notifications on this device?";
        public static readonly string UnregisterNotSuccessfully = "Failed to sign out. Server connectivity issue. Please try again.";
        public static readonly string UnregisterReason = "Please enter reason.";
        public static readonly string InvalidNTId = "Enter your User Id.";
        public static readonly string InvalidNTPwd = "Enter your password.";
        public static readonly string InvalidDomain = "Select the domain.";
        /// <summary>
        /// Uses a slash to offer two actions, clear or re-sync, inside one prompt.
        /// </summary>
        public static readonly string ReSyncConfirmationMsg = "Duplicate/Erroneous Notifications Found. Proceed to clear/re-sync";
        public static readonly string ReSyncForceUnregisterMsg = "Re-Sign In Required.";
        public static readonly string NoPdfAppFound = "No pdf applications found to view payslip.";
        public static readonly string ServerConnectivityIssue = "Server connectivity issue. Please try again.";
        public static readonly string ServerReturnedFailedIssue = "Unsuccessful. Please try again later.";
        public static readonly string CouldNotLoadDetails = "Could not load details.Please try again later.";
        public static readonly string ExceptionOccured = "Oops! Something went wrong. Please try again later. If issue persists, check for available version upgrade, or contact app administrator (IS-Support) .";
        public static readonly string InvalidLeaveType = "Please select Leave Type.";
        public static readonly string InvalidLeaveStartDate = "Please select Start Date.";
        public static readonly string InvalidLeaveEndDate = "Please select End Date.";
        public static readonly string InvalidLeaveCatg = "Please select Leave Category.";
        public static readonly string InvalidLeaveReason = "Please select Leave Reason.";
        public static readonly string LeaveConfirmation = "Are you sure you want to submit the leave?";
        public static readonly string InvalidPayslipYear = "Please select Year.";
        public static readonly string InvalidPayslipMonth = "Please select Month.";
        public static readonly string InvalidPayslipPassword = "Please enter HR berry payslip registered password.";
        public static readonly string WiFiPwdCopy = "WiFi Password copied to clipboard.";
        public static readonly string InvalidWiFiPwdCopy = "No WiFi Password available to copy.";
        public static readonly string SSFormValidationAlert = "Please fill/select all fields.";
        public static readonly string InvalidFeedback = "Please provide feedback.";
        public static readonly string FavURICopy = "URL copied to clipboard.";
        public static readonly string InvalidFavURICopy = "No URL available to copy.";
        public static readonly string ArchivalSettingsConfirmation = "Are you sure you want to update archival days?";
        public static readonly string UnabletoConnectToSafetrax = "Unable to connect to SafeTrax.";
        public static readonly string LoadingDomains = "Loading domains... Please wait...";
        public static readonly string LoadingNotfiSelfServe = "Loading notifications & self-serve options... Please wait...";
        public static readonly string PleaseWait = "Processing... Please wait...";
        public static readonly string LoadingDetails = "Loading details... Please wait...";
        public static readonly string DeleteNotificationPermanently = "Are you sure? Notification will be deleted permanently.";
        public static readonly string DeleteNotificationsPermanently = "Are you sure? Notifications will be deleted permanently.";
        public static readonly string NoNetwork = "No network connection. Mobile data turned off.";
        public static readonly string LoadingSelfServerOptionMsg = "Loading self-serve option... Please wait...";
        public static readonly string SafeTraxSOSEmptyMsg = "Please enter message";
        public static readonly string SafeTraxSOSSuccessMsg = "Your message has been sent.";
        public static readonly string SafeTraxCancelTripMsg = "Do you want to cancel this trip?.";
        public static readonly string SafeTraxCancelTripSuccessMsg = "Cancelled Successfully.";
        public static readonly string EmpIdChanged = "Employee id changed.";
        public static readonly string FavClipBoardMsg = "Copied to clipboard.";
        public static readonly string LoadingPleaseWait = "Loading... Please wait...";
        /// <summary>
        /// Meant to go on either side of a data name. For example, "Refreshing " + "leave" +
        /// LoadingPleaseWaitRight gives "Refreshing leave data… Please wait...".
        /// </summary>
        public static readonly string LoadingPleaseWaitLeft = "Refreshing ";
        /// <summary>
        /// Begins with a space and holds a single ellipsis character, followed later by three
        /// separate periods.
        /// </summary>
        public static readonly string LoadingPleaseWaitRight = " data… Please wait...";
        public static readonly string ShareLocation = "Current Location Shared";
        public static readonly string TrackLocationStarted = "Location Tracking Started";
        public static readonly string TrackLocationStopped = "Location Tracking Stopped";
        public static readonly string LocationServicesTurnedOffAndroid = "Location Service is not enabled. Do you want to enable it now?";
        public static readonly string ContactPermissionTurnedOffAndroid = "Contacts Permission is not enabled. Do you want to enable it now?";
        public static readonly string CameraPermissionTurnedOffAndroid = "Camera Permission is not enabled. Do you want to enable it now?";
        public static readonly string NoChatsFound = "No Chat Found";
        public static readonly string NoMemberFound = "No Member Found";
        public static readonly string NoDataFound = "No Data Found";
        public static readonly string RateLastTrip = "Rate Last Trip";
        public static readonly string RateThisTrip = "Rate This Trip";
        public static readonly string RatingGiven = "Feedback already given for this trip.";
        public static readonly string RatingSubmittedSuccessfully = "Feedback Submitted Successfully.";
        public static readonly string RatingSubmittedFailed = "Feedback Failed.";
        /// <summary>
        /// The three OldLoginPromptd parts surround two user names. With "userA" and "userB" the
        /// result is "Already logged in as userA, do you want to unregister &amp; reregister as
        /// userB ?", with a space before the question mark.
        /// </summary>
        public static readonly string OldLoginPromptd1 = "Already logged in as ";
        public static readonly string OldLoginPromptd2 = ", do you want to unregister & reregister as ";
        public static readonly string OldLoginPromptd3 = " ?";
        /// <summary>
        /// Together with CafteriaFeedbackFailed2 this wraps a name. With "Lunch" the result is "You
        /// have already provided a feedback today, for Lunch !".
        /// </summary>
        public static readonly string CafteriaFeedbackFailed1 = "You have already provided a feedback today, for ";
        public static readonly string CafteriaFeedbackFailed2 = " !";
        public static readonly string CafteriaFeedbackSuccess = "Feedback Submitted Successfully. Thank You.";
        public static readonly string MeetinInvitationCreatedSuccess = "The invitation has been sent.";
        public static readonly string MeetingScopeRequired = "Meeting Scope Required.";
        /// <summary>
        /// Requires at least one invitee. The number exists only in this text.
        /// </summary>
        public static readonly string MeetinInviteesRequired = "Minimun one participant required.";
        public static readonly string MinFeedbackRequired = "Please Provide Atleast One Feedback.";
        public static readonly string MeetingClashString = "Clashing with my calender.";
        public static readonly string NoMeetingsFound = "No Meetings Found.";
        public static readonly string CommentsRequired = "Please provide your comments.";
        public static readonly string MeetingRoomNotAvailable = "Room already booked. Please try booking another room, for this slot.";
        /// <summary>
        /// ToTimeFromTimeValidation and FromTimeToTimeValidation state the same ordering rule, one
        /// from the end time and one from the start time.
        /// </summary>
        public static readonly string ToTimeFromTimeValidation = "Meeting end time must be greater than the meeting start time. Please check & try again.";
        public static readonly string FromTimeToTimeValidation = "Meeting start time can’t be greater than the meeting end time. Please check & try again.";
        public static readonly string SettingsFilterSuccess = "Successfully Updated with server.";
        public static readonly string SettingsFilterFail = "Failed to Updated with server.";
        /// <summary>
        /// Writable and empty by default. Its value at any moment is whatever was last assigned to
        /// it.
        /// </summary>
        public static string DownloadedPdfFileName = "";
        /// <summary>
        /// From here on, many message fields are not readonly, so any code can replace their text
        /// at run time for every reader.
        /// </summary>
        public static string AccountDeleteFailed = "Account deletion unsuccess.Please uninstall and install the app.";
        public static string NameAndMobileNumberMandatory = "Name and Mobile Number are mandatory.";
        public static string MobileNumber10Digits = "Please provide valid candidate Mobile No.";
        /// <summary>
        /// The 50-character limit and the 150-character limit in TMSFeedbackCommentsLength are
        /// fixed text only. This class enforces neither.
        /// </summary>
        public static string NameLengthIssues = "Name length should not be empty and not greater than 50 characters.";
        public static string TMSFeedbackCommentsLength = "Comments length should not be greater than 150 characters.";
        public static string InvalidJIRACatg = "Please select category.";
        public static string InvalidSubJIRACatg = "Please select sub-category.";
        public static string InvalidSiteLocation = "Please select ticket submission location.";
        public static string InvalidJIRAEmail = "Please type valid on-behalf email-id.";
        public static string InvalidJIRASummary = "Please enter summary.";
        /// <summary>
        /// InvalidJIRADesc and InvalidJIRADescription further down hold the same text.
        /// </summary>
        public static string InvalidJIRADesc= "Please enter description.";
        public static string InvalidJIRAUA = "Please enter users affected count.";
        public static string InvalidJIRAUAInt = "Please enter numbers in users affected count.";
        public static string JiraResponseButtonText = "Click to respond";
        public static string JiraResponseRequiredAlert = "Response is required.";
        public static string InvalidAddressProof = "Please select Reason for Address Proof.";
        public static string InvalidAddressProofAttachment = "Please upload attachment.";
        public static string InvalidUANNum = "Please enter UAN Number.";
        public static string InvalidPFNum = "Please enter PF Number.";
        /// <summary>
        /// The 12-digit UAN length and the 25-character PF limit in InvalidPFNumDigits are stated
        /// here only as text.
        /// </summary>
        public static string InvalidUANNumDigits = "Please enter 12 digits UAN Number.";
        public static string InvalidUANNumFormat = "UAN Number format should be correct";
        public static string InvalidPFNumFormat = "PF Number format should be correct";
        public static string InvalidPFNumDigits = "PF number should be less than or equal to 25 characters.";
        public static string InvalidTranOccDate= "Please select transport occurance date and time.";
        public static string InvalidTranOccFreq= "Please select transport occurance frequency.";
        public static string InvalidPeopleClass= "Please select classification.";
        public static string InvalidPeopleConcern= "Please select concern with.";
        /// <summary>
        /// The rule that the date must not be later than now is only described here. The comparison
        /// happens wherever this message is used.
        /// </summary>
        public static string InvalidTranOccDateDis = "Transport occurance date should not later than current date & time.";
        public static string SupportedFilesError = "Only image files are supported.";
        public static string InvalidJIRAQualification = "Please enter qualification.";
        public static string InvalidJIRAExperienceInMonths = "Please enter submitted experience in months.";
        public static string InvalidJIRARequirement = "Please enter requirement.";
        public static string InvalidJIRADescription = "Please enter description.";
        public static string InvalidJIRAAdditionalInformation = "Please enter additional information.";
        public static string InvalidJIRAJustification = "Please enter business justification.";
        public static string InvalidJIRAExpectedImpacted = "Please select expected impact on.";
        public static string InvalidJIRAProjectName = "Please enter project name.";
        public static string InvalidJIRAProjectType = "Please select project type.";
        public static string InvalidJIRAAppCategoryType = "Please select application category.";
        public static string InvalidJIRAAppSubCategoryType = "Please select application sub-category.";
        public static string InvalidJIRAEDOC= "Please select EDOC.";
        public static string SelectDate = "Please select date.";
        /// <summary>
        /// A blank line follows, and after it come the event and travel messages.
        /// </summary>
        public static string UsedQRCode = "QR Code already used.";

        public static string EventAddedSuccessfully = "Event added to your calendar.";
        public static string EventRemovedSuccessfully = "Event removed from your calendar.";
        public static string EventAddedUnSuccessfully = "Event not added to your calendar.";
        public static string FeedbackCommentsMandotory = "Please provide your comments.";
        public static string FeedbackRatingMandotory = "Please rate your overall travel experience.";
        public static readonly string InvalidReason = "Please select Reason.";
        public static readonly string InvalidTimeType = "Please select Time Type.";
        /// <summary>
        /// BackdatedLeavesValidation shows a fixed message. The locked period itself is not held in
        /// this class.
        /// </summary>
        public static readonly string BackdatedLeavesValidation = "You cannot apply leaves for the given dates. The period is locked.";
        public static readonly string DeltePhotoMessage = "Are you sure you want to delete this photo? The photo will not be displayed in the gallery again.";
        public static readonly string ApprovePhotoMessage = "Are you sure you want to approve this photo? The photo will be displayed in the gallery immediately.";
        public static readonly string RejectPhotoMessage = "Are you sure you want to reject this photo?";
        /// <summary>
        /// EndDateValidation and StartDateFirst are separate from EndValidation and DateStartFirst
        /// further down, which word the same rule for the leave screens.
        /// </summary>
        public static readonly string EndDateValidation = "End date can't be older than from date";
        public static readonly string StartDateFirst = "Please select from date first";
        /// <summary>
        /// These shield texts contain escaped quotes around the period character, so it appears
        /// quoted when displayed.
        /// </summary>
        public static readonly string ShieldAlert = "IMPORTANT NOTE: Due to restrictions on Operating System, we have partially pre-populated the respective fields, to make it easier for you by enter minimal details, that's just the last character. Please complete each field to continue.";
        public static readonly string ShieldAlertUserName = "IMPORTANT NOTE: Our official records has a \".\" (period/full-stop) at the end of your name, which you need to enter manually, due to automation restrictions. So, please enter the last character in the name field as \".\" to continue.";
        public static readonly string ShieldAutoPopulateToast = "Attemping to auto populate your details.";
        public static readonly string WFHNotEnabled = "Work From Home not enabled for you. Please contact your reporting manager.";
        public static readonly string WFHLogOUTSuccessfully = "Logged OUT Successfully";
        public static readonly string WFHLocationServiceEnable = "Work From Home feature needs location sharing enabled. Please turn on location Service to allow \"Contoso Connect\" to determine your location.";
        public static readonly string WFHLoginFirst = "Not Yet Logged IN";
        public static readonly string WFHCameraAccessRequired = "Camera Access Required.";
        /// <summary>
        /// Repeats the product name from HomeScreenTitle as fixed text, so a rename has to be made
        /// in both places.
        /// </summary>
        public static readonly string WFHLocationServiceHighPrecisionEnable = "Work From Home feature needs location sharing enabled, with the Precise location setting turned On. Please turn on the Precise location setting to allow \"Contoso Connect\" to determine your exact location.";
        public static readonly string WFHHomeScreenTitle = "WFH Attestation";
        public static readonly string WFHCameraScreenTitle = "Attestation Selfie";
        public static readonly string WFHTermsConditionsTitle = "Submit Attestation";
        public static readonly string FormLoadFailed = "Form Load Failed. Please contact the IS-Support Team.";
        public static readonly string QRAdminScanSameUser = "Admin & User can't be the same.";
        /// <summary>
        /// The only int among the nearby strings. It is readonly, so its value 999 is fixed once
        /// the type is initialized.
        /// </summary>
        public static readonly int SettingsUpgradeButtonSSID = 999;
        public static readonly string AssetAdminTitle = "Asset Admin";
        public static readonly string AssetSearchBySerialNum = "Serial Number";
        public static readonly string AssetSearchByAssetKeyword = "Key word";
        public static readonly string AssetSearchByEmployeeId = "Employee id";
        public static readonly string AssetSearchByEmployeeName = "Name";
        public static readonly string AssetSearchByAsset = "Asset";
        public static readonly string AssetSearchByUser = "User";
        public static readonly string  AssetSearchByValidation = "Please select SearchBy options";
        /// <summary>
        /// The minimum of 3 characters is only stated here. Nothing in this class checks input
        /// length.
        /// </summary>
        public static readonly string  SearchLettersMinimumLength = "Please enter minimum 3 character";
        public static string InvalidAssetCategory = "Please select category.";
        public static string InvalidAssetMake = "Please select make.";
        public static string InvalidAssetModel = "Please select model.";
        public static string InvalidSerialNum = "Please type valid serial number.";
        public static string InvalidAssetType = "Please select asset type.";
        public static string InvalidAssetStatus = "Please select asset status.";
        public static string InvalidAssetLooseParts = "Please select loose parts.";
        public static string InvalidUserNameSearch = "Please select user.";
        public static string InvalidUserProgramSearch = "Please select program.";
        public static string InvalidAssetCost = "Please type valid cost.";
        public static string InvalidNotes = "Please enter notes.";
        public static string InvalidComments = "Please enter details of assets not listed.";
        public static readonly string AssetAcceptence = "Are you sure you want to accept?";
        public static readonly string AssetReject = "Are you sure you want to dispute?";
        public static readonly string InvalidInput = "Invalid comments.";
        public static readonly string InvalidPofitPalOption = "Option yet to be activated.";
        /// <summary>
        /// Each glyph field holds one escaped UTF-16 character, or two for CostReduction. How it
        /// looks depends on the font of the view that draws it.
        /// </summary>
        public static readonly string Hifive = "\uF461";
        public static readonly string Progress = "\uF110";
        public static readonly string Arrow = "\uF0A4";
        public static readonly string Transport = "\uF1BA";
        public static readonly string History = "\uF1DA";
        public static readonly string Safety = "\uF505";
        public static readonly string CorporateSocialResposibility = "\uE4FB";
        public static readonly string Infrastructure = "\uF1DA";
        public static readonly string Branding = "\uF02C";
        public static readonly string FraudProtection = "\uF3ED";
        public static readonly string IncreaseRevenue = "\uF81D";
        public static readonly string CostReduction = "\uF51E\uF309";
        public static readonly string Facilities = "\uF1AD";
        public static readonly string OfficeAutomation = "\uF5FC";
        /// <summary>
        /// The ten entries follow the same order as the ten glyph fields from Transport to
        /// OfficeAutomation. The array is a single shared, writable instance, so replacing an
        /// element changes it for every reader.
        /// </summary>
        public static string[] GenericList = new string[]{"Transport","Employeee Safety",
        "Corporate Social Resposibility",
        "Infrastructure Technologies",
        "Branding",
        "Fraud Protection",
        "Increase Revenue",
        "Cost Reduction",
        "Facilities",
        "Office Automation"};
        public static string EnterTItle = "Please enter title.";
        public static string SubmitSuggestion = "Thanks for your valuable suggestion.";
        public static string EnterDetails = "Please enter Details.";
        /// <summary>
        /// TitleLimit's 250 and DesriptionLimit's 500 exist only as text.
        /// </summary>
        public static string TitleLimit = "Title should not be more than 250 characters";
        /// <summary>
        /// Starts with a space so it can follow a field label. For example, "Details" +
        /// DesriptionLimit gives "Details should not be more than 500 characters".
        /// </summary>
        public static string DesriptionLimit = " should not be more than 500 characters";
        public static string Entersuggwestion = "Please enter how it helps?";
        public static string NoReqFound = "No Requests Found";
        /// <summary>
        /// Each List is one shared instance, so an Add or Remove by any caller changes the options
        /// every later reader sees.
        /// </summary>
        public static System.Collections.Generic.List<string> LeaveType = new System.Collections.Generic.List<string>() { "Vacation Leave", "Compensatory Off" };
        public static System.Collections.Generic.List<string> YESNo = new System.Collections.Generic.List<string>() { "Yes", "No" };
        public static System.Collections.Generic.List<string> IssuesNature = new System.Collections.Generic.List<string>() { "BPO Production Issues", "Financial", "Others" };
        /// <summary>
        /// Has five entries, with "Not Applicable" first. HalfDayValidation states that any
        /// half-day choice needs the same from and to date.
        /// </summary>
        public static System.Collections.Generic.List<string> HalfDay = new System.Collections.Generic.List<string>() { "Not Applicable", "First Day Morning", "First Day Evening", "Last Day Morning", "Last Day Evening" };
        /// <summary>
        /// Has ten reasons. "Vacation Leave" also appears in LeaveType, so the two lists share that
        /// value.
        /// </summary>
        public static System.Collections.Generic.List<string> Reason = new System.Collections.Generic.List<string>() {"Self Medical Emergency",
            "Schedule Medical Procedure (Self)",
            "Vacation Leave",
            "Family Related",
            "Wedding",
            "Exams",
            "Dependant Emergency",
            "Educational",
            "Dependant to Take Care",
            "Others" };
        public static string SelectREason = "Please Select Reason first";
        public static string SelectFromDate = "Please Select 'Leave From'";
        public static string SelectEndDate = "Please Select 'Leave To'";
        /// <summary>
        /// States the rule that a half-day leave must start and end on the same date. Checking it
        /// is left to the code that shows this message.
        /// </summary>
        public static readonly string HalfDayValidation = "Leave From Date and To date should be same while applying for half leave";
        public static string EnterRemarks = "Please Enter Remarks";
        public static readonly string EndValidation = "To date can't be older than from date";
        public static readonly string DateStartFirst = "Please Select 'Leave From' first";
        /// <summary>
        /// Writable flag, false by default. It holds whatever value was last assigned to it, across
        /// every screen.
        /// </summary>
        public static bool IsComingFromTMS = false;
        public static readonly string FromDateFirst = "Please Select 'From Date' first";
        public static readonly string SelectFromDateNonAdherence = "Please Select 'From Date'";
        public static readonly string SelectEndDateNonAdherence = "Please Select 'To Date'";
        public static string SiblingName = "Please enter Sibling name";
        /// <summary>
        /// Ends with a space so a relationship can be added. For example, "Please enter name of " +
        /// "Spouse" gives "Please enter name of Spouse".
        /// </summary>
        public static string SelectDependantName = "Please enter name of ";
        public static string SelectDOB = "Please select DOB";
        public static string SelectRelation = "Please Select Relationship with Employee";
        public static string SelectDOJ = "Please select Date of Joining";
        public static string SelectAddRemove = "Please select ADD/REMOVE";
        public static string IssueNatureValidation = "Please select nature of issue";
        public static string NoteNonAnonymous = "Note : If you choose to report anonymously, we will not be collecting your contact details (Name, Employee ID, Email ID or Phone Number). Due to this we will not be able to share any status update with you.";
        public static string AnonymousorNonanonymous = "Do you want to report this anonymously?";
        public static string UploadAttachement = "Click to upload supporting documents";
        /// <summary>
        /// The limit of two attachments is fixed text only.
        /// </summary>
        public static string LimitExceeded = "You can't upload more than two attachments";
        public static string AckError = "Please acknowledge the details which you have entered";
        public static string AckNote = "By submitting this information, you acknowledge that the information provided is true and accurate to the best of your knowledge.";
        /// <summary>
        /// Starts with a space, so it can follow other text directly when concatenated.
        /// </summary>
        public static string Disclaimer = " Disclaimer: The information is updated here for the selected period. For any queries please reach out to your HR BP.";
    }
}
