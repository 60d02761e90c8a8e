namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 修改自定义受众包
    /// </summary>
    public class PackageEdit
    {
        /// <summary>
        /// 受众包id
        /// </summary>
        public long? PackageId { get; set; }

        /// <summary>
        /// 受众包子类型
        /// </summary>
        public EAudiencePackageType? PackageType { get; set; }

        /// <summary>
        /// 受众包名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 受众包分组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 标签信息
        /// </summary>
        public string Tags { get; set; }

        /// <summary>
        /// 重新上传受众的json数据
        /// </summary>
        public ConfContent ConfContent { get; set; }
    }
}
