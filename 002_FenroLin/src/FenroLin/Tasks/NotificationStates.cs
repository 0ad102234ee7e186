namespace FenroLin.Tasks
{
    /// <summary>
    /// The read flag a notification row keeps (ReadOrUnreadNS: 0 unread, 1 read).
    /// </summary>
    public enum NotificationReadState
    {
        UnRead = 0,
        Read = 1
    }

    /// <summary>
    /// The acknowledgement state of a notification row; 0 is the pending state the ack sync collects.
    /// </summary>
    public enum IsAcknowledged
    {
        PendingAcknowledged = 0
    }
}
