/*
 * Defines a calendar slot with booking and clash flags, a cafeteria counter tile, and a cafeteria
 * rating submission with answered questions, average, comments and session fields.
 */
using System;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using Android.Runtime;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using Java.Lang;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenroLin.Models
{
    public class ConnectAppointment
    {
        public ConnectAppointment() { }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string DisplayTime { get; set; }
        public string Subject { get; set; }
        public bool isMyCalander { get; set; }
        public bool isAvailable { get; set; }
        public bool hasClash { get; set; }
        public string BookedBy { get; set; }
        public string InviteeEmailId { get; set; }
        public string BookingRoomId { get; set; }
        /// <summary>
        /// DisplayTime is not kept in step with StartTime and EndTime, so call this after setting
        /// them. It uses the 12-hour "hh:mm tt" format, so 14:05 to 15:30 becomes "02:05 PM - 03:30
        /// PM" in an English culture.
        /// </summary>
        public void UpdateModel()
        {
            DisplayTime = StartTime.ToString("hh:mm tt") + " - " + EndTime.ToString("hh:mm tt");
        }
    }

    public class CafeCounter
    {
        public CafeCounter() { }
        public string Title { get; set; }
        public string CounterCount { get; set; }
        public string BGColor { get; set; }
    }
    public class CafeRatingMasterData
    {
        public CafeRatingMasterData() { }
        public List<SQLiteTables.CafteriaFeedback.CafeRatingData> RatingQues { get; set; }
        public int CafeCounterId { get; set; }
        /// <summary>
        /// A double, unlike the string counts on CafeCounter, so fractional averages such as 3.5
        /// are kept.
        /// </summary>
        public double RatingAverage { get; set; }
        public string RatingComments { get; set; }

        public int FenroLinId { get; set; }
        public int DeviceId { get; set; }
        public int IsFeedExists { get; set; }

        public string ClientTime { get; set; }
        public string FenroLinKey { get; set; }
        public string UserToken { get; set; }
    }
}
