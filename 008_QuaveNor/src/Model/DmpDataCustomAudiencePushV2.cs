using System.Collections.Generic;
using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 推送定向人群 
    /// </summary>
    public class DmpDataCustomAudiencePushV2
    {
        /// <summary>
        /// 广告主id
        /// </summary>
        public Int64 AccountId { get; set; }
        /// <summary>
        /// 人群包id
        /// </summary>
        public Int64 CustomAudienceId { get; set; }
        /// <summary>
        /// 目标投放广告主列表
        /// </summary>
        public List<Int64> TargetAdvertiserIds { get; set; }
    }
}
