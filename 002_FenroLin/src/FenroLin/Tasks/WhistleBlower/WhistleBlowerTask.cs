/*
 * Submits a whistle-blower report by running a WhistleBlowerMultiPartUpload, which posts the input
 * as multipart form data to CloudURI plus SubmitWhistleBlowerApi. The upload's status is forwarded
 * to the observer with the same four-way mapping as the other tasks. On Success only Data is
 * carried over, and only when the reply deserialised to a non-null object.
 */
using Constants;
using FenroLin.Models.Inspire;
using MimeRo.Models.Jira;
using System;
using System.Collections.Generic;
using static FenroLin.ViewControllers.WhistleBlowerSubmissionViewController;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.WhistleBlower
{
    public class WhistleBlowerTask : CustomTask<WhistleBlowerSubmitInput, WhistleBlowerResponse>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(WhistleBlowerSubmitInput input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new WhistleBlowerMultiPartUpload<WhistleBlowerSubmitInput, WhistleBlowerResponse>
                    (null, Constants.URLS.CloudURI, Constants.URLS.SubmitWhistleBlowerApi);
                tk.Execute(input);

                if (tk.Result.Status == CustomTaskStatus.Success)
                {
                    // A null Data from the upload leaves this task's previous Data in place.
                    // Result.Status is not set on this path; the outcome reaches the caller
                    // through the notification below.
                    if (tk.Result.Data != null)
                    {
                        Result.Data = tk.Result.Data;
                    }
                    NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (tk.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (tk.Result.Status == CustomTaskStatus.Exception)
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }

            }
            catch (Exception ex)
            {
                // Throws are reported with Debug.SendToServer, and the observer is not notified.
                Debug.SendToServer(ex);

            }
        }

    }
}
