namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// The notification list screen's one collection, shared by the screen, the sync tasks and the
    /// tables' change events. The screen itself is declared in its own part.
    /// </summary>
    public partial class NotificationsListView
    {
        private static readonly NotificationsObseravableCollection notifications = new NotificationsObseravableCollection();

        public static NotificationsObseravableCollection GetNotifications()
        {
            return notifications;
        }

        public static void ResetNotifications()
        {
            notifications.Clear();
        }
    }
}
