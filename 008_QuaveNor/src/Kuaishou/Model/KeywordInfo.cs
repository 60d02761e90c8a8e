/*
 * Data class holding a keyword's id, its name and a count.
 */
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class KeywordInfo {
        public long Id { get; set; }
        public string Name { get; set; }
        public long Count { get; set; }
    }
}
