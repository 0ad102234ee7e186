/*
 * Supplies the two tabs of the trips screen to a ViewPager. Count and the page titles come from
 * the titles array. GetItem builds a new schedule fragment for page 0 and a new trips fragment for
 * page 1, and returns null for any other position.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Content;
using AndroidX.Fragment.App;
using FenroLin.ViewControllers.TMS;
using MimeRo.Droid.Fragments;
using MimeRo.Models;
using Java.Lang;

namespace MimeRo.Droid.Activities.TMS
{
    public class TMSTabFragmentAdapter : FragmentPagerAdapter
    {
        public MyTripsView tripsView;
        string[] titles = { "SCHEDULES", "MY TRIPS" };
        TMSTabViewController activity;
        Intent homeActivityIntent;
        public List<GalleryInfo> tabDetails;
        public TMSTabFragmentAdapter(FragmentManager fm, Intent i, TMSTabViewController ctx) :
            base(fm)
        {
            homeActivityIntent = i;
            activity = ctx;
        }

        public override int Count
        {
            get
            {
                return titles.Count();
            }
        }
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(titles[position]);
        }

        public override Fragment GetItem(int position)
        {

            switch (position)
            {
                case 0:
                    var myScheduleView = new FenroLin.ViewControllers.TMS.MyScheduleView();
                    return myScheduleView;
                case 1:
                    // The latest trips fragment is kept in tripsView so that code holding the
                    // adapter can reach it; the field stays null until page 1 is first created.
                    tripsView = new FenroLin.ViewControllers.TMS.MyTripsView();
                    return tripsView;
               
            }
            return null;

        }
    }
}
