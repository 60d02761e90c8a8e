/*
 * Splits a sequence into lists of lists, either as consecutive chunks of a fixed maximum size or
 * as groups filled round-robin. Both methods return an empty outer list for null or empty input or
 * a non-positive count. On an exception they log it and return whatever had been built so far.
 */
namespace Collections.Batching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tasks.Scheduling;
    
    internal class ListChunker<T>
    {
        /// <summary>
        /// Here aThreadCount is the largest chunk size, not the number of chunks. For example, five
        /// items with 2 give [a,b],[c,d],[e].
        /// </summary>
        internal static List<List<T>> ChunkBySize(IEnumerable<T> aList,int aThreadCount )
        {
            List<List<T>> result = new List<List<T>>();
            try
            {
                if (null == aList || aList.Count() == 0 || aThreadCount <= 0)
                {
                    return new List<List<T>>();
                }
                List<T> current = new List<T>();

                // A sequence that fits in one chunk is copied whole. Otherwise, once a chunk is
                // full it is pushed and a new one is started with the current item.
                if (aList.Count() > aThreadCount)
                {
                    foreach (T item in aList)
                    {
                        if (current.Count < aThreadCount)
                        {
                            current.Add(item);
                        }
                        else
                        {
                            result.Add(current);
                            current = new List<T>();
                            current.Add(item);
                        }
                    }
                }
                else
                {
                    current.AddRange(aList);
                }
                // Adds the last chunk, which may be short.
                if (current.Count > 0)
                {
                    result.Add(current);
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("QCNunDPsRv69kwb7wrg", ex);
            }
            return result;
        }
        /// <summary>
        /// Item i goes to group i % aThreadCount, so five items with 2 give [a,c,e],[b,d]. Only
        /// min(aThreadCount, count) groups are made, and this still covers every index, because
        /// with fewer items than groups the index never reaches the group count.
        /// </summary>
        internal static List<List<T>> ChunkRoundRobin(IEnumerable<T> aList, int aThreadCount)
        {
            List<List<T>> result = new List<List<T>>();
            try
            {
                if (null == aList || aList.Count() == 0 || aThreadCount <= 0)
                {
                    return new List<List<T>>();
                }
                int count = aList.Count();

                for (int i = 0; i < aThreadCount && i < count; i++)
                {
                    List<T> group = new List<T>();
                    result.Add(group);
                }

                int index = 0;
                foreach (T item in aList)
                {
                    int groupIndex = index % aThreadCount;
                    result[groupIndex].Add(item);
                    index++;
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("jixyAdlx5usY7sG0o2", ex);
            }
            return result;
        }
    }
}
