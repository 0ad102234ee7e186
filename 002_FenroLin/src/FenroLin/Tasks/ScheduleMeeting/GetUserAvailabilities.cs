/*
 * Checks whether one employee is free between the "StartTime" and "EndTime" values given in
 * extras. It reads that employee's calendar through ExchnageManagedWebServices with the current
 * user's credentials. Any overlap with the interval marks the employee unavailable. The verdict,
 * the interval and the employee's name and address are returned in a ConnectAppointment. Any
 * exception is sent to the server and reported as Exception status.
 */
using System;
using System.Collections.Generic;
using FenroLin.SQLiteTables.ScheduleMeeting;
using MimeRo.Models;
using Microsoft.Exchange.WebServices.Data;
using MimeRo.Utils;
using FenroLin.Models;

namespace FenroLin.Tasks.ScheduleMeeting
{
    public class GetUserAvailabilities : CustomTask<ChatEmployeeInfo, ConnectAppointment>
    {
        public GetUserAvailabilities() {}

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(ChatEmployeeInfo input, Dictionary<string, object> extras)
        {
            try
            {
                object StartDate = null;
                extras.TryGetValue("StartTime", out StartDate);

                // Parsing ToString() output accepts a DateTime or a string. A missing key leaves
                // StartDate null, and the exception lands in the catch block.
                DateTime StartTime = DateTime.Parse(StartDate.ToString());

                object EndDate = null;
                extras.TryGetValue("EndTime", out EndDate);

                DateTime EndTime = DateTime.Parse(EndDate.ToString());

                ExchnageManagedWebServices exWS = new ExchnageManagedWebServices();
                var currentUserInfo = EmployeeData.GetInstance();


                // The fetch runs 24 hours past EndTime, but only the exact StartTime to EndTime
                // interval is tested below.
                var timeWindow = new TimeWindow(StartTime, EndTime.AddHours(24));

                var calanders = exWS.GetCalanderOf(currentUserInfo.EmpEmailId, Crypto.SimpleDecryptWithPassword(currentUserInfo.EmpPwd), input.EmpEmail, timeWindow);

                bool isAvailable = true;

                int clashCount = 0;
                foreach (var ca in calanders)
                {
                    // Three overlap tests: the meeting starts within [Start, End), ends within
                    // (Start, End], or covers the whole interval. For a 10:00–11:00 request,
                    // 10:30–12:00 makes the employee busy, while 09:00–10:00 and 11:00–12:00 match
                    // none, so back-to-back meetings leave them free.
                    if (ca.StartTime.Ticks >= StartTime.Ticks && ca.StartTime.Ticks < EndTime.Ticks)
                    {
                        clashCount++;
                    }
                    if (ca.EndTime.Ticks > StartTime.Ticks && ca.EndTime.Ticks <= EndTime.Ticks)
                    {
                        clashCount++;
                    }
                    if (StartTime.Ticks >= ca.StartTime.Ticks && EndTime.Ticks <= ca.EndTime.Ticks)
                    {
                        clashCount++;
                    }
                }
                // One meeting can add up to three; only whether the count is above zero matters.
                if (clashCount > 0)
                {
                    isAvailable = false;
                }

                ConnectAppointment appointment = new ConnectAppointment();
                appointment.isMyCalander = false;
                appointment.isAvailable = isAvailable;
                appointment.EndTime = EndTime;
                appointment.StartTime = StartTime;
                appointment.BookedBy = input.EmpName;
                appointment.InviteeEmailId = input.EmpEmail;
                Result.Data = appointment;
                NotifyTaskStatusToObserver(CustomTaskStatus.Success);
                
            }
            catch (Exception ev)
            {
                FenroLin.Exceptions.Debug.SendToServer(ev);
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
            
        }

    }
}
