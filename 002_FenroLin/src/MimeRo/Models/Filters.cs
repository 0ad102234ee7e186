namespace MimeRo.Models
{
    /// <summary>Change kinds pushed to the notification list.</summary>
    public enum NSActions
    {
        Insert,
        Delete,
        DeleteAll,
        Read,
        UnRead
    }

    /// <summary>
    /// One row of the notification filter panel, and the filter the list and count queries apply:
    /// table (Category), read state or action (filter), application (AppId) and subject search.
    /// </summary>
    public class FilterSection
    {
        public Filter filter { get; set; }
        public NotificationCategory Category { get; set; }
        public int AppId { get; set; }
        public string SearchString { get; set; }
        public int Section { get; set; }
        /// <summary>1 title, 2 separator, 3 row.</summary>
        public int viewType { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public int Count { get; set; }
        public int UnreadCount { get; set; }
    }

    public class FilterCount
    {
        public int UnReadNSCount { get; set; }
        public int ExisistingNsCount { get; set; }
    }

    public static class FilterFactory
    {
        public static FilterSection GetAllNotificationsOf(NotificationCategory category, Filter filter)
        {
            return new FilterSection() { Category = category, filter = filter };
        }
    }

    /// <summary>Projection of a notification query onto its device mapping id.</summary>
    public class NotificationMapId
    {
        public int NRIUMDeviceMappingId { get; set; }
    }

    public interface INotification
    {
    }
}
