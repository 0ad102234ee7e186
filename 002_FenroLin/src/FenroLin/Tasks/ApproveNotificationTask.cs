/*
 * Submits a user's action on a notification to the cloud endpoint and turns the server's
 * caret-separated reply into a UserActionResponse. Job first overwrites the input's identity and
 * credential fields with values from the EmployeeData singleton. It then flattens the input into
 * string fields with InputDataCovert. When the shared FileCollectionModelList holds attached
 * files, those fields go out as a multipart upload through CrossFileUploader; otherwise they are
 * posted as a form-encoded body through an HttpClient kept on the instance. Every path ends by
 * notifying observers of a status, and the uploader's event handlers are detached in the finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Webkit;
using FenroLin.SQLiteTables;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Plugin.FileUploader;
using Plugin.FileUploader.Abstractions;

namespace FenroLin.Tasks
{
    public class ApproveNotificationTask : CustomTask<UserActionedInfo, UserActionResponse>
    {

        /// <summary>
        /// Created on the first form-encoded post and kept for later calls on this instance; its
        /// timeout is assigned again before each post.
        /// </summary>
        HttpClient httpClient;

        /// <summary>
        /// Attaches the progress logger when the task is built; the finally block in Job detaches
        /// it again.
        /// </summary>
        public ApproveNotificationTask()
        {
            CrossFileUploader.Current.FileUploadProgress += Current_FileUploadProgress;
        }

        private void Current_FileUploadProgress(object sender, Plugin.FileUploader.FileUploadProgress e)
        {
            // Only writes the percentage, bytes sent and total length to debug output; progress
            // has no effect on the task's status.
            Debug.WriteLine(e.Percentage.ToString() + " in bytes sent " + e.TotalBytesSent.ToString() + " remaining bytes " + e.TotalLength.ToString());
        }

        /// <summary>
        /// Returns an empty action name, unlike the tasks here that return their class name.
        /// </summary>
        protected override string GetGAAction()
        {
            return "";
        }

        /// <summary>
        /// Builds one key per property; most values go through ToString, while ActionResponse,
        /// EmpIdEnDecKey and RequsetParamInfo are added as they are. The object returned is a
        /// Dictionary, which is why Job can cast it back.
        /// </summary>
        private IDictionary<string, string> InputDataCovert(UserActionedInfo input)
        {
            Dictionary<string, string> inputData = new Dictionary<string, string>();
            inputData.Add("UserActionedId", input.UserActionedId.ToString());
            inputData.Add("DeviceId", input.DeviceId.ToString());
            inputData.Add("FenroLinId", input.FenroLinId.ToString());
            inputData.Add("LocalGeoId", input.LocalGeoId.ToString());
            inputData.Add("AppId", input.AppId.ToString());
            inputData.Add("ActId", input.ActId.ToString());
            inputData.Add("NotificationToken", input.NotificationToken.ToString());
            inputData.Add("ActionControlsState", input.ActionControlsState.ToString());
            inputData.Add("SubmitStatus", input.SubmitStatus.ToString());
            inputData.Add("AttemptCount", input.AttemptCount.ToString());
            inputData.Add("ActionResponse", input.ActionResponse);
            inputData.Add("FenroLinKey", input.FenroLinKey.ToString());
            inputData.Add("UserToken", input.UserToken.ToString());
            inputData.Add("EmpId", input.EmpId.ToString());
            inputData.Add("EmpIdEnDecKey", input.EmpIdEnDecKey);
            inputData.Add("RequsetParamInfo", input.RequsetParamInfo);
            inputData.Add("NRIUMDeviceMappingId", input.NRIUMDeviceMappingId.ToString());
            inputData.Add("AppVersion", input.AppVersion.ToString());
            inputData.Add("NTId", input.NTId.ToString());
            inputData.Add("NTPwd", input.NTPwd.ToString());
            inputData.Add("EmailId", input.EmailId.ToString());
            return inputData;
        }

        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                // The uploader's timeouts are counted in minutes: 10 for the socket and 5 for
                // connecting. They are static settings on FileUploadManager, so they stay set
                // after this task ends.
                FileUploadManager.UploadTimeoutUnit = Java.Util.Concurrent.TimeUnit.Minutes;
                FileUploadManager.SocketUploadTimeout = 10;
                FileUploadManager.ConnectUploadTimeout = 5;
                // The error handler detaches itself when it first fires, and the finally block
                // detaches it in any case.
                CrossFileUploader.Current.FileUploadError += Current_FileUploadError;
                // The stored values of the signed-in user replace whatever the caller put in these
                // fields. This must happen before InputDataCovert runs so that the posted fields
                // carry these values.
                EmployeeData employeeData = EmployeeData.GetInstance();
                input.DeviceId = employeeData.DeviceId;
                input.EmpId = employeeData.EmpId;
                input.FenroLinId = employeeData.FenroLinId;
                input.FenroLinKey = employeeData.FenroLinKey;
                input.UserToken = employeeData.UserToken;
                input.LocalGeoId = employeeData.EmpLocalGeoId;
                input.NTId = employeeData.EmpNTId;
                input.NTPwd = employeeData.EmpPwd;
                input.EmailId = employeeData.EmpEmailId;
                // files and ctrlIds are parallel lists: index k holds a file path and the
                // ControlId of the collection entry it came from.
                List<FileNamesWithControlIds> fileNamesWithControlIds = new List<FileNamesWithControlIds>();
                List<string> files = new List<string>();
                List<string> ctrlIds = new List<string>();
                input.AppVersion = Constants.Configuration.AppVersion;

                FilePathItem filedata;
                Dictionary<string, string> inputData = new Dictionary<string, string>();
                inputData = (Dictionary<string, string>)InputDataCovert(input);
                // Uploads only when the shared collection exists, is non-empty, and at least one
                // non-null entry has a stream. A collection such as [null, entry with 0 streams]
                // takes the form-post branch instead.
                if (FileCollectionModelList.FileCollection != null && FileCollectionModelList.FileCollection.Length > 0 && Array.Exists(FileCollectionModelList.FileCollection, f => f != null && f.FileStreamCollection.Count > 0)
                    )
                {
                    for (int i = 0; i < FileCollectionModelList.FileCollection.Length; i++)
                    {
                        FileCollectionModels fileCollectionModels = FileCollectionModelList.FileCollection[i];
                        if (fileCollectionModels != null)
                        {
                            // Takes every path of every non-null entry, including entries whose
                            // stream list is empty, and pairs each path with that entry's
                            // ControlId.
                            for (int j = 0; j < fileCollectionModels.FilePath.Count; j++)
                            {
                                files.Add(fileCollectionModels.FilePath[j]);
                                ctrlIds.Add(fileCollectionModels.ControlId);
                            }
                        }
                    }
                    FilePathItem[] filesToUpload = new FilePathItem[files.Count];
                    // Builds one FilePathItem per path, named by its file name without the folder,
                    // plus a matching name/control record. Example: paths /a/x.jpg and /b/y.pdf
                    // from an entry with ControlId c7 give items x.jpg and y.pdf, both mapped to
                    // c7.
                    for (int k = 0; k < files.Count; k++)
                    {
                        FileNamesWithControlIds fileNamesWithControl = new FileNamesWithControlIds();
                        string fileName = Path.GetFileName(files[k]);
                        filedata = new Plugin.FileUploader.FilePathItem(fileName, files[k]);
                        fileNamesWithControl.FileName = fileName;
                        fileNamesWithControl.ControlId = ctrlIds[k];
                        fileNamesWithControlIds.Add(fileNamesWithControl);
                        filesToUpload[k] = filedata;
                        filedata = null;
                    }
                    // The file-to-control mapping is sent as a JSON string in the extra form field
                    // FileControlIds.
                    inputData.Add("FileControlIds", JsonConvert.SerializeObject(fileNamesWithControlIds));
                    // The endpoint is the concatenation of two stored constants, each passed
                    // through Crypto.SimpleDecryptWithPassword.
                    var url = Crypto.SimpleDecryptWithPassword(Constants.URLS.CloudURI, 0) + Crypto.SimpleDecryptWithPassword(Constants.URLS.PostUserActionedInfoURI, 0);
                    // Connectivity is checked only on this branch; the form-post branch depends on
                    // its own catch.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        var t1 = DateTime.Now;
                        // Sends the files under the form field name File, with no extra headers
                        // and the flattened input as form fields. Reading task.Result blocks this
                        // thread until the upload finishes.
                        var task = CrossFileUploader.Current.UploadFileAsync(url, filesToUpload, "File", new Dictionary<string, string>() { }, inputData, null);

                        FileUploadResponse fileUploadResponse = task.Result;
                        if (fileUploadResponse.StatusCode == (int)System.Net.HttpStatusCode.OK)
                        {
                            UserActionResponse obj = new UserActionResponse();
                            // Part 0 of the reply is text to show, and the first character of part
                            // 1 is the success flag. For "Saved^1", ShowMessage becomes Saved and
                            // IsSuccess becomes 1. A reply with no caret makes GetValue(1) throw,
                            // and the outer catch reports that as Exception.
                            string[] contents = fileUploadResponse.Message.ToString().Split('^');

                            if (contents[0].Length > 0)
                            {
                                // A non-empty message also clears the local lists and sets every
                                // slot of the shared FileCollectionModelList to null, so a later
                                // submit does not pick up the same attachments.
                                files.Clear();
                                ctrlIds.Clear();
                                filesToUpload = null;
                                if (FileCollectionModelList.FileCollection != null)
                                {
                                    for (int i = 0; i < FileCollectionModelList.FileCollection.Length; i++)
                                    {
                                        if (FileCollectionModelList.FileCollection[i] != null)
                                        {
                                            FileCollectionModelList.FileCollection[i] = null;
                                        }
                                    }
                                }
                                obj.ShowMessage = Convert.ToString(contents.GetValue(0));
                            }
                            // The flag is read even when the message part is empty. A non-digit
                            // first character makes Convert.ToInt32 throw FormatException, and an
                            // empty part 1 makes Substring throw.
                            obj.IsSuccess = Convert.ToInt32(contents.GetValue(1).ToString().Substring(0, 1));
                            Result.Data = obj;
                            Result.Status = CustomTaskStatus.Success;
                            NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                        }
                        else
                        {
                            // Only status 200 counts as success here; any other code, including
                            // other 2xx codes, is reported as Failed.
                            NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                        }
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                    }
                }
                else
                {
                    // Branch for submissions without attachments. Its own catch logs failures and
                    // reports them as Exception, so they never reach the outer catch.
                    string url = "";
                    var t1 = DateTime.MinValue;
                    try
                    {
                        if (httpClient == null)
                        {
                            httpClient = new HttpClient();
                        }
                        httpClient.Timeout = Constants.Configuration.requestTimeout;
                        var inputjson = JsonConvert.SerializeObject(inputData);
                        var content = new StringContent(inputjson, Encoding.UTF8, "application/json");
                        url = Crypto.SimpleDecryptWithPassword(Constants.URLS.CloudURI, 0) + Crypto.SimpleDecryptWithPassword(Constants.URLS.PostUserActionedInfoURI, 0);
                        // The body is form-url-encoded from the same flattened fields that the
                        // upload branch sends.
                        var json = new FormUrlEncodedContent(inputData);
                        t1 = DateTime.Now;
                        var response = httpClient.PostAsync(url, json).Result;
                        // Unlike the upload branch, this branch accepts any 2xx status.
                        if (response.IsSuccessStatusCode)
                        {
                            UserActionResponse obj = new UserActionResponse();
                            var responseContent = response.Content.ReadAsStringAsync().Result;
                            // Parsed the same way as the upload reply, but the shared file
                            // collection is left untouched.
                            string[] contents = responseContent.ToString().Split('^');

                            if (contents[0].Length > 0)
                            {
                                obj.ShowMessage = Convert.ToString(contents.GetValue(0));
                            }
                            obj.IsSuccess = Convert.ToInt32(contents.GetValue(1).ToString().Substring(0, 1));
                            Result.Data = obj;
                            Result.Status = CustomTaskStatus.Success;
                            NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                        }
                        else
                        {
                            NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                        }
                    }
                    catch (Exception e)
                    {
                        FenroLin.Exceptions.Debug.SendToServer(e);
                        NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                    }
                }
            }
            catch (Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
            finally
            {
                CrossFileUploader.Current.FileUploadError -= Current_FileUploadError;
                CrossFileUploader.Current.FileUploadProgress -= Current_FileUploadProgress;
            }
        }

        /// <summary>
        /// Detaches itself before reporting Failed, so a repeated error event from the uploader
        /// does not notify a second time.
        /// </summary>
        private void Current_FileUploadError(object sender, FileUploadResponse e)
        {
            CrossFileUploader.Current.FileUploadError -= Current_FileUploadError;
            NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
        }
    }
}
