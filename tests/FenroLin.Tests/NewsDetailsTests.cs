/*
 * Opens event details, RSVP forms, vote and feedback dialogs, Inspire, ProfitPals and the gallery
 * on the simulated device and checks what each screen shows and which alerts it raises. The
 * constructor resets the device, starts the tasks device and stores the installed app version;
 * Dispose resets and stops again. Most screens are opened directly through Open with string
 * extras, some through the splash. Server calls fail here, and Dismiss counts the resulting alerts
 * while checking their text, so the tests can assert how many calls or failures a step caused.
 * Stored rows such as reminders, submitted forms and gallery modules are saved before launch to
 * decide what a screen starts with.
 */
using Android.App;
using Android.OS;
using FenroLin.Models.GenericFeedback;
using FenroLin.Models.NewsEvents;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.NewsEvents;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.Gallery;
using FenroLin.ViewControllers.Inspire;
using FenroLin.ViewControllers.MyRef;
using FenroLin.ViewControllers.NewsEvents;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;
using MimeRo.Models.Ratings;
using Newtonsoft.Json;

namespace FenroLin.Tests
{
    /// <summary>News and event details, RSVP, vote and feedback, Inspire, ProfitPals and the gallery on a signed-in device (DESIGN §6).</summary>
    [Collection("Device")]
    public class NewsDetailsTests : IDisposable
    {
        /// <summary>
        /// The message each failing server call is expected to raise.
        /// </summary>
        static readonly string Hidden = Constants.Text.ServerConnectivityIssue;

        public NewsDetailsTests()
        {
            Device.Reset();
            TasksDevice.Start();
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = Constants.Configuration.AppVersion }.SaveKey();
        }

        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>
        /// Launches activity T directly, skipping the splash, with each pair put into the bundle as
        /// a string extra.
        /// </summary>
        static Activity Open<T>(params (string key, string value)[] extras)
        {
            var b = new Bundle();
            foreach (var (key, value) in extras)
                b.PutString(key, value);
            return Device.Launch(typeof(CustomApplication), typeof(T), extras: b);
        }

        /// <summary>Presses OK on each alert, each holding the expected message; returns how many there were.</summary>
        static int Dismiss(string expected)
        {
            int n = 0;
            // At most six presses, and only while an "[OK]" button is on screen, so with no alert
            // it returns 0.
            for (; n < 6 && Device.Screen().Contains("[OK]"); n++)
            {
                Assert.Contains(expected, Device.Screen());
                Device.PressDialogButton("OK");
            }
            // The count lets tests assert the exact number of alerts, for example 3 when event
            // details open.
            return n;
        }

        /// <summary>
        /// JSON for one event with Type_Id 2 and IsRegUnReg 1; the id varies so stored reminder and
        /// form rows can be matched to it.
        /// </summary>
        static string Event(int id, string title = "Hackathon") => JsonConvert.SerializeObject(new NEMainInfo { NE_Id = id, Type_Id = 2, NETitle = title, NELocation = "Pune", NEStartedOn = "2026-04-01", IsRegUnReg = 1 });

        [Fact]
        public void EventTap_OpensItsDetailWithItsExtras_AndRunsItsDetailFaqAndPhotoTasks()
        {
            var home = Assert.IsType<LatestHomeViewController>(Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView)));
            Dismiss(Hidden);
            var ne = home.SupportFragmentManager.Fragments.OfType<NewsEventsListViewController>().Single();
            Device.Ui(() => ne.FilterByID(new List<NEMainInfo> { JsonConvert.DeserializeObject<NEMainInfo>(Event(2)) }));
            Device.WaitIdle();

            Device.Tap("Hackathon");
            var details = Assert.IsType<DetailsViewController>(Device.TopActivity);
            // The extra defaults to 0 here, so -1 proves the tap set it explicitly.
            Assert.Equal(-1, details.Intent.GetIntExtra("isNEAdmin", 0));
            var screen = Device.Screen();
            Assert.Contains("#ne_title TextView \"Hackathon\"", screen);
            Assert.Contains("#ne_location TextView \"Pune\"", screen);
            // Three failing calls after opening: the detail, FAQ and photo tasks named in the
            // test.
            Assert.Equal(3, Dismiss(Hidden));
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void ReminderButton_ShowsTheKeptReminder_RemovesItsRow_AndAFailedAskSavesNone()
        {
            // A stored reminder for event 5 makes the button start as "Remove reminder".
            new RemindMe { NEId = 5, CalanderEventId = "r-1" }.saveEvent();
            Open<DetailsViewController>(("selectedEvent", Event(5)));
            Dismiss(Hidden);
            Assert.Contains("#ne_remind Button \"Remove reminder\"", Device.Screen());

            Device.Tap("ne_remind");
            Assert.Equal(1, Dismiss(Constants.Text.EventRemovedSuccessfully));
            // After removal, the lookup for event 5 no longer returns the stored identifier.
            Assert.Equal("", new RemindMe().getEventIdentifier(5));
            Assert.Contains("#ne_remind Button \"Remind me\"", Device.Screen());

            Device.Tap("ne_remind");
            // The second tap tries to add a reminder, fails, and must save no row.
            Assert.Equal(1, Dismiss(Constants.Text.EventAddedUnSuccessfully));
            Assert.Equal("", new RemindMe().getEventIdentifier(5));
            Assert.Contains("#ne_remind Button \"Remind me\"", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Photos_OfferTheirActionsByRole_AndAnActionAsksThenRunsItsTask()
        {
            var details = (DetailsViewController)Open<DetailsViewController>(("selectedEvent", Event(6)));
            Dismiss(Hidden);
            // Photos fed directly: both get Like, only the IsMine photo gets Delete, and neither
            // gets Approve.
            Device.Ui(() => details.ShowPhotos(new List<NEGalleryPhotoInfo>
            {
                new NEGalleryPhotoInfo { PhotoId = 1, PhotoTitle = "Stage", PhotoLikes = 4 },
                new NEGalleryPhotoInfo { PhotoId = 2, PhotoTitle = "Crowd", IsMine = 1 }
            }));
            var screen = Device.Screen();
            Assert.Contains("\"4 likes\"", screen);
            // Splitting on a label and subtracting one counts its occurrences: "Like" twice,
            // "Delete" once.
            Assert.Equal(2, screen.Split("\"Like\"").Length - 1);
            Assert.Equal(1, screen.Split("\"Delete\"").Length - 1);
            Assert.DoesNotContain("Approve", screen);

            // Delete first asks with the delete-photo message; Yes runs the task, which fails with
            // one alert.
            Device.Tap("Delete");
            Assert.Contains(Constants.Text.DeltePhotoMessage, Device.Screen());
            Device.PressDialogButton("Yes");
            Assert.Equal(1, Dismiss(Hidden));
            Device.Tap("Like");
            Assert.Equal(1, Dismiss(Hidden));
            // The photo is still listed after the failed delete.
            Assert.Contains("Crowd", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void RSVPForm_Shows_RestoresTheSavedAnswer_AndSubmits()
        {
            // Builds one form row as an anonymous object that Json.NET serializes with the
            // property names written here.
            static object Row(int id, string type, object content, string placeHolder = null) =>
                new { id, viewType = type, controlName = "c" + id, data = new { family = "Parent", dataSource = "Local", placeHolder, content } };
            var form = new { formID = 4, childsLayoutOrder = new[] { 1, 2 }, rows = new[] { Row(1, "TextField", new { }, "Name"), Row(2, "Button", new { title = "Register", actionId = 1 }) } };
            // Round-trips the form through a JObject so a SelectedValue can be added to its first
            // row.
            var saved = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(JsonConvert.SerializeObject(form));
            saved["rows"][0]["SelectedValue"] = "Asha";
            // The saved answer belongs to event 8 only.
            new NESubmittedJsonForm { NEId = 8, SubmittedJson = saved.ToString() }.SaveSubmittedJson(new MimeRo.Droid.Sqlite.Connection().GetConnection);

            Open<NERSVPJsonFormViewController>(("selectedEvent", Event(9)), ("jsonData", JsonConvert.SerializeObject(form)), ("btnText", "RSVP"));
            Assert.Contains("== NERSVPJsonFormViewController \"RSVP\" ==", Device.Screen());
            // Event 9 has no saved answer, so the name field stays blank.
            Assert.DoesNotContain("Asha", Device.Screen());

            Device.Reset();
            // The saved row is still there after Device.Reset, as the restored "Asha" shows.
            Open<NERSVPJsonFormViewController>(("selectedEvent", Event(8)), ("jsonData", JsonConvert.SerializeObject(form)), ("btnText", "RSVP"));
            Assert.Contains("\"Asha\"", Device.Screen());
            Device.Tap("Register");
            Assert.Equal(1, Dismiss(Hidden));
            // Submitting fails with one alert and the form stays open.
            Assert.IsType<NERSVPJsonFormViewController>(Device.TopActivity);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void VoteAndFeedbackDialogs_OpenAndSubmit_AndRemindMeKeepsTheServersDate()
        {
            var home = Assert.IsType<LatestHomeViewController>(Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView)));
            Dismiss(Hidden);
            Device.Ui(() => new RateEventViewController(home, new Ratings(10, RatingsTypes.VoteEvent, "Best team"), JsonConvert.DeserializeObject<NEMainInfo>(Event(3))).Show());
            Assert.Contains("-- dialog \"Best team\" --", Device.Screen());
            Assert.Contains("[9] 10", Device.Screen());
            // Tapping 7 submits the vote, which fails with one alert.
            Device.Tap("7");
            Assert.Equal(1, Dismiss(Hidden));

            var survey = new UserFeedbackActiveIO { FeedbackGivenFor = "The app", OverAllCommentsMandatory = 1, ShowAdditionalDataPoints = 1, ServerDateTime = "03/01/2026",
                DataPointList = new List<AdditionalDataPointsMaster> { new AdditionalDataPointsMaster { DataPointId = 1, DataPoint = "Speed" } } };
            Device.Ui(() => new GenericFeedbackDailogController(home).ShowDailog(survey));
            Assert.Contains("Speed", Device.Screen());
            // Submitting with no rating or comment while comments are mandatory is rejected before
            // any call.
            Device.PressDialogButton("Submit");
            Assert.Equal(1, Dismiss(Constants.Text.FeedbackCommentsMandotory));
            // With a rating and a comment the submit goes out and fails with
            // RatingSubmittedFailed.
            Device.Pick("feedback_rating", 4);
            Device.Type("feedback_comments", "Quick");
            Device.PressDialogButton("Submit");
            Assert.Equal(1, Dismiss(Constants.Text.RatingSubmittedFailed));

            Device.Ui(() => new GenericFeedbackDailogController(home).ShowDailog(survey));
            // "Remind me later" sets the flag and stores the survey's ServerDateTime, not the
            // device's date.
            Device.PressDialogButton("Remind me later");
            Assert.True(AppSettings.isRemindmeFeedback);
            Assert.Equal("03/01/2026", AppSettings.lastRemindmeDate);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Inspire_ShowsItsDashboard_ChecksASuggestion_AndOpensTheProgressList()
        {
            Open<InspireDashboardViewController>();
            // Opening the dashboard makes one failing call.
            Assert.Equal(1, Dismiss(Hidden));
            Assert.Contains("#inspire_themes Spinner", Device.Screen());
            // Validation checks the title first; then details of 501 characters are rejected with
            // the "Details"-prefixed limit message.
            Device.Tap("inspire_submit");
            Assert.Equal(1, Dismiss(Constants.Text.EnterTItle));
            Device.Type("inspire_title", "Shuttle");
            Device.Type("inspire_details", new string('d', 501));
            Device.Tap("inspire_submit");
            Assert.Equal(1, Dismiss("Details" + Constants.Text.DesriptionLimit));
            Device.Type("inspire_details", "A late shuttle");
            Device.Type("inspire_help", "Safer trips");
            Device.Tap("inspire_submit");
            // A complete suggestion is sent and fails with one alert.
            Assert.Equal(1, Dismiss(Hidden));

            Device.Tap("inspire_progress");
            Assert.IsType<InspireProgressViewController>(Device.TopActivity);
            Assert.Equal(1, Dismiss(Hidden));
            // With nothing loaded, the progress list shows its empty-state text.
            Assert.Contains("#empty_textview TextView \"" + Constants.Text.NoReqFound + "\"", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void ProfitPalsLink_LooksUpTheJobTitledByTheLink()
        {
            // A deep link through the splash opens ProfitPals titled with the link's last path
            // segment and makes one failing lookup.
            var pals = Assert.IsType<ProfitpalsDashboardController>(Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView), Android.Net.Uri.Parse("https://deeplinks.example/hiring/DataEngineer")));
            Assert.Equal("DataEngineer", pals.Title);
            Assert.Equal(1, Dismiss(Hidden));

            Device.Reset();
            // Opened from a tile, the title comes from SSName and no alert appears, so no job
            // lookup runs.
            Open<ProfitpalsDashboardController>(("SSModel", JsonConvert.SerializeObject(new SelfServe { SSId = 40, SSName = "ProfitPals" })));
            Assert.Contains("== ProfitpalsDashboardController \"ProfitPals\" ==", Device.Screen());
            Assert.DoesNotContain("[OK]", Device.Screen());
        }

        [Fact]
        public void Gallery_ShowsItsTabsAndAlbums_AndAnAlbumOpensItsPhotoPager_WhichDownloadsAPhoto()
        {
            // The local server answers with "jpeg-bytes"; using disposes it when the test ends.
            using var server = new LocalServer { Reply = "jpeg-bytes" };
            // Image names containing "//" are full addresses and get an empty BaseURI; the others
            // get a fixed base.
            static string Albums(string name, params string[] images) => JsonConvert.SerializeObject(new[] { new AlbumInfo { AlbumName = name, Images = images.Select(i => new GalleryImage { BaseURI = i.Contains("//") ? "" : "https://photos.example/", ImageName = i }).ToList() } });
            var tabs = new[] { new GalleryInfo { GalleryType = "Events", Albums = Albums("Diwali", server.Address + "lamps.jpg", "stage.jpg") }, new GalleryInfo { GalleryType = "Offices", Albums = Albums("Pune campus", "gate.jpg") } };
            // The gallery module row for SSId 31 holds both tabs; the screen shows its tabs and
            // albums from it.
            new SelfServeModules().SaveSelfServeModule(new SelfServeModules { SSId = 31, ModuleName = "Gallery", ModuleContent = JsonConvert.SerializeObject(tabs), LastSyncDateTime = DateTime.Now });

            Open<GalleryTabViewController>(("SSModel", JsonConvert.SerializeObject(new SelfServe { SSId = 31, SSName = "Gallery", SSRequestType = "Gallery" })));
            var screen = Device.Screen();
            Assert.Contains("\"Events\"", screen);
            Assert.Contains("\"Offices\"", screen);
            Assert.Contains("\"Diwali\"", screen);
            Device.Tap("Offices");
            Assert.Contains("\"Pune campus\"", Device.Screen());
            Device.Tap("Events");

            Device.Tap("Diwali");
            var photos = Assert.IsType<ImageDetailController>(Device.TopActivity);
            Assert.Equal(1, Dismiss(Hidden));
            // The pager counts the album's two images, starting at the one served locally.
            Assert.Contains("(page 1 of 2: lamps.jpg)", Device.Screen());
            Assert.Contains("image=", Device.Screen());
            Device.Tap("image_download");
            // Downloading writes the local server's reply into FilesDir under the image name.
            Assert.Equal("jpeg-bytes", File.ReadAllText(Path.Combine(photos.FilesDir.AbsolutePath, "lamps.jpg")));
            // Moving to the second page loads the image from the fixed base, which fails with one
            // alert.
            Device.Pick("photos_pager", 1);
            Assert.Contains("(page 2 of 2: stage.jpg)", Device.Screen());
            Assert.Equal(1, Dismiss(Hidden));
            Assert.Empty(Device.Errors);
        }
    }
}
