/*
 * Plain mutable model for one gallery image: its album, local thumbnail and original paths, remote
 * address parts, like count and hash.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MimeRo.Models
{
    public class GalleryImage : INotifyPropertyChanged
    {
        public string AlbumName { get; set; }
        public string LocalThumbPath { get; set; }
        public string LocalOriginalPath { get; set; }
        public string BaseURI { get; set; }
        public string ImageName { get; set; }
        public string Uri { get; set; }

        public int Likes { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Joins BaseURI and ImageName with no separator, so "img/" plus "cat.jpg" gives
        /// "img/cat.jpg"; a null part counts as empty.
        /// </summary>
        public string ImgUrl
        {
            get { return this.BaseURI + this.ImageName; }
        }

        /// <summary>
        /// Does not keep its target alive, so the target may be collected and TryGetTarget can then
        /// fail.
        /// </summary>
        public System.WeakReference<object> imageView;
        public string MD5Hash { get; set; }
    }
}
