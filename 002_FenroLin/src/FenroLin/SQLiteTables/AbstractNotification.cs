/*
 * Maps notification records to and from SQLite tables: one row model whose instance methods read,
 * count, update and delete rows in whichever table the Table property names (NotificationsInfo,
 * NotificationsArchiveInfo, NotificationsTrashInfo or NotificationsAckInfo). Every database call
 * is wrapped in lock(GetConnection), so callers sharing that connection object are serialized.
 * Writes that touch NotificationsInfo raise the static ReadStatusChange event, and some deletes
 * also report the removed ids through NotificationChangeFactory. Read and unread changes follow a
 * two-step flag protocol: ReadOrUnreadNS marks rows pending with 2,
 * GetAllPendingOthersReadOrUnReadIdsAcknowledgements lists them, and the UpdateOther… methods set
 * the flag to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.Utils;
using MimeRo.Utils;
using SQLite;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// One type serves every notification table. The enum value in Table, turned into its name by
    /// ToString, becomes the bracketed table name in each SQL statement, so Table must be set
    /// before any instance query is called.
    /// </summary>
    public class AbstractNotification : AbstractConnection, INotification
    {
        /// <summary>
        /// Display-only values filled in memory: time by UpdateModel from CreatedAt, and lIcon by
        /// UpdateModel or LIconNotFound.
        /// </summary>
        public string time, lIcon, rIcon;
        /// <summary>
        /// Not a column and not serialized; it chooses the target table for every instance method
        /// that reads Table rather than section.Category.
        /// </summary>
        [Ignore, JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public NotificationCategory Table { get; set; }
        /// <summary>
        /// UI selection state, not stored. When true, UpdateModel shows the selection icon instead
        /// of the app icon.
        /// </summary>
        [Ignore, JsonIgnore]
        [JsonProperty(Required = Required.Default)]
        public bool Selected { get; set; }

        /// <summary>
        /// Most queries here key on this id, not on the primary key: deletes, read updates, lookups
        /// and acknowledgements all match NRIUMDeviceMappingId.
        /// </summary>
        public int NRIUMDeviceMappingId { get; set; }
        public int DeviceId { get; set; }
        /// <summary>
        /// The primary key, so each InsertOrReplace in this class replaces any existing row that
        /// has the same NotificationRequestId. List queries sort on it in descending order.
        /// </summary>
        [PrimaryKey]
        public int NotificationRequestId { get; set; }
        public int FenroLinId { get; set; }
        public DateTime ReadtAt { get; set; }
        public DateTime CreatedAt { get; set; }
        public int AppId { get; set; }
        public string AppImgFile { get; set; }
        public string ActImgFile { get; set; }
        public int ActionId { get; set; }
        public string NotificationSubject { get; set; }
        public string NotificationContent { get; set; }
        public int NotificationContentTypeId { get; set; }
        public int NotificationActionTypeId { get; set; }
        public string ActionBtnDisplayText { get; set; }
        public int ActionBtnActionId { get; set; }
        public string NotificationToken { get; set; }
        /// <summary>
        /// Time values read straight from the table; nothing in this class writes them.
        /// </summary>
        public DateTime ArchivedAt { get; set; }
        public DateTime TrashedAt { get; set; }
        /// <summary>
        /// Plain column with no logic attached in this class.
        /// </summary>
        public bool State { get; set; }
        public string NotificationCaption { get; set; }
        /// <summary>
        /// Every count and list query in this class keeps only rows where this is 0.
        /// </summary>
        public int IsPerminantDelete { get; set; }
        /// <summary>
        /// Read by RIcon: 1, 2 and 3 select an "actioned" icon and any other value gives none.
        /// </summary>
        public int IsWebArchival { get; set; }
        /// <summary>
        /// Stored as 0 or 1 and exposed as a bool through ReadStatus. Filters, badge counts and
        /// unread counts test it against 0 and 1.
        /// </summary>
        public int IsRead { get; set; }
        /// <summary>
        /// Listed by ReadStatus-independent ids only when 0
        /// (GetAllPendingAcknowldgeNotificationsInfo) and set to 1 by
        /// UpdateNotificationsInfoAcknowledgement.
        /// </summary>
        public int IsReadAcknowledged { get; set; }
        public int IsAcknowledged { get; set; }
        /// <summary>
        /// Set to 2 when rows are marked read through ReadOrUnreadNS, which marks the change as
        /// pending. The read-acknowledgement update sets it to 1.
        /// </summary>
        public int IsOthersReadAcknoledged { get; set; }
        /// <summary>
        /// Set to 2 when rows are marked unread through ReadOrUnreadNS or UnReadBulkMainNS.
        /// UpdateOtherUnReadNotificationsInfoAcknowledgement sets it to 1.
        /// </summary>
        public int IsOthersUnReadAcknoledged { get; set; }

        /// <summary>
        /// Static, so one handler list is shared by every instance and table. It is raised after
        /// writes to NotificationsInfo so that listeners, such as a badge, can refresh.
        /// </summary>
        public static event Action ReadStatusChange;

        /// <summary>
        /// Bool view of IsRead, not a column. Any non-zero IsRead reads as true, and setting it
        /// stores exactly 1 or 0.
        /// </summary>
        [Ignore]
        public bool ReadStatus
        {
            get
            {
                if (IsRead == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (value == true)
                {
                    IsRead = 1;
                }
                else
                {
                    IsRead = 0;
                }
            }
        }

        [Ignore]
        public string LIcon { get { return lIcon; } set { lIcon = value; } }
        /// <summary>
        /// Computed from IsWebArchival on every read: 1 gives "actionedweb", 2 gives
        /// "actionedemail", 3 gives "actionedmobile", and anything else gives null.
        /// </summary>
        [Ignore]
        public string RIcon
        {
            get
            {
                switch (IsWebArchival) //1 WEB 
                {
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
            set { rIcon = value; }
        }

        /// <summary>
        /// Fills the display fields. The left icon is the selection icon when Selected is set;
        /// otherwise it is the part of AppImgFile before the first dot, so "Bulletin.png" gives
        /// "Bulletin". AppImgFile must be non-null in that case, because Split is called on it.
        /// </summary>
        public void UpdateModel()
        {
            if (Selected)
                lIcon = "notificationselected";
            else
                lIcon = AppImgFile.Split('.')[0];

            // A "Bulletin" icon is swapped for a variant chosen by EmpGeoId: 2 keeps "Bulletin", 4
            // gives "notification", and any other value gives "DefaultBulletin". When Selected is
            // set, lIcon is "notificationselected", so this branch never applies.
            if (lIcon == "Bulletin")
            {
                if (EmployeeData.GetInstance().EmpGeoId == 2)
                {
                    lIcon = "Bulletin";
                }
                else if (EmployeeData.GetInstance().EmpGeoId == 4)
                {
                    lIcon = "notification";
                }
                else
                {
                    lIcon = "DefaultBulletin";
                }
            }

            // time is derived from CreatedAt on every call, so it reflects the row's current
            // CreatedAt.
            time = TimeConversions.NSListViewTimeFormat(CreatedAt);
        }

        /// <summary>
        /// Fallback for a missing icon. It applies the same EmpGeoId mapping as UpdateModel's
        /// Bulletin branch to lIcon, whatever lIcon held before.
        /// </summary>
        public void LIconNotFound()
        {
            if (EmployeeData.GetInstance().EmpGeoId == 2)
            {
                lIcon = "Bulletin";
            }
            else if (EmployeeData.GetInstance().EmpGeoId == 4)
            {
                lIcon = "notification";
            }
            else
            {
                lIcon = "DefaultBulletin";
            }
        }

        /// <summary>
        /// Counts the rows in section.Category that have the given mapping id and also pass the
        /// section's filter. A result above 0 means the notification would appear under that
        /// filter, and 0 means it would not.
        /// </summary>
        public int NotificationIsValidInPresentFilter(FilterSection section, int NRIUMDeviceMappingID)
        {

            // The lock is taken on the object GetConnection returns, so it serializes callers only
            // while that object stays the same one.
            lock (GetConnection)
            {
                // Filter.None means a per-app view, so only the row's AppId condition is added
                // beyond the delete flag.
                if (section.filter == Filter.None)
                {
                    return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId)  From ["
                       + section.Category.ToString()
                       + "] where IsPerminantDelete = 0 and " +
                       " AppId=" + section.AppId.ToString()
                       + " and NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");
                }
                else
                {
                    // Filters map to columns as follows: UNREAD and READ test IsRead; Approvals,
                    // Alerts, Advetorials, Others and Acknowledgements test ActionId 1, 2, 3, 4
                    // and 5.
                    switch (section.filter)
                    {
                        case Filter.ALL:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "] where IsPerminantDelete = 0 and NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        case Filter.UNREAD:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and IsRead = 0 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        case Filter.READ:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and IsRead = 1 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        case Filter.Approvals:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and ActionId = 1 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        case Filter.Others:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and ActionId = 4 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        case Filter.Alerts:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and ActionId = 2 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");


                        case Filter.Advetorials:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and ActionId = 3 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");


                        case Filter.Acknowledgements:

                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "]  where IsPerminantDelete = 0 and ActionId = 5 and" +
                            " NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");

                        // Any other filter value is counted like Filter.ALL, with only the delete
                        // flag and the id.
                        default:
                            return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                            + section.Category.ToString()
                            + "] where IsPerminantDelete = 0" +
                            " and NRIUMDeviceMappingId= " + NRIUMDeviceMappingID.ToString() + "");
                    }
                }
            }
        }

        /// <summary>
        /// Removes rows in Table created more than noOfDays days ago. It loads only each row's id
        /// and CreatedAt, picks the old ones in memory, then deletes them with one statement.
        /// </summary>
        public void DeleteOldNotifications(int noOfDays)
        {
            List<AbstractNotification> notifictionData;
            lock (GetConnection)
            {
                notifictionData = GetConnection.Query<AbstractNotification>("Select NRIUMDeviceMappingId ,CreatedAt  From ["
                   + (Table).ToString()
                   + "]");
            }

            // With noOfDays = 30, every row whose CreatedAt is earlier than this moment minus 30
            // days is selected, and rows created exactly at the cutoff are kept.
            List<AbstractNotification> toBeDeleted =
                notifictionData.FindAll(x => x.CreatedAt < (DateTime.Now.ToLocalTime()).AddDays(-noOfDays));

            List<int> deleledIds = new List<int>();

            string dataToDelete = "";
            // j is the last index, so a comma is added after every id except the last: ids 5, 9
            // and 12 build "5,9,12".
            int i = 0, j = toBeDeleted.Count - 1;
            foreach (AbstractNotification item in toBeDeleted)
            {
                Logger.Print(item.NRIUMDeviceMappingId.ToString() + " " + item.CreatedAt);
                deleledIds.Add(item.NRIUMDeviceMappingId);
                dataToDelete += item.NRIUMDeviceMappingId.ToString();
                if (i < j) dataToDelete += ",";
                i++;
            }
            int deletedCount;
            lock (GetConnection)
            {
                deletedCount = GetConnection.Execute("Delete from ["
                    + Table.ToString()
                    + "] where NRIUMDeviceMappingId in (" + dataToDelete + ")");
            }
            // Raised even when nothing was deleted, so listeners refresh after every call on
            // NotificationsInfo.
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
            // The delete event carries the ids picked in memory, and it fires only when the
            // statement reported at least one removed row.
            if (deletedCount > 0)
            {
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(Table, deleledIds);
            }
        }

        /// <summary>
        /// Same age-based cleanup as DeleteOldNotifications, except that approvals (ActionId 1) are
        /// never removed here, however old they are. ActionId is added to the selected columns so
        /// that the second filter can test it.
        /// </summary>
        public void DeleteOldNonActionableNotifications(int noOfDays)
        {
            List<AbstractNotification> notifictionData;
            lock (GetConnection)
            {
                notifictionData = GetConnection.Query<AbstractNotification>("Select NRIUMDeviceMappingId ,CreatedAt,ActionId  From ["
                   + (Table).ToString()
                   + "]");
            }

            List<AbstractNotification> toBeDeleted =
                notifictionData.FindAll(x => x.CreatedAt < (DateTime.Now.ToLocalTime()).AddDays(-noOfDays));

            // The age filter runs first and the approval filter second. A 40-day-old row with
            // ActionId 1 survives a 30-day cleanup, while one with ActionId 2 is deleted.
            toBeDeleted = toBeDeleted.FindAll(x => x.ActionId != 1);

            List<int> deleledIds = new List<int>();

            string dataToDelete = "";
            int i = 0, j = toBeDeleted.Count - 1;
            foreach (AbstractNotification item in toBeDeleted)
            {
                Logger.Print(item.NRIUMDeviceMappingId.ToString() + " " + item.CreatedAt);
                deleledIds.Add(item.NRIUMDeviceMappingId);
                dataToDelete += item.NRIUMDeviceMappingId.ToString();
                if (i < j) dataToDelete += ",";
                i++;
            }

            int deletedCount;
            lock (GetConnection)
            {
                deletedCount = GetConnection.Execute("Delete from ["
                    + Table.ToString()
                    + "] where NRIUMDeviceMappingId in (" + dataToDelete + ")");
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
            if (deletedCount > 0)
            {
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(Table, deleledIds);
            }
        }

        /// <summary>
        /// Deletes the rows whose mapping ids appear in a comma-separated string. The string goes
        /// through ToIdList first, so only entries that parse as integers reach the SQL. No delete
        /// event is raised here; the only event is ReadStatusChange for NotificationsInfo.
        /// </summary>
        public void BulkDeleteNotificationsFromTable(string dataToDelete)
        {
            lock (GetConnection)
            {
                GetConnection.Execute("Delete from ["
                + (Table).ToString()
                + "] where NRIUMDeviceMappingId in (" + ToIdList(dataToDelete) + ")");
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
        }

        /// <summary>
        /// Writes model into the table named by Table by wrapping it in that table's row type and
        /// calling InsertOrReplace. The existing row with the same NotificationRequestId is
        /// replaced. Table values other than these four write nothing.
        /// </summary>
        public virtual void UpdateNotificationContent(object model)
        {
            lock (GetConnection)
            {
                switch (Table)
                {
                    case NotificationCategory.NotificationsInfo:
                        // "model as AbstractNotification" yields null for any other type, and that
                        // null is what the constructor then receives.
                        GetConnection.InsertOrReplace(new NotificationsInfo(model as AbstractNotification));
                        break;
                    case NotificationCategory.NotificationsArchiveInfo:
                        GetConnection.InsertOrReplace(new NotificationsArchiveInfo(model as AbstractNotification));
                        break;
                    case NotificationCategory.NotificationsTrashInfo:
                        GetConnection.InsertOrReplace(new NotificationsTrashInfo(model as AbstractNotification));
                        break;
                    case NotificationCategory.NotificationsAckInfo:
                        GetConnection.InsertOrReplace(new NotificationsAckInfo(model as AbstractNotification));
                        break;
                }
            }
        }

        /// <summary>
        /// Sets IsRead for one mapping id. Unlike the list overload ReadOrUnreadNS, it leaves both
        /// "Others" acknowledgement flags unchanged, so the change is never listed as pending.
        /// </summary>
        public virtual void ReadOrUnReadNS(int NRIUMDeviceMappingId, int isRead)
        {

            lock (GetConnection)
            {
                GetConnection.Execute("Update ["
                + (Table).ToString()
                + "] set IsRead = " + isRead.ToString()
                + "  where NRIUMDeviceMappingId= '" + NRIUMDeviceMappingId.ToString() + "' ");
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
        }

        /// <summary>
        /// Loads every column of the first row with this mapping id. It returns default(T), which
        /// is null for class types, when no row matches. Unlike the other methods, the table name
        /// is not wrapped in brackets here.
        /// </summary>
        public virtual T GetAllDetailsOfNS<T>(int NRIUMDeviceMappingId) where T : new()
        {
            T notification;
            lock (GetConnection)
            {
                notification = GetConnection.Query<T>("select * from "
                    + Table.ToString()
                    + "  where NRIUMDeviceMappingId= '" + NRIUMDeviceMappingId.ToString() + "' ").FirstOrDefault();
            }
            return notification;
        }

        /// <summary>
        /// Upserts each item in one locked pass. The return value is the result of the last
        /// InsertOrReplace only, and it is 0 for an empty list.
        /// </summary>
        public virtual int SaveNotificationsInfo<T>(bool raiseChanges, List<T> notificationsList)
              where T : AbstractNotification
        {
            int dbValue = 0;
            lock (GetConnection)
            {
                foreach (T ns in notificationsList)
                {
                    dbValue = GetConnection.InsertOrReplace(ns);
                }
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
            return dbValue;
        }

        /// <summary>
        /// Deduplicates by NotificationRequestId against NotificationsInfo, whatever Table is. It
        /// returns (true, existing IsRead) when the notification is already stored; otherwise it
        /// inserts ns and returns (false, insert result). This method raises no ReadStatusChange.
        /// </summary>
        public virtual Tuple<bool, int> SaveNotificationInfoIfNotAvailable<T>(T ns)
              where T : AbstractNotification
        {
            int dbValue = 0;
            Tuple<bool, int> returnValue;
            lock (GetConnection)
            {
                List<AbstractNotification> notAvailbale = GetConnection.Query<AbstractNotification>("select NRIUMDeviceMappingId,IsRead from "
                    + " NotificationsInfo where NotificationRequestId= '" + ns.NotificationRequestId.ToString() + "' ");

                // Only the first matching row's IsRead is reported if several rows share the
                // request id.
                if (notAvailbale != null && notAvailbale.Count > 0)
                {
                    returnValue = new Tuple<bool, int>(true, notAvailbale.ElementAt(0).IsRead);
                }
                else
                {
                    dbValue = GetConnection.InsertOrReplace(ns);
                    returnValue = new Tuple<bool, int>(false, dbValue);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Upserts a single row. It raises ReadStatusChange afterwards when Table is
        /// NotificationsInfo.
        /// </summary>
        public virtual int SaveNotificationInfo<T>(T ns)
             where T : AbstractNotification
        {
            int dbValue = 0;
            lock (GetConnection)
            {
                dbValue = GetConnection.InsertOrReplace(ns);  
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
            return dbValue;
        }

        /// <summary>
        /// Lists the mapping ids of rows in Table still awaiting acknowledgement (IsAcknowledged =
        /// 0). It returns an empty list when none are pending.
        /// </summary>
        public virtual List<int> GetAllPendingAcknowldgeNotificationsInfo()
        {
            List<int> ids;
            lock (GetConnection)
            {
                ids = GetConnection.Query<AbstractNotification>("Select NRIUMDeviceMappingId From ["
                  + (Table).ToString()
                  + "] where IsAcknowledged = 0").Select(x => x.NRIUMDeviceMappingId).ToList();
            }
            return ids;
        }

        /// <summary>
        /// Lists ids with the given read value whose read change is pending
        /// (IsOthersReadAcknoledged = 2, or IsOthersUnReadAcknoledged = 2 when isRead is 0).
        /// </summary>
        public virtual List<int> GetAllPendingOthersReadOrUnReadIdsAcknowledgements(int isRead)
        {
            // NotificationMapId is used as a lightweight result type so that only the id column is
            // read.
            List<NotificationMapId> result;
            List<int> ids = new List<int>();
            lock (GetConnection)
            {
                // Any non-zero isRead takes the read branch. For example, isRead = 1 produces
                // "IsRead = 1 and IsOthersReadAcknoledged = 2".
                result = GetConnection.Query<NotificationMapId>("Select NRIUMDeviceMappingId From ["
                  + (Table).ToString()
                  + "] where IsRead = " + isRead + (isRead == 0 ? " and IsOthersUnReadAcknoledged = 2" : " and IsOthersReadAcknoledged = 2"));
            }
            foreach (var item in result)
            {
                ids.Add(item.NRIUMDeviceMappingId);
            }
            return ids;
        }

        /// <summary>
        /// Sets IsAcknowledged = 1 one id at a time, inside one lock. The UPDATE is run through
        /// Query, and its empty result list is discarded.
        /// </summary>
        public virtual void UpdateNotificationsInfoAcknowledgement(List<int> acknowledgedNotificaitons)
        {
            lock (GetConnection)
            {
                foreach (int item in acknowledgedNotificaitons)
                {
                    GetConnection.Query<NotificationsInfo>("Update ["
                     + (Table).ToString()
                     + "] set IsAcknowledged = 1 where NRIUMDeviceMappingId= '" + item.ToString() + "' ");
                }
            }
        }

        /// <summary>
        /// Clears the pending read flag, setting it from 2 to 1, for all given ids with a single
        /// UPDATE. The id list is built the same comma-joined way, so [3, 7] becomes "in (3,7)".
        /// </summary>
        public virtual void UpdateOtherReadNotificationsInfoAcknowledgement(List<int> acknowledgedNotificaitons)
        {

            string dataToUpdate = "";
            int i = 0, j = acknowledgedNotificaitons.Count - 1;
            foreach (int item in acknowledgedNotificaitons)
            {
                dataToUpdate += item.ToString();
                if (i < j) dataToUpdate += ",";
                i++;
            }

            lock (GetConnection)
            {
                GetConnection.Execute("Update ["
                       + (Table).ToString()
                       + "] set IsOthersReadAcknoledged = 1 where NRIUMDeviceMappingId in (" + dataToUpdate + ")");
            }
        }

        /// <summary>
        /// Unread counterpart of the method above. It clears IsOthersUnReadAcknoledged with one
        /// UPDATE per id, run through Query with its result ignored.
        /// </summary>
        public virtual void UpdateOtherUnReadNotificationsInfoAcknowledgement(List<int> acknowledgedNotificaitons)
        {
            lock (GetConnection)
            {
                foreach (int item in acknowledgedNotificaitons)
                {
                    GetConnection.Query<NotificationsInfo>("Update ["
                     + (Table).ToString()
                     + "] set IsOthersUnReadAcknoledged = 1 where NRIUMDeviceMappingId= '" + item.ToString() + "' ");
                }
            }
        }

        /// <summary>
        /// Always counts NotificationsInfo, whatever Table holds: rows that are unread and not
        /// permanently deleted.
        /// </summary>
        public int GetBadgeCount()
        {

            lock (GetConnection)
            {
                return GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId)  From NotificationsInfo  where " +
                "IsPerminantDelete = 0 and IsRead = 0");
            }
        }

        /// <summary>
        /// Bulk read or unread change that also marks the change as pending acknowledgement. For
        /// ids [3, 7] and readFlag 1 it runs "set IsRead = 1, IsOthersReadAcknoledged = 2 where
        /// NRIUMDeviceMappingId in (3,7)"; readFlag 0 sets IsOthersUnReadAcknoledged = 2 instead.
        /// </summary>
        public virtual void ReadOrUnreadNS(List<int> ids, int readFlag)
        {
            string dataToRead = "";
            int i = 0, j = ids.Count - 1;
            foreach (int item in ids)
            {
                dataToRead += item.ToString();
                if (i < j) dataToRead += ",";
                i++;
            }
            // Only 0 counts as unread. Any other readFlag writes that value into IsRead and uses
            // the read-pending flag.
            if (readFlag == 0)
            {
                lock (GetConnection)
                {
                    GetConnection.Execute("Update ["
                    + (Table).ToString()
                    + "] set IsRead = " + readFlag.ToString() + ", IsOthersUnReadAcknoledged = 2 " +
                    " where NRIUMDeviceMappingId in (" + dataToRead + ")");
                }
            }
            else
            {
                lock (GetConnection)
                {
                    GetConnection.Execute("Update ["
                    + (Table).ToString()
                    + "] set IsRead = " + readFlag.ToString() + ", IsOthersReadAcknoledged = 2 " +
                    " where NRIUMDeviceMappingId in (" + dataToRead + ")");
                }
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
        }

        /// <summary>
        /// Unread counterpart of ReadOrUnreadNS fixed to NotificationsInfo. It takes a
        /// comma-separated id string, cleaned by ToIdList, and sets the unread-pending flag.
        /// </summary>
        public virtual void UnReadBulkMainNS(string dataToRead)
        {
            lock (GetConnection)
            {
                GetConnection.Execute("Update [NotificationsInfo] set IsRead = 0, IsOthersUnReadAcknoledged = 2 " +
                    " where NRIUMDeviceMappingId in (" + ToIdList(dataToRead) + ")");
            }
            // Raised every time, with no Table check, because the target table here is always
            // NotificationsInfo.
            ReadStatusChange?.Invoke();
        }

        /// <summary>
        /// Returns one entry per distinct app that has rows in Table, joined with the Applications
        /// table for the app name. NotificationsInfo is used only as the carrier type for the
        /// selected columns.
        /// </summary>
        public virtual List<NotificationsInfo> GetApplicationsOfDownloadedNS()
        {
            lock (GetConnection)
            {
                return GetConnection.Query<NotificationsInfo>("Select DISTINCT n.AppId, n.AppImgFile, a.AppName from ["
                                  + Table.ToString() + "]"
                                  + "  n join " + "[Applications] " +
                                  " a on n.AppId = a.AppId ");
            }
        }

        /// <summary>
        /// Deletes one row by mapping id. ReadStatusChange fires for NotificationsInfo even if no
        /// row matched, while the delete event fires only when a row was removed and
        /// fireUpdateEvent is true.
        /// </summary>
        public void DeleteNotification(bool fireUpdateEvent, int NRIUMDeviceMappingId)
        {
            int deleteValue;
            lock (GetConnection)
            {
                deleteValue =
                        GetConnection.Execute("Delete from ["
                        + (Table).ToString()
                        + "] where NRIUMDeviceMappingId= '" + NRIUMDeviceMappingId.ToString() + "' ");
            }
            if (Table == NotificationCategory.NotificationsInfo)
                ReadStatusChange?.Invoke();
            if (deleteValue > 0 && fireUpdateEvent)
                NotificationChangeFactory.RaiseNotificationsDeleteEvent(Table, NRIUMDeviceMappingId);
        }

        /// <summary>
        /// Builds the pair of counts a filter header needs: how many rows the filter shows
        /// (ExisistingNsCount) and how many of those are unread (UnReadNSCount). Both counts skip
        /// permanently deleted rows.
        /// </summary>
        public FilterCount GetFilterCounts(FilterSection section)
        {
            lock (GetConnection)
            {
                // For a per-app view both counts are limited to section.AppId. If app 12 has 5
                // live rows, 2 of them unread, the result is ExisistingNsCount 5 and UnReadNSCount
                // 2.
                if (section.filter == Filter.None)
                {
                    return new FilterCount
                    {
                        UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                       + section.Category.ToString()
                       + "] where IsRead = 0 and IsPerminantDelete = 0 and " +
                       " AppId=" + section.AppId.ToString()),
                        ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                       + section.Category.ToString()
                       + "] where IsPerminantDelete = 0 and " +
                       " AppId=" + section.AppId.ToString())
                    };
                }
                else
                {
                    switch (section.filter)
                    {
                        // ALL, UNREAD and READ report UnReadNSCount as 0 and only fill
                        // ExisistingNsCount.
                        case Filter.ALL:
                            return new FilterCount
                            {
                                UnReadNSCount = 0,
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "] where IsPerminantDelete = 0")
                            };
                        case Filter.UNREAD:
                            return new FilterCount
                            {
                                UnReadNSCount = 0,
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and IsRead = 0")
                            };
                        case Filter.READ:
                            return new FilterCount
                            {
                                UnReadNSCount = 0,
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and IsRead = 1")
                            };
                        // The action-type filters count twice with the same ActionId, once adding
                        // IsRead = 0, using the same ActionId mapping as
                        // NotificationIsValidInPresentFilter.
                        case Filter.Approvals:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsRead = 0 and IsPerminantDelete = 0 and ActionId = 1 "),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and ActionId = 1 ")
                            };
                        case Filter.Alerts:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsRead = 0 and IsPerminantDelete = 0 and ActionId = 2 "),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and ActionId = 2 ")
                            };
                        case Filter.Advetorials:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsRead = 0 and IsPerminantDelete = 0 and ActionId = 3 "),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and ActionId = 3 ")
                            };

                        case Filter.Others:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsRead = 0 and IsPerminantDelete = 0 and ActionId = 4 "),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and ActionId = 4 ")
                            };

                        case Filter.Acknowledgements:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsRead = 0 and IsPerminantDelete = 0 and ActionId = 5 "),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "]  where IsPerminantDelete = 0 and ActionId = 5 ")
                            };

                        // Unknown filters count all live rows in the category, and unlike ALL they
                        // also fill the unread count.
                        default:
                            return new FilterCount
                            {
                                UnReadNSCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "] where IsRead = 0 and " +
                                " IsPerminantDelete = 0"),
                                ExisistingNsCount = GetConnection.ExecuteScalar<int>("Select count(NRIUMDeviceMappingId) From ["
                                + section.Category.ToString()
                                + "] where " +
                                "IsPerminantDelete = 0")
                            };
                    }
                }
            }
        }

        /// <summary>
        /// Returns the rows shown in a list view: only the columns a list row needs, newest
        /// NotificationRequestId first. The filter-to-condition mapping matches GetFilterCounts,
        /// and Filter.None again means one app.
        /// </summary>
        public List<T> GetFilteredListViewNotifications<T>(FilterSection section) where T : new()
        {
            lock (GetConnection)
            {
                if (section.filter == Filter.None)
                {
                    // A null, empty or whitespace-only search means no search. Otherwise the
                    // subject must contain the text.
                    if (string.IsNullOrWhiteSpace(section.SearchString))
                    {
                        return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                            + section.Category.ToString()
                            + "] where IsPerminantDelete = 0 and " +
                            " AppId=" + section.AppId.ToString() + " order by NotificationRequestId desc");
                    }
                    else
                    {
                        // The search text is bound through "?" rather than concatenated, wrapped
                        // as "%text%" for a contains match. A "%" or "_" typed by the user still
                        // acts as a LIKE wildcard.
                        return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                          + section.Category.ToString()
                          + "] where IsPerminantDelete = 0 and " +
                          " AppId=" + section.AppId.ToString()
                          + " and NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                    }
                }
                else
                {
                    switch (section.filter)
                    {
                        case Filter.ALL:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                                + section.Category.ToString()
                                + "] where IsPerminantDelete = 0 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                                + section.Category.ToString()
                                + "] where IsPerminantDelete = 0 " +
                                "and NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.UNREAD:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and IsRead = 0 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and IsRead = 0 " +
                               "and NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.READ:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and IsRead = 1 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and IsRead = 1 and " +
                               "NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.Approvals:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 1 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 1 and " +
                               "NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.Others:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 4 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 4 and " +
                               "NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.Alerts:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 2 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 2 and " +
                               "NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        case Filter.Advetorials:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 3 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 3 and " +
                               "NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }

                        case Filter.Acknowledgements:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 5 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                               + section.Category.ToString()
                               + "]  where IsPerminantDelete = 0 and ActionId = 5 and" +
                               " NotificationSubject LIKE ? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                        // Unknown filters list all live rows in the category, as Filter.ALL does.
                        default:
                            if (string.IsNullOrWhiteSpace(section.SearchString))
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                                + section.Category.ToString()
                                + "] where IsPerminantDelete = 0 order by NotificationRequestId desc");
                            }
                            else
                            {
                                return GetConnection.Query<T>("Select NRIUMDeviceMappingId,AppImgFile,NotificationSubject,NotificationCaption,IsRead,IsWebArchival,CreatedAt From ["
                                + section.Category.ToString()
                                + "] where IsPerminantDelete = 0 and NotificationSubject LIKE " +
                               "? order by NotificationRequestId desc", "%" + section.SearchString + "%");
                            }
                    }
                }
            }
        }

        /// <summary>
        /// The mapping id is the row's text form, so logging or binding a notification shows that
        /// id.
        /// </summary>
        public override string ToString()
        {
            return NRIUMDeviceMappingId.ToString();
        }

        /// <summary>
        /// Turns a comma-separated string into a list that holds only entries parsing as integers.
        /// For example, " 4, x,9" becomes "4,9", and entries that fail to parse are dropped. Null
        /// or empty input gives "".
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return "";
            // The trimmed original text of each kept entry is joined, not the parsed value, so
            // what reaches the SQL is exactly the characters that int.TryParse accepted.
            return string.Join(",", ids.Split(',')
                .Select(x => x.Trim())
                .Where(x => int.TryParse(x, out int id)));
        }
    }
}
