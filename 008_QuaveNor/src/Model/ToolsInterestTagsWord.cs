/*
 * Paired request and result shapes: one request sends numeric ids, the other sends strings, and
 * both results carry a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsInterestTagsid2Word
    {
        public long AccountId { get; set; }
        /// <summary>
        /// Holds numeric ids here, whereas the sibling request's Words holds strings.
        /// </summary>
        public List<long> Words { get; set; }
    }

    public class ToolsInterestTagsid2WordInfo
    {
        public Dictionary<string, string> WordIdDict { get; set; }
    }

    public class ToolsInterestTagsWord2idInfo
    {
        public List<long> WordIds { get; set; }
        public Dictionary<string, string> WordIdDict { get; set; }
    }

    public class ToolsInterestTagsWord2id
    {
        public long AccountId { get; set; }
        public List<string> Words { get; set; }
    }
}
