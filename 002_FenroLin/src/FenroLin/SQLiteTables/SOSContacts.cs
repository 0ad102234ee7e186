/*
 * Stores one row per region, keyed by SOSId, holding the region name and an HTML fragment of
 * emergency phone numbers. InitBaseSOSContacts writes four starting rows through SaveSOS.
 * CheckBaseSOSExists returns the row count, and callers can test that before seeding. Reads either
 * map every id to its region name or return the HTML of one id. UpdateSOSContactBySOSId then
 * rewrites only the HTML of an existing row and leaves LastSyncDate as it was.
 */
using System;
using System.Collections.Generic;
using SQLite;
using MimeRo.Utils;
using FenroLin.Exceptions;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// Each row also serves as the caller for its own methods, so any instance can read or write
    /// the whole table.
    /// </summary>
    public class SOSContacts : AbstractConnection
    {
        public SOSContacts()
        {
        }

        /// <summary>
        /// The same value is what the methods below take as geoId and what
        /// GetSOSContactsGeosFromLocal uses as the dictionary key.
        /// </summary>
        [PrimaryKey]
        public int SOSId
        {
            get; set;
        }
        public string Geo
        {
            get; set;
        }
        /// <summary>
        /// This is a ready-made HTML table fragment whose phone numbers are tel: links, not
        /// structured contact fields.
        /// </summary>
        public string ContactsData
        {
            get; set;
        }
        /// <summary>
        /// Only InitBaseSOSContacts sets this, to local time at seeding. The update method below
        /// does not touch it.
        /// </summary>
        public DateTime LastSyncDate
        {
            get; set;
        }
        /// <summary>
        /// The geoId argument is matched against SOSId. An id with no row changes nothing and
        /// raises no error, because an UPDATE that matches no row still succeeds.
        /// </summary>
        public void UpdateSOSContactBySOSId(int geoId,string contactData)
        {
            try
            {
                lock (GetConnection)
                {
                    // Parameters are bound in order: contactData fills the first ?, and geoId
                    // fills the second.
                    int rowUpdated = GetConnection.Execute("Update [SOSContacts] set " +
                        "ContactsData=?" +
                        "  where SOSId=?", contactData, geoId);
                }
            }
            catch (Exception e)
            {
                // Errors are reported, then written to the log, then swallowed, so callers cannot
                // tell whether the update happened.
                Debug.SendToServer(e);
                MimeRo.Utils.Logger.Print(e.ToString());
            }

        }
        /// <summary>
        /// Returns a count rather than a bool. It is 0 before seeding and 4 right after
        /// InitBaseSOSContacts on an empty table.
        /// </summary>
        public int CheckBaseSOSExists()
        {
            int rowCount = 0;
            lock (GetConnection)
            {
                rowCount = GetConnection.ExecuteScalar<int>("Select count(SOSId) From [SOSContacts]");
            }
            return rowCount;
        }

        /// <summary>
        /// InsertOrReplace keys on SOSId, so saving a region with an existing id replaces its Geo,
        /// HTML and sync date. It returns the affected row count from sqlite-net.
        /// </summary>
        public int SaveSOS(SOSContacts aSOS)
        {
            lock (GetConnection)
            {
                return GetConnection.InsertOrReplace(aSOS);
            }
        }

        /// <summary>
        /// Builds a map from SOSId as text to region name. For example, rows 1 and 2 give {"1":
        /// region of row 1, "2": region of row 2}.
        /// </summary>
        public Dictionary<string,string> GetSOSContactsGeosFromLocal()
        {
            Dictionary<string, string> geoLstDict = new Dictionary<string, string>();
            List<SOSContacts> geosLst;
            lock (GetConnection)
            {
                geosLst = GetConnection.Query<SOSContacts>("Select * From [SOSContacts]");
            }
            // An empty table skips the loop and returns an empty dictionary rather than null.
            if (geosLst.Count > 0)
            {
                for (int i = 0; i < geosLst.Count; i++)
                {
                    // SOSId is the primary key, so ids are already unique. The check keeps Add
                    // from throwing if a repeat ever came back.
                    if (!geoLstDict.ContainsKey(Convert.ToString(geosLst[i].SOSId)))
                    {
                        geoLstDict.Add(Convert.ToString(geosLst[i].SOSId), Convert.ToString(geosLst[i].Geo));
                    }
                }                
            }
            return geoLstDict;
        }
        /// <summary>
        /// Takes an SOSId and returns that row's HTML fragment.
        /// </summary>
        public string GetSOSContactByGeo(int geoId)
        {
            string sosContactData = "";
            lock (GetConnection)
            {
                // The "" initial value is always overwritten by this result, so a missing row
                // gives whatever ExecuteScalar yields for no row, not "". geoId is an int, so
                // concatenating it keeps the SQL numeric.
                sosContactData = GetConnection.ExecuteScalar<string>("Select ContactsData From [SOSContacts] where SOSId=" + geoId);
            }
            return sosContactData;
        }
        /// <summary>
        /// Writes four fixed regions with SOSId 1 to 4 through SaveSOS. Because SaveSOS replaces on
        /// key, running this again puts all four rows back to these values, which overwrites any
        /// HTML stored later by UpdateSOSContactBySOSId.
        /// </summary>
        public void InitBaseSOSContacts()
        {
            // Each region is built as a fresh instance and saved before the next is made, so a
            // failure part-way leaves the earlier regions stored.
            SOSContacts indSOS = new SOSContacts();
            indSOS.SOSId = 1;
            indSOS.Geo = "India";
            // The HTML is stored exactly as concatenated, including the whitespace and newlines
            // between tags. Nothing here checks or parses the markup.
            indSOS.ContactsData = "<table border='0' cellpadding='3' cellspacing='3' style='font-family:Sans-serif;font-size:12px; width:100%;text-decoration:none;text-shadow:none;'>" + 
                "<tbody>" +
                "<tr style='background-color: #000; color: #fff;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Center</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Bangalore</b>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Emergency</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100001'>+91-5550100001</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ccc;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Facilities</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100002'>+91-5550100002</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td rowspan='2' style='text-decoration:none;text-shadow:none;'>" +
                "<b>Transport</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100003'>+91-5550100003</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100004'>+91-5550100004</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Transport SOS</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100005'>+91-5550100005</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Blood Donation</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100006'>+91-5550100006</a> " +
                "</td>" +
                "</tr>" +
                "<tr><td clospan='2' style='text-decoration:none;text-shadow:none;'></td></tr>" +
                "<tr style='background-color: #000; color: #fff;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Center</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Hyderabad</b>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Emergency</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100007'>+91-5550100007</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ccc;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Facilities</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100008'>+91-5550100008</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td rowspan='3' style='text-decoration:none;text-shadow:none;'>" +
                "<b>Transport</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100009'>+91-5550100009</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100010'>+91-5550100010</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:040-55501000'>040-55501000</a>" +
                "</td>" +
                "</tr>" +
                "<tr style='background-color: #ddd;'>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<b>Blood Donation</b>" +
                "</td>" +
                "<td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+91-5550100011'>+91-5550100011</a> " +
                "</td>" +
                "</tr>\n" +
                "   <tr style='background-color: #000; color: #fff;'>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>" +
                "         <b>Center</b>" +
                "       </td>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>" +
                "         <b>Shillong</b>" +
                "      </td>\n" +
                "      </tr>\n" +
                "      <tr style='background-color: #ddd;'>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>" +
                "       <b>Emergency</b>" +
                "     </td>\n" +        
                "        <td style='text-decoration:none;text-shadow:none;'>" +
                "     <a href='tel:+91 5550-100012'>+91 5550-100012</a>" +
                "      </td>\n" +
                "      </tr>\n" +
                " </tbody></table>";
            // Each region gets its own DateTime.Now, so the four sync dates can differ slightly.
            indSOS.LastSyncDate = DateTime.Now;
            // The int returned by SaveSOS is not checked here, and a throwing save stops the rest
            // of the seeding.
            SaveSOS(indSOS);
            // A new instance is needed for each region, because reusing one would only move the
            // same object to a new key.
            SOSContacts phSOS = new SOSContacts();
            phSOS.SOSId = 2;
            phSOS.Geo = "Philippines";
            // This fragment uses a table header with three columns, so it is laid out differently
            // from the other regions.
            phSOS.ContactsData = "<table data-role='table' data-mode='reflow' class='ui-responsive table-stroke ui-table ui-table-reflow' style='width:100%;" +
                "color:#666;font-family:sans-serif;font-size:12px;text-shadow:none;text-decoration:none;'><thead><tr style='background-color:#000; " +
                "color:#fff; font-weight:bold; border: solid thin; ' align='center'><th data-priority='1'>Site</th><th" +
                " data-priority='persist'>Floor</th><th data-priority='2'>Landline</th></tr></thead><tbody><tr style='border: solid thin;'>" +
                "<td style='background-color:#EDEDED;'>North Hub </td><td style='background-color:#EDEDED;'></td><td " +
                "style='background-color:#EDEDED;'><a href='tel:+63 (2) 555 0101'>+63 (2) 555 0101</a></td></tr><tr style='border: solid thin;'><td " +
                "style='background-color:#ffffff;'>Central Tower</td><td style='background-color:#ffffff;'>7th</td><td " +
                "style='background-color:#ffffff;'><a href='tel:+63 (2) 555 0102'>+63 (2) 555 0102</a></td></tr><tr style='border: solid thin;'><td " +
                "style='background-color:#EDEDED;;'>East Gate</td><td style='background-color:#EDEDED;;'>12th</td><td " +
                "style='background-color:#EDEDED;'><a href='tel:+63 (2) 555 0103'>+63 (2) 555 0103</a></td></tr></tbody></table>";
            // This is again local time at the moment of seeding, not a value from a server.
            phSOS.LastSyncDate = DateTime.Now;
            SaveSOS(phSOS);
            // The third region follows the same build, date and save steps as the first two.
            SOSContacts gtSOS = new SOSContacts();
            gtSOS.SOSId = 3;
            gtSOS.Geo = "Guatemala";
            // The fragment begins with a space and keeps embedded newlines. Anything comparing
            // stored HTML must allow for that.
            gtSOS.ContactsData = " <table border='0' cellpadding='3' cellspacing='3' style='font-family:Sans-serif;font-size:12px;" +
                " width:100%;text-decoration:none;text-shadow:none;'>\n" +
                "    <tbody>\n" +
                "      <tr style='background-color: #000; color: #fff;'>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <b>Center</b>\n" +
                "        </td>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <b>Guatemala</b>\n" +
                "        </td>\n" +
                "      </tr>\n" +
                "      <tr style='background-color: #ddd;'>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <b>Engagement Contact</b>\n" +
                "        </td>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <a href='tel:+502 5550-0101'>+502 5550-0101</a>\n" +
                "        </td>\n" +
                "      </tr>\n" +
                "      <tr style='background-color: #ccc;'>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <b>Life/Medical Insurance medical assistance (Panamerican Life)</b>\n" +
                "        </td>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <a href='tel:+502 2427-2027'>+502 2427-2027</a>\n" +
                "        </td>\n" +
                "      </tr>\n" +
                "      <tr style='background-color: #ddd;'>\n" +
                "        <td rowspan='2' style='text-decoration:none;text-shadow:none;'>\n" +
                "          <b>Life/Medical Insurance customer service (Tecniseguros)</b>\n" +
                "        </td>\n" +
                "        <td style='text-decoration:none;text-shadow:none;'>\n" +
                "          <a href='tel:+502 2300-6700'>+502 2300-6700</a>\n" +
                "        </td>\n" +
                "      </tr>\n" +              
                "   \n" +
                "    </tbody>\n" +
                "  </table>";
            // The sync date is set just before saving, the same as for the other regions.
            gtSOS.LastSyncDate = DateTime.Now;
            SaveSOS(gtSOS);
            // The fourth and last region seeded is SOSId 4.
            SOSContacts uSSOS = new SOSContacts();
            uSSOS.SOSId = 4;
            uSSOS.Geo = "US";
            // This is the shortest fragment, a single center with two numbers under one rowspan
            // cell.
            uSSOS.ContactsData = "<table border='0' cellpadding='3' cellspacing='3' style='font-family:Sans-serif;font-size:12px; " +
                "width:100%;text-decoration:none;text-shadow:none;'><tbody><tr style='background-color: #000; color: " +
                "#fff;'><td style='text-decoration:none;text-shadow:none;'><b>Center</b></td><td style='text-decoration:none;text-shadow:" +
                "none;'><b>Alameda/Campbell</b></td></tr><tr style='background-color: #ddd;'><td rowspan='2' style='text-decoration:none;" +
                "text-shadow:none;'><b>Front Desk</b></td><td style='text-decoration:none;text-shadow:none;'><a href='tel:+1-555-010-0101'>" +
                "+1-555-010-0101</a></td></tr><tr style='background-color: #ddd;'><td style='text-decoration:none;text-shadow:none;'>" +
                "<a href='tel:+1-555-010-0102'>+1-555-010-0102</a></td></tr></tbody></table>";
            uSSOS.LastSyncDate = DateTime.Now;
            // After this call, CheckBaseSOSExists returns at least 4.
            SaveSOS(uSSOS);           
        }
    }
}
