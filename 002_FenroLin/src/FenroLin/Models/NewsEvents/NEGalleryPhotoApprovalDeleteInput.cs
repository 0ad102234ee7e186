namespace FenroLin.Models.NewsEvents
{
    /// <summary>
    /// Approve, reject or delete a gallery photo; the task stamps who asks.
    /// </summary>
    public class NEGalleryPhotoApprovalDeleteInput
    {
        public int DeviceId { get; set; }
        public int FenroLinId { get; set; }
        public string EmpId { get; set; }
        public string AppVersion { get; set; }
    }
}
