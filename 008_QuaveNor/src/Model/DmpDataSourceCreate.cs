using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 新建数据源
    /// </summary>
    public class DmpDataSourceCreate
    {
        /// <summary>
        /// 巨量引擎广告主ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 数据源名称
        /// </summary>
        /// <remarks>
        /// 长度限制[1~50]；多个数据源名称不可重复；前后空格被自动过滤；编码为：UTF-8
        /// </remarks>
        public string DataSourceName { get; set; }
        /// <summary>
        /// 数据源描述
        /// </summary>
        /// <remarks>
        /// 长度限制[0~50]；前后空格被自动过滤；编码为：UTF-8
        /// </remarks>
        public string Description { get; set; }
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
        /// 调用文件上传接口时返回的文件路径
        /// </remarks>
        public List<string> FilePaths { get; set; }
        /// <summary>
        /// 数据源类型
        /// </summary>
        /// <remarks>
        /// 默认新建数据源为加密文件方式，可选类型详见：dmp.data_source.constant.get取加密方式字段
        /// </remarks>
        public EDataSourceType? DataSourceType { get; set; }
        /// <summary>
        /// 文件签名 (Toutiao Material.FileUpload sends it with the file)
        /// </summary>
        public string FileSignature { get; set; }
    }
}
