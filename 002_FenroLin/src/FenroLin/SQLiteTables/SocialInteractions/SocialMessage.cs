/*
 * Stores chat-style messages per form instance, where each row belongs to one (DynamicFormId,
 * InstanceId) pair. Each method takes the connection as an argument, since this class does not
 * derive from AbstractConnection, and locks on that connection. Callers can fetch all messages in
 * id order, insert one, read the highest id, or count the messages of a pair.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.Exceptions;
using FenroLin.Utils;

namespace FenroLin.SQLiteTables.SocialInteractions
{
    /// <summary>
    /// Every method locks on the connection it is given, so it only serializes with other code that
    /// locks on that same connection object.
    /// </summary>
    public class SocialMessage
    {
        public SocialMessage()
        {

        }

        [PrimaryKey]
        public int SocialMsgId { get; set; }

        /// <summary>
        /// JsonIgnore keeps the form and instance ids out of JSON, but they are still stored and
        /// are what every query filters on.
        /// </summary>
        [JsonIgnore]
        public int DynamicFormId { get; set; }

        [JsonIgnore]
        public int InstanceId { get; set; }

        public string SocialMsg { get; set; }
        public string MsgBy { get; set; }
        public int IsMine { get; set; }
        public string EmpPhotoURL { get; set; }
        public string SubmittedAt { get; set; }
        public int IsEmployee { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }

        /// <summary>
        /// This is computed on each read and not stored. DateTime.Parse throws if SubmittedAt is
        /// null or not a parsable date.
        /// </summary>
        [Ignore, JsonIgnore]
        public string Time { get { return FenroLin.Utils.TimeConversions.NSListViewTimeFormat(DateTime.Parse(this.SubmittedAt)); } }

        public byte[] SocialMsgBytes { get; set; }

        public List<SocialMessage> GetAllMessages(SQLiteConnection connection, int formId, int instanceId)
        {
            List<SocialMessage> lstMessages;
            lock (connection)
            {
                // formId and instanceId are ints, so concatenating them keeps the SQL numeric. The
                // ascending order by SocialMsgId gives the list its display order.
                lstMessages = connection.Query<SocialMessage>("SELECT * FROM SocialMessage WHERE DynamicFormId = " + formId + " and InstanceId = " + instanceId +
                        " order by SocialMsgId asc");
            }
            return lstMessages;
        }

        public int InsertMessage(SQLiteConnection connection)
        {
            lock (connection)
            {
                // SocialMsgId is the key, so inserting a message with an existing id replaces that
                // row instead of adding one.
                return connection.InsertOrReplace(this);
            }
        }

        private void Trace(string stdout)
        {
        }

        public int GetLastMessageId(SQLiteConnection connection, int formId, int instanceId)
        {
            lock (connection)
            {
                int msgId = 0;
                try
                {
                    var retval = from x in connection.Table<SocialMessage>()
                                 where x.InstanceId == instanceId && x.DynamicFormId == formId
                                 select x;
                    // Max throws on an empty sequence, so the count is checked first. No messages
                    // gives 0, and ids 3, 7 and 5 give 7.
                    if (retval.Count() > 0)
                        msgId = retval.Max(x => x.SocialMsgId);

                }
                catch (Exception es)
                {
                    Debug.SendToServer(es);
                }
                return msgId;
            }
        }

        public int GetTotalMessagesOf(SQLiteConnection connection, int formId, int instanceId)
        {
            lock (connection)
            {
                int msgCount = 0;
                try
                {
                    // Failures here are also reported and turned into 0, the same as
                    // GetLastMessageId.
                    msgCount = (from x in connection.Table<SocialMessage>()
                                    where x.InstanceId == instanceId
                                    && x.DynamicFormId == formId
                                    select x).Count();
                }
                catch (Exception es)
                {
                    Debug.SendToServer(es);
                }
                return msgCount;
            }
        }

        /// <summary>
        /// Only for logging. It leaves out the form, instance and time fields.
        /// </summary>
        public override string ToString()
        {
            return "Message Id " + SocialMsgId.ToString() + " Text " + SocialMsg + " From " + MsgBy + " IsMine " + IsMine + " EmpPhotoURL" + EmpPhotoURL;
        }
    }
}
