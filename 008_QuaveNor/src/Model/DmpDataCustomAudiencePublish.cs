using QuaveNor.Toutiao;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 发布定向人群 
    /// </summary>
    public class DmpDataCustomAudiencePublish
    {
        /// <summary>
        /// 广告主id
        /// </summary>
        public Int64 AccountId { get; set; }

        /// <summary>
        /// 定向人群id
        /// </summary>
        public Int64 CustomAudienceId { get; set; }
    }
}
