/*
 * Holds interest and keyword targeting as text fields plus matching lists; keyword extension
 * starts enabled.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data
{
    public class TargetKeyInter
    {
        /// <summary>
        /// ‘1’,‘3’,‘4’：搜索意图
        /// </summary>
        public string InterIDs { get; set; } = "";

        public string KeyWords { get; set; } = "";

        public bool keyExtend { get; set; } = true;

        /// <summary>
        /// InIds and Keys have no initializer and stay null until assigned.
        /// </summary>
        public List<long> InIds { get; set; }

        public List<string> Keys { get; set; }
    }

}
