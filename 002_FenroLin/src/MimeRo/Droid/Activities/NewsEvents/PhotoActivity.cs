namespace MimeRo.Droid.Activities.NewsEvents
{
    public delegate void PhotoActionsHandler(object sender, PhotoActionsArgs args);

    /// <summary>
    /// The action chosen on a gallery photo and the photo it applies to.
    /// </summary>
    public class PhotoActionsArgs : System.EventArgs
    {
        public PhotoActionsArgs(PhotoActions action, FenroLin.Models.NewsEvents.NEGalleryPhotoInfo photo)
        {
            Action = action;
            Photo = photo;
        }

        public PhotoActions Action { get; }
        public FenroLin.Models.NewsEvents.NEGalleryPhotoInfo Photo { get; }
    }

    /// <summary>
    /// Like is the zero value; member order fixes the numbers, so add new actions at the end.
    /// </summary>
    public enum PhotoActions
    {
        Like,
        Approve,
        Rejecte,
        Delete
    }
}
