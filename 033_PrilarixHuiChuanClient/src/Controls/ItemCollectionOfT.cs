using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The creative items a smart-create or add-creative screen collects (ItemCollection&lt;IdeaGridItem&gt;):
    /// a list that its callers fill (Add, AddRange), clear, count and copy (new ItemCollection&lt;T&gt;(source)).
    /// </summary>
    public class ItemCollection<T> : List<T>
    {
        public ItemCollection()
        {
        }

        /// <summary>
        /// A new collection holding the same item references as the source.
        /// </summary>
        public ItemCollection(IEnumerable<T> items) : base(items)
        {
        }
    }
}
