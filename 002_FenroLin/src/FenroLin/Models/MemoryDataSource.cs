/*
 * Keeps loaded list items in memory, ordered by each item's UniqueValue, and tells listeners when
 * items are inserted and when loading starts or ends. Paging requests go out through LoadMore to
 * the abstract data source. Fetch progress comes back through the FetchStarted, FetchCompleted and
 * FetchFailed calls.
 */
using MimeRo.Models;
using FenroLin.SQLiteTables;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenroLin.Models
{
    public abstract class MemoryDataSource<T> : IMemoryDataSource where T : IListViewModel
    {
        public event Action DataUpdated;
        public event Action DataInserted;
        public event Action DataDeleted;
        public event Action BeginLoading;
        public event Action EndLoading;
        private IAbstractDataSource abstractDataSource { get; set; }
        private object obj = new object();
        /// <summary>
        /// Keyed by UniqueValue, so Read's index follows key order, not insert order: after
        /// inserting keys 30, 10 and 20, Read(0) returns the item keyed 10.
        /// </summary>
        private SortedList<int, T> data = new SortedList<int, T>();

        public int Length
        {
            get
            {
                int length = 0;
                lock (obj)
                {
                    length = data.Count;
                }
                return length;
            }
        }
        public void Insert(T item)
        {
            lock (obj)
            {
                // SortedList.Add throws ArgumentException for a UniqueValue that is already
                // present, and then no event is raised.
                data.Add(item.UniqueValue, item);
            }
            DataInserted?.Invoke();
        }
        public T Read(int index)
        {
            KeyValuePair<int, T> kv;
            lock (obj)
            {
                kv = data.ElementAt(index);
            }
            return kv.Value;
        }

        public void LoadMore(int lastItem = 0)
        {
            abstractDataSource.LoadMore(lastItem);
        }

        #region FetchStates
        public void FetchStarted()
        {
            BeginLoading?.Invoke();
        }
        public void FetchCompleted()
        {
            EndLoading?.Invoke();
        }

        public void FetchFailed()
        {
            EndLoading?.Invoke();
        }
        #endregion
    }
}
