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

    public interface ICustomTask<T1>
    {
    }

    /// <summary>
    /// A task that decides for itself whether it has to run now (e.g. once a day).
    /// </summary>
    public interface ITaskExecutionValid
    {
        bool isExecutionRequired();
    }
}
