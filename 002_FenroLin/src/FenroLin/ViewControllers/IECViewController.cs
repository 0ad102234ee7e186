namespace FenroLin.ViewControllers
{
    /// <summary>
    /// A screen part that sets itself up and down and shows or hides its loading state.
    /// </summary>
    public interface IECViewController
    {
        void InitializeViewController();
        void DeInitializeViewController();
        void ShowLoading();
        void HideLoading();
    }
}
