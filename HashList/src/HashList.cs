/*
 * Groups values under keys as a dictionary of lists, creating a key's list on its first Add; Count
 * totals the values in all lists, duplicates included.
 */
using System.Collections.Generic;

namespace HashList
{
    public class HashList<TKey, TValue>
    {
        private readonly Dictionary<TKey,List<TValue> > d_;

        public int Count { get; private set; }

        public HashList()
        {
            d_ = new Dictionary<TKey,List<TValue> >();
            Count = 0;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an absent key; edits made to the returned list bypass
        /// Count.
        /// </summary>
        public List<TValue> this[TKey key]
        {
            get { return d_[key]; }
        }

        public void Add(TKey key, TValue value) 
        {
            List<TValue> bucket; 
            if (! d_.TryGetValue(key, out bucket)) 
            {
                bucket = new List<TValue>();
                d_[key] = bucket;
            }
            
            bucket.Add(value);
            ++Count;
        }

        public bool Remove(TKey key) 
        {
            List<TValue> bucket;

            if (d_.TryGetValue(key, out bucket)) {
                // Count drops by the bucket size, so three values under the key lower it by three.
                Count -= bucket.Count;
                d_.Remove(key);
                // Also empties any list obtained earlier through the indexer or GetList.
                bucket.Clear();
                return true;
            }

            return false;
        }

        public bool Remove(TKey key, TValue value) 
        {
            List<TValue> bucket;

            if (d_.TryGetValue(key, out bucket))
            {
                if (bucket.Remove(value))
                {
                    --Count;
                }

                // True is returned whenever the key exists, even if the value was absent; an
                // emptied list is dropped.
                if (bucket.Count == 0)
                {
                    d_.Remove(key);
                }

                return true;
            }

            return false;
        }

        public List<TValue> GetList(TKey key)
        {
            return d_[key];
        }

        public bool TryGetList(TKey key, out List<TValue> value)
        {
            return d_.TryGetValue(key, out value);
        }

        public void Clear()
        {
            d_.Clear();
            Count = 0;
        }
    }
}
