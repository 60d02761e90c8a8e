/*
 * Maps column names to their positions in a row array, so rows stored as DataReaderValue[] can be
 * read by name; GetIndex answers -1 for a name it does not hold, and the readers turn that into a
 * Null value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class DataFields
    {
        private readonly Dictionary<string, int> dicIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataFields(int capacity)
        {
            dicIndex = new Dictionary<string, int>(capacity);
        }

        public int Count => dicIndex.Count;

        public string[] Names
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var names = new string[Count];
                foreach (var item in dicIndex)
                {
                    // This assumes the stored positions run from 0 to Count-1 without gaps, as
                    // SetHeader gives them: {Id:0, Name:1} yields [Id, Name].
                    names[item.Value] = item.Key;
                }
                return names;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                var names = value;
                for (int i = 0; i < names.Length; i++)
                    SetIndex(names[i], i);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIndex(string key, int index)
        {
            // A repeated name overwrites its earlier position: headers A, A leave A at 1 and Count
            // at 1. Lookups are case-sensitive.
            dicIndex[key] = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex(Column column)
        {
            return GetIndex(column.Name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex(string key)
        {
            if (dicIndex.TryGetValue(key, out int index))
            {
                return index;
            }
            return -1;
        }
    }
}
