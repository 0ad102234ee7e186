/*
 * Filters a meeting-room adapter's names by a case-insensitive substring match on the typed text,
 * then refills the adapter with the matching names. PerformFiltering reads the adapter's data list
 * and packs matched names as Java objects; PublishResults clears the adapter, converts them back
 * to strings and adds them in order.
 */
using System;
using Android.Content;
using System.Linq;
using Android.Widget;
using Android.Graphics;
using Android.App;
using FenroLin.Droid;
using Java.Lang;
using FenroLin.Utils;
using FenroLin.Enums;
using Object = Java.Lang.Object;
using FenroLin;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.Bridge.RequestDataModels.ScheduleMeetingRoom;
using System.Text.RegularExpressions;
using Filter = Android.Widget.Filter;

namespace MimeRo.Droid.Activities.ScheduleMeeting
{
    class NameSearchFilter : Filter
    {
        MeetingRoomsAdapter adapter;
        public NameSearchFilter(MeetingRoomsAdapter obj)
        {
            adapter = obj;
        }
        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {

            var returnObj = new FilterResults();
            // A null constraint leaves Values unset, so PublishResults only clears the adapter.
            if (constraint == null) return returnObj;

            // Regex.Escape makes the typed text literal, so "3.1" matches only names containing
            // "3.1", in any letter case.
            var results = adapter.data.FindAll(x => Regex.IsMatch(x.Name, Regex.Escape(constraint.ToString()), RegexOptions.IgnoreCase)).Select(x => x.Name).ToList();
            returnObj.Values = FromArray(results.Select(r => r.ToJavaObject()).ToArray());
            returnObj.Count = results.Count;
            return returnObj;
        }
        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            adapter.Clear();

            var values = results.Values;
            if (values == null)
            {
                adapter.NotifyDataSetChanged();
            }
            else
            {
                // Values comes back as a Java array, so each element is converted back to a .NET
                // string.
                var arry = values.ToArray<Object>();

                var vals = arry.Select(r => r.ToNetObject<string>());

                var val = vals.ToList();
                foreach (string n in val)
                {
                    adapter.Add(n);
                }
                adapter.NotifyDataSetChanged();
            }
        }

    }
}
