/*
 * Holds two action-name strings, each equal to its field name.
 */
namespace FenroLin
{
	public static class LocaNotificationActions
    {
        public static readonly string SaveNSStarted = "SaveNSStarted";
        public static readonly string SaveNSSuccess = "SaveNSSuccess";

    }
}
