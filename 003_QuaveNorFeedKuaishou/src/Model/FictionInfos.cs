namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// <para> 快手小说相关信息</para>
    /// <see cref="https://ad.e.kuaishou.com/doc/oceanengine/38/2399/2482#b8f79e33"/>
    /// </summary>
    public class FictionInfos
    {
        /// <summary>
        /// <para>小说 ID</para>
        /// </summary>
        public long? FictionId { get; set; }

        /// <summary>
        /// <para>视频相关信息，可设置多个视频</para>
        /// </summary>
        public PhotoInfos[] PhotoInfos { get; set; }

        /// <summary>
        /// <para>智能优选，开启后进行封面封面优选</para>
        /// </summary>
        public bool? SmartCover { get; set; }

        /// <summary>
        /// <para>行为引导文案</para>
        /// </summary>
        public string ActionBar { get; set; }

        /// <summary>
        /// Several caption texts can be supplied for the novel creative. A null array and an empty
        /// one are distinct values here.
        /// </summary>
        public string[] Captions { get; set; }

        /// <summary>
        /// <para>点击 URL</para>
        /// </summary>
        public string ClickUrl { get; set; }

        /// <summary>
        /// <para>ActionBar 点击 URL，根据营销目标设置</para>
        /// </summary>
        public string ActionbarClickUrl { get; set; }

        /// <summary>
        /// <para>小说页面的 URI</para>
        /// </summary>
        public string WebUri { get; set; }

        /// <summary>
        /// <para>站点 ID（营销侧私域站点 ID）</para>
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// <para>关联的小说页面类型</para>
        /// <para> 枚举值：</para>
        /// <para> 1: 小说详情页</para>
        /// <para> 2: 小说拔草页</para>
        /// <para> 3: 小说阅读页</para>
        /// </summary>
        public int? WebUriType { get; set; }
    }

    /// <summary>
    /// <para> 快手视频相关信息</para> 
    /// <see cref="https://ad.e.kuaishou.com/doc/oceanengine/38/2399/2482#b8f79e33"/>
    /// </summary>
    public class PhotoInfos
    {
        /// <summary>
        /// <para>视频 ID，（ID 为小于 JS 最大安全数的 64 位整数 Number(Number.MAX_SAFE_INTEGER)，属于客户端限制）当前版本使用纯数字 ID 上传</para>
        /// </summary>
        public long? PhotoId { get; set; }

        /// <summary>
        /// <para>视频方向</para> 
        /// <para>枚举值：</para> 
        /// <para>1：横屏</para> 
        /// <para>2：竖屏</para>
        /// </summary>
        public int? PhotoOrientation { get; set; }

        /// <summary>
        /// <para>视频封面图片标识。视频封面图片标识仅保存 48 小时，如果过期了需要重新上传</para> 
        /// <see cref="https://ad.e.kuaishou.com/doc/oceanengine/38/2399/2501#%E4%B8%8A%E4%BC%A0%E5%9B%BE%E7%89%87"/>
        /// </summary>
        public string CoverImageToken { get; set; }
    }
}
