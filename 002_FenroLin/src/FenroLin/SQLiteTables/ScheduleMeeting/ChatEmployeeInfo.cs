/*
 * SQLite table of employees for meeting scheduling, keyed by FenroLinId through AutoId. It
 * supports bulk insert or replace, deletion by a list of EmpId values or of every row, a row
 * count, and queries for names and emails. Each method locks on the shared GetConnection object.
 */
using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace FenroLin.SQLiteTables.ScheduleMeeting
{
    /// <summary>
    /// AutoId is overwritten with FenroLinId on insert, so the auto-increment value is not
    /// used and resaving the same employee replaces the row.
    /// </summary>
    public class ChatEmployeeInfo : AbstractConnection
    {
        public ChatEmployeeInfo()
        {
        }

        [PrimaryKey, AutoIncrement]
        public int AutoId { get; set; }
        public string EmpId { get; set; }
        [Unique]
        public int FenroLinId { get; set; }
        public string EmpName { get; set; }
        public string EmpEmail { get; set; }
        public void InsertEmployees(List<ChatEmployeeInfo> data)
        {
            lock (GetConnection)
            {
                foreach (ChatEmployeeInfo ce in data)
                {
                    ce.AutoId = ce.FenroLinId;
                    GetConnection.InsertOrReplace(ce);
                }
            }
        }
        /// <summary>
        /// The argument is placed inside IN ( ) exactly as given, so it must already be a
        /// comma-separated SQL list, for example "'E1','E2'" for text ids.
        /// </summary>
        public void DeleteEmployees(string dataToDelete)
        {
            lock (GetConnection)
            {
                GetConnection.Execute("Delete from ChatEmployeeInfo where EmpId in (" + dataToDelete + ")");
            }
        }
        public void DeleteAllEmployees()
        {
            lock (GetConnection)
            {
                GetConnection.Execute("Delete from ChatEmployeeInfo");
            }
        }
        public int GetEmployeesCount()
        {
            int count = 0;
            lock (GetConnection)
            {
                // Counts non-null AutoId values, which is every row since AutoId is the primary
                // key.
                count = GetConnection.ExecuteScalar<int>("select count(AutoId) from ChatEmployeeInfo ");
            }
            return count;
        }
        /// <summary>
        /// Returns the names of all rows in query order; duplicates are kept.
        /// </summary>
        public List<string> GetListOfEmp()
        {
            List<ChatEmployeeInfo> empReqInfo;
            lock (GetConnection)
            {
                empReqInfo = GetConnection.Query<ChatEmployeeInfo>("select EmpName from ChatEmployeeInfo ");
            }
            if (empReqInfo.Count == 0)
            {
                return new List<string>();
            }
            return empReqInfo.Select(x => x.EmpName).ToList();
        }
        /// <summary>
        /// Takes no name, so it returns the email of every row.
        /// </summary>
        public List<string> GetEmailIdsByName()
        {
            List<ChatEmployeeInfo> empReqInfo;
            lock (GetConnection)
            {
                empReqInfo = GetConnection.Query<ChatEmployeeInfo>("select EmpEmail from ChatEmployeeInfo");
            }
            if (empReqInfo.Count == 0)
            {
                return new List<string>();
            }
            return empReqInfo.Select(x => x.EmpEmail).ToList(); 
        }
        /// <summary>
        /// Only EmpEmail and EmpName are filled. A null name is searched as "". First() throws when
        /// no row matches, and with duplicate names the first row returned wins.
        /// </summary>
        public ChatEmployeeInfo GetEmployeeEmail(string name)
        {
            List<ChatEmployeeInfo> empreqInfo;
            lock (GetConnection)
            {
                empreqInfo = GetConnection.Query<ChatEmployeeInfo>("select EmpEmail,EmpName from ChatEmployeeInfo where EmpName = ?", name ?? "");
               
            }
           return  empreqInfo.First();
        }
        public void CreateTables()
        {
            lock (GetConnection)
            {
                
                GetConnection.CreateTable<ChatEmployeeInfo>();
            }
        }
    }
}
