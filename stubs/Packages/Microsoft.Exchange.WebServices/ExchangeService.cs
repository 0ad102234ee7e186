// Stand-in for Microsoft.Exchange.WebServices (EWS managed API) as the app calls it. The Exchange server
// can't be had, so the service talks to an in-memory server: mailboxes with calendars, where a booking is
// saved in the organizer's calendar and delivered to each attendee's, and free/busy is read from them.
// Offline (the device's connection off) every call fails as a call that can't reach the server does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2016 }
    public enum WellKnownFolderName { Calendar }
    public enum MessageDisposition { SendAndSaveCopy }
    public enum SendInvitationsMode { SendToAllAndSaveCopy }
    public enum ServiceResult { Success, Error }
    public enum MeetingAttendeeType { Organizer }
    public enum FreeBusyViewType { FreeBusy }
    public enum SuggestionQuality { Good }
    public enum AvailabilityData { FreeBusyAndSuggestions }
    public enum LegacyFreeBusyStatus { Busy }

    public interface ITraceListener
    {
    }

    public class WebCredentials
    {
        /// <summary>
        /// The password is dropped, so any non-empty username is accepted here; a real Exchange
        /// server checks the password.
        /// </summary>
        public WebCredentials(string username, string password)
        {
            Username = username;
        }

        public string Username { get; }
    }

    public class TimeWindow
    {
        public TimeWindow(DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
    }

    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    public class ExchangeService
    {
        readonly TimeZoneInfo timeZone = TimeZoneInfo.Local;

        public ExchangeService() { }

        public ExchangeService(ExchangeVersion requestedServerVersion, TimeZoneInfo timeZone)
        {
            this.timeZone = timeZone;
        }

        public WebCredentials Credentials { get; set; }
        public Uri Url { get; set; }

        /// <summary>The signed-in mailbox; a request without credentials or address is refused, and one made offline fails as it can't reach the server.</summary>
        internal string Mailbox
        {
            get
            {
                if (!Android.App.Device.IsConnected)
                    throw new ServiceRequestException("The request failed. Unable to connect to the remote server");
                if (Url == null)
                    throw new ServiceRequestException("The Url property on the ExchangeService object must be set.");
                if (string.IsNullOrEmpty(Credentials?.Username))
                    throw new ServiceRequestException("The request failed. The remote server returned an error: (401) Unauthorized.");
                return Credentials.Username;
            }
        }

        internal DateTime ToUtc(DateTime t) => t.Kind == DateTimeKind.Utc ? t : t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : TimeZoneInfo.ConvertTimeToUtc(t, timeZone);

        internal DateTime FromUtc(DateTime t) => timeZone == TimeZoneInfo.Utc ? DateTime.SpecifyKind(t, DateTimeKind.Utc) : timeZone == TimeZoneInfo.Local ? t.ToLocalTime() : DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(t, timeZone), DateTimeKind.Unspecified);

        public Task<ServiceResponseCollection<ServiceResponse>> CreateItems(IEnumerable<Item> items, WellKnownFolderName? parentFolderName, MessageDisposition? messageDisposition, SendInvitationsMode? sendInvitationsMode)
        {
            string organizer = Mailbox;
            var responses = new ServiceResponseCollection<ServiceResponse>();
            foreach (Appointment a in items.OfType<Appointment>())
            {
                if (a.End <= a.Start)
                {
                    responses.Add(new ServiceResponse(ServiceResult.Error));
                    continue;
                }
                if (a.RequiredAttendees.Any(x => string.IsNullOrEmpty(x.Address)))
                {
                    responses.Add(new ServiceResponse(ServiceResult.Error));
                    continue;
                }
                var booking = new ExchangeServer.Booking(a.Subject, ToUtc(a.Start), ToUtc(a.End), organizer);
                ExchangeServer.Deliver(organizer, booking);
                foreach (var attendee in a.RequiredAttendees)
                    ExchangeServer.Deliver(attendee.Address, booking);
                responses.Add(new ServiceResponse(ServiceResult.Success));
            }
            return Task.FromResult(responses);
        }

        /// <summary>
        /// The requested data and options are ignored. Only calendar events come back, each marked
        /// Busy, and no suggestions are made, while Exchange reports each event's own free/busy
        /// status.
        /// </summary>
        public Task<GetUserAvailabilityResults> GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options)
        {
            _ = Mailbox;
            DateTime from = ToUtc(timeWindow.StartTime), to = ToUtc(timeWindow.EndTime);
            var results = new GetUserAvailabilityResults();
            foreach (var attendee in attendees)
            {
                var availability = new AttendeeAvailability();
                foreach (var b in ExchangeServer.Calendar(attendee.SmtpAddress, from, to))
                    availability.CalendarEvents.Add(new CalendarEvent { StartTime = FromUtc(b.Start), EndTime = FromUtc(b.End), FreeBusyStatus = LegacyFreeBusyStatus.Busy });
                results.AttendeesAvailability.Add(availability);
            }
            return Task.FromResult(results);
        }
    }

    /// <summary>The in-memory server: each mailbox's calendar, keyed by address (case-insensitive).</summary>
    static class ExchangeServer
    {
        internal record Booking(string Subject, DateTime Start, DateTime End, string Organizer);

        static readonly Dictionary<string, List<Booking>> calendars = new Dictionary<string, List<Booking>>(StringComparer.OrdinalIgnoreCase);

        internal static void Deliver(string mailbox, Booking booking)
        {
            lock (calendars)
            {
                if (!calendars.TryGetValue(mailbox, out var list))
                    calendars[mailbox] = list = new List<Booking>();
                if (!list.Contains(booking))
                    list.Add(booking);
            }
        }

        /// <summary>The bookings of a mailbox that overlap [from, to), earliest first.</summary>
        internal static List<Booking> Calendar(string mailbox, DateTime from, DateTime to)
        {
            lock (calendars)
                return calendars.TryGetValue(mailbox ?? "", out var list)
                    ? list.Where(b => b.Start < to && b.End > from).OrderBy(b => b.Start).ToList()
                    : new List<Booking>();
        }
    }

    public class ServiceResponse
    {
        public ServiceResponse(ServiceResult result)
        {
            Result = result;
        }

        public ServiceResult Result { get; }
    }

    public class ServiceResponseCollection<TResponse> : IEnumerable<TResponse> where TResponse : ServiceResponse
    {
        readonly List<TResponse> responses = new List<TResponse>();

        internal void Add(TResponse response) => responses.Add(response);

        public ServiceResult OverallResult => responses.Any(r => r.Result == ServiceResult.Error) ? ServiceResult.Error : ServiceResult.Success;

        public IEnumerator<TResponse> GetEnumerator() => responses.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
