/*
 * Fetches the Inspire generic types by posting an InspireGenericInputModel to InspireBaseUrl plus
 * InspireGetGenericTypes and reading a List of InspireGenericTypesOutput. Before sending, it
 * overwrites two request fields with fixed values. The rest follows the shared pattern: the inner
 * status is forwarded to the observer, and Data and Status are copied on Success.
 */
using FenroLin.Models.Inspire;
using System;
using System.Collections.Generic;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.Inspire
{
    public class InspireGetGenericTypeTask : CustomTask<InspireGenericInputModel, List<InspireGenericTypesOutput>>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(InspireGenericInputModel input, Dictionary<string, object> extras)
        {
            try
            {
                var tk = new HttpClientRequestTask<InspireGenericInputModel, List<InspireGenericTypesOutput>>
                    (null, Constants.URLS.InspireBaseUrl, Constants.URLS.InspireGetGenericTypes);
                // isGeneric becomes 1 and subProgramId becomes "0" whatever the caller set, and
                // these are the values Execute sends. A null input throws here and ends in the
                // catch below.
                input.isGeneric = 1;
                input.subProgramId = "0";
                tk.Execute(input);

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
                // Throws, including one from a null input, are reported via Debug.SendToServer
                // with no observer notification.
                Debug.SendToServer(ex);

            }
        }

    }
}
