/*
 * Submits a user's self-serve action to the server and turns the reply into a UserActionResponse.
 * It attaches files when any are queued in FileCollectionModelList. Job first stamps the app
 * version and employee flag on the input and flattens it into a map of text form fields. With
 * files, it collects every path with its control id and posts them as a multipart upload. The
 * upload carries the form map plus a JSON list that ties each file name to its control id, and the
 * file collection is cleared after a reply with a message. Without files, it posts the input
 * through HttpClientRequestTask; both paths parse replies of the form message^flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Util;
using FenroLin.Exceptions;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Plugin.FileUploader;

namespace FenroLin.Tasks
{
    public class PostSelfserveSubmitTask : CustomTask<UserActionedInfo, UserActionResponse>
    {
        /// <summary>
        /// The action name is the runtime class name.
        /// </summary>
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        /// <summary>
        /// Builds the upload form fields, one entry per input property, mostly as ToString text.
        /// NotificationToken, NTId, NTPwd and EmailId stay null when the input holds null.
        /// ActionResponse, EmpIdEnDecKey and RequsetParamInfo are copied as they are.
        /// </summary>
        IDictionary<string, string> InputDataCovert(UserActionedInfo input)
        {
            IDictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("UserActionedId", input.UserActionedId.ToString());
            dictionary.Add("DeviceId", input.DeviceId.ToString());
            dictionary.Add("FenroLinId", input.FenroLinId.ToString());
            dictionary.Add("LocalGeoId", input.LocalGeoId.ToString());
            dictionary.Add("AppId", input.AppId.ToString());
            dictionary.Add("ActId", input.ActId.ToString());
            dictionary.Add("NotificationToken", input.NotificationToken?.ToString());
            dictionary.Add("ActionControlsState", input.ActionControlsState.ToString());
            dictionary.Add("SubmitStatus", input.SubmitStatus.ToString());
            dictionary.Add("AttemptCount", input.AttemptCount.ToString());
            dictionary.Add("ActionResponse", input.ActionResponse);
            dictionary.Add("FenroLinKey", input.FenroLinKey.ToString());
            dictionary.Add("UserToken", input.UserToken.ToString());
            dictionary.Add("EmpId", input.EmpId.ToString());
            dictionary.Add("EmpIdEnDecKey", input.EmpIdEnDecKey);
            dictionary.Add("RequsetParamInfo", input.RequsetParamInfo);
            dictionary.Add("NRIUMDeviceMappingId", input.NRIUMDeviceMappingId.ToString());
            dictionary.Add("AppVersion", input.AppVersion.ToString());
            dictionary.Add("NTId", input.NTId?.ToString());
            dictionary.Add("NTPwd", input.NTPwd?.ToString());
            dictionary.Add("EmailId", input.EmailId?.ToString());
            dictionary.Add("IsEmployee", input.IsEmployee.ToString());
            return dictionary;
        }
        /// <summary>
        /// Every exception is caught, sent to the server and reported to the observer as Exception.
        /// </summary>
        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                input.AppVersion = Constants.Configuration.AppVersion;
                input.IsEmployee = EmployeeData.GetInstance().IsEmployee;
                // Non-employees with ADStatus 1 are submitted under NonEmpId. int.Parse throws if
                // NonEmpId is not numeric, and the catch below then reports Exception.
                if (EmployeeData.GetInstance().IsEmployee == (int)MimeRo.Models.IsEmployee.NonEmployee && EmployeeData.GetInstance().ADStatus == 1)
                {
                    input.IsEmployee = (int)MimeRo.Models.IsEmployee.NonEmployee;
                    input.FenroLinId = int.Parse(EmployeeData.GetInstance().NonEmpId);
                }
                UserActionResponse userActionResponse = new UserActionResponse();
                List<FileNamesWithControlIds> l = new List<FileNamesWithControlIds>();
                List<string> s = new List<string>();
                List<string> c = new List<string>();
                FilePathItem file;
                Dictionary<string, string> postData = new Dictionary<string, string>();
                // The cast holds because InputDataCovert creates a Dictionary; the empty
                // dictionary made just above is discarded.
                postData = (Dictionary<string, string>)InputDataCovert(input);
                // The upload path is taken when any collection slot holds at least one stream.
                // Otherwise the request is sent without files.
                if (FileCollectionModelList.FileCollection != null && FileCollectionModelList.FileCollection.Length != 0 && Array.Exists(FileCollectionModelList.FileCollection, f => f != null && f.FileStreamCollection.Count > 0))
                {
                    // Flattens every non-null slot into parallel lists: s holds each path and c
                    // the slot's control id, so index i of both describes the same file. For
                    // example, a slot with two paths and control id X adds both paths to s and X
                    // twice to c.
                    for (int i = 0; i < FileCollectionModelList.FileCollection.Length; i++)
                    {
                        FileCollectionModels fileCollectionModels = FileCollectionModelList.FileCollection[i];
                        if (fileCollectionModels != null)
                        {
                            for (int j = 0; j < fileCollectionModels.FilePath.Count; j++)
                            {
                                s.Add(fileCollectionModels.FilePath[j]);
                                c.Add(fileCollectionModels.ControlId);
                            }
                        }
                    }
                    FileNamesWithControlIds fileNamesWithControlIds;
                    // Each path becomes an upload item named by its file name. l records the same
                    // name with its control id, so the receiver can pair each file with its
                    // control.
                    FilePathItem[] files = new FilePathItem[s.Count];
                    for (int i = 0; i < s.Count; i++)
                    {
                        fileNamesWithControlIds = new FileNamesWithControlIds();
                        string fileName = Path.GetFileName(s[i]);
                        file = new FilePathItem(fileName, s[i]);
                        fileNamesWithControlIds.FileName = fileName;
                        fileNamesWithControlIds.ControlId = c[i];
                        l.Add(fileNamesWithControlIds);
                        files[i] = file;
                        file = null;
                    }
                    // Sent as JSON text in the form field FileControlIds.
                    postData.Add("FileControlIds", JsonConvert.SerializeObject(l));
                    // The target is the concatenation of two stored constants, each passed through
                    // Crypto.SimpleDecryptWithPassword.
                    string URI = Crypto.SimpleDecryptWithPassword(Constants.URLS.CloudURI, 0) + Crypto.SimpleDecryptWithPassword(Constants.URLS.PostUserActionedInfoURI, 0);
                    // Without a connection nothing is uploaded, NoConectivity is reported and the
                    // queued files remain.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        DateTime d = DateTime.Now;
                        // .Result blocks the thread running Job until the upload completes. An
                        // exception from the upload arrives in the catch below.
                        FileUploadResponse response = CrossFileUploader.Current.UploadFileAsync(URI, files, "File", new Dictionary<string, string>(), postData).Result;
                        // An upload the server did not take (its message is then the error) is
                        // reported as Failed, and the attachments stay for another try.
                        if (response.StatusCode != (int)System.Net.HttpStatusCode.OK)
                        {
                            NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                            return;
                        }
                        // The reply message is split on '^': the first part is the text to show
                        // and the second carries the success flag. For example, 'Saved^1' gives
                        // ShowMessage 'Saved' and IsSuccess 1.
                        string[] keywords = response.Message.ToString().Split('^');
                        // Only a non-empty first part clears s, c and every slot of
                        // FileCollectionModelList. A reply whose first part is empty leaves the
                        // files queued and ShowMessage unset.
                        if (keywords[0].Length > 0)
                        {
                            s.Clear();
                            c.Clear();
                            files = null;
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
                            userActionResponse.ShowMessage = Convert.ToString(keywords.GetValue(0));
                        }
                        // As in the request without files, a reply without '^' is treated as
                        // success. Only the first character of the flag is parsed.
                        userActionResponse.IsSuccess = keywords.Length == 2 ? Convert.ToInt32(keywords.GetValue(1).ToString().Substring(0, 1)) : 1;
                        Result.Data = userActionResponse;
                        // Status is written here so that ExecutionResult reads Success after an
                        // upload.
                        Result.Status = CustomTaskStatus.Success;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);

                    }
                }
                else
                {
                    // Without files, the input is posted through HttpClientRequestTask with no
                    // parent task, to the URI for requests without files.
                    HttpClientRequestTask<UserActionedInfo, string> task = new HttpClientRequestTask<UserActionedInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.PostUserActionedInfoURIWothoutFiles);
                    task.Execute(input, null);
                    if (task.Result.Status == CustomTaskStatus.Success)
                    {
                        if (task.Result.Data != null)
                        {
                            // Split always yields at least one part, so the first part always
                            // becomes ShowMessage. For example, 'Done' gives ShowMessage 'Done'
                            // with IsSuccess 1, and 'Error^0' gives 'Error' with 0.
                            string[] keywords = task.Result.Data.Split('^');
                            if (keywords.Length > 0)
                            {
                                if (keywords.Length == 2)
                                {
                                    userActionResponse.ShowMessage = Convert.ToString(keywords.GetValue(0));
                                    userActionResponse.IsSuccess = Convert.ToInt32(keywords.GetValue(1).ToString().Substring(0, 1));
                                }
                                else
                                {
                                    userActionResponse.ShowMessage = Convert.ToString(keywords.GetValue(0));
                                    userActionResponse.IsSuccess = 1;
                                }
                            }
                        }
                        // A null reply still reports Success, with an empty UserActionResponse.
                        Result.Data = userActionResponse;
                        NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                    }
                    else if (task.Result.Status == CustomTaskStatus.NoConectivity)
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                    }
                    else if (task.Result.Status == CustomTaskStatus.Exception)
                    {
                        NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                    }
                    else
                    {
                        // Request statuses other than Success, NoConectivity and Exception are
                        // reported as Failed.
                        NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.SendToServer(e);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
        }
    }
}
