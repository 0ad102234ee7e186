namespace MimeRo.Models
{
    /// <summary>
    /// One gallery category tab: its type (the tab title) and its albums as a JSON array.
    /// </summary>
    public class GalleryInfo
    {
        public string GalleryType { get; set; }
        public string Albums { get; set; }
    }

    /// <summary>
    /// One album of a gallery tab: its name and its images.
    /// </summary>
    public class AlbumInfo
    {
        public string AlbumName { get; set; }
        public System.Collections.Generic.List<GalleryImage> Images { get; set; }
    }
}
