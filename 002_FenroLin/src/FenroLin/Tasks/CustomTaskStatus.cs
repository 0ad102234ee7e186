namespace FenroLin.Tasks
{
    /// <summary>
    /// What a task reports to its StatusListener, and the outcome kept in its Result.
    /// </summary>
    public enum CustomTaskStatus
    {
        Started,
        Running,
        Success,
        SuccessFailed,
        Failed,
        Exception,
        NoConectivity,
        RefreshData,
        Ended
    }

    /// <summary>
    /// A task that can be started with its input and optional extras.
    /// </summary>
    public interface ICustomTask<T1>
    {
        void Execute(T1 input, System.Collections.Generic.Dictionary<string, object> extras = null);
    }

    /// <summary>
    /// A task that decides for itself whether it has to run now (e.g. once a day).
    /// </summary>
    public interface ITaskExecutionValid
    {
        bool isExecutionRequired();
    }
}
