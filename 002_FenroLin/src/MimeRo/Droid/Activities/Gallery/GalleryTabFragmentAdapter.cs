/*
 * Supplies a gallery pager with one tab per GalleryInfo entry. Each tab's title comes from that
 * entry's GalleryType. Each page is a GalleryTabView built with its tab index and with the album
 * list parsed from that entry's Albums JSON text. tabDetails must be assigned before the pager
 * asks for its count or its pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Java.Lang;
using FenroLin.ViewControllers.Gallery;
using MimeRo.Models;
using Newtonsoft.Json;

namespace MimeRo.Droid.Activities.Gallery
{
    public class GalleryTabFragmentAdapter : FragmentPagerAdapter
    {
        Intent homeActivityIntent;
        private GalleryTabViewController activity;
        public List<GalleryInfo> tabDetails;
		 public GalleryTabFragmentAdapter(FragmentManager fm, Intent i,GalleryTabViewController ctx) : base(fm)                       
        {
            homeActivityIntent = i;
            activity = ctx;
             }

        /// <summary>
        /// Throws while tabDetails is still null. This count also sets how many positions GetItem
        /// and GetPageTitleFormatted are asked for.
        /// </summary>
        public override int Count => tabDetails.Count();

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(tabDetails.ElementAt(position).GalleryType);
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    var firstTab = new GalleryTabView();
                    firstTab.TabIndex = 0;
                    // Albums holds JSON text, which is parsed into AlbumInfo objects each time the
                    // pager creates this page.
                    firstTab.albums = JsonConvert.DeserializeObject<List<AlbumInfo>>(tabDetails.ElementAt(0).Albums);
                    return firstTab;
                    
                case 1:
                    var secondTab = new GalleryTabView();
                    secondTab.TabIndex = 1;
                    secondTab.albums = JsonConvert.DeserializeObject<List<AlbumInfo>>(tabDetails.ElementAt(1).Albums);
               
                     return secondTab;
            }
            // Only positions 0 and 1 build a tab, so any other position yields null.
            return null;
        }
    }
}
