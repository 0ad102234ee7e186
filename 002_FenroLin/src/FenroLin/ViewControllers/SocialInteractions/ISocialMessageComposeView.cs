/*
 * Compose-view contract with one Reset method taking a clearText flag.
 */
namespace FenroLin.ViewControllers.SocialInteractions
{
    public interface ISocialMessageComposeView
    {
        void Reset(bool clearText);
    }
}
