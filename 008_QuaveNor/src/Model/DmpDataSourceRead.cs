using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 数据源读取
    /// </summary>
    public class DmpDataSourceRead
    {
        /// <summary>
        /// 巨量引擎广告主ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 数据源ID列表
        /// </summary>
        public List<string> DataSourceIdList { get; set; }
    }
}
