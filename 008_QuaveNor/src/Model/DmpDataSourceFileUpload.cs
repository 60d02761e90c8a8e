using DataType = QuaveNor.Toutiao.ETouTiao.Dmp.DataType;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 上传数据
    /// </summary>
    public class DmpDataSourceFileUpload
    {
        /// <summary>
        /// 巨量引擎广告主ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 二进制文件
        /// </summary>
        public string File { get; set; }
        /// <summary>
        /// 采用HmacSHA256算法，文件名和文件内容的HmacSHA256的Hex编码对应的小写字符结果串拼接，最后通过Md5生成最终字符串
        /// </summary>
        public string FileSignature { get; set; }
        /// <summary>
        /// 数据列表
        /// </summary>
        public List<List<IdItem>> Idlist { get; set; }
    }

    /// <summary>
    /// 数据实体
    /// </summary>
    public class IdItem
    {
        /// <summary>
        /// 数据更新的毫秒时间戳
        /// </summary>
        public long Timestamp { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get; set; }
        /// <summary>
        /// 数据ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 数据标签
        /// </summary>
        /// <remarks>
        /// 非法标签会被去除， 空列表将拒绝上传
        /// </remarks>
        public List<string> Tags { get; set; }
    }
}
