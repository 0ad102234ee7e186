/*
 * Two search tasks each post an AssetsSearchCommonInput to a CloudURI endpoint and expose a list:
 * employees from GetEmpListBySearch and programs from GetProgListBySearch. Both build an
 * HttpClientRequestTask with this task as the first argument and call Execute. Each sends one
 * observer notification chosen from the request's status, with Failed for anything other than
 * Success, NoConectivity or Exception. Each adopts the request's whole result wrapper only on
 * success. Exceptions raised in Job are reported through Debug.SendToServer and swallowed.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models.AssetManagement;
using FenroLin.Tasks.AssetManagement;
using Debug = FenroLin.Exceptions.Debug;

namespace FenroLin.Tasks.AssetManagement
{
    /// <summary>
    /// date: 19/08/2023
    /// key: Get the Employee list
    /// description: task for fetching employee list on the basis of search input
    /// </summary>
    public class SearchEmpList : CustomTask<AssetsSearchCommonInput, List<MimeRo.Models.EmployeeData>>
    {
        public SearchEmpList() { }

        protected override string GetGAAction()
        {
            return "";
        }

        /// <summary>
        /// The response holds the employee data type from the MimeRo models namespace rather than
        /// one from the asset models.
        /// </summary>
        protected override void Job(AssetsSearchCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                var t = new HttpClientRequestTask<AssetsSearchCommonInput, List<MimeRo.Models.EmployeeData>>(this, Constants.URLS.CloudURI, Constants.URLS.GetEmpListBySearch);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // The list itself is not checked, so an empty or null Data still leads to a
                    // Success notification whenever the status is Success.
                    Result = t.Result;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (t.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (t.Result.Status == CustomTaskStatus.Exception)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                // Reported and not rethrown, so the caller gets no status notification from this
                // path.
                Debug.SendToServer(ex);
            }
        }
    }

    /// <summary>
    /// date: 19/08/2023
    /// key: Get the Program list
    /// description: task for fetching Program list on the basis of search input
    /// </summary>
    public class SearchProgramList : CustomTask<AssetsSearchCommonInput, List<ProgramData>>
    {
        public SearchProgramList() { }

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(AssetsSearchCommonInput input, Dictionary<string, object> extras)
        {
            try
            {
                // Same request flow as the employee search, typed to a list of ProgramData.
                var t = new HttpClientRequestTask<AssetsSearchCommonInput, List<ProgramData>>(this, Constants.URLS.CloudURI, Constants.URLS.GetProgListBySearch);
                t.Execute(input);
                if (t.Result.Status == CustomTaskStatus.Success)
                {
                    // As with employees, the list is not inspected before Success is notified.
                    Result = t.Result;
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                }
                else if (t.Result.Status == CustomTaskStatus.NoConectivity)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
                }
                else if (t.Result.Status == CustomTaskStatus.Exception)
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
                }
                else
                {
                    this.NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }

}
