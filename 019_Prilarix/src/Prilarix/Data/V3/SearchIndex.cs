using System;

namespace Prilarix.Data.V3 {
    /// <summary>
    /// Pairs an index with the where clause used to search it.
    /// </summary>
    public class SearchIndex {
        public DBIndex Index { set; get; }
        /// <summary> The account of the index (027 BKeyword finds a selection's index by it: p.ID == acc). </summary>
        public long ID => Index?.ID ?? 0L;
        /// <summary> The account id under the name 029 BKeyword.Dedupe finds an index by. </summary>
        public long Key => ID;
        public WhereBuilder Where {
            set;
            get;
        }
    }
}
