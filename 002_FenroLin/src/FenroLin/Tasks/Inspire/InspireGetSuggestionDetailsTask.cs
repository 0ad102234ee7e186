/*
 * Fetches Inspire suggestion details from InspireBaseUrl plus InspireGetAllSuggestionsDetails and
 * reads an InspireSuggestionsDetailOutput. The input string is handed to
 * SetSolteRioRequestQueryStringParams, and Execute runs with an empty string. The inner status is
 * mapped onto the observer notification, with unlisted statuses sent as Failed. Only Success fills
 * Data and Status on this task's Result.
 */
using FenroLin.Models.Inspire;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Inspire
{
    public class InspireGetSuggestionDetailsTask : CustomTask<string, InspireSuggestionsDetailOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(string input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<string, InspireSuggestionsDetailOutput>(null, Constants.URLS.InspireBaseUrl, Constants.URLS.InspireGetAllSuggestionsDetails);
                tk.SetSolteRioRequestQueryStringParams(input);
                // The empty argument is the request input; the caller's string was already applied
                // on the line above.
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
                // A throw is reported through Debug.SendToServer and leaves the observer without a
                // notification.
                Debug.SendToServer(ex);

            }
        }

    }
}
