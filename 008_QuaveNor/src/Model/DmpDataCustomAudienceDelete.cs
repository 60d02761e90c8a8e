using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 删除定向人群包
    /// </summary>
    public class DmpDataCustomAudienceDelete
    {
        /// <summary>
        /// 定向人群包id
        /// </summary>
        public Int64 CustomAudienceId { get; set; }
    }
}
