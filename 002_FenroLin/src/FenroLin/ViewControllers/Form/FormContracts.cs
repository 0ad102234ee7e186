namespace FenroLin.ViewControllers.Form
{
    /// <summary>
    /// A view that rebuilds itself when a sibling it depends on changes.
    /// </summary>
    public interface IFormRefreshDependentView
    {
        void RefreshDependentView(IFormView sender, JsonForm form);
    }

    /// <summary>
    /// A view whose selection replaces the rows laid out after it.
    /// </summary>
    public interface IDecendentsChildsLayoutReOrder
    {
        event JsonForm.LayoutOrderEventArgs UpdateDecendentsChildsLayoutOrder;
    }

    public enum Family
    {
        Parent
    }

    public enum DataSource
    {
        Local
    }
}

namespace MimeRo.Droid.Activities.Utility
{
    /// <summary>
    /// A file picked in an upload control (restored ones have only a name).
    /// </summary>
    public class SelectedFile
    {
        public string FileName { get; set; }
        public System.IO.Stream FileData { get; set; }
        public string FilePath { get; set; }
        public bool HideImage { get; set; }
    }
}
