/*
 * Batch form of the single-employee availability check. For each ConnectAppointment in the input,
 * it reads the calendar of its InviteeEmailId for the "StartTime"–"EndTime" range from extras and
 * applies the same three overlap tests. It writes isAvailable, StartTime and EndTime back into
 * that same object. The input list itself is returned as the result. Any exception is sent to the
 * server and reported as Exception status.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models;
using MimeRo.Models;
using Microsoft.Exchange.WebServices.Data;
using MimeRo.Utils;

namespace FenroLin.Tasks.ScheduleMeeting
{
    public class UpdateAllUserAvailabilities : CustomTask<List<ConnectAppointment>, List<ConnectAppointment>>
    {
        public UpdateAllUserAvailabilities() {}
         

        protected override string GetGAAction()
        {
            return "";
        }

        protected override void Job(List<ConnectAppointment> input, Dictionary<string, object> extras)
        {
            try
            {
                object StartDate = null;
                extras.TryGetValue("StartTime", out StartDate);

                DateTime StartTime = DateTime.Parse(StartDate.ToString());

                object EndDate = null;
                extras.TryGetValue("EndTime", out EndDate);

                DateTime EndTime = DateTime.Parse(EndDate.ToString());

                ExchnageManagedWebServices exWS = new ExchnageManagedWebServices();
                var currentUserInfo = EmployeeData.GetInstance();


                // One window, extended 24 hours past EndTime, is shared by every invitee's fetch.
                var timeWindow = new TimeWindow(StartTime, EndTime.AddHours(24));

                // Each entry makes its own Exchange call. If one call throws, the rest are
                // skipped, and entries already handled keep their updated values while Result.Data
                // stays unset.
                foreach (var txt in input)
                {
                    bool isAvailable = true;

                    // The password is decrypted again on each pass through the loop.
                    var calanders = exWS.GetCalanderOf(currentUserInfo.EmpEmailId, Crypto.SimpleDecryptWithPassword(currentUserInfo.EmpPwd), txt.InviteeEmailId, timeWindow);

                    int clashCount = 0;
                    foreach (var ca in calanders)
                    {
                        // Same tests as the single-employee check: start inside [Start, End), end
                        // inside (Start, End], or covering the whole interval. A meeting that only
                        // touches an edge does not count.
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
                    if (clashCount > 0)
                    {
                        isAvailable = false;
                    }
                    // Overwrites the entry's own times, so every entry leaves with the requested
                    // interval whatever times it had before.
                    txt.isAvailable = isAvailable;
                    txt.EndTime = EndTime;
                    txt.StartTime = StartTime;
                }
                Result.Data = input;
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
