namespace FenroLin.Models
{
    /// <summary>A list item keyed by a unique value.</summary>
    public interface IListViewModel
    {
        int UniqueValue { get; }
    }

    /// <summary>The in-memory side of a paged list; told when a fetch starts.</summary>
    public interface IMemoryDataSource
    {
        void FetchStarted();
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
    public interface IMyRefCampaignListView
    {
    }
}
