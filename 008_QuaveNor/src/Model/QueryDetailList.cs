/*
 * Carries one advice record: ids, name and description texts, a predicted effect, content,
 * operation codes, and open-ended attribute and setting maps, using types brought in from the
 * QuaveNor.Baidu namespaces.
 */
using System.Collections.Generic;
using QuaveNor.Baidu;
using static QuaveNor.Baidu.Api.ToolkitService;

namespace QuaveNor.Model
{
    public class QueryDetailList
    {
        public int AdviceType { get; set; }
        public string AdviceName { get; set; }
        public string AdviceOutline { get; set; }
        public string LogicDesc { get; set; }
        public string DetailLogicDesc { get; set; }
        public PredictEffect Effect { get; set; }
        public bool HaveDetailPage { get; set; }
        public AdviceContent Content { get; set; }
        public List<int> Operations { get; set; }
        /// <summary>
        /// Values are typed as object, so each entry must be cast by whoever reads it.
        /// </summary>
        public Dictionary<string, object> Attributes { get; set; }
        public Dictionary<string, string> Settings { get; set; }
        public long AdviceId { get; set; }
        public string AdviceKey { get; set; }

    }
}
