/*
 * Wraps the calls behind meeting scheduling. Booking, the user's own calendar and another person's
 * free/busy times go through Exchange Web Services, and rooms come from an HTTP endpoint
 * authorised by a token from the app's cloud service. Each public method builds its own
 * connection, blocks on async calls with .Result and catches every exception. It reports the
 * exception with Debug.SendToServer and returns false or the list gathered so far. StartOfDay and
 * EndOfDay build the one-day windows that callers pass in.
 */
using Microsoft.Exchange.WebServices.Data;
using System;
using FenroLin.SQLiteTables.ScheduleMeeting;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using FenroLin.Models;
using System.Net.Http;
using System.Net.Http.Headers;
using MimeRo.Models;
using MimeRo.Utils;
using FenroLin.Exceptions;

namespace FenroLin.Tasks.ScheduleMeeting
{
	/// <summary>
	/// Web service manager.
	/// </summary>
	public class ExchnageManagedWebServices : ITraceListener
	{


		/// <summary>
		/// Maps an address to the Exchange login name. "name@corp-one.example" becomes
		/// "name@corp-two.example", and any address not containing that domain text is returned
		/// unchanged.
		/// </summary>
		private string GetUserID(string email)
		{
			if (email.Contains("corp-one.example"))
			{
				return email.Split('@')[0] + "@corp-two.example";
			}
			return email;
		}

		/// <summary>
		/// Creates one appointment with scope as its subject, the window's times and each address
		/// as a required attendee, then saves it and sends invitations. Returns true only when the
		/// overall result is Success, and false on an error result or any exception.
		/// </summary>
		public bool BookMeeting(string emailId, string ntpwd, string scope, TimeWindow timewindow, List<string> emails) {
			try
			{
				ExchangeService service = new ExchangeService();
				service.Credentials = new WebCredentials(GetUserID(emailId), ntpwd);
                service.Url = new Uri(Constants.URLS.OutlookURL);  
				Appointment appointment = new Appointment(service);
				appointment.Subject = scope;
				appointment.Start = timewindow.StartTime;
				appointment.End = timewindow.EndTime;
				// Add some required meeting attendees.
				foreach (string email in emails)
				{
					appointment.RequiredAttendees.Add(new Attendee(email));
				}
				// Create a collection of appointments to save to the calendar.
				Collection<Appointment> appointments = new Collection<Appointment>();
				appointments.Add(appointment);
				ServiceResponseCollection<ServiceResponse>  response = service.CreateItems(appointments, WellKnownFolderName.Calendar, MessageDisposition.SendAndSaveCopy, SendInvitationsMode.SendToAllAndSaveCopy).Result;
				if (response.OverallResult == ServiceResult.Success){
					return true;
				}

			}
			catch (Exception ex)
			{
				Debug.SendToServer(ex);
				return false;
			}
			return false;
		}

		/// <summary>
		/// Rooms come over HTTP, not Exchange. The employee singleton supplies the ids, key and
		/// user token for a cloud request that returns a Graph token. That token is sent as a
		/// Bearer header on a GET of the rooms URL. If the token request does not succeed, or
		/// anything throws, the result is an empty list.
		/// </summary>
		public List<MeetingRooms> GetRooms( string emailId, string ntpwd) {

			List<MeetingRooms> Rooms = new List<MeetingRooms>();
			try {
				EmployeeData employeeData = EmployeeData.GetInstance();

				UserActionedInfo userActionedInfo = new UserActionedInfo();
                userActionedInfo.FenroLinId = employeeData.FenroLinId;
                userActionedInfo.EmpId = employeeData.EmpId;
                userActionedInfo.FenroLinKey = employeeData.FenroLinKey;
                userActionedInfo.UserToken = employeeData.UserToken;

				HttpClientRequestTask<UserActionedInfo, GraphAccessToken> userTask = new HttpClientRequestTask<UserActionedInfo, GraphAccessToken>(null, Constants.URLS.CloudURI, Constants.URLS.GetScheduleMeetingToken);
				userTask.Execute(userActionedInfo);

				if(userTask.Result.Status == CustomTaskStatus.Success){
					GraphAccessToken graphAccessToken = userTask.Result.Data;
					HttpClient httpClient = new HttpClient();
	                HttpRequestMessage mailRequest = new HttpRequestMessage(HttpMethod.Get, Constants.URLS.GetScheduleMeetingRooms);
					// Add an Authorization header that contains an OAuth 2.0 access token.
					mailRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", graphAccessToken.access_token);
					// Send the request.
					HttpResponseMessage response = httpClient.SendAsync(mailRequest).Result;
					string responseJson = response.Content.ReadAsStringAsync().Result;
					// The deserialized list is returned as is, so it is null when the body has no
					// "value" field.
					return JsonConvert.DeserializeObject<FetchMeetingRoomsResponse>(responseJson).value;
				}
			}
			catch (Exception ex)
			{
				Debug.SendToServer(ex);
			}
			return Rooms;
		}

		/// <summary>
		/// Reads the signed-in user's calendar within the window, loading only subject, start and
		/// end. Each appointment is flagged as the user's own.
		/// </summary>
		public List<ConnectAppointment> GetMyCalander(string userid, string ntpwd, string emailId, TimeWindow timewindow) {
			List<ConnectAppointment> appointments = new List<ConnectAppointment>();
			try
			{
				// Create the binding.
				ExchangeService service = new ExchangeService();
				service.Credentials = new WebCredentials(GetUserID(userid), ntpwd);
                service.Url = new Uri(Constants.URLS.OutlookURL);  
				CalendarFolder calendar = CalendarFolder.Bind(service, WellKnownFolderName.Calendar).Result;
				// At most 100 appointments are returned for the window.
				CalendarView cView = new CalendarView(timewindow.StartTime,timewindow.EndTime,100);
				cView.PropertySet = new PropertySet(new PropertyDefinitionBase[] { ItemSchema.Subject, AppointmentSchema.Start, AppointmentSchema.End });
				FindItemsResults<Appointment> cViewResult = calendar.FindAppointments(cView).Result;

				foreach (Appointment app in cViewResult)
				{
					
					ConnectAppointment connectAppointment = new ConnectAppointment();
					connectAppointment.StartTime = app.Start;
					connectAppointment.EndTime = app.End;
					connectAppointment.Subject = app.Subject;
					connectAppointment.isMyCalander = true;
					appointments.Add(connectAppointment);
				}
			}
			catch (Exception ex)
			{
                Debug.SendToServer(ex);
			}
			return appointments;
		}
		/// <summary>
		/// Asks the availability service for emailId's free/busy events in the window. Each event
		/// is mapped to a ConnectAppointment that is not flagged as the user's own. Suggestions for
		/// 60-minute meetings are requested, but only the calendar events are read.
		/// </summary>
		public List<ConnectAppointment> GetCalanderOf( string userid, string ntpwd, string emailId, TimeWindow timewindow) {

			List<ConnectAppointment> appointments = new List<ConnectAppointment>();
			try{

				// The service uses the device's time zone, so the window is read as local time and
				// the event times come back local.
				ExchangeService service = new ExchangeService(ExchangeVersion.Exchange2016,TimeZoneInfo.Local);
				service.Credentials = new WebCredentials(GetUserID(userid), ntpwd);
                service.Url = new Uri(Constants.URLS.OutlookURL);  
				List<AttendeeInfo> attendees = new List<AttendeeInfo>();

				AttendeeInfo ai = new AttendeeInfo();
				ai.AttendeeType = MeetingAttendeeType.Organizer;
				ai.SmtpAddress = emailId;
				attendees.Add(ai);

				AvailabilityOptions availabilityOptions = new AvailabilityOptions();
				availabilityOptions.RequestedFreeBusyView = FreeBusyViewType.FreeBusy;
				availabilityOptions.MeetingDuration = 60;
				availabilityOptions.MinimumSuggestionQuality = SuggestionQuality.Good;
				availabilityOptions.DetailedSuggestionsWindow = timewindow;

				GetUserAvailabilityResults cViewResult = service.GetUserAvailability(attendees,timewindow,AvailabilityData.FreeBusyAndSuggestions,availabilityOptions).Result;

				foreach (AttendeeAvailability t in cViewResult.AttendeesAvailability)
				{
					foreach (CalendarEvent cView in t.CalendarEvents)
					{
						ConnectAppointment appointment = new ConnectAppointment();
						appointment.StartTime = cView.StartTime.ToLocalTime();
						appointment.EndTime = cView.EndTime.ToLocalTime();
						appointment.isMyCalander = false;
						// Only Busy marks a slot unavailable. Free, Tentative, out-of-office and
						// any other status count as available.
						if(LegacyFreeBusyStatus.Busy == cView.FreeBusyStatus){
							appointment.isAvailable = false;
						}else{
							appointment.isAvailable = true;
						}
						appointments.Add(appointment);
					}

				}
			}catch(Exception ex){
                Debug.SendToServer(ex);
			}

			return appointments;
		}

		/// <summary>
		/// Midnight at the start of the given day, so D 15:40 gives D 00:00. The result's Kind is
		/// Unspecified.
		/// </summary>
		public static DateTime StartOfDay(DateTime date)
		{
			return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);    
		}

		/// <summary>
		/// Midnight starting the next day, so D 15:40 gives D+1 00:00. Because AddDays runs first,
		/// a month's last day rolls into the next month.
		/// </summary>
		public static DateTime EndOfDay(DateTime date)
		{
			date = date.AddDays(1);
			return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
		}

		/// <summary>
		/// Prints each trace as the type and the message joined by an arrow.
		/// </summary>
		public void Trace(string traceType, string traceMessage)
		{
			Console.WriteLine(traceType + " <--------> " + traceMessage);
		}
	}
}
