using System.Collections.Generic;

namespace Prilarix.Common
{
    /// <summary>
    /// Cuts a list of ids (or items) into batches for the platform calls and the local writes.
    /// Written from its callers (the Bll parts, the data layer and the clients), which pass the
    /// items and the largest batch a call takes (AppConfig.TaskCount, an operation's quantity
    /// limit) and run one call per batch.
    /// </summary>
    public static class ListSplitHelper<T>
    {
        /// <summary>
        /// The items in order, in batches of at most aCount items; only the last batch may be
        /// shorter. A count below one puts every item into a single batch; no items give no batch.
        /// </summary>
        public static List<List<T>> SplitByCount(IEnumerable<T> aItems, int aCount)
        {
            List<List<T>> batches = new List<List<T>>();
            if (aItems == null)
                return batches;
            List<T> batch = null;
            foreach (T item in aItems)
            {
                if (batch == null || (aCount > 0 && batch.Count >= aCount))
                {
                    batch = new List<T>();
                    batches.Add(batch);
                }
                batch.Add(item);
            }
            return batches;
        }
    }
}
