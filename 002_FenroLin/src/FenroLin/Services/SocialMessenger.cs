using System;
using System.Collections.Generic;
using System.Timers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FenroLin.Models.SocialInteractions;
using FenroLin.SQLiteTables.SocialInteractions;
using FenroLin.ViewModels.SocialInteractions;
using MimeRo.Droid.Sqlite;
using MimeRo.Models;
using MimeRo.Utils;
using QRCodeScanner.Services;

namespace FenroLin.Services
{
	/// <summary>
    /// I have defined this helper class for use of this as social chat 
    /// module service clsss. This would be used for syncing the 
    /// msges and providing them to the views.
    /// </summary>
	public class SocialMessenger
	{
		//I intend to use this helper class as singlton
		private static SocialMessenger instance = null;

		/// <summary>
		/// The token, form id and instance id are shared by the timer poll, sends and reloads, and
		/// are written under lock(obj).
		/// </summary>
		private CancellationToken CurrentCancelationToken;
		private int CurrentVisibleFormId, CurrentFormInstanceId;

		//Defining globals
		Connection connection = new Connection();
		SocialMessage messagesTable = new SocialMessage();
		/// <summary>
		/// Polls every 5000 ms once ReloadMessagesOf starts the timer, until StopInterval is
		/// called.
		/// </summary>
		System.Timers.Timer timer = new System.Timers.Timer(5000);
		/// <summary>
		/// Count and send calls and the timer poll queue on this scheduler, so they run one at a
		/// time in order.
		/// </summary>
		public FIFOTaskScheduler FIFOTaskScheduler = new FIFOTaskScheduler();

		//Initializing the singlton
		private SocialMessenger() {
			timer.Elapsed += Timer_Elapsed;
		}


		/// <summary>
		/// Gets the current instance of the SocialMessenger class
		/// </summary>
		public static SocialMessenger Instance {
			get {
				// Not locked, so two threads that both see null can each create an instance.
				if (instance == null) {
					instance = new SocialMessenger();
					return instance;
				} else
					return instance;
			}
		}

		void LogSQLStatements(string statement) {
			Logger.Print(statement, "LogSQLStatements");
		}

		//Method for use by views to invalidate current task queue
		public void ResetThreadpoolQueue() {
			// Writing 0 here lets the next queued task start another worker even while one is
			// already running.
			FIFOTaskScheduler.CurrentQueuedOrRunning = 0;
		}

		public void SetCurrentCancelationToken(CancellationToken token) {
			lock (obj) {
				CurrentCancelationToken = token;
			}
		}

		//Defines how the event is delegated
		public event Action<int, List<SocialMessage>, int> MessagesUpdated;

		//For stopping the interval of reload after an interval
		public void StopInterval() {
			timer.Stop();
		}

		/// <summary>
		/// I provided this method as a convinience method for the views to get the 
		/// messages count for an intention responsive
		/// </summary>
		/// <returns>The comments count of.</returns>
		/// <param name="visibleNotificationFormId">Visible notification form identifier.</param>
		/// <param name="instanceId">Instance identifier.</param>
		public Task<int> GetCommentsCountOf(int visibleNotificationFormId, int instanceId, CancellationToken token) {
			Logger.Print("GetCommentsCountOf " + Thread.CurrentThread.ManagedThreadId + " FormID " + visibleNotificationFormId + " InstanceID " + instanceId + " IsCancelled " + token.IsCancellationRequested, "GetCommentsCountOf");

			//Clearing the variables
			lock (obj) {
				CurrentVisibleFormId = visibleNotificationFormId;
				CurrentFormInstanceId = instanceId;
			}

			// The token is passed to the scheduler too, so a cancelled call never starts the
			// query.
			var t = Task.Factory.StartNew(() => {
				token.ThrowIfCancellationRequested();

				int count = messagesTable.GetTotalMessagesOf(connection.GetConnection, visibleNotificationFormId, instanceId);

				return count;

			}, token, TaskCreationOptions.None, FIFOTaskScheduler);

			return t;
		}

		/// <summary>
		/// Return the all the local messages of the visible unique notification. This 
		/// also sets the stage for reloading while the local messages are layed out.
		/// </summary>
		/// <param name="visibleNotificationFormId">Visible notification form identifier.</param>
		/// <param name="instanceId">Instance identifier.</param>
		public Task ReloadMessagesOf(int visibleNotificationFormId, int instanceId, MessagesAdapter messagesAdapter, CancellationToken token) {

			//Making the interval true
			timer.Start();

				lock (obj) {
					//Clearing the variables
					CurrentCancelationToken = token;
					CurrentVisibleFormId = visibleNotificationFormId;
					CurrentFormInstanceId = instanceId;
				}

				// Runs on the thread pool, not the FIFO scheduler, so it can overlap a poll or a
				// send.
				var t = Task.Run(() => {
					token.ThrowIfCancellationRequested();
                    // Reads the form and instance this call was given, not the shared fields, so a
                    // later call cannot change them first.
                    var messages = messagesTable.GetAllMessages(connection.GetConnection, visibleNotificationFormId, instanceId);

					// A cancellation check before each adapter change avoids clearing or filling a
					// list that is no longer shown.
					token.ThrowIfCancellationRequested();
					messagesAdapter.Clear();

					token.ThrowIfCancellationRequested();
                    messagesAdapter.AddRange(messages);

				}, token);

			return t;
		}

		/// <summary>
		/// Asks the server for messages newer than the last stored id for the current form and
		/// instance, saves them, then tells listeners.
		/// </summary>
		public void RefreshCurrentNotificationMessages() {
			CurrentCancelationToken.ThrowIfCancellationRequested();

			int msgId = 0;
			SocialMsgGetInputModel parameter = new SocialMsgGetInputModel();
			//Clearing the variables
			lock (obj) {
				// The lock keeps the form id and instance id in the request matching each other
				// and the stored last id.
				msgId = messagesTable.GetLastMessageId(connection.GetConnection, CurrentVisibleFormId, CurrentFormInstanceId);
				parameter.DynFormId = CurrentVisibleFormId;
				parameter.SocialMsgId = msgId;
				parameter.FenroLinId = EmployeeData.GetInstance().FenroLinId;
				parameter.InstanceId = CurrentFormInstanceId;
				parameter.IsEmployee = EmployeeData.GetInstance().IsEmployee;
				parameter.FenroLinKey = EmployeeData.GetInstance().FenroLinKey;
				parameter.AppVersion = Constants.Configuration.AppVersion;
			}

			Logger.Print("RefreshCurrentNotificationMessages for CurrentVisibleFormId " + CurrentVisibleFormId);

			// .Result blocks the scheduler thread until the post finishes, so later queued work
			// waits behind it.
			var result = RestServices.Post<SocialMsgUnSyncOutModel>(parameter, Constants.URLS.SocialMsgGetUnsyncInfo, CurrentCancelationToken).Result;

			//It would not be empty following the success rensponse ever for this method
			if (result.HttpResponseCode == 0) {
				// A null list is marked with code 1, but the save and notify steps below still
				// run; both treat null as no messages.
				if (result.Data.msgs == null) {
					//if there is not data in the result then promote success on empty data
					result.HttpResponseCode = 1;
				}

				//To save the messages locally
				SaveListOfMessages(parameter.DynFormId, parameter.InstanceId, result.Data.msgs);

				CurrentCancelationToken.ThrowIfCancellationRequested();

				//Lods the messages for the ui to be updated 
				if (result.Data.msgs != null && result.Data.msgs.Count > 0) {
					lock (obj) {
						// The last argument is 1 for a polled update and 0 for a sent message.
						MessagesUpdated?.Invoke(CurrentVisibleFormId, result.Data.msgs, 1);
					}
				}
			}
		}

		public ServiceResponseObject<SocialMsgUnSyncOutModel> SendMessage(string msg) {
			SocialMsgAddInputModel parameter = new SocialMsgAddInputModel();
			int lastMsgId = 0;

			//Clearing the variables
			lock (obj) {
				lastMsgId = messagesTable.GetLastMessageId(connection.GetConnection, CurrentVisibleFormId, CurrentFormInstanceId);
				parameter.DynFormId = CurrentVisibleFormId;
				parameter.SocialMsgId = lastMsgId;
				parameter.FenroLinId = EmployeeData.GetInstance().FenroLinId;
				parameter.InstanceId = CurrentFormInstanceId;
				var utf8 = new UTF8Encoding();
				// The message is sent as Base64 of its UTF-8 bytes; SaveListOfMessages decodes
				// replies the same way.
				parameter.SocialMsg = Convert.ToBase64String(utf8.GetBytes(msg));
				parameter.IsEmployee = EmployeeData.GetInstance().IsEmployee;
				parameter.FenroLinKey = EmployeeData.GetInstance().FenroLinKey;
				parameter.AppVersion = Constants.Configuration.AppVersion;
			}

			var result = RestServices.Post<SocialMsgUnSyncOutModel>(parameter, Constants.URLS.SocialAddChatMsg, CurrentCancelationToken).Result;

			if (result.HttpResponseCode == 0) {
				if (result.Data.msgs == null) {
					result.HttpResponseCode = 1;
				}

				SaveListOfMessages(parameter.DynFormId, parameter.InstanceId, result.Data.msgs);

				CurrentCancelationToken.ThrowIfCancellationRequested();

				//Lods the messages for the ui to be updated 
				lock (obj) {
					// Unlike the poll, this notifies even when the list is null or empty.
					MessagesUpdated?.Invoke(CurrentVisibleFormId, result.Data.msgs, 0);
				}
			}

			return result;
		}

		/// <summary>
		/// Stamps each message with the form and instance it was fetched for, decodes the Base64
		/// text, and inserts the row.
		/// </summary>
		void SaveListOfMessages(int formId, int instanceId, List<SocialMessage> messages) {
			if (messages != null) {
				foreach (SocialMessage msg in messages) {

					msg.DynamicFormId = formId;
					msg.InstanceId = instanceId;
					var utf8 = new UTF8Encoding();
					msg.SocialMsg = utf8.GetString(Convert.FromBase64String(msg.SocialMsg));


					msg.InsertMessage(connection.GetConnection);
				}
			}
		}

		//Adding interval to the operation
		void Timer_Elapsed(object sender, ElapsedEventArgs e) {
			//Call interval
			lock (obj) {
				// Each tick queues a poll behind any pending work rather than running it straight
				// away.
				var t = Task.Factory.StartNew(RefreshCurrentNotificationMessages, CurrentCancelationToken, TaskCreationOptions.None, FIFOTaskScheduler);
			}
		}
		static object obj = new Object();
	}
}
