/*
 * Holds items in a list alongside a parallel list of integer keys, pairing each key with the item
 * added beside it by AddWithKey.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KeyedLists
{
    internal class KeyedList<T> : List<T>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetKey(int index)
        {
            // Any index outside the key list, including a negative one, returns -1 instead of
            // throwing.
            if (this.Keys.Count > index && index >= 0)
            {
                return this.Keys[index];
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddWithKey(int key, T item)
        {
            // Keys line up with items only when both are added here, since the inherited Add
            // stores no key.
            base.Add(item);
            this.Keys.Add(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearAll()
        {
            base.Clear();
            this.Keys.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyedList()
        {
            this.Keys = new List<int>();
        }

        public List<int> Keys;
    }
}
