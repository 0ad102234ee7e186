/*
 * Runs the app's HTTP tasks on a signed-in device, checking what each sends and the status it ends
 * with. Tasks are given LocalServer's encrypted base address and an encrypted path and then
 * executed. The test then compares their Result, the statuses passed to StatusListener, and the
 * requests the server recorded. Tasks that use their own address are checked only by their status
 * sequence and by the local data they leave unchanged.
 */
using Android.App;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.Gallery;
using MimeRo.Models;
using MimeRo.Models.Jira;
using MimeRo.Utils;
using Newtonsoft.Json;
using QRCodeScanner.Services;

namespace FenroLin.Tests
{
    /// <summary>
    /// Shares the Device collection with the screen tests, since they all use the same static
    /// device and database.
    /// </summary>
    [Collection("Device")]
    public class TasksHttpTests : IDisposable
    {
        /// <summary>
        /// Gives each test a fresh signed-in device; Dispose restores connectivity after tests that
        /// go offline.
        /// </summary>
        public TasksHttpTests() => TasksDevice.Start();

        public void Dispose() => TasksDevice.Stop();

        [Fact]
        public void HttpClientRequestTask_PostsInputAsJson_AndReadsTheReply()
        {
            using var server = new LocalServer { Reply = "{\"ShowMessage\":\"Saved\",\"IsSuccess\":1}" };
            var input = new PostRequestData { SSId = 12, EmpId = "1001" };
            // The first argument is null; the base address and path go in encrypted and are joined
            // into /api/save.
            var task = new HttpClientRequestTask<PostRequestData, UserActionResponse>(null, server.Encrypted(), Crypto.SimpleEncryptWithPassword("api/save"));

            task.Execute(input);

            // The reply body is parsed into UserActionResponse, giving Success with both fields
            // filled.
            Assert.Equal(CustomTaskStatus.Success, task.Result.Status);
            Assert.Equal("Saved", task.Result.Data.ShowMessage);
            Assert.Equal(1, task.Result.Data.IsSuccess);
            var request = Assert.Single(server.Requests);
            Assert.Equal("POST", request.Method);
            Assert.Equal("/api/save", request.Path);
            Assert.StartsWith("application/json", request.ContentType);
            // The body is exactly Newtonsoft's serialization of the input.
            Assert.Equal(JsonConvert.SerializeObject(input), request.Body);
        }

        [Fact]
        public void HttpClientRequestTask_GivesFailedNoConectivityAndException()
        {
            // A 500 reply gives Failed, not Exception.
            using var server = new LocalServer { Status = 500 };
            var failed = new HttpClientRequestTask<PostRequestData, string>(null, server.Encrypted(), Crypto.SimpleEncryptWithPassword("api/x"));
            failed.Execute(new PostRequestData());
            Assert.Equal(CustomTaskStatus.Failed, failed.Result.Status);

            // A base that is not an address ends in Exception, with a message set.
            var badAddress = new HttpClientRequestTask<PostRequestData, string>(null, Crypto.SimpleEncryptWithPassword("no address"), Crypto.SimpleEncryptWithPassword("api/x"));
            badAddress.Execute(new PostRequestData());
            Assert.Equal(CustomTaskStatus.Exception, badAddress.Result.Status);
            Assert.False(string.IsNullOrEmpty(badAddress.Result.Message));

            // Offline, the task stops before sending, so the server still holds only the 500
            // request.
            Device.IsConnected = false;
            var offline = new HttpClientRequestTask<PostRequestData, string>(null, server.Encrypted(), Crypto.SimpleEncryptWithPassword("api/x"));
            offline.Execute(new PostRequestData());
            Assert.Equal(CustomTaskStatus.NoConectivity, offline.Result.Status);
            Assert.Single(server.Requests);
        }

        [Fact]
        public void WhistleBlowerMultiPartUpload_PostsTheReportAsFormFields()
        {
            using var server = new LocalServer { Reply = "{}" };
            var report = new WhistleBlowerSubmitInput { FenroLinId = 7, ActionControlsState = "{\"issue\":\"x\"}", FenroLinKey = "key", UserToken = "tok", EmpId = "1001" };
            var task = new WhistleBlowerMultiPartUpload<WhistleBlowerSubmitInput, WhistleBlowerResponse>(null, server.Encrypted(), Crypto.SimpleEncryptWithPassword("wb/submit"));

            task.Execute(report);

            Assert.Equal(CustomTaskStatus.Success, task.Result.Status);
            var request = Assert.Single(server.Requests);
            // Sent as multipart form data with each value in its own named field; an EmailId field
            // appears as well.
            Assert.StartsWith("multipart/form-data", request.ContentType);
            Assert.Contains("name=ActionControlsState", request.Body);
            Assert.Contains("{\"issue\":\"x\"}", request.Body);
            Assert.Contains("name=EmailId", request.Body);
        }

        [Fact]
        public void RestServices_Post_ReturnsDataOrTheFailureCode()
        {
            using var server = new LocalServer { Reply = "{\"ShowMessage\":\"ok\",\"IsSuccess\":1}" };
            // The call is waited on through Result; HttpResponseCode 0 comes with Data filled from
            // the reply.
            var ok = new RestServices().Post<PostRequestData, UserActionResponse>(new PostRequestData { SSId = 4 }, server.Encrypted("chat/add")).Result;
            Assert.Equal(0, ok.HttpResponseCode);
            Assert.Equal("ok", ok.Data.ShowMessage);
            Assert.Contains("\"SSId\":4", server.Requests[0].Body);

            // Status is read per request, so the next reply is 404, which gives code 1; offline
            // gives code 3.
            server.Status = 404;
            Assert.Equal(1, new RestServices().Post<PostRequestData, UserActionResponse>(new PostRequestData(), server.Encrypted("chat/add")).Result.HttpResponseCode);
            Device.IsConnected = false;
            Assert.Equal(3, new RestServices().Post<PostRequestData, UserActionResponse>(new PostRequestData(), server.Encrypted("chat/add")).Result.HttpResponseCode);
        }

        [Fact]
        public void HiddenAddressTask_EndsInItsFailureBranch_AndWritesNothing()
        {
            // A tile saved with local rank 2, to show that the update leaves it unchanged.
            var tile = new SQLiteTables.SelfServe { SSId = 21, SSName = "Leave", LocalRank = 2 };
            tile.SaveSelfServe(new List<SQLiteTables.SelfServe> { tile });
            var seen = new List<CustomTaskStatus>();
            var task = new UpdateSelfserveRankTask();
            // The listener records every status, in order, across both runs.
            task.StatusListener += (t, s) => seen.Add(s);

            // The same task instance runs twice, first online, then offline.
            task.Execute(new PostRequestData { SSId = 21 });
            Device.IsConnected = false;
            task.Execute(new PostRequestData { SSId = 21 });

            // Each run reports Started and Ended around its outcome: Exception online,
            // NoConectivity offline.
            Assert.Equal(new[] { CustomTaskStatus.Started, CustomTaskStatus.Exception, CustomTaskStatus.Ended, CustomTaskStatus.Started, CustomTaskStatus.NoConectivity, CustomTaskStatus.Ended }, seen);
            Assert.Equal(2, new SQLiteTables.SelfServe().GetLocalRank(21));
        }

        [Fact]
        public void PostSelfserveSubmitTask_WithFilesOnlyInASecondUploadControl_UploadsThem()
        {
            var path = Path.Combine(Device.DataDir, "b.pdf");
            // A real file on disk, so the uploader has a path to read.
            File.WriteAllText(path, "%PDF-1.4");
            var second = new FileCollectionModels { ControlId = "8" };
            second.FileStreamCollection.Add(new MemoryStream());
            second.FilePath.Add(path);
            // Slot 0 is null, so the task has to look past it to find the files in slot 1.
            FileCollectionModelList.FileCollection = new FileCollectionModels[] { null, second };
            var seen = new List<CustomTaskStatus>();
            var task = new PostSelfserveSubmitTask();
            task.StatusListener += (t, s) => seen.Add(s);

            task.Execute(new UserActionedInfo { FenroLinId = 7, EmpId = "1001", FenroLinKey = "key", UserToken = "tok", ActionControlsState = "[]" });

            // The uploader answers the unreachable hidden address with Failed (a request without
            // the files would end in Exception), and the files stay for another try.
            Assert.Equal(new[] { CustomTaskStatus.Started, CustomTaskStatus.Failed, CustomTaskStatus.Ended }, seen);
            // The collection is not cleared after the failure.
            Assert.Same(second, FileCollectionModelList.FileCollection[1]);
            // The collection is static, so it is reset here to keep it out of later tests.
            FileCollectionModelList.FileCollection = null;
        }

        [Fact]
        public void DownloadImageTask_OnAnErrorReply_WritesNoFile_AndReportsNoSuccess()
        {
            using var server = new LocalServer { Status = 404, Reply = "Not found" };
            var path = Path.Combine(Device.DataDir, "lamps.jpg");
            var seen = new List<CustomTaskStatus>();
            var task = new DownloadImageTask();
            task.StatusListener += (t, s) => seen.Add(s);

            // The image URL is the first argument, and the target path goes in the dictionary
            // under filePath.
            task.Execute(server.Address + "lamps.jpg", new Dictionary<string, object> { { "filePath", path } });

            // A 404 reply writes no file and ends in Exception rather than Success.
            Assert.False(File.Exists(path));
            Assert.Equal(new[] { CustomTaskStatus.Started, CustomTaskStatus.Exception, CustomTaskStatus.Ended }, seen);
        }
    }
}
