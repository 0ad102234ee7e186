/*
 * In-memory store for news and event items, backed by hash sets and a shared lock object. AddCells
 * replaces the whole set, AddCell adds one item, and ClearCells empties it. Each of these, and
 * like-status changes, raise CollectionUpdated afterwards. Lookups scan the set under the lock: by
 * NE_Id (throwing when absent), by position, or by Type_Id, where 1 means news and any other value
 * means event. FilterByNews and FilterByEvents rebuild their own sets on each call, while
 * FilterByID adds into the existing ones. NEMainInfo comes from another namespace, and duplicates
 * are judged by its equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.Exceptions;
using MimeRo.Models.NewsEvents;

namespace FenroLin.Models.NewsEvents
{
    /// <summary>
    /// Thrown by ItemByNE_ID when no item matches. The message appends the NE_Id it searched for,
    /// although the wording says index.
    /// </summary>
    class NewsEventNotAvailable : System.Exception
    {
        public NewsEventNotAvailable(int index) : base("No News Or Event at index" + index) 
        {
        }
    }

    public class NewsEventsCollection
    {
        /// <summary>
        /// Invoked synchronously on the thread that changed the collection. Every handler runs
        /// before the mutating method returns.
        /// </summary>
        public event Action CollectionUpdated;
        HashSet<NEMainInfo> data = new HashSet<NEMainInfo>();
        HashSet<NEMainInfo> news = new HashSet<NEMainInfo>();
        HashSet<NEMainInfo> events = new HashSet<NEMainInfo>();
        /// <summary>
        /// Guards mutation and scanning of data and the filter sets. It is the only lock shared by
        /// these methods.
        /// </summary>
        object obj= new object();
        public NewsEventsCollection()
        {
        }

        public int Size
        {
            get { return data.Count; }
        }

        public void ClearCells()
        {
            lock (obj)
            {
                data.Clear();
            }
            CollectionUpdated?.Invoke();
        }

        /// <summary>
        /// Returns the live set rather than a copy. Anything iterating the result does so outside
        /// the lock.
        /// </summary>
        public HashSet<NEMainInfo> GetCells()
        {
            return data;
        }

        /// <summary>
        /// Replaces the set instead of appending to it. For example, a collection of 5 items given
        /// 2 cells ends with Size 2. A null array throws in the foreach after data has already been
        /// emptied.
        /// </summary>
        public void AddCells(NEMainInfo[] cells)
        {
            data = new HashSet<NEMainInfo>();
            lock (obj)
            {
                foreach (var cell in cells) data.Add(cell);
            }
            CollectionUpdated?.Invoke();
        }
        public void AddCell(NEMainInfo cells)
        {
            lock (obj)
            {
                // An item already present by NEMainInfo equality is ignored, but CollectionUpdated
                // still fires.
                data.Add(cells);
            }
            CollectionUpdated?.Invoke();
        }

        public void UpdateNELikeStatus(int status, NEMainInfo cell)
        {
            lock (obj)
            {
                // Sets Liked on the object passed in, whether or not that object is in the set.
                // The change shows through the set only when it is the same instance.
                cell.Liked = status;
            }
            CollectionUpdated?.Invoke();
        }

        public NEMainInfo ItemByNE_ID(int id)
        {
            NEMainInfo cell = null;
            lock (obj)
            {
                try
                {
                    // Linear scan that stops at the first match. With two items sharing an NE_Id,
                    // only the first one enumerated is returned.
                    foreach (var k in data)
                    {
                        if (k.NE_Id == id)
                        {
                            cell = k;
                            break;
                        }
                    }
                }
                catch (Exception e) { Debug.SendToServer(e); }
            }
            // Reached outside the lock. A missing id and a scan that threw both end here with cell
            // still null.
            if (cell == null)
            {
                throw new NewsEventNotAvailable(id);
            }
            return cell;
        }

        /// <summary>
        /// Fills the news and events sets without clearing them first and raises CollectionUpdated
        /// while still holding the lock. No single item is picked, so it returns null, as the news
        /// screen's FilterByID does.
        /// </summary>
        public NEMainInfo FilterByID()
        {
            NEMainInfo cell = null;
            lock (obj)
            {
                try
                {
                    foreach (var k in data)
                    {
                        // Type_Id 1 goes to news and every other value goes to events. Items
                        // already in either set stay there, and repeats are absorbed by HashSet.
                        if(k.Type_Id==1)
                        {
                            news.Add(k);
                        }
                        else
                        {
                            events.Add(k);
                        }
                    }

                    CollectionUpdated?.Invoke();

                }
                catch (Exception e) { Debug.SendToServer(e); }
            }
            return cell;
        }

        public  HashSet<NEMainInfo> FilterByNews()
        {
            // A fresh set is built on each call, so the result reflects only the current data.
            // FilterByEvents uses the same pattern with the inverse test.
            news = new HashSet<NEMainInfo>();
            lock (obj)
            {
                try
                {
                    foreach (var k in data)
                    {
                        if (k.Type_Id == 1)
                        {
                            news.Add(k);
                        }
                    }
                }
                catch (Exception e) { Debug.SendToServer(e); }
            }
            return news;
        }

        public HashSet<NEMainInfo> FilterByEvents()
        {
            events = new HashSet<NEMainInfo>();
            lock (obj)
            {
                try
                {
                    foreach (var k in data)
                    {
                        if (k.Type_Id != 1)
                        {
                            events.Add(k);
                        }
                    }
                }
                catch (Exception e) { Debug.SendToServer(e); }
            }
            return events;
        }


        public NEMainInfo ItemAt(int index)
        {
            NEMainInfo cell = null;
            lock (obj)
            {
                try
                {

                    // Indexes in the set's enumeration order via a temporary list. An index
                    // outside 0 to Size-1 throws inside the try and is caught. For example, with
                    // Size 3, ItemAt(3) returns null.
                    cell = data?.ToList()?[index];
                }
                catch (Exception e) { Debug.SendToServer(e); }
            }
            return cell;
        }
    }

    /// <summary>
    /// A single voting choice. NE_User_Voting is a float, so it can hold fractional values such as
    /// a share of votes.
    /// </summary>
    public class NEVotingOptionInfo
    {
        public NEVotingOptionInfo() { }
        public int NE_Voting_Option_Id { get; set; }
        public string Voting_Option_Title { get; set; }
        public float NE_User_Voting { get; set; }

    }

    public class NEGalleryPhotoInfo
    {
        public NEGalleryPhotoInfo() { }
        public string PhotoURI { get; set; }
        public string PhotoTitle { get; set; }
        public int PhotoLikes { get; set; }
        public int LikeStatus { get; set; }
        public int PhotoId { get; set; }
        public int ApprovalStatus { get; set; }
        public int IsMine { get; set; }
        public int IsAdmin { get; set; }
    }

    /// <summary>
    /// Identifies a photo within a news or event item (NE_Id, PhotoId). It carries the same session
    /// fields as MyAssetsCommonInput, plus geo ids, the app version and an int IsLiked flag.
    /// </summary>
    public class NEGalleryUserInfo
    {
        public NEGalleryUserInfo(){}

        public int NE_Id { get; set; }
        public int PhotoId { get; set; }
        public int FenroLinId { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string UserToken { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string AppVersion { get; set; }
        public int IsLiked { get; set; }
    }
}
