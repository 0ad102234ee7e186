/*
 * Declares three types. The first is a detail view model with a public notification-info field,
 * private display fields and a constructor taking a Notification and a filter section. The second
 * is a tab entry holding a button name, a URL, employee, device and authentication fields, and a
 * message. The third is a tab holding a name, an icon and a list of entries.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using MimeRo.Models;
using FenroLin.ViewModels;
using Square.Picasso;
using Android.Content;
using MimeRo.Utils;
using MimeRo.Droid;

namespace FenroLin
{
    public class NotificationDetailViewModel
	{
		public SQLiteTables.NotificationsInfo model;

		/// <summary>
		/// Of these private fields, only isPdf has an explicit start value, which is false.
		/// </summary>
		string htmlSource;
		bool isPdf = false;
		string appName;
		string actionFromIcon;

		public NotificationDetailViewModel(Notification nmodel, MimeRo.Models.FilterSection filter)
		{
			
		}
	}

	public class FavTabContent
	{
		public string BtnName { get; set; }
		public string URL { get; set; }
		public string EmpId { get; set; }
		public string EmpName { get; set; }
		public string EmpEmailId { get; set; }
		public string EmpNTId { get; set; }
		public string EmpDept { get; set; }
		public string ECAppVersion { get; set; }
		public int AllowCopy { get; set; }
		public string EmpDesignation { get; set; }
		public int EmpGeoId { get; set; }
		public int EmpLocalGeoId { get; set; }
		public string EmpCity { get; set; }
		public string EmpCountry { get; set; }
		public int FenroLinId { get; set; }
		public string UserToken { get; set; }
		public int DeviceId { get; set; }
		public int URLType { get; set; }
		public int SSID { get; set; }
		public string AuthenticationType { get; set; }
		public string Message { get; set; }
	}

	public class FavTab
	{
		public string Tab { get; set; }
		public string Icon { get; set; }
		/// <summary>
		/// Stays null until something assigns it, since FavTab has no constructor that creates it.
		/// </summary>
		public System.Collections.Generic.List<FavTabContent> Content { get; set; }
	}
}
