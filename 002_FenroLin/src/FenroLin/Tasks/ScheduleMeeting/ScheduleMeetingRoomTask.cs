/*
 * Base class for the meeting tasks. When the device is online, Job runs the subclass's
 * ScheduleMeetingJob, stores its result and notifies Success. If ScheduleMeetingJob throws, the
 * exception is reported and logged and the status becomes Exception. With no connection the status
 * becomes NoConectivity. The outer catch reports anything thrown by those handlers.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.Utils;
using MimeRo.Utils;
using Plugin.Connectivity;

namespace FenroLin.Tasks.ScheduleMeeting
{
	public abstract class ScheduleMeetingRoomTask<T1, T2> : CustomTask<T1, T2>
	{
		
		protected abstract CustomTaskResult<T2> ScheduleMeetingJob(T1 input, Dictionary<string, object> extras);

		public ScheduleMeetingRoomTask()
		{
			
		}

		protected override string GetGAAction() {
			return "";
		} 
		protected override void Job(T1 input, Dictionary<string, object> extras)
		{
			
			try{
				if (CrossConnectivity.Current.IsConnected)
				{
					try
					{
						Result = ScheduleMeetingJob(input, extras);
						NotifyTaskStatusToObserver(CustomTaskStatus.Success);
					}
					catch (Exception ex)
					{
                        FenroLin.Exceptions.Debug.SendToServer(ex);
						Logger.Print(ex.Message);
						Logger.Print(ex.StackTrace);
						Result.Status = CustomTaskStatus.Exception;
						NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
					}
				}
				else
				{
					Result.Status = CustomTaskStatus.NoConectivity;
					NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
				}
			}catch(Exception ex){
                Debug.SendToServer(ex);
			}
		}



	}
}
