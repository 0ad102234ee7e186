/*
 * Drives the self-serve screens end to end on the simulated device. Each test either seeds local
 * tables or builds a form from anonymous objects serialized with Json.NET. It then launches a
 * screen through Open, which puts that payload in the "SSModel" extra. After that it taps, types
 * and picks through the Device helper and asserts on the screen dump, alerts, the top activity and
 * captured posted JSON. Every test runs between the reset in the constructor and the one in
 * Dispose, with TasksDevice started and stopped around it. The "Device" collection keeps xUnit
 * from running these tests in parallel with each other.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.Form;
using FenroLin.ViewControllers.JIRA;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities.Selfserve;
using Newtonsoft.Json;

namespace FenroLin.Tests
{
    /// <summary>Self-serve forms, JSON forms and the self-serve content screens on a signed-in, synced device (DESIGN §6).</summary>
    [Collection("Device")]
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset and TasksDevice start run
        /// before each test, and Dispose pairs with them afterwards.
        /// </summary>
        public FormsTests()
        {
            Device.Reset();
            TasksDevice.Start();
        }

        /// <summary>
        /// xUnit calls this after each test, including a failing one, so the device is reset again
        /// and TasksDevice is stopped before the next constructor starts it.
        /// </summary>
        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>
        /// Serializes the whole SelfServe model into the "SSModel" string extra and launches
        /// activity T under CustomApplication. Several tests later read that same extra back from a
        /// WebViewController intent to see what a tap passed on.
        /// </summary>
        static Activity Open<T>(SelfServe ss) where T : Activity
        {
            var extras = new Bundle();
            extras.PutString("SSModel", JsonConvert.SerializeObject(ss));
            return Device.Launch(typeof(CustomApplication), typeof(T), extras: extras);
        }

        /// <summary>
        /// Walks the top activity's view tree on the UI thread and returns a visible view of type T
        /// that also passes match, where a null match accepts any such view. Hidden views are
        /// skipped, so a spinner in a row with Visible 0 cannot be found until its row is shown.
        /// </summary>
        static T Find<T>(Func<T, bool> match = null) where T : View =>
            (T)Device.Ui(() => Device.Walk(Device.TopActivity.ContentRoot, v => v is T t && v.Visibility == ViewStates.Visible && (match == null || match(t))));

        /// <summary>
        /// Runs the action on the UI thread, then waits for Device to report idle, so assertions
        /// that follow see what the action set off, such as a spinner's item-selected handling.
        /// </summary>
        static void Act(Action a)
        {
            Device.Ui(a);
            Device.WaitIdle();
        }

        /// <summary>
        /// Asserts the message appears in the screen dump, then presses OK, so the dialog is closed
        /// before the next tap on the form.
        /// </summary>
        static void Alert(string message)
        {
            Assert.Contains(message, Device.Screen());
            Device.PressDialogButton("OK");
        }

        /// <summary>
        /// Builds one row in the JSON-form layout: id, viewType, controlName "c" plus the id,
        /// optional validations, and a data block with family Parent and dataSource Local. Missing
        /// content becomes an empty object, while missing placeHolder, keyboardType and validations
        /// serialize as JSON nulls under Json.NET's default settings. For example, Row(4, "Picker",
        /// opts, "Type") yields controlName "c4" and placeHolder "Type".
        /// </summary>
        static object Row(int id, string type, object content = null, string placeHolder = null, object validations = null, string keyboardType = null) =>
            new { id, viewType = type, controlName = "c" + id, validations, data = new { family = "Parent", dataSource = "Local", placeHolder, keyboardType, content = content ?? new { } } };

        /// <summary>
        /// Builds one validation entry by round-tripping data through JSON into a dictionary and
        /// then adding alertMessage, so rule fields and the message sit side by side.
        /// Check("Range", "Days must be 1 to 10", new { minValue = 1, maxValue = 10 }) gives data
        /// {minValue:1, maxValue:10, alertMessage:"Days must be 1 to 10"}. An alertMessage already
        /// in data would be overwritten by the indexer.
        /// </summary>
        static object Check(string type, string message, object data = null) => new { type, data = new Dictionary<string, object>(JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(data ?? new { }))) { ["alertMessage"] = message } };

        [Fact]
        public void SelfServeForm_FromTheTilesModule_FillsTheDependentDropdown_RefusesAnEmptyMandatoryField_AndSubmits()
        {
            // Seeds the dependency table for SSId 21. Department loads its own list locally, with
            // texts IT,HR paired with values 10,20. Both Team entries hang off Department value
            // 10: one marks Team as shown and the other gives Team its local list, Desk,Network
            // paired with a,b.
            new SSDependencyControls().SaveSSDependencyControls(new List<SSDependencyControls>
            {
                new SSDependencyControls { ControlId = 1, SSId = 21, ControlName = "Department", ControlLoadFrom = "local", ControlText = "IT,HR", ControlValue = "10,20", ParentControlName = "parent" },
                new SSDependencyControls { ControlId = 2, SSId = 21, ControlName = "Team", ControlLoadFrom = "visible", ParentControlName = "Department", ParentControlValue = "10" },
                new SSDependencyControls { ControlId = 3, SSId = 21, ControlName = "Team", ControlLoadFrom = "local", ControlText = "Desk,Network", ControlValue = "a,b", ParentControlName = "Department", ParentControlValue = "10" },
            });
            // The older row/view form format. The Team row starts with Visible 0, which is why
            // Team is absent from the first screen. The Department spinner names Team as its
            // dependent control.
            var form = new
            {
                FormParserMinimumVersion = 1, FormVersion = "3",
                Rows = new object[]
                {
                    new { Type = "Header", RowTitle = "Asset request" },
                    new { Type = "UIControl", Visible = 1, Views = new object[] { new { Type = "Spinner", ControlName = "Department", Placeholder = "Department", isMandatory = "1", DependedntControlNames = new[] { "Team" } }, new { Type = "EditText", ControlName = "Reason", Placeholder = "Reason", isMandatory = "1" } } },
                    new { Type = "UIControl", Visible = 0, Views = new object[] { new { Type = "Spinner", ControlName = "Team", Placeholder = "Team", isMandatory = "1" } } },
                    new { Type = "UIControl", Visible = 1, Views = new object[] { new { Type = "Button", ControlName = "btnSubmit", Placeholder = "Send" } } },
                }
            };
            // Stores the form as module content for SSId 21. The tile opened next has an empty
            // SSFormContent and request type GetJSON, yet its header appears, so the form shown is
            // this saved module.
            new SelfServeModules().SaveSelfServeModule(new SelfServeModules { SSId = 21, ModuleName = "Assets", ModuleContent = JsonConvert.SerializeObject(form), LastSyncDateTime = DateTime.Now });

            Open<SSJSONViewController>(new SelfServe { SSId = 21, SSName = "Assets", SSRequestType = "GetJSON", SSFormContent = "", PostAppId = 5, PostActId = 6 });
            Assert.Contains("Asset request", Device.Screen());
            Assert.DoesNotContain("Team", Device.Screen());
            // Only the Department spinner is visible here. Picking position 1 must put IT, the
            // first seeded text, on screen and reveal Team, because IT carries value 10, which the
            // Team entries require.
            Act(() => Find<Spinner>().SetSelection(1));
            var screen = Device.Screen();
            Assert.Contains("\"IT\"", screen);
            Assert.Contains("\"Team\"", screen);
            // Finds the second spinner by excluding whatever Find<Spinner>() returns on its own,
            // which is the Department spinner. That works only now that the Team row is visible.
            // Position 2 shows Network, the second of the seeded Team texts.
            Act(() => Find<Spinner>(s => s != Find<Spinner>()).SetSelection(2));
            Assert.Contains("Network", Device.Screen());

            // With Reason still empty, the mandatory check stops the send. After text is typed,
            // the send passes validation and ends in the connectivity alert instead.
            Device.Tap("Send");
            Alert(Constants.Text.SSFormValidationAlert);
            Device.Type("EditText", "Laptop");
            Device.Tap("Send");
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void JsonForm_RendersEachControl_Validates_PicksADateAndAFile_AndPostsItsJson()
        {
            // One row per supported view type. Row 6 uses a number keyboard with a 1 to 10 Range
            // rule, and row 8's DateValidation points at row 7 through siblingRowID. Row 19 allows
            // up to two uploads of PDF type only, and row 20's Apply button carries actionId 4,
            // which is expected back in the posted JSON.
            var rows = new[]
            {
                Row(1, "Header", placeHolder: "Leave request"),
                Row(2, "TextField", placeHolder: "Name", validations: new[] { Check("NotNullOrSpace", "Enter your name") }),
                Row(3, "TextArea", placeHolder: "Comments"),
                Row(4, "Picker", new { options = new[] { new { key = "1", value = "Sick" }, new { key = "2", value = "Casual" } } }, "Type"),
                Row(5, "RadioGroup", new { options = new[] { new { key = "am", value = "Morning" }, new { key = "pm", value = "Evening" } } }),
                Row(6, "LeftLabelRightTextField", new { lblLeftValue = "Days" }, keyboardType: "Number", validations: new[] { Check("Range", "Days must be 1 to 10", new { minValue = 1, maxValue = 10 }) }),
                Row(7, "DatePicker", new { minAllowedDate = "2026-01-01", maxAllowedDate = "2027-12-31" }, "From date", new[] { Check("Mandatory", "Pick the first day") }),
                Row(8, "DatePicker", new { minAllowedDate = "2026-01-01", maxAllowedDate = "2027-12-31" }, "To date", new[] { Check("DateValidation", "The last day is before the first", new { siblingRowID = 7 }) }),
                Row(9, "CheckBox", new { text = "I accept the policy" }, validations: new[] { Check("Mandatory", "Accept the policy") }),
                Row(10, "LeftRightLabel", new { lblLeftValue = "Balance", lblRightValue = "12" }),
                Row(11, "Margin", new { bgColor = "#FFFFFF" }),
                Row(12, "Image", new { src = "https://images.example/a.png" }),
                Row(13, "HyperLink", new { ShowLinkAsButton = 1, title = "Policy", hasChildLinks = 0, uri = "https://intranet.example/policy" }),
                Row(14, "TimePicker", placeHolder: "Start time"),
                Row(15, "RatingBar", new { noOfStars = 5 }),
                Row(16, "RatingBar", new { isSlider = 1, sliderRange = "0-10" }),
                Row(17, "Video", new { src = "file:///videos/intro.mp4" }),
                Row(18, "PDF", new { title = "Handbook", src = "file:///docs/handbook.pdf" }),
                Row(19, "MultiUpload", new { sliderRange = "0-2", MaxFileSizeInMB = 5, AllowedFileTypesAndroid = "application/pdf" }),
                Row(20, "Button", new { title = "Apply", actionId = 4 }),
            };
            // childsLayoutOrder lists ids 1 to 20, so every row is laid out.
            var json = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = Enumerable.Range(1, 20).ToArray(), rows });
            // Two files are placed in the picker folder. Only the PDF matches row 19's
            // AllowedFileTypesAndroid, which is why the PNG must be absent from the picker list
            // later.
            File.WriteAllText(Path.Combine(Xamarin.Essentials.FilePicker.Folder, "note.pdf"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(Xamarin.Essentials.FilePicker.Folder, "photo.png"), "png");
            Open<SSJSONViewController>(new SelfServe { SSId = 22, SSName = "Leave", SSRequestType = "GetJSON", SSFormContent = json, PostAppId = 5, PostActId = 6 });
            // Stays null unless PostDataToServer is raised, so the decode further down depends on
            // that event having fired during the final Apply.
            string posted = null;
            // The handler is attached on the UI thread and records the JSON string the form hands
            // to PostDataToServer.
            Device.Ui(() => Find<JsonForm>().PostDataToServer += j => posted = j);

            var screen = Device.Screen();
            // Screen-dump fragments for the static rows. A checkbox renders as its quoted text
            // followed by [ ] when unticked, and the five-star rating with nothing chosen renders
            // as (0/5 stars).
            foreach (var shown in new[] { "Leave request", "Days", "Morning", "Evening", "\"I accept the policy\" [ ]", "Balance", "\"12\"", "Policy", "(0/5 stars)", "video=file:///videos/intro.mp4", "Handbook", "Select A File To Upload", "Apply" })
                Assert.Contains(shown, screen);

            // Each Apply shows the first failing rule, so fixing them one at a time walks the
            // order: name, day range, From date, date order, then the policy box.
            Device.Tap("Apply");
            Alert("Enter your name");
            Device.Type("EditText", "Asha");
            Device.Tap("Apply");
            Alert("Days must be 1 to 10");
            // The number-keyboard field is found by its ClassNumber input type. A value of 3 falls
            // inside the 1 to 10 range.
            Act(() => Find<EditText>(t => t.InputType == Android.Text.InputTypes.ClassNumber).Text = "3");
            Device.Tap("Apply");
            Alert("Pick the first day");

            // The first txtTopLabel opens the From date dialog. The date typed into the DatePicker
            // and confirmed with OK then shows in day, month name, year form.
            Device.Tap("txtTopLabel");
            Device.Type("DatePicker", "2026-12-20");
            Device.PressDialogButton("OK");
            Assert.Contains("20 December 2026", Device.Screen());
            // The To date label is told apart from the From label by its still-empty text. It is
            // given a day two days before the From date, so the DateValidation rule against row 7
            // fails on the next Apply.
            Act(() => Find<TextView>(t => Device.IdName(t) == "txtTopLabel" && t.Text == "").PerformClick());
            Device.Type("DatePicker", "2026-12-18");
            Device.PressDialogButton("OK");
            Device.Tap("Apply");
            Alert("The last day is before the first");
            // Reopens the To date through its displayed text and moves it to two days after the
            // From date, which satisfies the sibling-date rule.
            Act(() => Find<TextView>(t => t.Text == "18 December 2026").PerformClick());
            Device.Type("DatePicker", "2026-12-22");
            Device.PressDialogButton("OK");
            Device.Tap("Apply");
            Alert("Accept the policy");
            Device.Tap("I accept the policy");

            // "select" opens the file list. Only the PDF is offered, and picking it shows "File:
            // note.pdf" on the upload row.
            Device.Tap("select");
            Assert.DoesNotContain("photo.png", Device.Screen());
            Device.Tap("note.pdf");
            Assert.Contains("File: note.pdf", Device.Screen());
            // The Picker row's spinner: position 2 becomes key "2" in the post, and tapping
            // Evening sets the radio group's key to "pm".
            Act(() => Find<Spinner>().SetSelection(2));
            Device.Tap("Evening");
            Device.Tap("Apply");
            // The server step fails and shows ServerReturnedFailedIssue, but PostDataToServer has
            // already delivered the form JSON by then.
            Alert(Constants.Text.ServerReturnedFailedIssue);

            // formSubmitedActionID carries the tapped button's actionId, 4 here.
            var sent = JsonConvert.DeserializeObject<JsonData>(posted);
            Assert.Equal(4, sent.formSubmitedActionID);
            // For each listed row, takes SelectedKey, or SelectedValue when the key is null, as a
            // string. Name and days come back as typed, the picker and radio as option keys, the
            // To date in its displayed form, and the checkbox as "True". The upload row gives 1
            // for its single picked file.
            Assert.Equal(new object[] { "Asha", "2", "pm", "3", "22 December 2026", "True", "1" },
                new[] { 2, 4, 5, 6, 8, 9, 19 }.Select(id => sent.rows.Single(r => r.id == id)).Select(r => (object)(r.SelectedKey?.ToString() ?? r.SelectedValue?.ToString())).ToArray());
            // Tapping the image opens ImageZoomDetail with row 12's src passed as the "src" extra.
            // Back returns to the form.
            Device.Tap("img");
            Assert.Equal("https://images.example/a.png", Assert.IsType<MimeRo.Droid.Activities.Form.ImageZoomDetail>(Device.TopActivity).Intent.GetStringExtra("src"));
            Device.Back();
            // The PDF row opens the bundled pdf.js viewer, with the document's file URL
            // percent-encoded into the file query parameter.
            Device.Tap("Handbook");
            Assert.Contains("url=file:///android_asset/pdfjs/web/viewer.html?file=file%3A%2F%2F%2Fdocs%2Fhandbook.pdf", Device.Screen());
            // fab1 is tapped, and the JSON form screen is still expected on top afterwards.
            Device.Tap("fab1");
            Assert.IsType<SSJSONViewController>(Device.TopActivity);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void JsonForm_RefreshedButtonsSubmitOnce_AndRestoredUploadsShowTheirFiles()
        {
            // Both the True and the False branch of the checkbox lay out rows 2, 3 and 4. Ticking
            // the box therefore rebuilds the same rows, including the button group whose tap is
            // counted below.
            var order = new[] { new { selectedDataKey = "True", layoutOrder = new[] { 2, 3, 4 } }, new { selectedDataKey = "False", layoutOrder = new[] { 2, 3, 4 } } };
            // Row 3 arrives with a restored upload, where SelectedKey holds comma-separated file
            // names and SelectedValue their count. Row 4 has a count but no names.
            var rows = new object[]
            {
                new { id = 1, viewType = "CheckBox", decendentChildsLayoutOrder = order, data = new { family = "Parent", dataSource = "Local", content = new { text = "Urgent" } } },
                Row(2, "ButtonGroup", new { positiveButtonTitle = "Approve", negitiveButtonTitle = "Reject", positiveButtonActionId = 1, negitiveButtonActionId = 2 }),
                new { id = 3, viewType = "MultiUpload", SelectedValue = 2, SelectedKey = "a.pdf,b.pdf", data = new { family = "Parent", dataSource = "Local", content = new { sliderRange = "0-2", MaxFileSizeInMB = 5 } } },
                new { id = 4, viewType = "MultiUpload", SelectedValue = 1, data = new { family = "Parent", dataSource = "Local", content = new { sliderRange = "0-2", MaxFileSizeInMB = 5 } } },
            };
            // skipValidations is set and no request type is given, so the Approve tap can post
            // without any rule being checked.
            var json = JsonConvert.SerializeObject(new { formID = 9, skipValidations = 1, childsLayoutOrder = new[] { 1, 2, 3, 4 }, rows });
            Open<SSJSONViewController>(new SelfServe { SSId = 29, SSName = "Approval", SSFormContent = json });
            Assert.Empty(Device.Errors);
            // The restored row lists its files, with the last name showing on screen, and loading
            // row 4 with no names must not raise a device error.
            Assert.Contains("File: b.pdf", Device.Screen());
            var posted = new List<string>();
            // Collects every raise of PostDataToServer, so a second post after the rebuild would
            // be seen.
            Device.Ui(() => Find<JsonForm>().PostDataToServer += posted.Add);

            // The tick re-lays out the rows, and a single Approve must then post exactly once,
            // with positiveButtonActionId 1.
            Device.Tap("Urgent");
            Device.Tap("Approve");
            Assert.Single(posted);
            Assert.Equal(1, JsonConvert.DeserializeObject<JsonData>(posted[0]).formSubmitedActionID);
        }

        [Fact]
        public void JsonForm_MandatoryWithAnEmptyConditionList_RefusesTheUntickedBox()
        {
            // The policy box carries a Mandatory rule whose requiredConditions list is empty. The
            // name is filled in, so the box is the first rule left to fail.
            var rows = new[]
            {
                Row(1, "TextField", placeHolder: "Name", validations: new[] { Check("NotNullOrSpace", "Enter your name") }),
                Row(2, "CheckBox", new { text = "I accept the policy" }, validations: new[] { new { type = "Mandatory", requiredConditions = new object[0], data = new { alertMessage = "Accept the policy" } } }),
                Row(3, "Button", new { title = "Apply", actionId = 4 }),
            };
            Open<SSJSONViewController>(new SelfServe { SSId = 33, SSName = "Leave", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = new[] { 1, 2, 3 }, rows }) });
            Device.Type("EditText", "Asha");
            Device.Tap("Apply");
            Alert("Accept the policy");
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void CheckBox_ShowsItsRestoredValue()
        {
            // Restored SelectedValue strings "True" and "False" must render as [x] and [ ]. The
            // Mandatory rule on the second box does not change how it is first shown.
            var rows = new object[]
            {
                new { id = 1, viewType = "CheckBox", SelectedValue = "True", data = new { family = "Parent", dataSource = "Local", content = new { text = "Urgent" } } },
                new { id = 2, viewType = "CheckBox", SelectedValue = "False", validations = new[] { Check("Mandatory", "Accept the policy") }, data = new { family = "Parent", dataSource = "Local", content = new { text = "I accept the policy" } } },
            };
            Open<SSJSONViewController>(new SelfServe { SSId = 34, SSName = "Approval", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = new[] { 1, 2 }, rows }) });
            var screen = Device.Screen();
            Assert.Contains("\"Urgent\" [x]", screen);
            Assert.Contains("\"I accept the policy\" [ ]", screen);
        }

        [Fact]
        public void ImageWithoutSrc_AndLinkWithoutSsId_ShowAndOpen()
        {
            // The image row has empty content with no src, and the link asks for GetWebURI without
            // any ssId.
            var rows = new[]
            {
                Row(1, "Image"),
                Row(2, "HyperLink", new { ShowLinkAsButton = 0, title = "Payroll portal", hasChildLinks = 0, openInExternalbrowser = "0", requestType = "GetWebURI" }),
            };
            Open<SSJSONViewController>(new SelfServe { SSId = 35, SSName = "Links", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = new[] { 1, 2 }, rows }) });
            Device.Tap("Payroll portal");
            var web = Assert.IsType<WebViewController>(Device.TopActivity);
            // Since the link has no ssId, the SelfServe handed to the web screen carries the int
            // default of 0.
            Assert.Equal(0, JsonConvert.DeserializeObject<SelfServe>(web.Intent.GetStringExtra("SSModel")).SSId);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void HyperLink_OpensTheScreenItsTypeNames()
        {
            // A complete child form serialized to a string, which the first link carries as
            // childJSONForm.
            var child = JsonConvert.SerializeObject(new { formID = 3, childsLayoutOrder = new[] { 1 }, rows = new[] { Row(1, "Header", placeHolder: "Child form") } });
            // Merges a link's specific fields with its title and ShowLinkAsButton 0 through a JSON
            // round-trip. ToDictionary throws on a repeated key, so rest must not carry title or
            // ShowLinkAsButton itself.
            object Link(int id, string title, object rest) => Row(id, "HyperLink", JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(rest)).Concat(new Dictionary<string, object> { ["title"] = title, ["ShowLinkAsButton"] = 0 }).ToDictionary(p => p.Key, p => p.Value));
            var json = JsonConvert.SerializeObject(new
            {
                formID = 9, childsLayoutOrder = new[] { 1, 2, 3, 4, 5, 6 },
                rows = new[]
                {
                    Link(1, "More forms", new { hasChildLinks = 1, childJSONForm = child, PostAppId = 7, PostActId = 8 }),
                    Link(2, "Shield", new { hasChildLinks = 0, scriptOnPageLoad = "shieldScript", uri = "https://shield.example/" }),
                    Link(3, "Payroll portal", new { hasChildLinks = 0, openInExternalbrowser = "0", requestType = "GetWebURI", ssId = 31 }),
                    Link(4, "Outside", new { hasChildLinks = 0, openInExternalbrowser = "1", uri = "https://outside.example/" }),
                    Link(5, "Favourite", new { hasChildLinks = 0, uri = "https://fav.example/" }),
                    Link(6, "Benefits", new { hasChildLinks = 0, openInExternalbrowser = "1", requestType = "AuthAndGetOTT", ssId = 32 }),
                }
            });
            Open<SSJSONViewController>(new SelfServe { SSId = 23, SSName = "Links", SSFormContent = json });

            // Each link kind leads somewhere different. A child JSON form opens a new form screen.
            // A link with a page-load script opens ShieldViewController. GetWebURI with an ssId
            // opens the web screen with that id and request type.
            Device.Tap("More forms");
            Assert.IsType<SSJSONViewController>(Device.TopActivity);
            Assert.Contains("Child form", Device.Screen());
            Device.Back();
            Device.Tap("Shield");
            Assert.IsType<ShieldViewController>(Device.TopActivity);
            Assert.Contains("url=https://shield.example/", Device.Screen());
            Device.Back();
            Device.Tap("Payroll portal");
            var web = Assert.IsType<WebViewController>(Device.TopActivity);
            var ss = JsonConvert.DeserializeObject<SelfServe>(web.Intent.GetStringExtra("SSModel"));
            Assert.Equal(("GetWebURI", 31), (ss.SSRequestType, ss.SSId));
            Device.Back();
            // An external-browser link with a uri only sends a VIEW intent, so the form stays on
            // top and no Back is needed before the next tap.
            Device.Tap("Outside");
            Assert.Contains("sent out: android.intent.action.VIEW https://outside.example/", Device.Screen());
            // AuthAndGetOTT needs the server and ends in the connectivity alert. A plain uri opens
            // in the in-app web screen.
            Device.Tap("Benefits");
            Alert(Constants.Text.ServerConnectivityIssue);
            Device.Tap("Favourite");
            Assert.IsType<WebViewController>(Device.TopActivity);
            Assert.Contains("url=https://fav.example/", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Picker_LaysOutAHyperLinkRow_ThatShowsAndOpensItsScreen()
        {
            // The layout order names only row 1. The hyperlink row 2 appears only through the
            // picker's descendant layout once key "t" is chosen at spinner position 1.
            var rows = new object[]
            {
                new { id = 1, viewType = "Picker", decendentChildsLayoutOrder = new[] { new { selectedDataKey = "t", layoutOrder = new[] { 2 } } }, data = new { family = "Parent", dataSource = "Local", placeHolder = "Topic", content = new { options = new[] { new { key = "t", value = "Travel" } } } } },
                Row(2, "HyperLink", new { ShowLinkAsButton = 0, title = "Travel policy", hasChildLinks = 0, uri = "https://intranet.example/travel" }),
            };
            Open<SSJSONViewController>(new SelfServe { SSId = 30, SSName = "Policies", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = new[] { 1 }, rows }) });
            Device.Pick("Spinner", 1);
            Device.Tap("Travel policy");
            Assert.IsType<WebViewController>(Device.TopActivity);
            Assert.Contains("url=https://intranet.example/travel", Device.Screen());
        }

        /// <summary>
        /// Writes two PDFs to the picker folder and puts a two-file upload row first, with id 1.
        /// The layout covers ids 1 to the row count, so any extra rows must use ids 2 onward in
        /// order.
        /// </summary>
        static void OpenUpload(params object[] more)
        {
            File.WriteAllText(Path.Combine(Xamarin.Essentials.FilePicker.Folder, "a.pdf"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(Xamarin.Essentials.FilePicker.Folder, "b.pdf"), "%PDF-1.4");
            var rows = more.Prepend(Row(1, "MultiUpload", new { sliderRange = "0-2", MaxFileSizeInMB = 5 })).ToArray();
            Open<SSJSONViewController>(new SelfServe { SSId = 31, SSName = "Claims", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = Enumerable.Range(1, rows.Length).ToArray(), rows }) });
        }

        [Fact]
        public void Upload_RefusesTheSameFileTwice_AndHidesThePickerAtItsLimit()
        {
            OpenUpload();
            // Picking the same file twice raises "File Already Selected" and does not add it
            // again. The second distinct file reaches the "0-2" limit, after which the "select"
            // control is gone, and Device.Find throws for it.
            Device.Tap("select");
            Device.Tap("a.pdf");
            Device.Tap("select");
            Device.Tap("a.pdf");
            Alert("File Already Selected");
            Device.Tap("select");
            Device.Tap("b.pdf");
            Assert.Contains("Upload Limit Reached", Device.Screen());
            Assert.Throws<ArgumentException>(() => Device.Find("select"));
            // The first file collection keeps the names in the order they were accepted.
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, MimeRo.Models.FileCollectionModelList.FileCollection[0].FileName);
        }

        [Fact]
        public void Upload_WithoutLimits_TakesOneFileOfUpTo5MB()
        {
            File.WriteAllText(Path.Combine(Xamarin.Essentials.FilePicker.Folder, "a.pdf"), "%PDF-1.4");
            // The upload row has empty content, so no range is given, and one picked file already
            // shows "Upload Limit Reached".
            Open<SSJSONViewController>(new SelfServe { SSId = 36, SSName = "Claims", SSFormContent = JsonConvert.SerializeObject(new { formID = 9, childsLayoutOrder = new[] { 1 }, rows = new[] { Row(1, "MultiUpload") } }) });
            Device.Tap("select");
            Device.Tap("a.pdf");
            Assert.Contains("File: a.pdf", Device.Screen());
            Assert.Contains("Upload Limit Reached", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Upload_ThatFails_ShowsTheFailureAlert_AndKeepsTheFiles()
        {
            // After a failed submit, the picked file stays both on screen and in the file
            // collection.
            OpenUpload(Row(2, "Button", new { title = "Claim", actionId = 4 }));
            Device.Tap("select");
            Device.Tap("a.pdf");
            Device.Tap("Claim");
            Alert(Constants.Text.ServerReturnedFailedIssue);
            Assert.Contains("File: a.pdf", Device.Screen());
            Assert.Equal(new[] { "a.pdf" }, MimeRo.Models.FileCollectionModelList.FileCollection[0].FileName);
        }

        [Fact]
        public void TileContentThatIsNotAForm_ShowsTheFormAlert()
        {
            // GetLink content that is a URL rather than form JSON ends in the server-failure alert
            // without a device error.
            Open<SSJSONViewController>(new SelfServe { SSId = 32, SSName = "Portal", SSRequestType = "GetLink", SSFormContent = "https://portal.example/" });
            Alert(Constants.Text.ServerReturnedFailedIssue);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void WebTile_LoadsItsAddressOrItsCachedHtml()
        {
            // GetWebURI loads SSFormContent as the web view's URL.
            Open<WebViewController>(new SelfServe { SSId = 24, SSName = "Intranet", SSRequestType = "GetWebURI", SSFormContent = "https://intranet.example/" });
            Assert.Equal("https://intranet.example/", Find<WebView>().Url);

            // For GetHTML with empty SSFormContent, the HTML saved as module content for SSId 25
            // is loaded as web view data.
            new SelfServeModules().SaveSelfServeModule(new SelfServeModules { SSId = 25, ModuleContent = "<h1>Canteen menu</h1>", LastSyncDateTime = DateTime.Now });
            Open<WebViewController>(new SelfServe { SSId = 25, SSName = "Menu", SSRequestType = "GetHTML", SSFormContent = "" });
            Assert.Equal("<h1>Canteen menu</h1>", Find<WebView>().Data);

            // GetOTT with no content ends in the connectivity alert and leaves the web view with
            // no URL.
            Open<WebViewController>(new SelfServe { SSId = 26, SSName = "Benefits", SSRequestType = "GetOTT" });
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.Null(Find<WebView>().Url);
        }

        [Fact]
        public void SubTiles_ListTheEmployeesSubServices_AndOpenThem()
        {
            var e = MimeRo.Models.EmployeeData.GetInstance();
            // Only children of parent 40 whose GeoId is 0 or the employee's own geo are listed. A
            // child with a different geo, or with another parent, stays hidden.
            new SubSelfServe().SaveSubSelfServe(new List<SubSelfServe>
            {
                new SubSelfServe { SSId = 41, ParentSSId = 40, SSName = "IT desk", SSRequestType = "JIRAITDesk", GeoId = e.EmpGeoId, ServerOrderId = 1 },
                new SubSelfServe { SSId = 42, ParentSSId = 40, SSName = "Canteen", SSRequestType = "GetWebURI", SSFormContent = "https://canteen.example/", GeoId = 0, ServerOrderId = 2 },
                new SubSelfServe { SSId = 43, ParentSSId = 40, SSName = "Elsewhere", SSRequestType = "GetWebURI", GeoId = e.EmpGeoId + 5, ServerOrderId = 3 },
                new SubSelfServe { SSId = 44, ParentSSId = 99, SSName = "Other parent", GeoId = 0, ServerOrderId = 4 },
            });
            Open<SubSelfServeDashBoardViewController>(new SelfServe { SSId = 40, SSName = "Help" });
            var screen = Device.Screen();
            Assert.Contains("IT desk", screen);
            Assert.Contains("Canteen", screen);
            Assert.DoesNotContain("Elsewhere", screen);
            Assert.DoesNotContain("Other parent", screen);

            // JIRAITDesk opens the JIRA dashboard titled with the sub-tile's name. GetWebURI opens
            // the web screen at its SSFormContent.
            Device.Tap("IT desk");
            Assert.Equal("IT desk", Assert.IsType<JIRADashboardController>(Device.TopActivity).Title);
            Device.Back();
            Device.Tap("Canteen");
            Assert.IsType<WebViewController>(Device.TopActivity);
            Assert.Contains("url=https://canteen.example/", Device.Screen());
        }

        [Fact]
        public void SubTiles_OpenWhatTheirTypesTopLevelTileOpens()
        {
            // Calendar opens the roster screen. ExternalBrowser first shows its SSMessage, then
            // the connectivity alert, and leaves the dashboard on top.
            new SubSelfServe().SaveSubSelfServe(new List<SubSelfServe>
            {
                new SubSelfServe { SSId = 46, ParentSSId = 45, SSName = "My roster", SSRequestType = "Calendar", GeoId = 0, ServerOrderId = 1 },
                new SubSelfServe { SSId = 47, ParentSSId = 45, SSName = "Benefits", SSRequestType = "ExternalBrowser", SSMessage = "Opens in your browser", GeoId = 0, ServerOrderId = 2 },
            });
            Open<SubSelfServeDashBoardViewController>(new SelfServe { SSId = 45, SSName = "Tools" });
            Device.Tap("My roster");
            Assert.IsType<FenroLin.ViewControllers.Timezone.RosterViewController>(Device.TopActivity);
            Device.Back();
            Device.Tap("Benefits");
            Alert("Opens in your browser");
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.IsType<SubSelfServeDashBoardViewController>(Device.TopActivity);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void WiFiPassword_AsksForTheNetwork_FetchesThePassword_AndCopiesOnlyOneItHas()
        {
            // The spinner pairs DefaultDisplayData names with DefaultHiddenData values. Submitting
            // before a pick fails the mandatory check, and after a pick the fetch ends in the
            // connectivity alert.
            var form = new { FormParserMinimumVersion = 1, Rows = new object[] { new { Type = "UIControl", Visible = 1, Views = new object[] { new { Type = "Spinner", ControlName = "Network", Placeholder = "Network", DefaultDisplayData = "Guest,Staff", DefaultHiddenData = "g,s", isMandatory = "1" }, new { Type = "Button", ControlName = "btnSubmit", Placeholder = "Get password" } } } } };
            Open<WiFiPasswordController>(new SelfServe { SSId = 27, SSName = "Wi-Fi", SSRequestType = "WiFiPassword", SSFormContent = JsonConvert.SerializeObject(form) });
            Device.Tap("Get password");
            Alert(Constants.Text.SSFormValidationAlert);
            Act(() => Find<Spinner>().SetSelection(1));
            Device.Tap("Get password");
            Alert(Constants.Text.ServerConnectivityIssue);
            // No password was fetched, so copying shows InvalidWiFiPwdCopy.
            Device.Tap("btnCopy");
            Assert.Contains(Constants.Text.InvalidWiFiPwdCopy, Device.Screen());
        }

        [Fact]
        public void Favourites_ShowTabsOfLinks_OpenThemInTheWebView_AndCopyWhereAllowed()
        {
            // Only the HR link sets AllowCopy. Tapping its Copy shows FavURICopy and puts that
            // link's URL on the clipboard.
            var tabs = new List<FavTab>
            {
                new FavTab { Tab = "HR", Content = new List<FavTabContent> { new FavTabContent { BtnName = "Holidays", URL = "https://hr.example/holidays", AllowCopy = 1 } } },
                new FavTab { Tab = "IT", Content = new List<FavTabContent> { new FavTabContent { BtnName = "VPN guide", URL = "https://it.example/vpn" } } },
            };
            Open<FavoritesTabViewController>(new SelfServe { SSId = 28, SSName = "Favourites", SSRequestType = "Favorites", SSFormContent = JsonConvert.SerializeObject(tabs) });
            Assert.Contains("Holidays", Device.Screen());
            Device.Tap("Copy");
            Assert.Contains(Constants.Text.FavURICopy, Device.Screen());
            Assert.Equal("https://hr.example/holidays", Xamarin.Essentials.Clipboard.GetTextAsync().Result);
            // Switching to the IT tab replaces the HR links, and a link tap opens its URL in the
            // in-app web view.
            Device.Tap("IT");
            Assert.DoesNotContain("Holidays", Device.Screen());
            Device.Tap("VPN guide");
            Assert.IsType<WebViewController>(Device.TopActivity);
            Assert.Contains("url=https://it.example/vpn", Device.Screen());
        }

        [Fact]
        public void WhistleBlower_NeedsTheIssueAndTheAcknowledgement_ThenSendsTheReport()
        {
            // Launched without any extras, and the returned activity is kept to prove the failed
            // submit leaves this same screen on top.
            var screen = Device.Launch(typeof(CustomApplication), typeof(WhistleBlowerSubmissionViewController));
            // The submit checks the issue nature first, then the acknowledgement. Ticking
            // anonymous shows NoteNonAnonymous before the final submit ends in the connectivity
            // alert.
            Device.Tap("Submit");
            Alert(Constants.Text.IssueNatureValidation);
            Device.Pick("issueNature", 2);
            Device.Type("issueDetails", "Invoices altered");
            Device.Tap("Submit");
            Alert(Constants.Text.AckError);
            Device.Tap("acknowledge");
            Device.Tap("anonymous");
            Alert(Constants.Text.NoteNonAnonymous);
            Device.Tap("Submit");
            Alert(Constants.Text.ServerConnectivityIssue);
            Assert.Same(screen, Device.TopActivity);
        }
    }
}
