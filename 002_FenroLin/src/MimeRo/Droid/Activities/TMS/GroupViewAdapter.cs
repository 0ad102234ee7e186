/*
 * Grouped-list adapter contract that gives group and per-group item counts, item and header views,
 * and per-group header padding.
 */
using Android.Views;

namespace MimeRo.Droid.Activities.TMS
{
    public interface GroupViewAdapter
    {

        int NoOfGroups();

        int NoOfItemsInGroups(int group);

        View GetView(int group, int position);

        int GetGroupHeaderTopPadding(int group);

        bool HeaderPaddingRequired(int group);

        View GetGroupHeaderView(int group);
    }
}
