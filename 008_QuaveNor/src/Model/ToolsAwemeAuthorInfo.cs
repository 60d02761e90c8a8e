/*
 * Plain data holder pairing an account id with label ids and a behavior list.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsAwemeAuthorInfo
    {
        public long AccountId { get; set; }
        public List<long> LabelIds { get; set; }
        public List<EBehaviors> Behaviors { get; set; }
    }
}
