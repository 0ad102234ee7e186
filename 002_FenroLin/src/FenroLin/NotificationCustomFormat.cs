/*
 * Describes notification list rows and change events, and pushes delete events to the
 * notifications list view off the calling thread. Each Raise method builds a NotificationChange
 * inside a thread-pool task and hands it to
 * NotificationsListView.GetNotifications().UpdateCollectionWith only if the app is flagged as
 * foreground at that moment; otherwise the change is dropped.
 */
using System;
using System.Collections.Generic;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin
{
	public class CustomListViewModel
	{
		public int NRIUMDeviceMappingId { get; set; }

		public string AppImgFile { get; set; }

		public DateTime CreatedAt { get; set; }

		public Boolean  State { get; set; }

		public String NotificationSubject { get; set; }

		public String NotificationCaption { get; set; }

		public int IsRead { get; set; }
		public int IsWebArchival { get; set; }

	}

	/// <summary>
	/// A value type, so copies are independent; any field an initializer does not set stays 0 or
	/// the enum's default.
	/// </summary>
	public struct NotificationChange
	{
		public NotificationChange (int deviceMappingId, int requestId, NotificationCategory table, NSActions action)
		{
			NRIUMDeviceMappingId = deviceMappingId;
			NotificationRequestId = requestId;
			Table = table;
			Action = action;
		}

		public int NRIUMDeviceMappingId {
			get;
			set;
		}

		public int NotificationRequestId {
			get;
			set;
		}

		public NotificationCategory Table { get; set; }

		public NSActions Action { get; set; }
	}

	public class NotificationChangeFactory
	{
		public static void RaiseAllNotificationsDeleteEvent (NotificationCategory category)
		{
			System.Threading.Tasks.Task.Run (() => {
				// NRIUMDeviceMappingId stays 0 and null is passed as the id, rather than naming a
				// single item.
				var notificationChange = new NotificationChange () { Table = category, Action = NSActions.DeleteAll };

				if (GlobalConstants.isAppInForeground) {	
					
					NotificationsListView.GetNotifications().UpdateCollectionWith (notificationChange, null);
				}
			});
		}

		public static void RaiseNotificationsDeleteEvent (NotificationCategory category, int id)
		{
			System.Threading.Tasks.Task.Run (() => {
				var notificationChange = new NotificationChange () { NRIUMDeviceMappingId = id, Table = category, Action = NSActions.Delete};

				if (GlobalConstants.isAppInForeground) {	
					
					NotificationsListView.GetNotifications().UpdateCollectionWith (notificationChange, id);
				}
			});
		}

		public static void RaiseNotificationsDeleteEvent (NotificationCategory category, List<int> items)
		{
			System.Threading.Tasks.Task.Run (() => {
				// The list is read on the worker thread after this method returns, so it must stay
				// unchanged until the loop finishes. The foreground flag is checked again for each
				// id.
				foreach (var id in items) {
					var notificationChange = new NotificationChange () { NRIUMDeviceMappingId = id, Table = category, Action = NSActions.Delete};

					if (GlobalConstants.isAppInForeground) {	
					
						NotificationsListView.GetNotifications().UpdateCollectionWith (notificationChange, id);
					}
				}
			});
		}
	}
}
