/*
 * Turns a stored time string into list-view display text, and defines two small shapes for an
 * asset action a user took: the chosen button's id, text and comments, and a button's id, text and
 * color.
 */
using System;

namespace FenroLin.Models.AssetManagement
{
    public static class stringExtensions
    {
        public static string ConvertToDisplayTime(this string time)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(time))
                {
                    return "-";
                }
                return FenroLin.Utils.TimeConversions.NSListViewTimeFormat(DateTime.Parse(time));
            }
            catch (Exception ex)
            {
                // Any failure, such as text DateTime.Parse cannot read, is reported through
                // SendToServer and shown as the same "-" used for blank input.
                FenroLin.Exceptions.Debug.SendToServer(ex);
                return "-";
            }
        }
    }

    public class AssetUserActionedInfo
    {
        public int ActionedButtonId { get; set; }
        public string ActionButtonText { get; set; }
        public string ActionComments { get; set; }
    }

    public class AssetUserActionedButtons
    {
        public int ActionedButtonId { get; set; }
        public string ActionButtonText { get; set; }
        public string ButtonColor { get; set; }
    }
}
