/*
 * Builds a day's list of half-hour meeting slots for a chosen room. It reads the current user's
 * calendar and the room's calendar for the selected day through ExchnageManagedWebServices. It
 * then reshapes each appointment so it lies within that day: overnight events are cut into an
 * evening part and a morning tail, and long events are clipped to the day. Next it walks every
 * half hour from the selected hour to midnight. Each slot is scored against the combined
 * appointments to set its hasClash, isAvailable and Subject values.
 */
using System;
using System.Collections.Generic;
using FenroLin.Models;
using Microsoft.Exchange.WebServices.Data;
using MimeRo.Models;
using MimeRo.Utils;
using FenroLin.SQLiteTables.ScheduleMeeting;

namespace FenroLin.Tasks.ScheduleMeeting
{
    public class CreateSlotsTask : ScheduleMeetingRoomTask<EmployeeData, List<ConnectAppointment>>
    {
        

        /// <summary>
        /// Expects extras to hold "selectedDateTime" as a DateTime and "selectectdRoom" as a
        /// MeetingRooms. The user whose calendar is read comes from EmployeeData.GetInstance(). The
        /// returned slot list is always wrapped with Success status.
        /// </summary>
        protected override CustomTaskResult<List<ConnectAppointment>> ScheduleMeetingJob(EmployeeData input, Dictionary<string, object> extras)
        {
            object selectedDateObj = null;
            extras.TryGetValue("selectedDateTime", out selectedDateObj);
            // Unboxing throws if "selectedDateTime" is absent, because TryGetValue leaves selectedDateObj null
            // and a null cannot be cast to DateTime.
            DateTime SelectedDateTime = (DateTime)selectedDateObj;
            object selectedRoomObj = null;
            extras.TryGetValue("selectectdRoom", out selectedRoomObj);
            // A missing "selectectdRoom" key leaves this null without failing the cast. The later
            // read of SelectedRoom.Address then throws.
            MeetingRooms SelectedRoom = (MeetingRooms)selectedRoomObj;
            ExchnageManagedWebServices exWS = new ExchnageManagedWebServices();
            var currentUserInfo = EmployeeData.GetInstance();
            // The comparisons below use only timeWindow.StartTime.Date as "the selected day". The
            // window itself only bounds the two calendar fetches.
            var timeWindow = new TimeWindow(ExchnageManagedWebServices.StartOfDay(SelectedDateTime), ExchnageManagedWebServices.EndOfDay(SelectedDateTime));
            var myAppointments = new List<ConnectAppointment>();
            var roomAppointments = new List<ConnectAppointment>();
            // The stored password is decrypted at each call and passed with the user's address to
            // fetch the user's own entries.
            var myCalander = exWS.GetMyCalander(currentUserInfo.EmpEmailId, Crypto.SimpleDecryptWithPassword(currentUserInfo.EmpPwd), currentUserInfo.EmpEmailId, timeWindow);
            foreach (var a in myCalander)
            {
                var diff = a.EndTime.Subtract(a.StartTime);
                // Events over 15 hours are handled as multi-day or overnight. Shorter ones go to
                // the else branch, which only trims them at midnight.
                if (diff.TotalHours > 15)
                {
                    // An overnight event here starts at 15:00 or later and ends before 10:00 on
                    // its end date, such as 20:00 Monday to 08:00 Wednesday (36 hours).
                    if (a.StartTime.Hour > 14 && a.EndTime.Hour > -1 && a.EndTime.Hour < 10)
                    {
                        // Applies only when the selected day lies between the event's start date
                        // and end date, inclusive.
                        if (timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) >= 0 && timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) <= 0)
                        {
                            // The evening part falls on the selected day unless the event ends
                            // that day, and the morning tail only if it began before that day.
                            bool endsLater = timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) < 0, beganBefore = timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) > 0;
                            // Rebuilds the start on the selected day with the original clock time,
                            // going through a short-date string. For 20:00 Monday to 08:00
                            // Wednesday with Tuesday selected, the start becomes 20:00 Tuesday.
                            a.StartTime = Convert.ToDateTime(timeWindow.StartTime.Date.ToShortDateString() + " " + a.StartTime.Hour + ":" + a.StartTime.Minute + ":" + a.StartTime.Second);

                            // Puts the end on the day after the rebuilt start with the original
                            // clock time, so the example becomes 20:00 Tuesday to 08:00 Wednesday.
                            a.EndTime = Convert.ToDateTime(a.StartTime.AddDays(1).ToShortDateString() + " " + a.EndTime.Hour + ":" + a.EndTime.Minute + ":" + a.EndTime.Second);

                            var diffNextDay = Convert.ToDateTime(a.EndTime).Subtract(Convert.ToDateTime(a.StartTime));

                            // Keeps the original end clock time so the morning-tail entry below
                            // can end at it.
                            var spanTime = a.EndTime.Hour + ":" + a.EndTime.Minute + ":" + a.EndTime.Second;

                            // After the rebuild the start is on the selected day and the end on
                            // the next day. A rebuilt span under 15 hours, like the 12 hours
                            // above, is cut to 23:59:59 so the entry stays within the selected
                            // day.
                            if (timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) == 0
                                && timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) < 0
                                && diffNextDay.TotalHours < 15)
                            {
                                a.EndTime = Convert.ToDateTime(a.StartTime.ToShortDateString() + " " + "23:59:59");
                            }

                            if (endsLater)
                                myAppointments.Add(a);

                            // A second entry represents the early-morning tail, from 00:00:01 to
                            // the original end time (the whole day while the event runs on past
                            // it), so that both ends of the overnight event block slots.
                            if (beganBefore)
                            {
                                // The tail entry copies only Subject and isMyCalander from the
                                // event, so it scores in slots like its source.
                                var appt = new ConnectAppointment();
                                appt.StartTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "00:00:01");
                                // a.StartTime already carries the selected date here. For 20:00
                                // Monday to 08:00 Tuesday with Tuesday selected, the tail is
                                // 00:00:01 to 08:00 Tuesday, and the evening part is not added.
                                appt.EndTime = Convert.ToDateTime(a.StartTime.ToShortDateString() + " " + (endsLater ? "23:59:59" : spanTime));
                                appt.Subject = a.Subject;
                                appt.isMyCalander = a.isMyCalander;
                                myAppointments.Add(appt);
                            }
                        }
                    }
                    else
                    {
                        // A long event is clipped to the selected day, so it blocks every slot
                        // of that day it covers.
                        if (timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) > 0)
                            a.StartTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "00:00:01");
                        if (timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) < 0)
                            a.EndTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "23:59:59");
                        // Only the clipped range is added; later code sees nothing of the event
                        // outside the selected day.
                        myAppointments.Add(a);
                    }
                }
                else
                {
                    // A short event that starts on the selected day and runs past midnight is cut
                    // at 23:59:59. For example, 22:00 to 02:00 the next day becomes 22:00 to
                    // 23:59:59.
                    if (timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) == 0
                        && timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) < 0
                        && diff.TotalHours < 15)
                    {
                        a.EndTime = Convert.ToDateTime(a.StartTime.ToShortDateString() + " " + "23:59:59");
                    }

                    // A short event that began the day before and ends on the selected day starts
                    // from 00:00:01 instead. For example, 22:00 Monday to 02:00 Tuesday, with
                    // Tuesday selected, becomes 00:00:01 to 02:00.
                    if (timeWindow.StartTime.Date.CompareTo(a.StartTime.Date) > 0
                        && timeWindow.StartTime.Date.CompareTo(a.EndTime.Date) == 0
                        && diff.TotalHours < 15)
                    {
                        a.StartTime = Convert.ToDateTime(a.EndTime.ToShortDateString() + " " + "00:00:01");
                    }
                    // Every short event is added, whether it was trimmed or not.
                    myAppointments.Add(a);
                }
            }

            // The room calendar is read with the user's own credentials. It goes through the same
            // normalisation as above.
            var calanders = exWS.GetCalanderOf(currentUserInfo.EmpEmailId, Crypto.SimpleDecryptWithPassword(currentUserInfo.EmpPwd), SelectedRoom.Address, timeWindow);
            // Same reshaping as the user's loop, but entries go to roomAppointments. Their
            // isMyCalander value, as set by the service, decides how they score.
            foreach (var c in calanders)
            {
                var diff = c.EndTime.Subtract(c.StartTime);
                if (diff.TotalHours > 15)
                {
                    if (c.StartTime.Hour > 14 && c.EndTime.Hour > -1 && c.EndTime.Hour < 10)
                    {
                        if (timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) >= 0 && timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) <= 0)
                        {
                            // Both flags are taken before c.StartTime and c.EndTime are rewritten,
                            // because the rewrite puts the start on the selected day and would
                            // change them.
                            bool endsLater = timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) < 0, beganBefore = timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) > 0;
                            c.StartTime = Convert.ToDateTime(timeWindow.StartTime.Date.ToShortDateString() + " " + c.StartTime.Hour + ":" + c.StartTime.Minute + ":" + c.StartTime.Second);
                            c.EndTime = Convert.ToDateTime(c.StartTime.AddDays(1).ToShortDateString() + " " + c.EndTime.Hour + ":" + c.EndTime.Minute + ":" + c.EndTime.Second);
                            var nextDateDiffTime = Convert.ToDateTime(c.EndTime).Subtract(Convert.ToDateTime(c.StartTime));
                            var spanTime = c.EndTime.Hour + ":" + c.EndTime.Minute + ":" + c.EndTime.Second;
                            if (timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) == 0 && timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) < 0 && nextDateDiffTime.TotalHours < 15)
                            {
                                c.EndTime = Convert.ToDateTime(c.StartTime.ToShortDateString() + " " + "23:59:59");
                            }
                            if (endsLater)
                                roomAppointments.Add(c);

                            if (beganBefore)
                            {
                                var appt = new ConnectAppointment();
                                appt.StartTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "00:00:01");
                                appt.EndTime = Convert.ToDateTime(c.StartTime.ToShortDateString() + " " + (endsLater ? "23:59:59" : spanTime));
                                appt.Subject = c.Subject;
                                appt.isMyCalander = c.isMyCalander;
                                roomAppointments.Add(appt);
                            }
                        }
                    }
                    else
                    {
                        if (timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) > 0)
                            c.StartTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "00:00:01");
                        if (timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) < 0)
                            c.EndTime = Convert.ToDateTime(timeWindow.StartTime.ToShortDateString() + " " + "23:59:59");
                        roomAppointments.Add(c);
                    }
                }
                else
                {
                    if (timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) == 0 && timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) < 0 && diff.TotalHours < 15)
                    {
                        c.EndTime = Convert.ToDateTime(c.StartTime.ToShortDateString() + " " + "23:59:59");
                    }

                    if (timeWindow.StartTime.Date.CompareTo(c.StartTime.Date) > 0 && timeWindow.StartTime.Date.CompareTo(c.EndTime.Date) == 0 && diff.TotalHours < 15)
                    {
                        c.StartTime = Convert.ToDateTime(c.EndTime.ToShortDateString() + " " + "00:00:01");
                    }
                    roomAppointments.Add(c);
                }
            }

            // User entries come first in slotInfo. Order matters below, because the last matching
            // entry sets a slot's isAvailable and Subject.
            var slotInfo = new List<ConnectAppointment>();
            slotInfo.AddRange(myAppointments);
            if (calanders.Count > 0)
            {
                slotInfo.AddRange(roomAppointments);
            }
            var roomDateTime = new List<ConnectAppointment>();
            var startDateTime = SelectedDateTime;

            // Minutes of the selected time are dropped. Selecting 14:20 gives hours 14 through 23,
            // so 20 slots from 14:00 to 24:00, and the last half ends at midnight of the next day.
            for (var i = startDateTime.Hour; i <= 23; i++)
            {
                var firstHalf = new ConnectAppointment();
                firstHalf.StartTime = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, i, 0, 0);
                firstHalf.EndTime = firstHalf.StartTime.AddMinutes(30);
                firstHalf.isMyCalander = false;
                firstHalf.isAvailable = true;

                var secondHalf = new ConnectAppointment();
                secondHalf.StartTime = firstHalf.EndTime;
                secondHalf.EndTime = firstHalf.EndTime.AddMinutes(30);
                secondHalf.isMyCalander = false;
                secondHalf.isAvailable = true;

                // Per-half scores: each overlapping appointment that is not the user's adds 5, and
                // each of the user's own adds 10.
                var c1 = 0;
                var c2 = 0;

                firstHalf.Subject = "";
                secondHalf.Subject = "";
                foreach (var appointment in slotInfo)
                {
                    // Three overlap tests are chained with else-if, so one appointment counts at
                    // most once per half: it starts strictly inside the half, lies wholly within
                    // it, or covers the half's start. An appointment that ends exactly at the
                    // half's start fails all three.
                    if (appointment.StartTime.Ticks > firstHalf.StartTime.Ticks && appointment.StartTime.Ticks < firstHalf.EndTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c1 = c1 + 5;
                            // Copies the overlapping entry's isAvailable flag, so the last
                            // overlapping non-user entry in slotInfo decides it.
                            firstHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c1 = c1 + 10;
                            // A user entry gives the half its subject; later user entries
                            // overwrite earlier ones.
                            firstHalf.Subject = appointment.Subject;
                        }
                    }
                    else if (appointment.StartTime.Ticks >= firstHalf.StartTime.Ticks && appointment.EndTime.Ticks <= firstHalf.EndTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c1 = c1 + 5;
                            firstHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c1 = c1 + 10;
                            firstHalf.Subject = appointment.Subject;
                        }
                    }
                    else if (appointment.EndTime.Ticks > firstHalf.StartTime.Ticks && firstHalf.StartTime.Ticks >= appointment.StartTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c1 = c1 + 5;
                            firstHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c1 = c1 + 10;
                            firstHalf.Subject = appointment.Subject;
                        }
                    }
                    // The second half is tested on its own, so one appointment that crosses the
                    // half-hour mark counts in both halves.
                    if (appointment.StartTime.Ticks > secondHalf.StartTime.Ticks && appointment.StartTime.Ticks < secondHalf.EndTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c2 = c2 + 5;
                            secondHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c2 = c2 + 10;
                            secondHalf.Subject = appointment.Subject;
                        }
                    }
                    else if (appointment.StartTime.Ticks >= secondHalf.StartTime.Ticks && appointment.EndTime.Ticks <= secondHalf.EndTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c2 = c2 + 5;
                            secondHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c2 = c2 + 10;
                            secondHalf.Subject = appointment.Subject;
                        }
                    }
                    else if (appointment.EndTime.Ticks > secondHalf.StartTime.Ticks && secondHalf.StartTime.Ticks >= appointment.StartTime.Ticks)
                    {
                        if (!appointment.isMyCalander)
                        {
                            c2 = c2 + 5;
                            secondHalf.isAvailable = appointment.isAvailable;
                        }

                        if (appointment.isMyCalander)
                        {
                            c2 = c2 + 10;
                            secondHalf.Subject = appointment.Subject;
                        }
                    }

                }
                // A clash is flagged by score only at exactly 10 (one user entry) or 15 (one user
                // entry plus one other). Two user entries score 20 and fail this test.
                if (c1 == 10 || c1 == 15)
                    firstHalf.hasClash = true;
                else
                    firstHalf.hasClash = false;

                // Any overlapping user entry with a non-empty subject marks a clash whatever the
                // score. The 20-point case above still ends up flagged this way.
                if (firstHalf.Subject != null && firstHalf.Subject.Length > 0)
                    firstHalf.hasClash = true;

                if (c2 == 10 || c2 == 15)
                    secondHalf.hasClash = true;
                else
                    secondHalf.hasClash = false;

                if (secondHalf.Subject != null && secondHalf.Subject.Length > 0)
                    secondHalf.hasClash = true;

                roomDateTime.Add(firstHalf);
                roomDateTime.Add(secondHalf);
            }

            var result = new CustomTaskResult<List<ConnectAppointment>>();
            result.Data = roomDateTime;
            result.Status = CustomTaskStatus.Success;
            return result;
        }


        
    }
}
