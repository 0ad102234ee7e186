/*
 * Builds the rows of a trip's detail screen for a grouped view. Group 0 is a summary with icon,
 * scheduled time and day; group 1 is a "Rate This Trip" row; group 2 holds driver details; group 3
 * holds boarding and arrival info; group 4 has one row per stop; group 5 is empty. The stop list
 * is loaded once in the constructor and reused by GetView, while the number of stop rows comes
 * from a separate count query. Every row is a fresh RelativeLayout with a label on the left and a
 * value on the right. The rating row and its header padding share one rule: both disappear once
 * feedback is in, when the trip is cancelled, or while the trip time has not yet passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.Text;

using Android.Views;
using Android.Widget;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables.TMS;
using FenroLin.Utils;
using MimeRo.Utils;

using static Resource.Drawable;

namespace MimeRo.Droid.Activities.TMS
{
    public class TripDetailsAdapter:GroupViewAdapter
    {
        TripsInfo tripInfo;
        List<TripEmpStopInfo> tripStops;
        Context ctx;
        /// <summary>
        /// Used both to load the stop list and to count the stops for group 4; the two results must
        /// agree, because group 4 rows index the loaded list with ElementAt.
        /// </summary>
        TripEmpStopInfo stopsInfo = new TripEmpStopInfo();
        public TripDetailsAdapter(TripsInfo trip, Context c)
        {
            ctx = c;
            tripInfo = trip;
            tripStops = stopsInfo.GetEmpTripStopInfo(tripInfo.TripId);
        }
        /// <summary>
        /// Returns the gap above each group. Group 1 gets 0 when its row is hidden, so no empty gap
        /// is left; every other case gets the 19dp value.
        /// </summary>
        public int GetGroupHeaderTopPadding(int group)
        {
            DateTime dtTime;
            // Reference time: a login trip uses its end time and other trips their start time,
            // then the value is converted to the device's local time zone.
            if (tripInfo.TripLabel == "Login trip")
            {
                dtTime = TimeConversions.UnixTimeStampToDateTime(tripInfo.EndTime);
            }
            else
            {
                dtTime = TimeConversions.UnixTimeStampToDateTime(tripInfo.StartTime);
            }
            DateTime currentTimezoneTime = TimeZone.CurrentTimeZone.ToLocalTime(dtTime);
            DateTime date1 = DateTime.Now;
            // Compare gives a value of 0 or less when now is at or before the trip time. Example:
            // trip at 18:00 local time and now 17:00 gives a negative result, so group 1 is
            // hidden.
            int result = DateTime.Compare(date1, currentTimezoneTime);
            if ( group == 1 && (tripInfo.IsFeedbackSubmitted == 1 || tripInfo.IsCancelled == 1 || result <= 0))
            {
                return 0;
            }
            return DisplayInformation.Convert19ToDP();
        }

        /// <summary>
        /// Only groups 3 and 4 get a titled header; every other group gets null.
        /// </summary>
        public View GetGroupHeaderView(int group)
        {
            var header = new LinearLayout(ctx);
            header.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            TextView mySections = new TextView(ctx);
            var mySectionsParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            mySectionsParams.SetMargins(DisplayInformation.Convert16ToDP(), 0, DisplayInformation.Convert16ToDP(), DisplayInformation.Convert4ToDP());
            mySections.SetTextColor(Android.Graphics.Color.ParseColor("#6e6e6e"));
            mySections.TextAlignment = TextAlignment.Center;
            mySections.LayoutParameters = mySectionsParams;

            switch (group)
            {
                case 3:
                    mySections.Text = "TRIP INFO";
                    header.AddView(mySections);
                    break;
                case 4:
                    mySections.Text = "STOPPAGE DETAILS";
                    header.AddView(mySections);
                    break;
                default:
                    header = null;
                    break;
            }

          
            return header;
        }

        public View GetView(int group, int position)
        {

            // Each call builds a new row and no view is reused. The left label is single-line with
            // an end ellipsis and is placed LeftOf the value view, so a long label is cut off
            // before it reaches the value.
            var layout = new RelativeLayout(ctx);
            layout.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            layout.SetPadding(DisplayInformation.Convert16ToDP(), DisplayInformation.Convert8ToDP(), DisplayInformation.Convert16ToDP(), DisplayInformation.Convert8ToDP());
            layout.SetBackgroundColor(Color.White);
            TextView sections = new TextView(ctx);
          
            var sectionsParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            sectionsParams.AddRule(LayoutRules.AlignParentLeft);
            sectionsParams.AddRule(LayoutRules.CenterInParent);
            sectionsParams.SetMargins(DisplayInformation.Convert16ToDP(),0, DisplayInformation.Convert16ToDP(), DisplayInformation.Convert4ToDP());
            sections.SetTextColor(Color.ParseColor("#6e6e6e"));
            sections.TextAlignment = TextAlignment.Center;
            sections.SetHorizontallyScrolling(true);
            sections.SetMaxLines(1);
            sections.Ellipsize = TextUtils.TruncateAt.End;
            sections.SetSingleLine(true);
            sections.LayoutParameters = sectionsParams;

            TextView rightSide = new TextView(ctx);
            var rightSideParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            rightSideParams.AddRule(LayoutRules.AlignParentRight);
            rightSideParams.AddRule(LayoutRules.CenterInParent);
            rightSideParams.SetMargins(DisplayInformation.Convert16ToDP(), 0, DisplayInformation.Convert16ToDP(), DisplayInformation.Convert4ToDP());
            rightSide.SetTextColor(Color.Black);
            rightSide.TextAlignment = TextAlignment.Center;
           
            rightSide.LayoutParameters = rightSideParams;
            // A fixed id lets the label's LeftOf rule point at the value view, since
            // RelativeLayout rules refer to siblings by id.
            rightSide.Id = 12099;
            sectionsParams.AddRule(LayoutRules.LeftOf, rightSide.Id);


            DateTime dtTime;
            if (tripInfo.TripLabel == "Login trip")
            {
                dtTime = TimeConversions.UnixTimeStampToDateTime(tripInfo.EndTime);
            }
            else
            {
                dtTime = TimeConversions.UnixTimeStampToDateTime(tripInfo.StartTime);
            }
            DateTime currentTimezoneTime = TimeZone.CurrentTimeZone.ToLocalTime(dtTime);
            DateTime date1 = DateTime.Now;
            // For groups 0 and 1 the day text compares short date strings in local time: a match
            // with today gives "Today", a match with the day before gives "Yesterday", and
            // anything else is shown as dd/MM/yy.
            DateTime yesterDayDate = date1.AddDays(-1);
            switch (group)
            {
                case 0:

                    var tripDetailImg = new ImageView(ctx);
                    var tripDetailImgLP  = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    // The drawable name is tripdetail followed by the TripIcon name up to its
                    // first dot, so "cab.png" gives the field tripdetailcab.
                    tripDetailImg.SetImageResource((int)typeof(Resource.Drawable).GetField("tripdetail"+tripInfo.TripIcon.Split('.')[0]).GetValue(null));
                    tripDetailImg.LayoutParameters = tripDetailImgLP;
                    // Id 12098 lets the label below be placed RightOf and EndOf the icon; the
                    // label loses its left-edge rule and gets a 6dp left margin.
                    tripDetailImg.Id = 12098;
                    layout.AddView(tripDetailImg);

                    (sections.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(DisplayInformation.Convert6ToDP(), 0, 0, 0);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).RemoveRule(LayoutRules.AlignParentLeft);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).AddRule(LayoutRules.RightOf, tripDetailImg.Id);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).AddRule(LayoutRules.EndOf,tripDetailImg.Id);
                    // TripLabel is lowercased, so a login trip reads like "Scheduled login trip at
                    // 9:30 AM".
                    string sectionText = string.Concat("Scheduled ",tripInfo.TripLabel.ToLower()+" at ", currentTimezoneTime.ToString("h:mm tt"));
                    // A cancelled trip gets a trailing " - " after the label, and a separate red
                    // "Cancelled" view is added further down.
                    if(tripInfo.IsCancelled==1)
                    {
                        sectionText += " - ";
                    }
                    sections.Text = sectionText;

                    if (currentTimezoneTime.ToShortDateString() == date1.ToShortDateString())
                    {
                        rightSide.Text = "Today";
                    }
                    else if (currentTimezoneTime.ToShortDateString() == yesterDayDate.ToShortDateString())
                    {
                        rightSide.Text = "Yesterday";
                    }
                    else
                    {
                        rightSide.Text = currentTimezoneTime.ToString("dd/MM/yy"); ;
                    }
                    
                    layout.AddView(sections);

                    // The red Cancelled view is aligned to the row's left edge.
                    if (tripInfo.IsCancelled==1)
                    {
                        TextView rightTextView = new TextView(ctx);
                        var rightTextViewParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        rightTextViewParams.AddRule(LayoutRules.AlignParentLeft);
                        rightTextView.SetTextColor(Android.Graphics.Color.ParseColor("#C12F00"));
                        rightTextView.TextAlignment = TextAlignment.Center;
                        rightTextView.LayoutParameters = rightTextViewParams;
                        rightTextView.Text = "Cancelled";
                        layout.AddView(rightTextView);
                    }

                    layout.AddView(rightSide);

                    break;
                case 1:

                    var feedbackForTripImg = new ImageView(ctx);
                    var feedbackForTripImgLP = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    // The rating icon gets id 123321 so the label can be placed after it; the
                    // right edge of this row holds an arrow image instead of the day text.
                    feedbackForTripImg.SetImageResource((int)typeof(Resource.Drawable).GetField("rate_this_trip").GetValue(null));
                    feedbackForTripImg.LayoutParameters = feedbackForTripImgLP;
                    layout.AddView(feedbackForTripImg);
                    feedbackForTripImg.Id = 123321;

                    (sections.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(DisplayInformation.Convert6ToDP(), 0, 0, 0);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).RemoveRule(LayoutRules.AlignParentLeft);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).AddRule(LayoutRules.RightOf, 123321);
                    (sections.LayoutParameters as RelativeLayout.LayoutParams).AddRule(LayoutRules.EndOf, 123321);
                    sections.Text = "Rate This Trip";
                    sections.SetTextColor(Android.Graphics.Color.ParseColor("#F0A05F"));
                   
                    if (currentTimezoneTime.ToShortDateString() == date1.ToShortDateString())
                    {
                        rightSide.Text = "Today";
                    }
                    else if (currentTimezoneTime.ToShortDateString() == yesterDayDate.ToShortDateString())
                    {
                        rightSide.Text = "Yesterday";
                    }
                    else
                    {
                        rightSide.Text = currentTimezoneTime.ToString("dd/MM/yy"); ;
                    }
                    layout.AddView(sections);
                    var rightArrowImg = new ImageView(ctx);
                    var rightArrowImgLP = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    rightArrowImgLP.AddRule(LayoutRules.AlignParentRight);
                    rightArrowImgLP.AddRule(LayoutRules.CenterInParent);
                    rightArrowImg.SetImageResource((int)typeof(Resource.Drawable).GetField("arrowright").GetValue(null));
                    rightArrowImg.LayoutParameters = rightArrowImgLP;

                    layout.AddView(rightArrowImg);

                    break;
                case 2:
                    // Rows in order are the driver name with surrounding spaces trimmed, the
                    // vehicle registration number and the PIN; any position past 2 leaves both
                    // texts empty.
                    switch (position)
                    {
                        case 0:
                            sections.Text = "Driver Name";
                            rightSide.Text =tripInfo.DriverName.Trim();
                            break;
                        case 1:
                            sections.Text = "Vehicle No";
                            rightSide.Text = tripInfo.RegistrationNumber;
                            break;
                        case 2:
                            sections.Text = "PIN (Driver Cell)";
                            rightSide.Text = tripInfo.PIN;
                            break;
                        default:
                            break;
                    }
                    layout.AddView(sections);
                    layout.AddView(rightSide);
                    break;
                case 3:
                    switch (position)
                    {
                        case 0:
                            sections.Text = "Boarding Point";
                            rightSide.Text = tripInfo.BoardingPoint;
                            break;
                        case 1:
                            try
                            {
                                sections.Text = "Boarding Time";
                                long st;
                                // On a login trip the boarding time comes from the stop matching
                                // the boarding point, and otherwise from the stop matching the
                                // destination. If no stop matches, Find returns null and reading
                                // StopTime throws; the catch reports the error and leaves the
                                // value blank.
                                if (tripInfo.TripLabel == "Login trip")
                                {
                                    st = tripStops.Find(x => x.StopName == tripInfo.BoardingPoint).StopTime;
                                }
                                else
                                {
                                    st = tripStops.Find(x => x.StopName == tripInfo.Destination).StopTime;
                                }

                                DateTime dt = TimeConversions.UnixTimeStampToDateTime(st);
                                DateTime currentTimezon = TimeZone.CurrentTimeZone.ToLocalTime(dt);
                                rightSide.Text = currentTimezon.ToString("h:mm tt");
                            }
                            catch (Exception e)
                            {
                                // The error is both sent through Debug.SendToServer and printed to
                                // the log, and the row is still added with whatever text was set
                                // before the failure.
                                Debug.SendToServer(e);
                                Logger.Print(e.Message);
                            }
                            break;
                        case 2:
                            try
                            {
                                sections.Text = "Destination";
                                rightSide.Text = tripInfo.Destination;
                            }
                            catch (Exception e)
                            {
                                Debug.SendToServer(e);
                                Logger.Print(e.Message);
                            }
                            break;
                        // Arrival time shows the same reference time as the summary row: the end
                        // time for a login trip and the start time otherwise.
                        case 3:
                            sections.Text = "Arrival Time";
                            rightSide.Text = currentTimezoneTime.ToString("h:mm tt");
                            break;
                        default:
                            break;
                    }
                    layout.AddView(sections);
                    layout.AddView(rightSide);
                    break;
                case 4:
                    // Stop rows follow the order of the list loaded in the constructor, and each
                    // shows the stop name and its stop time in local time.
                    sections.Text = tripStops.ElementAt(position).StopName;
                    DateTime dt1 = TimeConversions.UnixTimeStampToDateTime(tripStops.ElementAt(position).StopTime);
                    DateTime currentTimezoneTime1 = TimeZone.CurrentTimeZone.ToLocalTime(dt1);
                    rightSide.Text = currentTimezoneTime1.ToString("h:mm tt");
                    layout.AddView(sections);
                    layout.AddView(rightSide);
                    break;
                default:
                    break;
            }
            // The same hiding rule as in the header padding: the rating row is returned as null
            // after feedback, after cancellation, or while the trip time is still ahead, even
            // though it was built above.
            int result = DateTime.Compare(date1, currentTimezoneTime);
            if (group == 1 && (tripInfo.IsFeedbackSubmitted == 1 || tripInfo.IsCancelled == 1 || result <= 0))
            {
                return null;
            }
            return layout;
        }

        /// <summary>
        /// Every group asks for header padding; the amount comes from GetGroupHeaderTopPadding.
        /// </summary>
        public bool HeaderPaddingRequired(int group)
        {
            return true;
        }

        /// <summary>
        /// Six groups, though group 5 has no rows and no header.
        /// </summary>
        public int NoOfGroups()
        {
            return 6;
        }

        public int NoOfItemsInGroups(int group)
        {
            switch (group)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 4;
                case 4:
                    // The stop count comes from a separate count query for the same trip, not from
                    // the list loaded in the constructor.
                    return stopsInfo.GetCountOfEmpTripStopInfoWhere(tripInfo.TripId);
                default:
                    return 0;
            }
        }
    }
}
