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
}
