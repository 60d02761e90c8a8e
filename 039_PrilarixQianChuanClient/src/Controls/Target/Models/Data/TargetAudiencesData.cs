/*
 * Holds the audience ids to target and the audience ids to exclude, as two lists of longs.
 */
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// 定向人群
    /// </summary>
    public class TargetAudiencesData
    {
        /// <summary>
        /// 对应的人群ID
        /// </summary>
        public List<long> CrowdIDs { get; set; }
        /// <summary>
        /// 排除的人群ID
        /// </summary>
        public List<long> ExceptIDs { get; set; }

        /// <summary>
        /// Starts both lists empty, so callers can add ids without null checks.
        /// </summary>
        public TargetAudiencesData()
        {
            CrowdIDs=new List<long>();
            ExceptIDs=new List<long>();
        }
    }

}
