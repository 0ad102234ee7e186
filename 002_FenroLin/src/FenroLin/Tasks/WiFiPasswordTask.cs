/*
 * Requests the data for the WiFi password control and returns it as a list of DynChildCtrlData.
 * Job takes the control name and parent value from extras and sets the action id to 333. The
 * request parameter is the parent value, or the control name when no parent value is given. It
 * then posts the input through HttpClientRequestTask. On Success the reply is deserialized from
 * JSON into Result.Data; other request statuses are passed on, and exceptions are sent to the
 * server and reported as Exception.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.Tasks
{
    public class WiFiPasswordTask : CustomTask<UserActionedInfo, List<DynChildCtrlData>>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
            try
            {
                SSDependencyControls controls = new SSDependencyControls();
                Dictionary<string, string>? config = new Dictionary<string, string>();
                Dictionary<string, string>? resultData = new Dictionary<string, string>();
                string? controlLoadFrom;
                string? controlId;
                int ctrlIdint;

                // Missing keys become empty strings through Convert.ToString, so without a parent
                // value the control name becomes the request parameter.
                extras.TryGetValue("contrlName", out object contrlName);
                extras.TryGetValue("parentCtrlName", out object parentCtrlName);
                extras.TryGetValue("parentCtrlVal", out object parentCtrlVal);

                string ctrlName = Convert.ToString(contrlName);
                string parentCtrl = Convert.ToString(parentCtrlName);
                string parentCtrlValue = Convert.ToString(parentCtrlVal);

                config.TryGetValue("controlLoadFrom", out controlLoadFrom);
                config.TryGetValue("ctrlId", out controlId);
                int.TryParse(controlId, out ctrlIdint);

                input.ActId = 333;//WiFi Password
                if (parentCtrlValue == null || parentCtrlValue == "")
                {
                    input.RequsetParamInfo = ctrlName;
                }
                else
                {
                    input.RequsetParamInfo = parentCtrlValue;
                }
                // The request runs with no parent task.
                HttpClientRequestTask<UserActionedInfo, string> task = new HttpClientRequestTask<UserActionedInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.GetUserActionedInfoURI);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    // A null reply or one that is not a JSON list throws here, and the catch below
                    // reports it as Exception.
                    Result.Data = JsonConvert.DeserializeObject<List<DynChildCtrlData>>(task.Result.Data);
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
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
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
