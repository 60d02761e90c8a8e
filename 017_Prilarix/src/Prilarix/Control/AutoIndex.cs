/*
 * Hands out increasing integer indexes from a counter that can be reset to its starting value.
 */
namespace Prilarix.Control
{
    using System.Threading;

    /// <summary>
    /// 自动索引
    /// </summary>
    public class AutoIndex
    {
        int CurrentIndex;

        int StartIndex;

        public AutoIndex(int aStartIndex = 0)
        {
            CurrentIndex = aStartIndex;
            StartIndex = aStartIndex;
        }

        /// <summary>
        /// 获取一个新的索引值
        /// </summary>
        /// <returns></returns>
        public int GetNewIndex()
        {
            // Returns the value after incrementing, so a counter started at 0 yields 1, then 2.
            return Interlocked.Increment(ref CurrentIndex);
        }

        /// <summary>
        /// 重置索引计数器
        /// </summary>
        public void ResetIndex()
        {
            CurrentIndex = StartIndex;
        }
    }
}
