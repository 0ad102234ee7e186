/*
 * Holds two ResponseObject results and a RefreshRequired flag that stays false unless set.
 */
using System;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin
{
	public class SyncResponse
	{
		public ResponseObject<AppSSFormsData> baseTablesData;

		public ResponseObject<SyncNotificationsLists> notificationsData {
			get;
			set;
		}
		public Boolean RefreshRequired = false;

	}
}
