/*
 * Stores items alongside a parallel list of integer keys, so the key at each index pairs with the
 * item at that index when items are added via AddWithKey and removed via ClearAll.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace l3um5xL6TyNxWFKwkw
{
    internal  class KeyedList<TItem> :List<TItem> {
        public List<int> Keys;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetKey(int index) {
                // A negative index, or one at or past the key count, returns -1 rather than
                // throwing; with three keys, index 3 gives -1.
                if(Keys.Count>index && index >= 0)
                {
                    return Keys[index];
                }
                return -1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddWithKey(int key, TItem item)
        {
            base.Add(item);
            Keys.Add(key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearAll()
        {
            base.Clear();
            Keys.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  KeyedList()
        {
            Core.StartupHelper.Initialize();
            Keys = new List<int>();
        }
    }
}
