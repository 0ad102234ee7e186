// Plays the part of the generated R class: the resources the app's code names, one nested class per kind.
namespace MimeRo.Droid
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int fadein = 0x7f010001;
            public const int fadeout = 0x7f010002;
        }

        public partial class Color
        {
            public const int colorPrimary = 0x7f05c000;
            public const int teal500 = 0x7f05c001;
            public const int redColor = 0x7f050001;
            public const int master_color__ = 0x7f058000;
        }

        public partial class Id
        {
            public const int txtRoomSearch = 0x7f08d000;
            public const int lvRooms = 0x7f08d001;
            public const int tvMeetingDate = 0x7f08d002;
            public const int lvMyCalendar = 0x7f08d003;
            public const int tvNoMeetings = 0x7f08d004;
            public const int lvSlots = 0x7f08d005;
            public const int txtInviteeSearch = 0x7f08d006;
            public const int btnAddInvitee = 0x7f08d007;
            public const int lvInvitees = 0x7f08d008;
            public const int txtScope = 0x7f08d009;
            public const int btnSendInvite = 0x7f08d00a;
            public const int wvSpeedTest = 0x7f08d00b;
            public const int tvCafeCity = 0x7f08d00c;
            public const int tvCafeAverage = 0x7f08d00d;
            public const int lvCafeCounterAverages = 0x7f08d00e;
            public const int lvCafeCounters = 0x7f08d00f;
            public const int lvAssets = 0x7f08d010;
            public const int tvAssetDetail = 0x7f08d011;
            public const int lvAssetActions = 0x7f08d012;
            public const int txtAssetComments = 0x7f08d013;
            public const int btnReportIncident = 0x7f08d014;
            public const int assetAdminPanel = 0x7f08d015;
            public const int tvAssetSearchBy = 0x7f08d016;
            public const int txtAssetSearch = 0x7f08d017;
            public const int btnAssetSearch = 0x7f08d018;
            public const int assetEditPanel = 0x7f08d019;
            public const int tvAssetStatus = 0x7f08d01a;
            public const int txtAssetMapTo = 0x7f08d01b;
            public const int btnAssetMapUser = 0x7f08d01c;
            public const int btnAssetMapProgram = 0x7f08d01d;
            public const int txtAssetNotes = 0x7f08d01e;
            public const int btnSaveAsset = 0x7f08d01f;
            public const int tms_pager = 0x7f08e000;
            public const int tab_schedules = 0x7f08e001;
            public const int tab_trips = 0x7f08e002;
            public const int btn_sos = 0x7f08e003;
            public const int trips_list = 0x7f08e004;
            public const int no_trips = 0x7f08e005;
            public const int content = 0x7f08e006;
            public const int isread = 0x7f08e007;
            public const int timeinfo = 0x7f08e008;
            public const int icon = 0x7f08e009;
            public const int actionedfrom = 0x7f08e00a;
            public const int radioGroup = 0x7f08e00b;
            public const int rating_questions = 0x7f08e00c;
            public const int rating_comments = 0x7f08e00d;
            public const int rating_submit = 0x7f08e00e;
            public const int sos_geo = 0x7f08e00f;
            public const int sos_contacts_web = 0x7f08e010;
            public const int sos_share_location = 0x7f08e011;
            public const int wfh_status = 0x7f08e012;
            public const int sos_message = 0x7f08e013;
            public const int tvPay = 0x7f08c000;
            public const int tvPeriod = 0x7f08c001;
            public const int tvMonth = 0x7f08c002;
            public const int tvLogo = 0x7f08c003;
            public const int tvTotal = 0x7f08c004;
            public const int rvDiscount = 0x7f08c005;
            public const int rvBonus = 0x7f08c006;
            public const int tvName = 0x7f08c007;
            public const int tvValue = 0x7f08c008;
            public const int tvEmpName = 0x7f08c009;
            public const int tvEmpId = 0x7f08c00a;
            public const int tvNiT = 0x7f08c00b;
            public const int tvProgram = 0x7f08c00c;
            public const int tvSubProgram = 0x7f08c00d;
            public const int tvPaymentPeriod = 0x7f08c00e;
            public const int tvOT = 0x7f08c00f;
            public const int tvDot = 0x7f08c010;
            public const int tvActualhours = 0x7f08c011;
            public const int tvHoursToDeduct = 0x7f08c012;
            public const int tvSchedule = 0x7f08c013;
            public const int tvDOJ = 0x7f08c014;
            public const int rvPayslips = 0x7f08c015;
            public const int rvSections = 0x7f08c016;
            public const int paymentInformation = 0x7f08c017;
            public const int paymentDetails = 0x7f08c018;
            public const int tvVacationBalance = 0x7f08c019;
            public const int tvCompOffBalance = 0x7f08c01a;
            public const int tvApprovalCount = 0x7f08c01b;
            public const int btnHistory = 0x7f08c01c;
            public const int tvLeaveType = 0x7f08c01d;
            public const int tvLeaveBalance = 0x7f08c01e;
            public const int tvLeaveFrom = 0x7f08c01f;
            public const int tvLeaveTo = 0x7f08c020;
            public const int tvHalfDay = 0x7f08c021;
            public const int tvReason = 0x7f08c022;
            public const int btnApply = 0x7f08c023;
            public const int lvLeaves = 0x7f08c024;
            public const int tvTimeType = 0x7f08c025;
            public const int tvStartDate = 0x7f08c026;
            public const int tvEndDate = 0x7f08c027;
            public const int etReason = 0x7f08c028;
            public const int btnPrevMonth = 0x7f08c029;
            public const int tvRosterMonth = 0x7f08c02a;
            public const int btnNextMonth = 0x7f08c02b;
            public const int lvRoster = 0x7f08c02c;
            public const int loading = 0x7f08091b;
            public const int formContainer = 0x7f08091c;
            public const int webView = 0x7f08091d;
            public const int ssGrid = 0x7f08091e;
            public const int wifiPassword = 0x7f08091f;
            public const int btnCopy = 0x7f080920;
            public const int favTabs = 0x7f080921;
            public const int favLinks = 0x7f080922;
            public const int issueNature = 0x7f080923;
            public const int issueDetails = 0x7f080924;
            public const int anonymous = 0x7f080925;
            public const int acknowledge = 0x7f080926;
            public const int btnSubmit = 0x7f080927;
            public const int button1 = 0x7f080900;
            public const int button2 = 0x7f080901;
            public const int checkBox1 = 0x7f080902;
            public const int line = 0x7f080903;
            public const int txtTopLabel = 0x7f080904;
            public const int date = 0x7f080905;
            public const int camera = 0x7f080906;
            public const int select = 0x7f080907;
            public const int ViewFiles = 0x7f080908;
            public const int listView = 0x7f080909;
            public const int lineSeperator = 0x7f08090a;
            public const int textView = 0x7f08090b;
            public const int imageButton = 0x7f08090c;
            public const int txtHeader = 0x7f08090d;
            public const int btn = 0x7f08090e;
            public const int txtField = 0x7f08090f;
            public const int img = 0x7f080910;
            public const int progress = 0x7f080911;
            public const int toolbar = 0x7f080912;
            public const int imageDetails = 0x7f080913;
            public const int lbl = 0x7f080914;
            public const int view_divider = 0x7f080915;
            public const int lblPlaceHolder = 0x7f080916;
            public const int lblValue = 0x7f080917;
            public const int layoutcontainer = 0x7f080918;
            public const int web_view = 0x7f080919;
            public const int fab1 = 0x7f08091a;
            public const int backArrow = 0x7f080004;
            public const int btnRegister = 0x7f080005;
            public const int btnEmployee = 0x7f080701;
            public const int btnForgotPassword = 0x7f080702;
            public const int btnNonEmpSignIn = 0x7f080703;
            public const int btnNonEmployee = 0x7f080704;
            public const int domainsSpinner = 0x7f080006;
            public const int llyt_Layout = 0x7f080001;
            public const int logo = 0x7f080002;
            public const int passwordRelative = 0x7f080007;
            public const int password_image = 0x7f080008;
            public const int txtNTPassword = 0x7f080009;
            public const int txtMyQRCode = 0x7f080705;
            public const int txtNonEmpPassword = 0x7f080706;
            public const int txtSelectEmpType = 0x7f080707;
            public const int txtUserId = 0x7f080708;
            public const int txt_splashVersion = 0x7f080003;
            public const int viewLayout = 0x7f08000a;
            public const int welcomeUserNameTxt = 0x7f08000c;
            public const int subject = 0x7f08a000;
            public const int notification_content = 0x7f08a001;
            public const int is_read = 0x7f08a002;
            public const int time = 0x7f08a003;
            public const int col1 = 0x7f08a004;
            public const int actionedFrom = 0x7f08a005;
            public const int noImageview = 0x7f08a006;
            public const int noText = 0x7f08a007;
            public const int filterTitle = 0x7f08a008;
            public const int filterCount = 0x7f08a009;
            public const int filterUnreadCount = 0x7f08a00a;
            public const int nsBadge = 0x7f08a00b;
            public const int searchText = 0x7f08a00c;
            public const int btnRefresh = 0x7f08a00d;
            public const int nsActions = 0x7f08a00e;
            public const int btnRead = 0x7f08a00f;
            public const int btnUnread = 0x7f08a010;
            public const int btnDelete = 0x7f08a011;
            public const int nsList = 0x7f08a012;
            public const int nsNoItems = 0x7f08a013;
            public const int btnFilter = 0x7f08a014;
            public const int clearFilter = 0x7f08a015;
            public const int nsListContainer = 0x7f08a016;
            public const int drawer = 0x7f08a017;
            public const int btnArchive = 0x7f08a021;
            public const int btnTrash = 0x7f08a022;
            public const int btnAcknowledged = 0x7f08a023;
            public const int nsSubject = 0x7f08a018;
            public const int nsContent = 0x7f08a019;
            public const int messagesList = 0x7f08a01a;
            public const int composeView = 0x7f08a01b;
            public const int edtMsg = 0x7f08a01c;
            public const int progressBar = 0x7f08a01d;
            public const int name = 0x7f08a01e;
            public const int message = 0x7f08a01f;
            public const int profile = 0x7f08a020;
            public const int tab_home = 0x7f088000;
            public const int tab_selfserve = 0x7f088001;
            public const int tab_notifications = 0x7f088002;
            public const int tab_settings = 0x7f088003;
            public const int tab_home_container = 0x7f088004;
            public const int tab_selfserve_container = 0x7f088005;
            public const int tab_notifications_container = 0x7f088006;
            public const int tab_settings_container = 0x7f088007;
            public const int profile_name = 0x7f088008;
            public const int profile_empid = 0x7f088009;
            public const int profile_ntid = 0x7f08800a;
            public const int profile_email = 0x7f08800b;
            public const int profile_dept = 0x7f08800c;
            public const int profile_registered = 0x7f08800d;
            public const int settings_ns_limit = 0x7f08800e;
            public const int settings_limit_ack = 0x7f08800f;
            public const int settings_limit_archive = 0x7f088010;
            public const int settings_limit_trash = 0x7f088011;
            public const int settings_limit_update = 0x7f088012;
            public const int settings_ns_filter = 0x7f088013;
            public const int settings_filters = 0x7f088014;
            public const int settings_ns_archival = 0x7f088015;
            public const int settings_last_sync = 0x7f088016;
            public const int settings_version = 0x7f088017;
            public const int settings_loading = 0x7f088018;
            public const int ssGridView = 0x7f088019;
            public const int loading_layout = 0x7f08801a;
            public const int ssIcon = 0x7f08801b;
            public const int ssName = 0x7f08801c;
            public const int swipe_refresh_layout = 0x7f08801d;
            public const int rv_events = 0x7f08801e;
            public const int rv_news = 0x7f08801f;
            public const int no_image_view = 0x7f088020;
            public const int empty_textview = 0x7f088021;
            public const int loading_media_layout = 0x7f088022;
            public const int cardview = 0x7f088023;
            public const int relativeLayout = 0x7f088024;
            public const int imgViewNews = 0x7f088025;
            public const int imgViewEvents = 0x7f088026;
            public const int tvCaption = 0x7f088027;
            public const int imgIcon = 0x7f088028;
            public const int tvDate = 0x7f088029;
            public const int imgIconReadMore = 0x7f08802a;
            public const int tvLocation = 0x7f08802b;
            public const int ne_title = 0x7f08b000;
            public const int ne_date = 0x7f08b001;
            public const int ne_location = 0x7f08b002;
            public const int ne_detail = 0x7f08b003;
            public const int ne_faq = 0x7f08b004;
            public const int ne_remind = 0x7f08b005;
            public const int ne_photos = 0x7f08b006;
            public const int feedback_rating = 0x7f08b007;
            public const int feedback_comments = 0x7f08b008;
            public const int inspire_themes = 0x7f08b009;
            public const int inspire_title = 0x7f08b00a;
            public const int inspire_details = 0x7f08b00b;
            public const int inspire_help = 0x7f08b00c;
            public const int inspire_submit = 0x7f08b00d;
            public const int inspire_progress = 0x7f08b00e;
            public const int inspire_suggestions = 0x7f08b00f;
            public const int myref_title = 0x7f08b010;
            public const int myref_location = 0x7f08b011;
            public const int myref_description = 0x7f08b012;
            public const int myref_experience = 0x7f08b013;
            public const int gallery_tabs = 0x7f08b014;
            public const int gallery_pager = 0x7f08b015;
            public const int photos_pager = 0x7f08b017;
            public const int image_likes = 0x7f08b018;
            public const int image_download = 0x7f08b019;
            public const int photoImageView = 0x7f08b01a;
            public const int loadingLayout = 0x7f08b01b;
        }

        public partial class Layout
        {
            public const int schedule_meeting = 0x7f0bd000;
            public const int speed_test = 0x7f0bd001;
            public const int cafeteria_dashboard = 0x7f0bd002;
            public const int my_assets = 0x7f0bd003;
            public const int tms_tab = 0x7f0be000;
            public const int tms_my_trips = 0x7f0be001;
            public const int notifications_list_row_view = 0x7f0be002;
            public const int CustomRatingbar = 0x7f0be003;
            public const int tms_rating = 0x7f0be004;
            public const int sos_contacts = 0x7f0be005;
            public const int shift_form = 0x7f0be006;
            public const int payroll_list = 0x7f0bc000;
            public const int payslip_detail = 0x7f0bc001;
            public const int row_payslip = 0x7f0bc002;
            public const int row_section_header = 0x7f0bc003;
            public const int row_piad_detail = 0x7f0bc004;
            public const int fragment_payment_details = 0x7f0bc005;
            public const int fragment_payment_information = 0x7f0bc006;
            public const int leave_dashboard = 0x7f0bc007;
            public const int zest_apply_leave = 0x7f0bc008;
            public const int roster_view = 0x7f0bc009;
            public const int ss_json_view = 0x7f0b090f;
            public const int web_view_layout = 0x7f0b0910;
            public const int sub_selfserve_dashboard = 0x7f0b0911;
            public const int wifi_password = 0x7f0b0912;
            public const int favorites_tab = 0x7f0b0913;
            public const int whistle_blower = 0x7f0b0914;
            public const int Button = 0x7f0b0900;
            public const int ButtonGroup = 0x7f0b0901;
            public const int CheckBox = 0x7f0b0902;
            public const int DatePicker = 0x7f0b0903;
            public const int FileUpload = 0x7f0b0904;
            public const int FileRowLayout = 0x7f0b0905;
            public const int Header = 0x7f0b0906;
            public const int HyperLinkFieldButton = 0x7f0b0907;
            public const int HyperLinkField = 0x7f0b0908;
            public const int imageViewTamplate = 0x7f0b0909;
            public const int ImageSizeActivity = 0x7f0b090a;
            public const int textfieldLayout = 0x7f0b090b;
            public const int LeftRightLabel = 0x7f0b090c;
            public const int margin = 0x7f0b090d;
            public const int activity_pdf_full_screen = 0x7f0b090e;
            public const int domains_spinner_item = 0x7f0b0002;
            public const int employee_sign_in = 0x7f0b0003;
            public const int layout_splash = 0x7f0b0001;
            public const int login = 0x7f0b0701;
            public const int my_qr_code = 0x7f0b0702;
            public const int non_employee_sign_in = 0x7f0b0703;
            public const int NotificationsListItemView = 0x7f0ba000;
            public const int NotificationsFilter = 0x7f0ba001;
            public const int NotificationsFilterItemView = 0x7f0ba002;
            public const int notifications_list = 0x7f0ba003;
            public const int notifications_list_activity = 0x7f0ba004;
            public const int notification_detail = 0x7f0ba005;
            public const int messages_row_item = 0x7f0ba006;
            public const int messages_row_item_continue = 0x7f0ba007;
            public const int social_message_compose = 0x7f0ba008;
            public const int latest_home = 0x7f0b8000;
            public const int tab_kiosk = 0x7f0b8001;
            public const int selfserve_dashboard_gridview = 0x7f0b8002;
            public const int selfserve_dashboard_item = 0x7f0b8003;
            public const int fragment_news_events_list = 0x7f0b8004;
            public const int news_events_list_item_view = 0x7f0b8005;
            public const int dashboard_latest_events_list_item = 0x7f0b8006;
            public const int ne_details = 0x7f0bb000;
            public const int inspire_dashboard = 0x7f0bb001;
            public const int inspire_progress = 0x7f0bb002;
            public const int profitpals_dashboard = 0x7f0bb003;
            public const int gallery_tab = 0x7f0bb004;
            public const int gallery_albums = 0x7f0bb005;
            public const int image_detail = 0x7f0bb006;
            public const int PhotoViewFile = 0x7f0bb007;
        }

        public partial class Style
        {
            public const int MyThemeNoActionBar = 0x7f0f0900;
            public const int DatePickerTheme = 0x7f0f0901;
            public const int AppThemeFull = 0x7f0f0001;
        }

        public partial class Drawable
        {
            public const int rate_this_trip = 0x7f07e000;
            public const int arrowright = 0x7f07e001;
            public const int login = 0x7f07e002;
            public const int logout = 0x7f07e003;
            public const int tripdetaillogin = 0x7f07e004;
            public const int tripdetaillogout = 0x7f07e005;
            public static int check_chk_uncheck = 0x7f070900;
            public static int border_date_picker_selected = 0x7f070901;
            public static int textfield_border = 0x7f070902;
            public static int ic_arrow_back_black_24dp = 0x7f070903;
            public const int emptynotification_img = 0x7f07a000;
            public const int download = 0x7f07a001;
            public const int Bulletin = 0x7f07a002;
            public const int DefaultBulletin = 0x7f07a003;
            public const int notification = 0x7f07a004;
            public const int notificationselected = 0x7f07a005;
            public const int actionedweb = 0x7f07a006;
            public const int actionedemail = 0x7f07a007;
            public const int actionedmobile = 0x7f07a008;
            public const int events_no_image = 0x7f078000;
            public const int torteviaimg = 0x7f078001;
            public const int newsimg = 0x7f078002;
            public const int ss_default_icon = 0x7f078003;
            public const int no_image = 0x7f07b000;
        }

        public partial class Mipmap
        {
            public static int error_icon_blue_128dp = 0x7f0d0900;
        }
    }
}

/// <summary>
/// The same resources under the global name, which files outside MimeRo.Droid reach before
/// Android.Resource (and which `using static Resource.Drawable;` names).
/// </summary>
public class Resource : MimeRo.Droid.Resource
{
}
