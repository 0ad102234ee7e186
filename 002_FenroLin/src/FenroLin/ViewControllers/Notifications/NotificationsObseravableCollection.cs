/*
 * Wraps a private observable list of notifications behind a static lock, so callers reach it only
 * through index, id and selection methods. Selection, read state and deletes match items by
 * NRIUMDeviceMappingId, while inserts check for duplicates by NotificationRequestId. Most changes
 * raise CollectionUpdated after the lock is released. Clear and InsertItemAt raise nothing, and
 * methods that take fullRefreshRequired raise the event only when it is true. UpdateCollectionWith
 * applies change events from storage, keeps the list in descending NotificationRequestId order,
 * and posts the event to the main looper. Most methods log errors through Debug.SendToServer and
 * return a default value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenroLin.Exceptions;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Notifications
{
    public class NotificationsObseravableCollection
    {
        /// <summary>
        /// Holds the list in descending NotificationRequestId order, which is the order SearchIndex
        /// assumes when placing inserts.
        /// </summary>
        private ObservableCollection<AbstractNotification> data = new ObservableCollection<AbstractNotification>();
        /// <summary>
        /// This filter is shared by SearcjItems, which sets its SearchString, and by
        /// UpdateCollectionWith, which uses it to decide which change events and items apply.
        /// </summary>
        public FilterSection Filter = FilterFactory.GetAllNotificationsOf(NotificationCategory.NotificationsInfo, MimeRo.Models.Filter.ALL);
        public NotificationsInfo EmptyObj = new NotificationsInfo();
        /// <summary>
        /// The lock is static, so every instance of this class serializes on the same object.
        /// </summary>
        private static object obj = new object();

        public event Action CollectionUpdated;
        private void NotifyCollectionUpdated()
        {
            CollectionUpdated?.Invoke();
        }

        public int GetIndexOf(AbstractNotification obj)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    return data.IndexOf(obj);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                // An exception returns 0, which is a valid index. A missing item returns -1 from
                // IndexOf.
                return default;
            }
        }

        public void AddItems(List<AbstractNotification> items)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    foreach (AbstractNotification n in items)
                    {
                        data.Add(n);
                    }
                }
                // The event is raised after the lock is released, so handlers can call back into
                // this class without holding it.
                NotifyCollectionUpdated();
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        public void AddItem(AbstractNotification item)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    data.Add(item);
                }
                NotifyCollectionUpdated();
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Has no try block, so an index out of range throws ArgumentOutOfRangeException from
        /// ElementAt straight to the caller.
        /// </summary>
        public AbstractNotification GetItem(int index)
        {
            AbstractNotification item;
            lock (NotificationsObseravableCollection.obj)
            {
                item = data.ElementAt(index);
            }
            return item;
        }

        public int GetItemIndex(int nriDeviceMappingId)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    // The list is copied so that List.FindIndex can be used. It returns the first
                    // match, or -1 when no item has the id.
                    return data.ToList().FindIndex(x => x.NRIUMDeviceMappingId.Equals(nriDeviceMappingId));
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                return default;
            }
        }

        /// <summary>
        /// Does not read or change the in-memory list. It queries through AbstractNotification
        /// using the shared Filter. A null searchString throws here, because there is no catch.
        /// </summary>
        public List<AbstractNotification> SearcjItems(string searchString)
        {
            // Apostrophes are removed before the query. The new search string stays on Filter for
            // later UpdateCollectionWith checks.
            Filter.SearchString = searchString.Replace("'", "");
            AbstractNotification item = new AbstractNotification();
            return item.GetFilteredListViewNotifications<AbstractNotification>(Filter);
        }

        public int GetCount()
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    return data.Count();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                return default;
            }
        }

        /// <summary>
        /// A bad index is caught and logged, and then no event is raised.
        /// </summary>
        public void UpdateContentAtIndex(int index, string content)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    data.ElementAt(index).NotificationContent = content;
                }
                NotifyCollectionUpdated();
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Has no try block. If no item has the id, First throws InvalidOperationException to the
        /// caller and no event is raised.
        /// </summary>
        public void UpdateContentAtID(string content, int NRIUMDeviceMappingId)
        {
            lock (NotificationsObseravableCollection.obj)
            {
                data.Where(x => x.NRIUMDeviceMappingId == NRIUMDeviceMappingId).First().NotificationContent = content;
            }
            NotifyCollectionUpdated();
        }

        public void RemoveSelectedItems(bool fullRefreshRequired)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    // The selected items are copied to a list first, because removing from data
                    // while the Where query enumerates it would throw for a modified collection.
                    foreach (AbstractNotification n in data.Where(x => x.Selected).ToList())
                    {
                        data.Remove(n);
                    }
                }
                if (fullRefreshRequired)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Returns the mapping ids of the selected items, or an empty list if the query fails.
        /// </summary>
        public List<int> GetSelectedNS()
        {
            List<int> selectedNSIDs = new List<int>();
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    selectedNSIDs = data.Where(x => x.Selected).Select(x => x.NRIUMDeviceMappingId).ToList();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
            return selectedNSIDs;
        }

        /// <summary>
        /// First throws when no item has the id. The exception is caught and logged. No event is
        /// raised either way.
        /// </summary>
        public void SetSelectedNS(int selecteItem)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    AbstractNotification item = data.Where(x => x.NRIUMDeviceMappingId == selecteItem).First();
                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Raises no CollectionUpdated event, so the caller must refresh the view itself.
        /// </summary>
        public void Clear()
        {
            lock (NotificationsObseravableCollection.obj)
            {
                data.Clear();
            }
        }

        public void ReadOrUnreadSelectedItems(int flag)
        {
            try
            {
                IEnumerable<AbstractNotification> selectedItems;
                lock (NotificationsObseravableCollection.obj)
                {
                    // This query is deferred. Count() below runs it again outside the lock, and
                    // since setting IsRead leaves Selected unchanged, it normally finds the same
                    // items.
                    selectedItems = data.Where(x => x.Selected);
                    foreach (AbstractNotification item in selectedItems)
                    {
                        item.IsRead = flag;
                    }
                }

                // The event fires only when at least one item is selected. It does not check
                // whether IsRead actually changed.
                if (selectedItems.Count() > 0)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Same as the one-argument overload, but the event also requires fullRefreshRequired.
        /// </summary>
        public void ReadOrUnreadSelectedItems(int flag, bool fullRefreshRequired)
        {
            try
            {
                IEnumerable<AbstractNotification> selectedItems;
                lock (NotificationsObseravableCollection.obj)
                {
                    selectedItems = data.Where(x => x.Selected);
                    foreach (AbstractNotification item in selectedItems)
                    {
                        item.IsRead = flag;
                    }
                }

                if (fullRefreshRequired && selectedItems.Count() > 0)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        public void ClearSelectedStatus(bool fullRefreshRequired)
        {
            try
            {
                IEnumerable<AbstractNotification> selectedItems;
                lock (NotificationsObseravableCollection.obj)
                {
                    // The ToList snapshot is needed. A deferred query would be run again by
                    // Count() after Selected was cleared, find nothing, and suppress the event.
                    selectedItems = data.Where(x => x.Selected).ToList();
                    foreach (AbstractNotification item in selectedItems)
                    {
                        item.Selected = false;
                    }
                }

                if (fullRefreshRequired && selectedItems.Count() > 0)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        public void ClearSelectedStatus()
        {
            try
            {
                IEnumerable<AbstractNotification> selectedItems;
                lock (NotificationsObseravableCollection.obj)
                {
                    selectedItems = data.Where(x => x.Selected).ToList();
                    foreach (AbstractNotification item in selectedItems)
                    {
                        item.Selected = false;
                    }
                }

                if (selectedItems.Count() > 0)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Marks every unselected item as selected and raises the event only if at least one item
        /// changed.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                IEnumerable<AbstractNotification> selectedItems;
                lock (NotificationsObseravableCollection.obj)
                {
                    // The snapshot holds only the items that change, for the same reason as in
                    // ClearSelectedStatus. Run again afterwards, the query would be empty.
                    selectedItems = data.Where(x => !x.Selected).ToList();
                    foreach (AbstractNotification item in selectedItems)
                    {
                        item.Selected = true;
                    }
                }

                if (selectedItems.Count() > 0)
                {
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Returns false both for an unselected item and for an index out of range.
        /// </summary>
        public bool GetSelectedState(int index)
        {
            try
            {
                bool item;
                lock (NotificationsObseravableCollection.obj)
                {
                    item = data.ElementAt(index).Selected;
                }
                return item;
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                return false;
            }
        }

        /// <summary>
        /// Clears the item's selection before inserting it and raises no event. An index greater
        /// than Count throws inside Insert, and the exception is caught and logged.
        /// </summary>
        public void InsertItemAt(int index, AbstractNotification ns)
        {
            try
            {
                lock (NotificationsObseravableCollection.obj)
                {
                    ns.Selected = false;
                    data.Insert(index, ns);
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Binary search over ids sorted in descending order. It returns the matching index, or
        /// else the index of the last element greater than searchElement, which is -1 when there is
        /// none. For example, [9,7,3] with 5 gives 1, with 10 gives -1, and with 1 gives 2.
        /// </summary>
        private static int SearchIndex(List<int> data, int searchElement)
        {
            int startindex = 0;
            int endindex = data.Count - 1;
            while (startindex <= endindex)
            {
                int mid = (startindex + endindex) / 2;
                // A smaller value lies further toward the end of a descending list, so the search
                // moves right.
                if (searchElement < data[mid])
                {
                    startindex = mid + 1;
                }
                else if (searchElement > data[mid])
                {
                    endindex = mid - 1;
                }
                else
                {
                    return mid;
                }
            }
            // The loop ends with endindex one position before startindex. That is the last slot
            // holding a larger id, so inserting at endindex + 1 keeps the order.
            return endindex;
        }

        /// <summary>
        /// Applies a change event from local storage. List changes are made under the lock and the
        /// event is posted to the main looper, because the observable collection drives the UI.
        /// With no app context or looper, nothing is posted.
        /// </summary>
        public void UpdateCollectionWith(NotificationChange change, object extras)
        {
            try
            {
                // Stays null when there is no context or looper. The Insert branch then adds
                // nothing, and no case posts the event.
                Android.OS.Handler handler = null;
                if (CustomApplication.AppContext != null)
                {
                    var Looper = CustomApplication.AppContext.MainLooper;
                    if (Looper != null)
                        handler = new Android.OS.Handler(Looper);
                }

                // Changes to a table other than the one shown are ignored, except an archive
                // Delete, which removes the archived row from the inbox.
                if (Filter.Category != NotificationCategory.All && change.Table != Filter.Category
                    && (change.Table != NotificationCategory.NotificationsArchiveInfo || change.Action != NSActions.Delete))
                    return;
                switch (change.Action)
                {
                    // Items in extras are localized, checked against Filter, and skipped if their
                    // NotificationRequestId is already present. The rest are placed by
                    // SearchIndex.
                    case NSActions.Insert:
                        lock (NotificationsObseravableCollection.obj)
                        {
                            // If extras is not a List of AbstractNotification, list is null and
                            // the foreach throws. The outer catch logs it and nothing is posted.
                            var list = extras as List<AbstractNotification>;
                            foreach (AbstractNotification item in list)
                            {
                                // Runs on every incoming item, including ones the filter then
                                // rejects, and it changes the caller's objects in place.
                                item.CreatedAt = item.CreatedAt.ToLocalTime();
                                // Only a return value of exactly 1 counts as a match for the
                                // current filter.
                                if (item.NotificationIsValidInPresentFilter(Filter, item.NRIUMDeviceMappingId) == 1)
                                {
                                    if (!data.Any(x => x.NotificationRequestId == item.NotificationRequestId))
                                    {
                                        var result = SearchIndex(data.Select(x => x.NotificationRequestId).ToList(), item.NotificationRequestId);
                                        // Three placements follow. A result of Count - 1 means
                                        // every id is larger, so the item is appended. A result
                                        // from 0 to Count - 2 inserts after that slot. A result of
                                        // -1, which includes an empty list, inserts at the front.
                                        // For example, [9,7,3] with 5 inserts at 2.
                                        if (result >= 0 && result == data.Count - 1)
                                        {
                                            if (!data.Any(x => x.NotificationRequestId == item.NotificationRequestId))
                                            {
                                                // The add runs inside this lock.
                                                if (handler != null)
                                                    data.Add(item); }
                                        }
                                        else if (result >= 0 && result < data.Count)
                                        {
                                            if (!data.Any(x => x.NotificationRequestId == item.NotificationRequestId))
                                            {
                                                if (handler != null)
                                                    data.Insert(result + 1, item); }
                                        }
                                        else if (result == -1)
                                        {
                                            if (!data.Any(x => x.NotificationRequestId == item.NotificationRequestId))
                                            {
                                                if (handler != null)
                                                    data.Insert(0, item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The event is posted even when no item was added, and it runs later on
                        // the main thread, after the lock is released.
                        if (handler != null)
                            handler.Post(() => { NotifyCollectionUpdated(); });
                        break;
                    case NSActions.Read:
                        lock (NotificationsObseravableCollection.obj)
                        {
                            // extras carries the NRIUMDeviceMappingId values to mark. Ids not in
                            // the list are skipped, and only the first item with each id is
                            // updated.
                            var readlist = extras as List<int>;
                            foreach (int i in readlist)
                            {
                                var targetItem = data.Where(x => x.NRIUMDeviceMappingId == i);
                                if (targetItem.Count() > 0)
                                {
                                    var item = targetItem.First();
                                    item.IsRead = 1;
                                }
                            }
                        }
                        if (handler != null)
                            handler.Post(() => { NotifyCollectionUpdated(); });
                        break;
                    case NSActions.UnRead:
                        lock (NotificationsObseravableCollection.obj)
                        {
                            var readlist = extras as List<int>;
                            foreach (int i in readlist)
                            {
                                var targetItem = data.Where(x => x.NRIUMDeviceMappingId == i);
                                if (targetItem.Count() > 0)
                                {
                                    var item = targetItem.First();
                                    item.IsRead = 0;
                                }
                            }
                        }
                        if (handler != null)
                            handler.Post(() => { NotifyCollectionUpdated(); });
                        break;
                    case NSActions.Delete:
                        lock (NotificationsObseravableCollection.obj)
                        {
                            // The removal uses the mapping id on the change itself, not on extras.
                            // This includes the archive delete that the earlier table check let
                            // through.
                            var olditems = data.Where(x => x.NRIUMDeviceMappingId == change.NRIUMDeviceMappingId).ToList();
                            try
                            {
                                if (olditems.Count() > 0)
                                {
                                    // Only the first match is removed, even if several items share
                                    // the id.
                                    data.Remove(olditems.ElementAt(0));
                                }
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                Debug.SendToServer(ex);
                            }
                        }
                        if (handler != null)
                            handler.Post(() => { NotifyCollectionUpdated(); });
                        break;
                    // Empties the list but still posts the event, so the view redraws empty.
                    case NSActions.DeleteAll:
                        lock (NotificationsObseravableCollection.obj)
                        {
                            data.Clear();
                        }
                        if (handler != null)
                            handler.Post(() => { NotifyCollectionUpdated(); });
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
