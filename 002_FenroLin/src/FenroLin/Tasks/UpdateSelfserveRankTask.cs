/*
 * Reports use of a self-serve item to the server and updates the item's stored ranks. After
 * filling the identity fields from EmployeeData, Job posts the input through
 * HttpClientRequestTask. On Success it stores the server's rank for the item and raises the local
 * rank by one. Other request statuses are passed on to the listener.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class UpdateSelfserveRankTask : CustomTask<PostRequestData, string>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            try
            {
                EmployeeData emp = EmployeeData.GetInstance();
                int serverRank = 0, localRank = 0;
                input.DeviceId = emp.DeviceId;
                input.FenroLinId = emp.FenroLinId;
                input.FenroLinKey = emp.FenroLinKey;

                HttpClientRequestTask<PostRequestData, string> task = new HttpClientRequestTask<PostRequestData, string>(this, Constants.URLS.CloudURI, Constants.URLS.UpdateSelfserveRank);
                task.Execute(input, null);
                if (task.Result.Status == CustomTaskStatus.Success)
                {
                    // A reply that is not an integer leaves serverRank at 0, and 0 is then stored.
                    int.TryParse(task.Result.Data, out serverRank);
                    SQLiteTables.SelfServe selfServe = new SQLiteTables.SelfServe();
                    // The stored local rank is turned into text and parsed, so a value that does
                    // not parse counts as 0. For example, a stored 4 becomes 5, and an unparsable
                    // value becomes 1.
                    int.TryParse(Convert.ToString(selfServe.GetLocalRank(input.SSId)), out localRank);
                    localRank = localRank + 1;
                    selfServe.UpdateLocalRank(localRank, input.SSId);
                    selfServe.UpdateServerRank(serverRank, input.SSId);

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
                // Exceptions are sent to the server, and the catch reports no status.
                Debug.SendToServer(e);
            }
        }
    }
}
