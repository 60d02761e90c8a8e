/*
 * A smart-create rule bundles a map from long account ids to strings, a match mode from
 * ESmartCreateMatch and an optional dynamic model holding a plan name and a group name.
 */
using System.Collections.Generic;

namespace Prilarix.Baidu.Client.Controls.SmartCreate.Model
{
    public class SmartCreateRuleModel
    {
        public Dictionary<long, string> DicAcc { get; set; }
        public Feed.Client.Controls.SmartCreate.ESmartCreateMatch MatchType { get; set; }
        public SmartCreateDynamicModel DynamicModel { get; set; }
    }

    public class SmartCreateDynamicModel
    {
        public string PlanName { get; set; }
        public string GroupName { get; set; }
    }
}
