/*
 * Base for server-backed sources: LoadMore signals a fetch start to the memory source, and
 * subclasses implement FetchData.
 */
using FenroLin.SQLiteTables;

namespace FenroLin.Models
{
    public abstract class ServerDataSource<T> : IAbstractDataSource
    {
        protected IMemoryDataSource memoryDataSource { get; set; }
        public void LoadMore(int lastItem)
        {
            memoryDataSource.FetchStarted();
        }
        protected abstract T FetchData(int lastItem);
    }
}
