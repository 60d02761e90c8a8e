namespace QuaveNor.Model
{
    /// <summary>
    /// Describes an uploaded crowd file.
    /// </summary>
    public class MEditorCrowdFile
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
        /// 人群包数据类型
        /// 0：设备ID
        /// 6：其他ID
        /// 11：手机号
        /// </summary>
        public int crowdType { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 文件存放的S3的Key（相对路径）
        /// </summary>
        public string filePath { get; set; }
    }
}
