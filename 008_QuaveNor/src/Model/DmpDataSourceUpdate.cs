using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 更新数据源
    /// </summary>
    /// <remarks>
    /// 该接口允许修改数据源基本信息已经设置参数
    /// </remarks>
    public class DmpDataSourceUpdate
    {
        /// <summary>
        /// 巨量引擎广告主ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 数据源ID
        /// </summary>
        public string DataSourceId { get; set; }
        /// <summary>
        /// 更新操作类型
        /// </summary>
        /// <remarks>
        /// 枚举值：1：使用最新上传数据整体覆盖，2：在现有数据基础上增量添加数据（max_df_num = 3 * current_df_num）
        /// </remarks>
        public int OperationType { get; set; }
        /// <summary>
        /// 数据文件格式
        /// </summary>
        /// <remarks>
        /// 枚举值：1：csv，2：yaml，3：json
        /// </remarks>
        public int DataFormat { get; set; }
        /// <summary>
        /// 文件存储方式
        /// </summary>
        /// <remarks>
        /// 枚举值：1：调用文件上传接口，2：OSS文件存储（暂未开放）
        /// </remarks>
        public int FileStorageType { get; set; }
        /// <summary>
        /// 原始数据文件路径
        /// </summary>
        /// <remarks>
        /// 调用文件上传接口时返回的文件路径存在
        /// </remarks>
        public List<string> FilePaths { get; set; }
    }
}
