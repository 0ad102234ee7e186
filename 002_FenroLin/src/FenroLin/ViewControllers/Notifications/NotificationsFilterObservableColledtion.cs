/*
 * Keeps a list of FilterSection objects that can be observed, with two add methods that take a
 * lock and then raise one CollectionUpdated event per call. The lock is static, so it is shared by
 * every instance. Any exception while adding is sent to Debug.SendToServer and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FenroLin.Exceptions;
using MimeRo.Models;

namespace FenroLin.ViewControllers.Notifications
{
    public class NotificationsFilterObservableColledtion:ObservableCollection<FilterSection>
    {
        public NotificationsFilterObservableColledtion()
        {
        }

        public event Action CollectionUpdated;
        private void NotifyCollectionUpdated()
        {
            CollectionUpdated?.Invoke();
        }

        /// <summary>
        /// This lock guards only AddItems and AddItem. Calling the base Add, Remove or Clear
        /// directly bypasses it.
        /// </summary>
        private static object obj = new object();
        public void AddItems(List<FilterSection> items)
        {
            try
            {
                lock (NotificationsFilterObservableColledtion.obj)
                {
                    foreach (FilterSection n in items)
                    {
                        Add(n);
                    }
                    // The event is raised once for the whole batch, while the lock is still held.
                    // The base CollectionChanged event still fires once for each Add.
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        public void AddItem(FilterSection item)
        {
            try
            {
                lock (NotificationsFilterObservableColledtion.obj)
                {
                    Add(item);
                    NotifyCollectionUpdated();
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
