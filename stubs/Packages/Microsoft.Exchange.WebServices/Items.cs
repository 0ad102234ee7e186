// Stand-in for Microsoft.Exchange.WebServices (EWS managed API): items, calendar views and availability
// results as the app uses them, read from the in-memory server of ExchangeService.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class Item
    {
        public string Subject { get; set; }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) { }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public AttendeeCollection RequiredAttendees { get; } = new AttendeeCollection();
    }

    public class Attendee
    {
        public Attendee(string smtpAddress) { Address = smtpAddress; }

        public string Address { get; }
    }

    public class AttendeeCollection : IEnumerable<Attendee>
    {
        readonly List<Attendee> attendees = new List<Attendee>();

        public void Add(Attendee attendee) => attendees.Add(attendee);
        public IEnumerator<Attendee> GetEnumerator() => attendees.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PropertyDefinitionBase
    {
    }

    public static class ItemSchema
    {
        public static readonly PropertyDefinitionBase Subject = new PropertyDefinitionBase();
    }

    public static class AppointmentSchema
    {
        public static readonly PropertyDefinitionBase Start = new PropertyDefinitionBase();
        public static readonly PropertyDefinitionBase End = new PropertyDefinitionBase();
    }

    public class PropertySet
    {
        /// <summary>
        /// The properties passed in are dropped, and FindAppointments never reads view.PropertySet,
        /// so Subject, Start and End are always filled; in EWS the property set decides which
        /// properties a request loads.
        /// </summary>
        public PropertySet(params PropertyDefinitionBase[] additionalProperties) { }
    }

    public class CalendarView
    {
        public CalendarView(DateTime startDate, DateTime endDate, int maxItemsReturned)
        {
            StartDate = startDate;
            EndDate = endDate;
            MaxItemsReturned = maxItemsReturned;
        }

        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public int MaxItemsReturned { get; }
        public PropertySet PropertySet { get; set; }
    }

    public class FindItemsResults<TItem> : IEnumerable<TItem> where TItem : Item
    {
        readonly List<TItem> items;

        internal FindItemsResults(List<TItem> items) { this.items = items; }

        public IEnumerator<TItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The calendar folder of the signed-in mailbox.</summary>
    public class CalendarFolder
    {
        readonly ExchangeService service;
        readonly string mailbox;

        CalendarFolder(ExchangeService service, string mailbox)
        {
            this.service = service;
            this.mailbox = mailbox;
        }

        /// <summary>
        /// The folder name is ignored: the stub always reads the calendar of service.Mailbox, while
        /// EWS binds to whichever well-known folder is named.
        /// </summary>
        public static Task<CalendarFolder> Bind(ExchangeService service, WellKnownFolderName name)
        {
            return Task.FromResult(new CalendarFolder(service, service.Mailbox));
        }

        /// <summary>The appointments overlapping the view's window, at most MaxItemsReturned of them.</summary>
        public Task<FindItemsResults<Appointment>> FindAppointments(CalendarView view)
        {
            _ = service.Mailbox;
            var items = ExchangeServer.Calendar(mailbox, service.ToUtc(view.StartDate), service.ToUtc(view.EndDate)).Take(view.MaxItemsReturned)
                .Select(b => new Appointment(service) { Subject = b.Subject, Start = service.FromUtc(b.Start), End = service.FromUtc(b.End) })
                .ToList();
            return Task.FromResult(new FindItemsResults<Appointment>(items));
        }
    }

    public class AttendeeInfo
    {
        public string SmtpAddress { get; set; }
        public MeetingAttendeeType AttendeeType { get; set; }
    }

    public class AvailabilityOptions
    {
        public FreeBusyViewType RequestedFreeBusyView { get; set; }
        public int MeetingDuration { get; set; }
        public SuggestionQuality MinimumSuggestionQuality { get; set; }
        public TimeWindow DetailedSuggestionsWindow { get; set; }
    }

    public class CalendarEvent
    {
        public DateTime StartTime { get; internal set; }
        public DateTime EndTime { get; internal set; }
        public LegacyFreeBusyStatus FreeBusyStatus { get; internal set; }
    }

    public class AttendeeAvailability
    {
        public List<CalendarEvent> CalendarEvents { get; } = new List<CalendarEvent>();
    }

    public class GetUserAvailabilityResults
    {
        public List<AttendeeAvailability> AttendeesAvailability { get; } = new List<AttendeeAvailability>();
    }
}
