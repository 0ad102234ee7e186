/*
 * Callback contract whose single member is the OnLogOUT method.
 */
namespace FenroLin.ViewControllers.Selfserve.WFH
{
    public interface ILogOUTCallback
    {
        void OnLogOUT();
    }
}
