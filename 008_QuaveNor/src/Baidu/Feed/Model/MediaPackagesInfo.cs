namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// A media package as the platform's media-package search returns it (013 ModuleMedia,
    /// TargetCreateControl, BatchAddPublishItem read Id, Name and Type).
    /// </summary>
    public class MediaPackagesInfo
    {
        public long Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 0 全投媒体, 1 内容联盟媒体, 2 隐私联盟媒体, 3 百科联盟媒体
        /// </summary>
        public int Type { get; set; }

        public string Tips { get; set; }

        public bool Available { get; set; }
    }
}
