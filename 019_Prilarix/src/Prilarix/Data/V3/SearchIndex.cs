using System;

namespace Prilarix.Data.V3 {
    /// <summary>
    /// Pairs an index with the where clause used to search it.
    /// </summary>
    public class SearchIndex {
        public DBIndex Index { set; get; }
        public WhereBuilder Where {
            set;
            get;
        }
    }
}
