using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 读取定向人群包 
    /// </summary>
    public class DmpDataCustomAudienceRead
    {
        /// <summary>
        /// 广告主id
        /// </summary>
        public Int64 AccountId { get; set; }
        /// <summary>
        /// 定向人群id列表
        /// </summary>
        public List<Int64> CustomAudienceIds { get; set; }
    }
}
