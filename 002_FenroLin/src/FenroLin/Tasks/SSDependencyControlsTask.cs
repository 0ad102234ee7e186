/*
 * Loads the option list for a dependent self-serve control as value-to-text pairs, either from the
 * server or from local tables. The control name, parent control name and parent value arrive in
 * extras. An empty parent value means a top-level control; otherwise the child control under that
 * parent value is looked up. The control's configuration picks the source: 'service' sends a
 * request built from the control id, and anything else reads the stored options locally. Both
 * paths put the pairs into Result.Data and report Success.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using Newtonsoft.Json;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SSDependencyControlsTask : CustomTask<UserActionedInfo, Dictionary<string, string>>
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

                // Missing keys give null objects, which Convert.ToString turns into empty strings.
                // A missing parent value therefore selects the top-level control.
                extras.TryGetValue("contrlName", out object contrlName);
                extras.TryGetValue("parentCtrlName", out object parentCtrlName);
                extras.TryGetValue("parentCtrlVal", out object parentCtrlVal);

                string ctrlName = Convert.ToString(contrlName);
                string parentCtrl = Convert.ToString(parentCtrlName);
                string parentCtrlValue = Convert.ToString(parentCtrlVal);

                if (parentCtrlValue == null || parentCtrlValue == "")
                {
                    config = controls.GetSSParentControlInfo(ctrlName);
                }
                else
                {
                    config = controls.GetSSChildControlInfo(ctrlName, parentCtrl, parentCtrlValue);
                }

                // A missing controlLoadFrom entry stays null and selects the local path. A missing
                // ctrlId stays null, and TryParse turns it into 0.
                config.TryGetValue("controlLoadFrom", out controlLoadFrom);
                config.TryGetValue("ctrlId", out controlId);
                int.TryParse(controlId, out ctrlIdint);

                if (controlLoadFrom == "service")
                {
                    // The action id is 200 plus the control id; for example, ctrlId '5' gives
                    // ActId 205.
                    input.ActId = 200 + ctrlIdint;
                    // The request parameter is the control's own name for a top-level control and
                    // the selected parent value for a child control.
                    if (parentCtrlValue == null || parentCtrlValue == "")
                    {
                        input.RequsetParamInfo = ctrlName;
                    }
                    else
                    {
                        input.RequsetParamInfo = parentCtrlValue;
                    }
                    HttpClientRequestTask<UserActionedInfo, string> task = new HttpClientRequestTask<UserActionedInfo, string>(null, Constants.URLS.CloudURI, Constants.URLS.GetUserActionedInfoURI);
                    task.Execute(input, null);
                    if (task.Result.Status == CustomTaskStatus.Success)
                    {
                        // A null reply still reports Success with an empty dictionary.
                        if (task.Result.Data != null)
                        {
                            List<ControlData>? payloadDataList = JsonConvert.DeserializeObject<List<ControlData>>(task.Result.Data);

                            // Each item maps its value to its data. A value seen again keeps its
                            // first text, so duplicates in the reply do not throw; for example,
                            // items (1, A) and (1, B) give {1: A}.
                            foreach (ControlData item in payloadDataList)
                            {
                                if (!resultData.ContainsKey(Convert.ToString(item.value)))
                                {
                                    resultData.Add(Convert.ToString(item.value), Convert.ToString(item.data));
                                }
                            }
                        }
                        Result.Data = resultData;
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
                else
                {
                    // The local path replaces resultData with whatever the lookup returns.
                    if (parentCtrlValue == null || parentCtrlValue == "")
                    {
                        resultData = controls.GetSSParentControlDataFromLocal(ctrlName);
                    }
                    else
                    {
                        resultData = controls.GetSSChildControlDataFromLocal(ctrlName, parentCtrl, parentCtrlValue);
                    }
                    Result.Data = resultData;
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }

            }
            catch (Exception e)
            {
                // Exceptions are only sent to the server, and the catch reports no status, so the
                // listener then sees Started and Ended.
                Debug.SendToServer(e);
            }

        }
    }
}
