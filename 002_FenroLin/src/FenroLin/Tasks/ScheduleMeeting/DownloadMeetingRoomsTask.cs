/*
 * Fetches the meeting rooms through ExchnageManagedWebServices.GetRooms, decrypting the stored
 * password first, and wraps the list in a result marked Success.
 */
using FenroLin.SQLiteTables.ScheduleMeeting;
using System.Collections.Generic;
using SQLite;
using FenroLin.Exceptions;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin.Tasks.ScheduleMeeting
{
	public class DownloadMeetingRoomsTask : ScheduleMeetingRoomTask<EmployeeData,List<MeetingRooms>>
	{
		public DownloadMeetingRoomsTask()
		{
            
		}

        protected override CustomTaskResult<List<MeetingRooms>> ScheduleMeetingJob(EmployeeData input, Dictionary<string, object> extras)
		{
			ExchnageManagedWebServices ews = new ExchnageManagedWebServices();
			MeetingRooms meetingRooms = new MeetingRooms();

			List<MeetingRooms> rooms = ews.GetRooms(input.EmpEmailId, Crypto.SimpleDecryptWithPassword(input.EmpPwd));
			if (rooms != null)
				meetingRooms.Add(rooms);
			CustomTaskResult<List<MeetingRooms>> task = new CustomTaskResult<List<MeetingRooms>>();
			// Data holds whatever GetRooms returned, and Status is Success even when that list is
			// empty.
			task.Data = rooms;
			task.Status = CustomTaskStatus.Success;
			return task;
		}
	}
}
