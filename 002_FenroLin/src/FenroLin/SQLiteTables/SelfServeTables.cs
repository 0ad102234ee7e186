/*
 * Defines more table types on the shared SQLite connection, with the queries that use them: cached
 * module content per self-serve entry, child self-serve entries linked by ParentSSId, domain and
 * application lookups, and dependency rules between form controls. TablesStructure creates and
 * drops these tables, so its Create has to have run before the other types read or write. Every
 * dependency-control lookup strips "mandatory" from the control names, then matches rows by name,
 * parent name and parent value. In those lookups, ParentControlName 'parent' marks a top-level
 * control and ParentControlValue 'service' matches any parent value.
 */
using Android.Content;
using FenroLin.Exceptions;
using MimeRo;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.Provider.MediaStore;

namespace FenroLin.SQLiteTables
{
    /// <summary>
    /// One row per SSId, the primary key, holding the module content fetched for a self-serve entry
    /// and the time it was last synced.
    /// </summary>
    public class SelfServeModules : AbstractConnection
    {
        [PrimaryKey]        
        public int SSId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleContent { get; set; }
        public DateTime LastSyncDateTime { get; set; }
        
        public int GetLoadedSelfServeModuleCount()
        {            
            int modulecount = 0;
            lock (GetConnection)
            {
                // count(ModuleContent) counts only rows whose ModuleContent is not null. The
                // scalar is read as a string and parsed, leaving 0 if parsing fails.
                int.TryParse(GetConnection.ExecuteScalar<string>("Select count(ModuleContent) From [SelfServeModules] "),out modulecount);                
            }
            return modulecount;
        }

        /// <summary>
        /// Prefers the cached module content. It falls back to the entry's SSFormContent in the
        /// SelfServe table when no module row exists or its content is null. An empty string is
        /// returned as it is, and null comes back when neither table has the SSId.
        /// </summary>
        public string GetSelfServeModuleContent(int SSId)
        {
            string result = "";
            lock (GetConnection)
            {
                result = GetConnection.ExecuteScalar<string>("Select ModuleContent From [SelfServeModules] where SSId=?", SSId);
                if(result==null)
                    result = GetConnection.ExecuteScalar<string>("Select SSFormContent From [SelfServe] where SSId=?", SSId);
            }
            return result;           
        }

        /// <summary>
        /// True only when a module row exists, its LastSyncDateTime falls on today's date, and its
        /// content is non-empty. Both dates are converted to local time and compared as short-date
        /// strings, so the time of day is ignored. SSId is the key, so the first row is the only
        /// one.
        /// </summary>
        public bool IsSelfServeModuleContentUpdatedToday(int SSId)
        {
            List<SelfServeModules> list = null;
            lock (GetConnection)
            {
                 list = GetConnection.Query<SelfServeModules>("select * from [SelfServeModules] where SSId=?", SSId);
            }
            if (list.Count == 0)
                return false;
            else
            {
                string formLoaderDate = DateTime.Now.ToLocalTime().ToShortDateString();
                
                // The list is known to be non-empty here, so FirstOrDefault returns a row.
                string moduleSyncDate = list.FirstOrDefault().LastSyncDateTime.ToLocalTime().ToShortDateString();
                if (formLoaderDate != moduleSyncDate)
                {
                    return false;
                }
                else
                {
                    if (list.FirstOrDefault().ModuleContent == null || list.FirstOrDefault().ModuleContent == "")
                        return false;
                    else
                        return true;
                }
                   
            }
        }

        /// <summary>
        /// InsertOrReplace keys on SSId, so saving overwrites any earlier content and sync time for
        /// the same entry.
        /// </summary>
        public void SaveSelfServeModule(SelfServeModules module)
        {
            lock (GetConnection)
            {
                List<SelfServeModules> ModulesList = GetConnection.Query<SelfServeModules>("select SSId from [SelfServeModules]");
                int rowsAdded = GetConnection.InsertOrReplace(module);               
            }
        }
    }
    /// <summary>
    /// Inherits every SelfServe column and method and adds ParentSSId. sqlite-net maps it to its
    /// own SubSelfServe table, created separately in TablesStructure.
    /// </summary>
    public class SubSelfServe: SelfServe
    {
        public int ParentSSId { get; set; }
        public override int GetSyncId()
        {
            return Constants.Configuration.SyncIdSelfServe;
        }
        /// <summary>
        /// DeleteAll clears the sub-entries of every parent, so the list passed in has to hold all
        /// sub-entries to keep. Unlike SaveSelfServe, a failing delete or insert is not caught here
        /// and reaches the caller; UpdateLocalRanks still reports its own failures.
        /// </summary>
        public int SaveSubSelfServe(List<SubSelfServe> subSSList)
        {
            foreach(var item in subSSList)
            {
                Console.WriteLine("SubSS is saving of parent ssid " + ParentSSId + "====>" + item);
            }
            // Ranks are merged against the SubSelfServe table before the table is cleared below.
            UpdateLocalRanks<SubSelfServe>("SubSelfServe", subSSList);
            lock (GetConnection)
            {
                GetConnection.DeleteAll<SubSelfServe>();
                GetConnection.InsertAll(subSSList, true);
            }
            return 0;
        }

        /// <summary>
        /// Same geography filter and ordering as GetAllSelfServe, limited to children of parentId.
        /// The arguments follow the placeholder order parentId, geoID, localGeoID. A query failure
        /// reaches the caller.
        /// </summary>
        public List<SubSelfServe> GetAllSubSelfServe(int geoID, int localGeoID,int parentId)
        {          
            lock (GetConnection)
            {
                return GetConnection.Query<SubSelfServe>("Select * from [SubSelfServe] where ParentSSId=? and (GeoId=? OR GeoId=0 OR (GeoId=? AND ShowToGlobalUser=1)) ORDER BY LocalRank DESC, ServerOrderId ASC", parentId, geoID, localGeoID);
            }
        }
        
    }
    /// <summary>
    /// Lookup table from DomainId to a display text and a value.
    /// </summary>
    public class Domains : AbstractConnection
    {
        [PrimaryKey]
        public int DomainId { get; set; }
        [NotNull]
        public string DomainText { get; set; }
        public string DomainValue { get; set; }
        public int IsActive { get; set; }

        /// <summary>
        /// Upserts each domain by DomainId one call at a time, with no transaction. Rows absent
        /// from the list stay in the table. Returns 1 whenever no call throws.
        /// </summary>
        public int SaveDomains(List<Domains> domains)
        {
            lock (GetConnection)
            {
                foreach (var sc in domains)
                {
                    GetConnection.InsertOrReplace(sc);
                }
                return 1;
            }
        }

        /// <summary>
        /// Maps DomainValue to DomainText. Dictionary.Add throws on a repeated or null DomainValue.
        /// The catch then reports it and returns the entries added before that row, skipping the
        /// rest.
        /// </summary>
        public Dictionary<string, string> GetAllDomains()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            List<Domains> DomainsList;
            lock (GetConnection)
            {
                DomainsList = GetConnection.Query<Domains>("Select * From [Domains]");
            }
            try
            {
                foreach (var domain in DomainsList)
                {
                    dict.Add(domain.DomainValue, domain.DomainText);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                Logger.Print(ex.Message, "GetAllDomains");
            }
            return dict;
        }
    }

    /// <summary>
    /// Holds the schema. The constructor creates AppVersion each time an instance is built. Create
    /// and Drop handle the same list of tables in the same order.
    /// </summary>
    public class TablesStructure:AbstractConnection
    {
        public TablesStructure()
        {
            GetConnection.CreateTable<AppVersion>();            
        }
        /// <summary>
        /// sqlite-net CreateTable creates a table only when it is missing and adds columns newly
        /// declared on the type, so calling this on an existing database keeps its rows.
        /// </summary>
        public void Create()
        {
            lock (GetConnection)
            {
                GetConnection.CreateTable<SyncTablesInfo>();
                GetConnection.CreateTable<Domains>();
                GetConnection.CreateTable<Applications>();
                GetConnection.CreateTable<Actions>();
                GetConnection.CreateTable<SelfServe>();
                GetConnection.CreateTable<SubSelfServe>();
                GetConnection.CreateTable<SelfServeModules>();
                GetConnection.CreateTable<RosterAttendance>();
                GetConnection.CreateTable<SSDependencyControls>();
                GetConnection.CreateTable<NotificationsInfo>();
                GetConnection.CreateTable<NotificationsAckInfo>();
                GetConnection.CreateTable<NotificationsArchiveInfo>();
                GetConnection.CreateTable<NotificationsTrashInfo>();
                GetConnection.CreateTable<NotificationSettingFilter>();
                GetConnection.CreateTable<SOSContacts>();
                GetConnection.CreateTable<ScheduleMeeting.MeetingRooms>();
                GetConnection.CreateTable<ScheduleMeeting.ChatEmployeeInfo>();
                GetConnection.CreateTable<TMS.TripsInfo>();
                GetConnection.CreateTable<TMS.TripEmpStopInfo>();
                GetConnection.CreateTable<CafteriaFeedback.CafeCountersData>();
                GetConnection.CreateTable<CafteriaFeedback.CafeFeedinfoMaster>();
                GetConnection.CreateTable<CafteriaFeedback.CafeRatingData>();
                GetConnection.CreateTable<NewsEvents.RemindMe>();
                GetConnection.CreateTable<WFHState>();
                GetConnection.CreateTable<SocialInteractions.SocialMessage>();
                GetConnection.CreateTable<NewsEvents.NESubmittedJsonForm>();
                GetConnection.CreateTable<JIraCategory>();
                GetConnection.CreateTable<ThemeTable>();
            }
        }

        /// <summary>
        /// Removes every table Create makes, along with its data. AppVersion, created by the
        /// constructor, is not in this list and survives.
        /// </summary>
        public void Drop()
        {
            lock (GetConnection) { 
            GetConnection.DropTable<SyncTablesInfo>();
            GetConnection.DropTable<Domains>();
            GetConnection.DropTable<Applications>();            
            GetConnection.DropTable<Actions>();
            GetConnection.DropTable<SelfServe>();
            GetConnection.DropTable<SubSelfServe>();
            GetConnection.DropTable<SelfServeModules>();
            GetConnection.DropTable<RosterAttendance>();
            GetConnection.DropTable<SSDependencyControls>();
            GetConnection.DropTable<NotificationsInfo>();
            GetConnection.DropTable<NotificationsAckInfo>();
            GetConnection.DropTable<NotificationsArchiveInfo>();
            GetConnection.DropTable<NotificationsTrashInfo>();
            GetConnection.DropTable<NotificationSettingFilter>();
            GetConnection.DropTable<SOSContacts>();
                GetConnection.DropTable<ScheduleMeeting.MeetingRooms>();
                GetConnection.DropTable<ScheduleMeeting.ChatEmployeeInfo>();
                GetConnection.DropTable<TMS.TripsInfo>();
                GetConnection.DropTable<TMS.TripEmpStopInfo>();
                GetConnection.DropTable<CafteriaFeedback.CafeCountersData>();
                GetConnection.DropTable<CafteriaFeedback.CafeFeedinfoMaster>();
                GetConnection.DropTable<CafteriaFeedback.CafeRatingData>();
                GetConnection.DropTable<NewsEvents.RemindMe>();
                GetConnection.DropTable<WFHState>();
                GetConnection.DropTable<SocialInteractions.SocialMessage>();
                GetConnection.DropTable<NewsEvents.NESubmittedJsonForm>();
                GetConnection.DropTable<JIraCategory>();
                GetConnection.DropTable<ThemeTable>();
            }
        }
    }

    /// <summary>
    /// Application catalog keyed by AppId.
    /// </summary>
    public class Applications : AbstractConnection
    {
        [PrimaryKey]
        public int AppId { get; set; }
        public string AppName { get; set; }
        public string AppKey { get; set; }
        public string AppImgFile { get; set; }
        public int AppGeoId { get; set; }
        public string AppFullName { get; set; }
        public int AppOrderId { get; set; }
        public int IsActive { get; set; }

        /// <summary>
        /// Upserts each row by AppId and returns 1. Rows missing from the list stay in the table.
        /// </summary>
        public int SaveApplications(List<Applications> aApplications)
        {
            lock (GetConnection)
            {
                foreach (var sc in aApplications)
                {
                    GetConnection.InsertOrReplace(sc);
                }
                return 1;
            }
        }

        public string GetAppNameOf(int appid)
        {
            lock (GetConnection)
            {
                // Returns null when no application has this AppId.
                return GetConnection.ExecuteScalar<string>("Select AppName from [Applications]  where AppId = ?", appid);
            }
        }

        /// <summary>
        /// Returns 0 on failure after reporting it, which reads the same as an empty table.
        /// </summary>
        public int GetApplicationsCount()
        {
            try
            {
                lock (GetConnection)
                {
                    return GetConnection.ExecuteScalar<int>("Select count(AppId) From [Applications]");
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                return 0;
            }
        }
    }
    /// <summary>
    /// Each row is a dependency rule for a form control. Rows with ControlLoadFrom 'visible' say
    /// when a child control is shown. Other rows say where its options come from, and ControlText
    /// and ControlValue hold parallel comma-separated option lists.
    /// </summary>
    public class SSDependencyControls: AbstractConnection
    {
        [PrimaryKey]
        public int ControlId { get; set; }
        public int SSId { get; set; }
        public string ControlName { get; set; }
        public string ControlLoadFrom { get; set; }
        public string ControlText { get; set; }
        public string ControlValue { get; set; }
        public string ParentControlName { get; set; }
        public string ParentControlValue { get; set; }

        /// <summary>
        /// Upserts each rule by ControlId and returns 1.
        /// </summary>
        public int SaveSSDependencyControls(List<SSDependencyControls> aSSDependencyControls)
        {
            lock (GetConnection)
            {
                foreach (var sc in aSSDependencyControls)
                {
                    GetConnection.InsertOrReplace(sc);
                }
                return 1;
            }
        }

        /// <summary>
        /// Counts top-level, non-visibility rows for the name. Replace is case-sensitive and
        /// removes every occurrence, so "Citymandatory" is looked up as "City".
        /// </summary>
        public bool IsSSControlExists(string ctrlName)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            int  result;
            lock (GetConnection)
            {
                result = GetConnection.ExecuteScalar<int>("Select count(ControlId) From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);            
            }
            if (result>0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Item1 is true only when the first matching row's ControlLoadFrom is exactly "local".
        /// Item2 is that row's ControlId, or 0 when nothing matches; Item1 is then false because
        /// the load type is null.
        /// </summary>
        public Tuple<bool,int> IsControlDataAvailableLocally(string ctrlName)
        {
            ctrlName  = ctrlName.Replace("mandatory", "");
            Tuple<bool,int> result;
            string loadtype;
            int id;
            lock (GetConnection)
            {
                loadtype = GetConnection.ExecuteScalar<string>("Select ControlLoadFrom From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);
                // A second query with the same filter fetches the id. Both run under one lock, so
                // no save can interleave between them.
                id = GetConnection.ExecuteScalar<int>("Select ControlId From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);
            }
            if (loadtype == "local")
            {
                result = new Tuple<bool, int>(true, id);
            }
            else
            {
                result = new Tuple<bool, int>(false, id);
            }
            return result;
        }

        /// <summary>
        /// Returns the first top-level, non-visibility row for the name, or null.
        /// </summary>
        public SSDependencyControls RetriveSSParentControlDataFromLocal(string ctrlName)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
                       
            List<SSDependencyControls> list;
            lock (GetConnection)
            {
                    list = GetConnection.Query<SSDependencyControls>("Select * From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);                    
            }
            if (list.Count > 0)
            {
                return list[0];
            }
            else
                return null;
        }

        /// <summary>
        /// True when a 'visible' row links this child to the parent and either names parentCtrlVal
        /// or uses 'service'. A rule with ParentControlValue 'service' therefore shows the child
        /// for any parent value. parentCtrlVal itself is not stripped of "mandatory".
        /// </summary>
        public bool ISChildControlVisibile(string ctrlName, string parentCtrlName, string parentCtrlVal)
        {
            bool result=false;
            ctrlName = ctrlName.Replace("mandatory", "");
            parentCtrlName = parentCtrlName.Replace("mandatory", "");
            int count = 0;
            lock (GetConnection)
            {
                count = GetConnection.ExecuteScalar<int>("Select count(ControlLoadFrom) From [SSDependencyControls] where ControlLoadFrom='visible' and  ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
            }
            if(count > 0)
            {
                return true;
            }
            else
                return result;
        }
        
        
        /// <summary>
        /// Returns the load type and ControlId of the first non-visibility rule for this child and
        /// parent value. With no match, the pair is (null, 0).
        /// </summary>
        public Tuple<string, int> SSChildControlContentLoadType(string ctrlName, string parentCtrlName, string parentCtrlVal)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            parentCtrlName = parentCtrlName.Replace("mandatory", "");
            Tuple<string, int> result;
            string LoadType="";
            int id;
            lock (GetConnection)
            {
                    LoadType = GetConnection.ExecuteScalar<string>("Select ControlLoadFrom From [SSDependencyControls] where ControlLoadFrom!='visible' and   ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
                    id = GetConnection.ExecuteScalar<int>("Select ControlId From [SSDependencyControls] where ControlLoadFrom!='visible' and  ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
            }
            result = new Tuple<string, int> (LoadType, id);
            return result;
        }

        /// <summary>
        /// Like the Info and LoadType lookups, this one also accepts 'service' rows.
        /// </summary>
        public SSDependencyControls RetriveSSChildControlDataFromLocal(string ctrlName, string parentCtrlName, string parentCtrlVal)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            parentCtrlName = parentCtrlName.Replace("mandatory", "");
            Dictionary<string, string> locallyStoredData = new Dictionary<string, string>();
            List<SSDependencyControls> list;
            lock (GetConnection)
            {
                // The first matching row is returned, or null when none matches.
                list = GetConnection.Query<SSDependencyControls>("Select * From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
            }
            if (list.Count > 0)
            {
                return list[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Fills "ctrlId" and "controlLoadFrom" for the top-level control. With no row they are "0"
        /// and null. A failure is reported and leaves the dictionary empty or partly filled.
        /// </summary>
        public Dictionary<string, string> GetSSParentControlInfo(string ctrlName)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            Dictionary<string, string> dict = new Dictionary<string, string>();
            try
            {
                string loadfrom;
                int ctrlId;
                lock (GetConnection)
                {
                    loadfrom = GetConnection.ExecuteScalar<string>("Select ControlLoadFrom From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);
                    ctrlId = GetConnection.ExecuteScalar<int>("Select ControlId From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);
                }
                dict.Add("ctrlId", Convert.ToString(ctrlId));
                dict.Add("controlLoadFrom", loadfrom);
                
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                Logger.Print(ex.Message, "GetSSParentControlInfo");
            }
            return dict;
        }

        
        /// <summary>
        /// Child counterpart of GetSSParentControlInfo, giving the same ("0", null) pair when
        /// nothing matches. Failures here are only logged through Logger.Print, not sent with
        /// Debug.SendToServer.
        /// </summary>
        public Dictionary<string, string> GetSSChildControlInfo(string ctrlName, string parentCtrlName,string parentCtrlVal)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            parentCtrlName = parentCtrlName.Replace("mandatory", "");            
            Dictionary<string, string> dict = new Dictionary<string, string>();
            try
            {
                string loadfrom;
                int ctrlId;
                lock (GetConnection)
                {
                    loadfrom = GetConnection.ExecuteScalar<string>("Select ControlLoadFrom From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
                    ctrlId = GetConnection.ExecuteScalar<int>("Select ControlId From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
                }
                dict.Add("ctrlId", Convert.ToString(ctrlId));
                dict.Add("controlLoadFrom", loadfrom);

            }
            catch (Exception ex)
            {
                Logger.Print(ex.Message, "GetSSChildControlInfo");
            }
            return dict;
        }


        /// <summary>
        /// Builds value-to-text option pairs from the first top-level row. It splits ControlText
        /// and ControlValue on commas and pairs them by index, and the first occurrence of a
        /// repeated value wins.
        /// </summary>
        public Dictionary<string, string> GetSSParentControlDataFromLocal(string ctrlName)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            Dictionary<string, string> locallyStoredData = new Dictionary<string, string>();
            try
            {
                List<SSDependencyControls> list;
                // Read before the query, because the level decides whether work-from-home options
                // are kept.
                string emplevel = EmployeeData.GetInstance().Level;
                int isWFHUser = 0;
                lock (GetConnection)
                {
                    list = GetConnection.Query<SSDependencyControls>("Select * From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName='parent'", ctrlName);
                }
                if (list.Count > 0)
                {
                    SSDependencyControls ssd = list[0];
                    string[] texts = ssd.ControlText.Split(',');
                    string[] values = ssd.ControlValue.Split(',');
                    // Filtering applies only when the option texts contain "wfh" in any letter
                    // case. Levels in the list below keep every option. Any other level, including
                    // a null one, drops options whose value contains "wfh". Example: texts
                    // "Office,WFH" with values "off,wfh" give {off: Office} for level L2 and {off:
                    // Office, wfh: WFH} for L6.
                    if (ssd.ControlText.ToLower().IndexOf("wfh") > -1)
                    {
                        if ((emplevel == "L5" || emplevel == "L6" || emplevel == "L7" || emplevel == "L8" || emplevel == "L9" || emplevel == "L10" || emplevel == "I4" || emplevel == "I5" || emplevel == "I6" || emplevel == "I7" || emplevel == "M3" || emplevel == "M4" || emplevel == "M5" || emplevel == "M6")||emplevel=="VP")
                        {
                            isWFHUser = 0;
                        }
                        else
                        {
                            isWFHUser = 1;
                        }
                    }
                    else
                    {
                        isWFHUser = 0;
                    }
                    if (isWFHUser == 1)
                    {
                        // Index i runs over the texts. If ControlValue has fewer entries, GetValue
                        // throws and the catch returns the pairs added so far.
                        for (int i = 0; i < texts.Length; i++)
                        {
                            if (!locallyStoredData.ContainsKey(Convert.ToString(values.GetValue(i))) && Convert.ToString(values.GetValue(i)).ToLower().IndexOf("wfh") < 0)
                            {
                                locallyStoredData.Add(Convert.ToString(values.GetValue(i)), Convert.ToString(texts.GetValue(i)));
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < texts.Length; i++)
                        {
                            if (!locallyStoredData.ContainsKey(Convert.ToString(values.GetValue(i))))
                            {
                                locallyStoredData.Add(Convert.ToString(values.GetValue(i)), Convert.ToString(texts.GetValue(i)));
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // A null ControlText or ControlValue also ends here, giving an empty result.
                Debug.SendToServer(ex);
                Logger.Print(ex.Message, "GetSSParentControlDataFromLocal");
            }
            return locallyStoredData;
        }


        /// <summary>
        /// Child options also accept a 'service' ParentControlValue. The same
        /// comma-list pairing and first-duplicate-wins rule apply, without WFH filtering.
        /// </summary>
        public Dictionary<string, string> GetSSChildControlDataFromLocal(string ctrlName,string parentCtrlName,string parentCtrlVal)
        {
            ctrlName = ctrlName.Replace("mandatory", "");
            parentCtrlName = parentCtrlName.Replace("mandatory", "");
            Dictionary<string, string> locallyStoredData = new Dictionary<string, string>();
            try
            {
                List<SSDependencyControls> list;
                lock (GetConnection)
                {
                    list = GetConnection.Query<SSDependencyControls>("Select * From [SSDependencyControls] where ControlLoadFrom!='visible' and ControlName=? and ParentControlName=? and (ParentControlValue=? or ParentControlValue='service')", ctrlName, parentCtrlName, parentCtrlVal);
                }
                if (list.Count > 0)
                {
                    // Entries of ControlValue past the length of ControlText are ignored: texts
                    // "A,B" with values "1,2,3" yield {1: A, 2: B}. Fewer values than texts make
                    // GetValue throw, and the catch returns the pairs added so far.
                    SSDependencyControls ssd = list[0];
                    string[] texts = ssd.ControlText.Split(',');
                    string[] values = ssd.ControlValue.Split(',');
                    for (int i = 0; i < texts.Length; i++)
                    {
                        if (!locallyStoredData.ContainsKey(Convert.ToString(values.GetValue(i))))
                        {
                            locallyStoredData.Add(Convert.ToString(values.GetValue(i)), Convert.ToString(texts.GetValue(i)));
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                Logger.Print(ex.Message, "GetSSChildControlDataFromLocal");
            }
            return locallyStoredData;
        }
    }

}
