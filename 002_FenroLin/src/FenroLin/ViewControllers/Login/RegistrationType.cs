/*
 * Distinguishes the two registration types, Login and Register.
 */
namespace FenroLin.ViewControllers.Login
{
    public enum RegistrationType
    {
        Login,
        Register,
    }
}
