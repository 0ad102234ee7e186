/*
 * Books a meeting through ExchnageManagedWebServices.BookMeeting with the current user's
 * credentials. It uses the "StartTime", "EndTime" and "Scope" values from extras and passes the
 * input string list on as given. The bool returned by BookMeeting becomes the result and chooses
 * between Success and Failed. Any exception is sent to the server and also reported as Failed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using MimeRo.Models;
using FenroLin.Models;
using MimeRo.Utils;

namespace FenroLin.Tasks.ScheduleMeeting
{
    public class SendInvitationTask : CustomTask<List<string>, bool>
    {
        public SendInvitationTask() {}

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(List<string> input, Dictionary<string, object> extras)
        {
            try
            {
                object StartDate = null;
                extras.TryGetValue("StartTime", out StartDate);

                // A missing "StartTime" or "EndTime" key makes ToString() throw, so the catch
                // block handles it before any booking.
                DateTime StartTime = DateTime.Parse(StartDate.ToString());

                object EndDate = null;
                extras.TryGetValue("EndTime", out EndDate);

                DateTime EndTime = DateTime.Parse(EndDate.ToString());

                object scopeObj = null;
                extras.TryGetValue("Scope", out scopeObj);

                // A missing "Scope" key makes scopeObj null, and the resulting exception ends up in
                // the catch block without any booking being attempted.
                var Scope = scopeObj.ToString();


                ExchnageManagedWebServices exWS = new ExchnageManagedWebServices();
                var currentUserInfo = EmployeeData.GetInstance();


                // Unlike the availability tasks, the window here is exactly the requested
                // interval, with no extra 24 hours.
                var timeWindow = new TimeWindow(StartTime, EndTime);

                var bookMeeting = exWS.BookMeeting(currentUserInfo.EmpEmailId, Crypto.SimpleDecryptWithPassword(currentUserInfo.EmpPwd), Scope, timeWindow, input);

                Result.Data = bookMeeting;
                // A false result from BookMeeting and an exception both end as Failed. Only
                // Result.Data, set just above, tells them apart: it stays unset after an
                // exception.
                NotifyTaskStatusToObserver(bookMeeting ? CustomTaskStatus.Success : CustomTaskStatus.Failed);
            }
            catch (Exception ev)
            {
                FenroLin.Exceptions.Debug.SendToServer(ev);
                NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
            }
        }
    }
}
