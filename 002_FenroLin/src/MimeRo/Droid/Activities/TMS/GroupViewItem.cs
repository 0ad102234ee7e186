/*
 * Group view item with three string properties: LIcon, LValue and RValue.
 */
namespace MimeRo.Droid.Activities.TMS
{
    public interface GroupViewItem
    {
        string LIcon { get; set; }
        string LValue { get; set; }
        string RValue { get; set; }
    }
}
