/*
 * Holds one crowd-targeting selection as four ID strings, each paired with a list of long IDs,
 * plus a subject code and crowd names.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data
{
    public class TargetCrowdPackage
    {
        public string CrowdIDs { get; set; } = "";

        public string ExceptIDs { get; set; } = "";

        public string EldsIDs { get; set; } = "";

        public string TradeIDs { get; set; } = "";

        /// <summary>
        /// The four ID lists have no initializer, so they stay null until assigned, unlike the
        /// string fields, which start empty.
        /// </summary>
        public List<long> CrIds { get; set; }

        public List<long> ExIds { get; set; }

        public List<long> ElIds { get; set; }

        public List<long> TrIds { get; set; }
        /// <summary>
        /// /目标客户类型 0，自定义人群，1店铺定向，2达摩盘定向
        /// </summary>
        public int mSubject { get; set; }

        public string CrownNames { get; set; } = "";
    }
}
