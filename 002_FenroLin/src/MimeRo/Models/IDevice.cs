/*
 * Three enums: notification categories plus All, force-operation types and notification filters.
 */
namespace MimeRo.Models
{
    public enum NotificationCategory
    {
        NotificationsInfo,
        NotificationsArchiveInfo,
        NotificationsTrashInfo,
        NotificationsAckInfo,
        All
    }

    public enum ForceOperationType
    {
        Nothing,
        AllNotifications,
        OnlyMain,
        OnlyArchive,
        OnlyTrash,
        SyncTable,
        AllBaseTables,
        AllSelfServe,
        /// <summary>
        /// Explicitly 50, apart from the sequential values 0 to 7 above.
        /// </summary>
        Unregister = 50
    }

    public enum Filter
    {
        None,
        ALL,
        UNREAD,
        READ,
        Approvals,
        Alerts,
        Advetorials,
        Others,
        Acknowledgements
    }
}
