using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 数据源读取出参
    /// </summary>
    public class DmpDataSourceReadInfo
    {
        /// <summary>
        /// 数据源基本信息
        /// </summary>
        public List<DmpDataSourceReadItem> DataList { get; set; }
    }
}
