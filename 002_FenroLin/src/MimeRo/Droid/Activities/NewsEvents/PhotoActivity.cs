namespace MimeRo.Droid.Activities.NewsEvents
{
    public delegate void PhotoActionsHandler(object sender, PhotoActionsArgs args);

    /// <summary>
    /// Like is the zero value; member order fixes the numbers, so add new actions at the end.
    /// </summary>
    public enum PhotoActions
    {
        Like,
        Approve,
        Rejecte,
        Delete
    }
}
