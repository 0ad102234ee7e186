/*
 * Holds IListViewItem entries as an ObservableCollection and, besides its usual change
 * notifications, lets callers fire one extra CollectionUpdated event on demand.
 */
using System;
using System.Collections.ObjectModel;

namespace FenroLin
{
	public class ListViewItemsCollectionUpdatedEventArgs : EventArgs
	{
		public IListViewItem updatedItem;
		public int Index;
		public delegate void CollectionUpdatedDelegate (ListViewItemsCollectionUpdatedEventArgs args);
	}

	public class ListViewItemsCollection : ObservableCollection<IListViewItem>, IListViewItemsCollection
	{
		public event ListViewItemsCollectionUpdatedEventArgs.CollectionUpdatedDelegate CollectionUpdated;

		public ListViewItemsCollection()
		{
			
		}

		/// <summary>
		/// Handlers receive null instead of an args object, so they must not read updatedItem or
		/// Index.
		/// </summary>
		public void NotifyCollectionUpdated()
		{
			if(CollectionUpdated != null)
			{
				this.CollectionUpdated.Invoke(null);
			}
		}
	}
}
