/*
 * Loads the employee's own calendar entries for one whole day and returns them as a Success
 * result. The day is taken from the extras, and the list is empty when the calendar call fails.
 */
using System;
using FenroLin.SQLiteTables.ScheduleMeeting;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using FenroLin.Models;
using MimeRo.Models;
using MimeRo.Utils;
using FenroLin.Exceptions;

namespace FenroLin.Tasks.ScheduleMeeting
{
    public class DownloadMyCalendarTask : ScheduleMeetingRoomTask<EmployeeData, List<ConnectAppointment>>
	{
		public DownloadMyCalendarTask()
		{
            
		}

        protected override CustomTaskResult<List<ConnectAppointment>> ScheduleMeetingJob(EmployeeData input, Dictionary<string, object> extras)
		{
			// The extras must hold a DateTime under "selectedDateTime". A missing key leaves null,
			// so the cast on the next line throws, and the base Job catches that.
			extras.TryGetValue("selectedDateTime",out object selectedDateTime);
			ExchnageManagedWebServices ews = new ExchnageManagedWebServices();
			// The window runs from midnight of the chosen day to midnight of the next. For
			// example, D 10:30 gives D 00:00 to D+1 00:00.
			TimeWindow timewindow = new TimeWindow(ExchnageManagedWebServices.StartOfDay((DateTime)selectedDateTime), ExchnageManagedWebServices.EndOfDay((DateTime)selectedDateTime));
			List<ConnectAppointment> calandaritems = ews.GetMyCalander(input.EmpEmailId,Crypto.SimpleDecryptWithPassword(input.EmpPwd), input.EmpEmailId, timewindow);
			CustomTaskResult<List<ConnectAppointment>> task = new CustomTaskResult<List<ConnectAppointment>>();
			task.Data = calandaritems;
			task.Status = CustomTaskStatus.Success;
			return task;
		}
	}
}
