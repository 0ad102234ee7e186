/*
 * Keeps one saved state per log type, keyed by LogType, with a submitted date, a result and a
 * counter. An instance is built with its LogType and then filled from its row by LoadPreviousData.
 * SaveState writes it back, and DeleteState removes the row.
 */
using System;
using System.Collections.Generic;
using SQLite;
using System.Linq;
using FenroLin.Exceptions;

namespace FenroLin.SQLiteTables
{
    public class WFHState : AbstractConnection
    {
        public WFHState()
        {
        }

        public WFHState(int logType)
        {
            this.LogType = logType;
        }

        [PrimaryKey]
        public int LogType
        {
            get; set;
        }
        /// <summary>
        /// Stored as text. LoadPreviousData fills it with DateTime.MinValue formatted in the
        /// current culture when no row exists.
        /// </summary>
        public string SubmitedDate
        {
            get; set;
        }
        public int Result
        {
            get; set;
        }
        public int Counter
        {
            get; set;
        }

        public void SaveState()
        {
            lock (GetConnection)
            {
                var x = GetConnection.InsertOrReplace(this);
            }
        }

        public void DeleteState()
        {
            lock (GetConnection)
            {
                // Deletes by this instance's LogType, so the other fields do not need to match the
                // stored row.
                var x = (GetConnection.Execute("delete from WFHState where LogType = " + this.LogType));
            }
        }

        public WFHState GetByLogType(int id)
        {
            lock (GetConnection)
            {
                // sqlite-net's Get throws rather than returning null when no row has this key.
                return GetConnection.Get<WFHState>(id);
            }
        }

        /// <summary>
        /// Overwrites Result, SubmitedDate and Counter on this instance from the row with its
        /// LogType. LogType must be set first, for example through the int constructor.
        /// </summary>
        public void LoadPreviousData()
        {
            lock (GetConnection)
            {
                try
                {
                    List<WFHState> lst = GetConnection.Query<WFHState>("select * from WFHState ");
                    List<WFHState> listWorkLog = GetConnection.Query<WFHState>("select * from WFHState where LogType = " + this.LogType);
                    if (listWorkLog.Count != 0)
                    {
                        WFHState dataWfh = listWorkLog.First();
                        this.Result = dataWfh.Result;
                        this.SubmitedDate = dataWfh.SubmitedDate;
                        this.Counter = dataWfh.Counter;
                    }
                    else
                    {
                        // With no stored row, only SubmitedDate is changed, and Result and Counter
                        // keep their current values. The MinValue date marks that nothing was
                        // submitted yet.
                        this.SubmitedDate = DateTime.MinValue.ToString();
                    }
                }
                catch (Exception e)
                {
                    // Errors are reported and swallowed, so the instance may come back only partly
                    // filled.
                    Debug.SendToServer(e);
                }
            }
        }
    }
}
