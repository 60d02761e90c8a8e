/*
 * Pairs each item with an integer key in a parallel Keys list, matched by index.
 */
using System.Collections.Generic;

namespace Collections
{
	internal class KeyedList<T> : List<T>
	{
		public List<int> Keys;

		public int GetKey(int index)
		{
			if (Keys.Count > index && index >= 0)
			{
				return Keys[index];
			}
			// An index outside Keys returns -1 instead of throwing.
			return -1;
		}

		public void AddWithKey(int key, T item)
		{
			Add(item);
			Keys.Add(key);
		}

		public void ClearAll()
		{
			Clear();
			Keys.Clear();
		}

		public KeyedList()
		{
			Keys = new List<int>();
		}
	}
}
