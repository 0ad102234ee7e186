/*
 * Holds an in-memory list of social messages that callers fill with AddRange, empty with Clear,
 * and read by count and position, with every access taken under one lock.
 */
using FenroLin.SQLiteTables.SocialInteractions;
using FenroLin.Utils;
using System.Collections.Generic;
using System.Linq;

namespace FenroLin.ViewModels.SocialInteractions
{
    public class MessagesAdapter
    {
        List<SocialMessage> data = new List<SocialMessage>();
        static MessagesAdapter instance;
        /// <summary>
        /// Static, so every adapter instance locks on this same object, not only on its own list.
        /// </summary>
        static object obj = new object();

        public MessagesAdapter()
        {
        }

        public int ItemCount
        {
            get
            {
                lock (obj)
                {
                    return data.Count;
                }
            }
        }

        public SocialMessage GetItemAt(int position)
        {
            lock (obj)
            {
                // A negative position gives null, but a position at or past ItemCount still throws
                // from ElementAt.
                if (position < 0)
                {
                    return null;
                }

                return data.ElementAt(position);
            }
        }

        public void Clear()
        {
            lock (obj)
            {
                this.data.Clear();
            }
        }

        public void AddRange(IEnumerable<SocialMessage> items)
        {
            lock (obj)
            {
                this.data.AddRange(items);
            }
        }
    }
}
