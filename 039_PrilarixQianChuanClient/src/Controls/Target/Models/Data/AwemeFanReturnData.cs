using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// 抖音号粉丝群(返回)
    /// </summary>
    public class AwemeFanReturnData
    {
        /// <summary>
        /// 是否不限
        /// </summary>
        public bool IsNoLimit { get; set; }
        /// <summary>
        /// 按抖音号行为1系列
        /// </summary>
        public List<EBehaviors> AwemeFanBehaviors { get; set; }
        /// <summary>
        /// 按抖音号行为2系列
        /// </summary>
        public EAwemeFanBehaviorsDays? AwemeFanDays { get; set; }
        /// <summary>
        /// 按行业 系列
        /// </summary>
        public List<long> CategoryItems { get; set; }
        /// <summary>
        /// 按达人 系列
        /// </summary>
        public Dictionary<long,string> TalentItems { get; set; }
    }
}
