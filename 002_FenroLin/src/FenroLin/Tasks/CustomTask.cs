/*
 * Provides the base for tasks that run one job on an input of type T1 and expose an outcome of
 * type T2 through Result. Execute stores the input and extras, marks Result as Started and tells
 * StatusListener, runs the subclass's Job, then tells the listener Ended. A subclass reports its
 * own outcome from inside Job through NotifyTaskStatusToObserver. ExecuteIfRequired runs the job
 * on the calling thread or on the thread pool, and skips both when isExecutionRequired returns
 * false. The listener thus sees Started, any statuses Job reports, then Ended, unless Job throws.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Utils;

namespace FenroLin.Tasks
{
    /// <summary>
    /// Outcome holder shared between a task and its caller: a Status, an optional Message, and Data
    /// of the result type.
    /// </summary>
    public class CustomTaskResult<T>
    {
        public string? Message { get; set; }
        public CustomTaskStatus Status { get; set; }
        public T? Data { get; set; }
    }

    public abstract class CustomTask<T1, T2> : ICustomTask<T1>, ITaskExecutionValid
    {
        /// <summary>
        /// Both constructors create this, so it is never null at the start. Subclasses may fill it
        /// or replace it whole during Job.
        /// </summary>
        public CustomTaskResult<T2> Result;
        public Dictionary<string, object>? Extras;
        /// <summary>
        /// Called with the task and each status, on whichever thread runs Execute.
        /// </summary>
        public Action<CustomTask<T1, T2>, CustomTaskStatus>? StatusListener;
        protected CustomTask<T1, T2>? ParentTask { get; set; }
        protected System.Threading.Tasks.Task? task;
        public T1? Input { get; set; }


        public CustomTask(CustomTask<T1, T2>? parentTask)
        {
            ParentTask = parentTask;
            Result = new CustomTaskResult<T2>();
        }

        /// <summary>
        /// Returns the extra stored under key, cast to T. A missing key throws
        /// NoKeyAvailableException, and a value of another type throws InvalidCastException from
        /// the cast. It reads Extras, which Execute sets, so it is meant for use during or after
        /// Execute.
        /// </summary>
        public T GetValueOfKey<T>(string key)
        {
            if (Extras.TryGetValue(key, out object retVal))
            {
                return (T)retVal;
            }
            else
            {
                throw new NoKeyAvailableException(key);
            }
        }

        public CustomTask()
        {
            Result = new CustomTaskResult<T2>();
        }
        public virtual CustomTaskStatus ExecutionResult()
        {
            return Result.Status;
        }

        public virtual bool isExecutionRequired()
        {
            return true;
        }

        /// <summary>
        /// The default isExecutionRequired returns true, so this runs on every call unless a
        /// subclass overrides it.
        /// </summary>
        public virtual void ExecuteIfRequired(T1? input, Dictionary<string, object>? extras = null, bool newThread = false)
        {
            var isExecutionRequired = this.isExecutionRequired();
            if (isExecutionRequired)
            {
                if (newThread)
                {
                    ExecuteinThreadPool(input, extras);
                }
                else
                {
                    Execute(input, extras);
                }
            }
        }


        protected abstract void Job(T1? input, Dictionary<string, object>? extras);
        public virtual void Execute(T1? input, Dictionary<string, object>? extras = null)
        {
            Input = input;
            Extras = extras;
            ExecutionStarted();
            Job(input, extras);
            ExecutionEnded();
        }

        /// <summary>
        /// Starts Execute on a thread-pool task and returns at once, keeping the handle in task.
        /// Any exception, including one from Job, is sent to the server instead of being rethrown,
        /// and Ended is then not reported.
        /// </summary>
        public virtual void ExecuteinThreadPool(T1? input, Dictionary<string, object>? extras = null)
        {
            task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    Execute(input, extras);
                }
                catch (Exception e)
                {
                    Debug.SendToServer(e);
                }
            });
        }

        protected virtual string GetClassName()
        {
            return GetType().Name;
        }
        protected abstract string GetGAAction();
        private void ExecutionStarted()
        {
            // ExecutionResult reads this field, so it shows Started until Job writes Result.Status
            // or replaces Result.
            Result.Status = CustomTaskStatus.Started;
            NotifyTaskStatusToObserver(CustomTaskStatus.Started);
        }

        private void ExecutionEnded()
        {
            NotifyTaskStatusToObserver(CustomTaskStatus.Ended);
        }

        protected virtual void SaveTaskStatusInSyncTable(AbstractConnection obj)
        {
            // Records a sync row with the connection's sync id and table name and the current time
            // as converted by TimeConversions, then saves it.
            SyncTablesInfo modelObj = new SyncTablesInfo();

            modelObj.SyncId = obj.GetSyncId();
            modelObj.SyncTable = obj.GetSyncTableName();
            modelObj.SyncDate = TimeConversions.CovertToLocalTimezone(DateTime.Now);

            modelObj.SaveSyncInfo();
        }

        protected void NotifyTaskStatusToObserver(CustomTaskStatus status)
        {
            if (StatusListener != null)
            {
                StatusListener.Invoke(this, status);
            }
        }

        /// <summary>
        /// Empty hook with the listener's signature, which subclasses may override.
        /// </summary>
        protected virtual void ResultCallback(CustomTask<T1, T2> task, CustomTaskStatus status) { }
    }
}
