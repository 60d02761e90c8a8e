/*
 * A List<T> that carries a parallel Indexes list recording, for each item, the position it had in
 * a source sequence, so results can be mapped back to it.
 */
using System.Collections.Generic;

namespace QuaveNor
{
    /// <summary>
    /// 带原始位置记录的列表
    /// </summary>
    internal class IndexedList<T> : List<T>
    {
        /// <summary>
        /// Indexes[i] is the source position of this[i]; only Add(int, T) and ClearAll keep the two
        /// lists in step.
        /// </summary>
        public List<int> Indexes;

        public IndexedList()
        {
            Indexes = new List<int>();
        }

        /// <summary>
        /// 取得指定项的原始位置，不存在时返回 -1
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public int GetIndex(int position)
        {
            // Bounds are checked against Indexes. After Add(5, a) and Add(9, b), GetIndex(1) gives
            // 9 and GetIndex(2) gives -1.
            if (Indexes.Count > position && position >= 0)
            {
                return Indexes[position];
            }

            return -1;
        }

        /// <summary>
        /// 添加项并记录其原始位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Add(int index, T item)
        {
            base.Add(item);
            Indexes.Add(index);
        }

        /// <summary>
        /// 清空项和位置记录
        /// </summary>
        public void ClearAll()
        {
            // A plain Clear would leave stale positions in Indexes, so both lists are emptied.
            Clear();
            Indexes.Clear();
        }
    }
}
