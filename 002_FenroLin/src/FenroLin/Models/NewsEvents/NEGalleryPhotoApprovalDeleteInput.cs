namespace FenroLin.Models.NewsEvents
{
    /// <summary>
    /// Approve, reject or delete a gallery photo; the task stamps who asks.
    /// </summary>
    public class NEGalleryPhotoApprovalDeleteInput
    {
        public int NE_Id { get; set; }
        public int PhotoId { get; set; }
        /// <summary>
        /// 1 approves, 2 rejects; IsDeleted 1 deletes the photo.
        /// </summary>
        public int ApprovalStatus { get; set; }
        public int IsDeleted { get; set; }
        public int DeviceId { get; set; }
        public int FenroLinId { get; set; }
        public string EmpId { get; set; }
        public string AppVersion { get; set; }
    }
}
