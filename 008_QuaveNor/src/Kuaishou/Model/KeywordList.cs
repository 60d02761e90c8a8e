/*
 * Describes a keyword query as a query string, an EKeywordQueryType value and an array of ids.
 */
using System;
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class KeywordList {
        public string QueryStr { get; set; }
        public EKeywordQueryType Type { get; set; }
        public long[] Ids { get; set; }
    }
}
