namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Property names are lowercase and unattributed, so default serializers emit them as written;
    /// renaming one changes the field name sent.
    /// </summary>
    public class CopyVideoModel
    {
        /// <summary>
        /// 复制元数据
        /// </summary>
        public CopyMetadata copyMetadata { get; set; }
    }

    public class CopyMetadata
    {
        /// <summary>
        /// 键列表
        /// </summary>
        public string[] keys { get; set; }
        /// <summary>
        /// 目标用户ID列表
        /// </summary>
        public string[] destUserIds { get; set; }
    }
}
