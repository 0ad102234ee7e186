/*
 * Holds notification filter rows, where each row has a ParentVal and a toggle state. Rows with
 * ParentVal 0 stand apart from the rows that point to a parent value. The class saves one filter,
 * counts the child filters that are switched off, and lists the rows under a given parent value.
 * The Ignore properties are carried in memory only and never stored.
 */
using System;
using System.Collections.Generic;
using SQLite;
using MimeRo.Utils;
using FenroLin.Exceptions;

namespace FenroLin.SQLiteTables
{
    public class NotificationSettingFilter: AbstractConnection
    {
        public NotificationSettingFilter()
        {
        }

        [PrimaryKey]
        public int FilterId
        {
            get; set;
        }
        public string FilterText
        {
            get; set;
        }
        public string FilterImgFile
        {
            get; set;
        }
        public int ParentVal
        {
            get; set;
        }
        public int IsToggled
        {
            get; set;
        }

        /// <summary>
        /// None of the Ignore properties become table columns, so values set on them are lost after
        /// a save and reload.
        /// </summary>
        [Ignore]
        public int FenroLinId
        {
            get;
            set;
        }
        [Ignore]
        public string FenroLinKey
        {
            get;
            set;
        }

        [Ignore]
        public int DeviceId
        {
            get;
            set;
        }
        [Ignore]
        public string UserToken
        {
            get;
            set;
        }
        [Ignore]
        public List<NotificationSettingFilter> UpdatedFiltersList
        {
            get;
            set;
        }

        #region Save & Get Setting Filters
        /// <summary>
        /// Unlike the base Save, a failed write is reported and returned as 0 instead of being
        /// thrown.
        /// </summary>
        public int SaveNotificationsFilter(NotificationSettingFilter filter)
        {
            lock (GetConnection)
            {
                try
                {
                    return GetConnection.InsertOrReplace(filter);
                }
                catch (Exception es)
                {
                    Debug.SendToServer(es);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Counts the child filters (ParentVal not 0) that are switched off (IsToggled 0). With
        /// three such rows it returns 3, and with none it returns 0.
        /// </summary>
        public int GetSettingsFilterCount()
        {
            List<NotificationSettingFilter> nFilter = null;
            try
            {
                lock (GetConnection)
                {
                    nFilter = GetConnection.Query<NotificationSettingFilter>("Select IsToggled from [NotificationSettingFilter] where ParentVal != " + 0 + " and IsToggled = " + 0);
                }
            }
            catch(Exception e)
            {
                Debug.SendToServer(e);
                // On a failed first query, which includes a missing table, the table is created
                // and the query run again. This second attempt is outside the try, so an error
                // here reaches the caller.
                lock (GetConnection)
                {
                    GetConnection.CreateTable<NotificationSettingFilter>();
                    nFilter = GetConnection.Query<NotificationSettingFilter>("Select IsToggled from [NotificationSettingFilter] where ParentVal != " + 0 + " and IsToggled = " + 0);
                }
            }
            if (nFilter != null)
            {
                return nFilter.Count;
            }
            return 0;
        }

        public List<NotificationSettingFilter> GetSettingsFilterSectionsWhereParentValueIs(int parentValue)
        {
            lock (GetConnection)
            {
                // Only four columns are selected, so ParentVal in the returned objects stays 0
                // whatever is stored. parentValue is an int, so the concatenated SQL stays a plain
                // number.
                List<NotificationSettingFilter> nSections = GetConnection.Query<NotificationSettingFilter>("Select FilterId,FilterText,FilterImgFile,IsToggled from [NotificationSettingFilter] where ParentVal=" + parentValue
                );
                return nSections;
            }
        }
        #endregion
    }
}
