/*
 * Submits a new Inspire suggestion by posting InspireSubmitSuggestionInput to InspireBaseUrl plus
 * InspireRaiseSuggestions. The reply is read as a plain int, and on Success that number becomes
 * this task's Result Data alongside the Success status. Other outcomes are forwarded to the
 * observer without touching Result, and throws go to Debug.SendToServer.
 */
using FenroLin.Models.Inspire;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Inspire
{
    public class InspireRaiseSuggestionTask : CustomTask<InspireSubmitSuggestionInput, int>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(InspireSubmitSuggestionInput input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<InspireSubmitSuggestionInput, int>(null, Constants.URLS.InspireBaseUrl, Constants.URLS.InspireRaiseSuggestions);
                tk.Execute(input);

                if (tk.Result.Status == CustomTaskStatus.Success)
                {
                    // Data is an int, so it has no null state to mark a missing reply; Status is
                    // what tells a stored value from a leftover one.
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
                // No notification is sent when a throw ends up here.
                Debug.SendToServer(ex);

            }

        }

    }
}
