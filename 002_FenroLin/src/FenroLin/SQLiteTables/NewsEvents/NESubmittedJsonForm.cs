/*
 * Stores one submitted JSON string per NEId in SQLite. Unlike the other tables, it takes the
 * connection as a method argument and locks on it.
 */
using System;
using System.Linq;
using FenroLin.Exceptions;
using SQLite;

namespace FenroLin.SQLiteTables.NewsEvents
{
    public class NESubmittedJsonForm
    {
        public NESubmittedJsonForm()
        {
        }
        [PrimaryKey]
        public int NEId { get; set; }
        public string SubmittedJson { get; set; }
        public void SaveSubmittedJson(SQLiteConnection connection) {
            lock (connection) {
                // NEId is the primary key, so saving again for the same id replaces the stored
                // JSON.
                connection.InsertOrReplace(this);
            }
        }
        public string GetSubmittedJson(SQLiteConnection connection,int neid)
        {
            // Also sets this object's NEId as a side effect.
            NEId = neid;
            string surl = "";
            lock (connection)
            {
                try
                {
                    // First() throws when no row has this id; the catch then leaves the result as
                    // "".
                    surl = connection.Table<NESubmittedJsonForm>().Where(x => x.NEId == neid).First().SubmittedJson;
                }
                catch (Exception ex)
                {
                    // The exception goes to Debug.SendToServer, and the method still returns
                    // normally.
                    Debug.SendToServer(ex);
                }
                   
            }
            return surl;
        }
    }
}
