/*
 * Fetches every Inspire suggestion using InspireBaseUrl rather than CloudURI as the base, with
 * InspireGetAllSuggestions as the action. The caller's string goes in through
 * SetSolteRioRequestQueryStringParams, while Execute gets an empty string. The inner request's
 * status is forwarded to the observer, and Success copies Data and Status into this task's Result.
 */
using FenroLin.Models.Inspire;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Inspire
{
    public class InspireGetAllSuggestionsTask : CustomTask<string, InspireSuggestionsOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {
                // Only the base differs from the leave tasks; the request is built the same way,
                // with null as the first argument.
                var tk = new HttpClientRequestTask<string, InspireSuggestionsOutput>(null, Constants.URLS.InspireBaseUrl, Constants.URLS.InspireGetAllSuggestions);
                tk.SetSolteRioRequestQueryStringParams(input);
                tk.Execute("");

                if (tk.Result.Status == CustomTaskStatus.Success)
                {
                    Result.Data = tk.Result.Data;
                    Result.Status = CustomTaskStatus.Success;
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
                // Any throw is reported through Debug.SendToServer, and no notification follows.
                Debug.SendToServer(ex);

            }
        }

    }
}
