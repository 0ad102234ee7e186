namespace FenroLin.Models
{
    /// <summary>A list item keyed by a unique value.</summary>
    public interface IListViewModel
    {
        int UniqueValue { get; }
    }

    /// <summary>The in-memory side of a paged list; told when a fetch starts and ends.</summary>
    public interface IMemoryDataSource
    {
        void FetchStarted();
        void FetchCompleted();
        void FetchFailed();
    }

    /// <summary>The side of a paged list that loads more items.</summary>
    public interface IAbstractDataSource
    {
        void LoadMore(int lastItem);
    }
}

namespace FenroLin
{
    public interface IListViewItem
    {
    }

    public interface IListViewItemsCollection
    {
    }
}

namespace FenroLin.UIControls
{
    /// <summary>What a referral campaign row shows.</summary>
    public interface IMyRefCampaignListView
    {
        string RoleTitle { get; }
        string JobLocation { get; }
        string Experience { get; }
        string CampagnCreatedDate { get; }
        string CampaignIcon { get; }
    }
}
