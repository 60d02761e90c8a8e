/*
 * Data class for one category node, linked to its parent by an integer ParentId rather than an
 * object reference, with its depth held in Level.
 */
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class CreativeCategoryInfo {
        public int CategoryId { get; set; }
        public int ParentId { get; set; }
        public string CategoryName { get; set; }
        public int Level { get; set; }
    }
}
