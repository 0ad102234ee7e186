/*
 * Models one notification as a list row, with display properties over its stored fields.
 * UpdateModel has to run before the row is shown. It copies the subject and caption into Title and
 * SubTitle, picks the left icon name, and formats Time from CreatedAt. The left icon depends on
 * the selection, on the app image file name, and on EmployeeData's geo id; LIconNotFound uses the
 * same geo-id choice as a fallback.
 */
using System;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin
{

	public class Notification
	{
		public bool selected = false;
		public string time;
		public string lIcon;
		public int NRIUMDeviceMappingId { get; set; }
		public DateTime CreatedAt { get; set; }
		public string AppImgFile { get; set; }
		public string NotificationSubject { get; set; }
		public string NotificationCaption { get; set; }
		public int IsRead { get; set; }  // 0 - Not Read  1 - Read
		public int IsWebArchival { get; set; } // 1 - Web   2 - Email  3 - Mobile
		public string Time {
			set => time = value;
			get => time;
		}

		/// <summary>
		/// IsRead 0 reads as false and any other value as true; setting the property writes 1 or 0.
		/// </summary>
		public bool ReadStatus {
			get {
				if (IsRead == 0)
					return false;
				else
					return true;
			}
			set {
				if (value)
					IsRead = 1;
				else
					IsRead = 0;
			}
		}

		public string LIcon {
			get {
				return lIcon;
			}
			set {
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Returns an action icon name only when GlobalConstants.ShowActiondFromIcon is set and
		/// IsWebArchival is 1, 2 or 3; every other case gives null.
		/// </summary>
		public string RIcon {
			get {
				if(MimeRo.Utils.GlobalConstants.ShowActiondFromIcon) {
					switch (IsWebArchival) {
						case 1:
							return "actionedweb";
						case 2:
							return "actionedemail";
						case 3:
							return "actionedmobile";
						default:
							return null;
					}
				}
				return null;
			}
			set {
				throw new NotImplementedException();
			}
		}

		public bool Selected {
			get {
				return selected;
			}

			set {
				selected = value;
			}
		}

		public string SubTitle {
			get {
				return NotificationCaption;
			}
			set {
				NotificationCaption = value;
			}
		}

		public string Title {
			get {
				return NotificationSubject;
			}

			set {
				NotificationSubject = value;
			}
		}

		public string SubTitleColor {
			get {
				return "#6e6e6e";
			}
			set {
				throw new NotImplementedException();
			}
		}

		public void UpdateModel() {
			Title = NotificationSubject;
			SubTitle = NotificationCaption;

			if (Selected)
				lIcon = "notificationselected";
			else {
				// Keeps the text before the first dot, so "Bulletin.png" gives "Bulletin". A null
				// AppImgFile throws here.
				lIcon = AppImgFile.Split('.')[0];
            }

			// A "Bulletin" icon is swapped by geo id: 2 keeps "Bulletin", 4 uses "notification",
			// and any other id uses "DefaultBulletin".
			if (lIcon == "Bulletin") {
				if (EmployeeData.GetInstance().EmpGeoId == 2) {
					lIcon = "Bulletin";
				} else if (EmployeeData.GetInstance().EmpGeoId == 4) {
					lIcon = "notification";
				} else {
					lIcon = "DefaultBulletin";
				}
			}

			// Convert to local time with label
			DateTime UTCTime = CreatedAt;
			DateTime CurrDate = DateTime.Now;
			DateTime YesterDate = CurrDate.AddDays(-1);
			// The day match compares CreatedAt, converted to local time, against the device's local
			// date.
			DateTime LocalDate = System.TimeZone.CurrentTimeZone.ToLocalTime(UTCTime);
			// Compares short date strings. Today shows the clock time, such as "3:05 PM".
			// Yesterday shows "Yesterday". Any other day shows a two-digit day, month and year.
			if (LocalDate.ToShortDateString() == CurrDate.ToShortDateString()) {
				DateTime LocalTime = System.TimeZone.CurrentTimeZone.ToLocalTime(UTCTime);
				Time = LocalTime.ToString("h:mm tt");
			} else if (LocalDate.ToShortDateString() == YesterDate.ToShortDateString()) {
				Time = "Yesterday";
			} else {
				DateTime LocalTime = System.TimeZone.CurrentTimeZone.ToLocalTime(UTCTime);
				Time = LocalTime.ToString("dd/MM/yy");
			}
		}

		/// <summary>
		/// Sets the same geo-id icon as UpdateModel, whatever the current icon is.
		/// </summary>
		public void LIconNotFound() {
			if (EmployeeData.GetInstance().EmpGeoId == 2) {
				lIcon = "Bulletin";
			} else if (EmployeeData.GetInstance().EmpGeoId == 4) {
				lIcon = "notification";
			} else {
				lIcon = "DefaultBulletin";
			}
		}
	}
}
