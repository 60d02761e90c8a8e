namespace QuaveNor.Model
{
    /// <summary>
    /// Request shape for creating a crowd package; which fields are required depends on position.
    /// </summary>
    public class MEditorCrowd
    {
        /// <summary>
        /// 平台ID
        /// </summary>
        public int platId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountId { get; set; }
        /// <summary>
        /// 人群包生成方式
        /// 1：文件列表
        /// 2：CRM人群包
        /// </summary>
        public int position { get; set; }
        /// <summary>
        /// 文件列表ID，人群包生成方式为1时，必填
        /// </summary>
        public long fileId { get; set; }
        /// <summary>
        /// CRM使用：人群包ID
        /// </summary>
        public int crowdId { get; set; }
        /// <summary>
        /// CRM使用：人群包数据类型
        /// </summary>
        public int crowdType { get; set; }
        /// <summary>
        /// 包名
        /// </summary>
        public string crowdName { get; set; }
        /// <summary>
        /// CRM使用：crowd文件存放的S3的Key（相对路径）
        /// </summary>
        public string filePath { get; set; }
    }
}
