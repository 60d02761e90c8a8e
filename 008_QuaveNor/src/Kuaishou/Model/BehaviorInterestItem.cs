/*
 * Recursive tree node in which each item holds an id, name, level, description and count, and
 * nests further items under Children.
 */
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class BehaviorInterestItem {
        public long Id { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public string Des { get; set; }
        public BehaviorInterestItem[] Children { get; set; }
        public long Count { get; set; }
        /// <summary>
        /// Nullable, so an item may carry no parent id.
        /// </summary>
        public long? ParentId { get; set; }
    }
}
