/*
 * Lists the album names of one gallery tab, taken from the albums field that the creator fills
 * before the view is made. Tapping a row opens ImageDetailController with the album name as
 * "title" and its image URLs as a JSON array in "urls".
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MimeRo.Droid;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Gallery
{
    /// <summary>
    /// One gallery tab: its albums; an album opens its photos.
    /// </summary>
    public class GalleryTabView : AndroidX.Fragment.App.Fragment
    {
        public int TabIndex;
        public List<AlbumInfo> albums;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var list = (ListView)inflater.Inflate(Resource.Layout.gallery_albums, container, false);
            // A tab whose albums were never set shows an empty list instead of failing.
            albums ??= new List<AlbumInfo>();
            list.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, albums.Select(a => a.AlbumName).ToList());
            list.ItemClick += (s, e) => OpenAlbum(albums[e.Position]);
            return list;
        }

        void OpenAlbum(AlbumInfo album)
        {
            var intent = new Intent(Activity, typeof(ImageDetailController));
            intent.PutExtra("title", album.AlbumName);
            // An album with no Images sends "[]", so the detail screen opens with no pages.
            intent.PutExtra("urls", JsonConvert.SerializeObject((album.Images ?? new List<GalleryImage>()).Select(i => i.ImgUrl).ToList()));
            StartActivity(intent);
        }
    }
}
