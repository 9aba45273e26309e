/*
 * Raises CollectionChanged for each add, replace and remove made through its own indexer, Add and
 * Remove, with KeyValuePair items. These members hide the base ones with new rather than override
 * them, so changes made through a Dictionary or interface reference raise no event.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace EVL.Utils
{
    /// <summary>
    /// A dictionary that raises CollectionChanged when an entry is added, removed or replaced.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public new TValue this[TKey key]
        {
            get { return base[key]; }
            // An existing key raises Replace with the new and old pairs. A missing key goes
            // through Add, so it raises one Add event and no Replace.
            set
            {
                TValue oldValue;
                if (TryGetValue(key, out oldValue))
                {
                    base[key] = value;
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new KeyValuePair<TKey, TValue>(key, value), new KeyValuePair<TKey, TValue>(key, oldValue)));
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public new void Add(TKey key, TValue value)
        {
            // base.Add throws on a duplicate key before the event is raised, so a failed add is
            // never reported.
            base.Add(key, value);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)));
        }

        public new bool Remove(TKey key)
        {
            TValue value;
            // A missing key returns false and raises nothing. The value is read first so that the
            // Remove event can carry it.
            if (!TryGetValue(key, out value))
            {
                return false;
            }
            base.Remove(key);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value)));
            return true;
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, e);
            }
        }
    }
}
