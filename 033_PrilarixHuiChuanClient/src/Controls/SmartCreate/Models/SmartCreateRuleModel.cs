/*
 * Holds the settings of one rule as plain properties with no logic. These are a map from long
 * account keys to account names and two match choices, one for plan-to-idea matching and one of
 * type ESmartCreateIdeaMatch.
 */
using System.Collections.Generic;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Models
{
    /// <summary>
    /// 规则
    /// </summary>
    public class SmartCreateRuleModel
    {
        /// <summary>
        /// Starts as an empty dictionary, so it can be read before anything is assigned. The setter
        /// swaps in a whole new instance, and any code holding the old dictionary no longer sees
        /// this model's contents.
        /// </summary>
        private Dictionary<long, string> _dicAcc = new Dictionary<long, string>();
        /// <summary>
        /// Both match choices start at None until a caller sets them.
        /// </summary>
        private ESmartCreateMatch _matchType = ESmartCreateMatch.None;
        private ESmartCreateIdeaMatch ideaMatchType = ESmartCreateIdeaMatch.None;
        /// <summary>
        /// 账户名称
        /// </summary>
        public Dictionary<long, string> DicAcc
        {
            get { return _dicAcc; }
            set { _dicAcc = value; }
        }
        /// <summary>
        /// 计划创意匹配规则
        /// </summary>
        public ESmartCreateMatch MatchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        public ESmartCreateIdeaMatch IdeaMatchType
        {
            get { return ideaMatchType; }
            set { ideaMatchType = value; }
        }
    }
}
