/*
 * Links a news/event id (NEId) to the identifier of a calendar event, one row per NEId. Rows are
 * written or removed through this instance, and getEventIdentifier looks the calendar id back up.
 */
using FenroLin.Exceptions;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Linq;

namespace FenroLin.SQLiteTables.NewsEvents
{
    public class RemindMe : AbstractConnection
    {
        public RemindMe()
        {
         
        }

        [PrimaryKey]
        public int NEId { get; set; }

        public string CalanderEventId { get; set; }

        public void saveEvent()
        {
            lock(GetConnection)
            {
                GetConnection.InsertOrReplace(this);
            }
        }

        public void deleteEvent()
        {
            lock (GetConnection)
            {
                GetConnection.Delete(this);
            }
        }

        /// <summary>
        /// Sets NEId before the lookup and CalanderEventId only when it succeeds, so the instance
        /// can be passed to deleteEvent afterwards.
        /// </summary>
        public string getEventIdentifier(int neid)
        {
            this.NEId = neid;
            string calanderId = "";
            lock (GetConnection)
            {
                try
                {
                    // First throws when no row has this NEId. The catch reports it, and the method
                    // then returns "" and leaves CalanderEventId unchanged.
                    calanderId = (from x in GetConnection.Table<RemindMe>()
                                  where x.NEId == neid
                                  select x).First().CalanderEventId;
                    this.CalanderEventId = calanderId;
                }
                catch(Exception es)
                {
                    Debug.SendToServer(es);
                }

            }
            return calanderId;
        }

    }
}
