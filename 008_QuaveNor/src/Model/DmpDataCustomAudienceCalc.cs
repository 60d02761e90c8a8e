using System.Collections.Generic;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 人群计算 
    /// </summary>
    public class DmpDataCustomAudienceCalc
    {
        /// <summary>
        /// 广告主id
        /// </summary>
        public Int64 AccountId { get; set; }

        /// <summary>
        /// 自定义标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 参加计算的unionid
        /// </summary>
        public List<Int64> UnionIds { get; set; }

    }
}
