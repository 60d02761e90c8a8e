namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 样式素材类型
    /// </summary>
    public partial class Material
    {
        /// <summary>
        /// 创意标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 创意品牌词
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 创意描述
        /// </summary>
        public string Subtitle { get; set; }
        /// <summary>
        /// 户画像包ID，Token获取说明
        /// </summary>
        public string UserPortrait { get; set; }
        /// <summary>
        /// 图片素材
        /// </summary>
        public PictureInfo[] Pictures { get; set; }
        /// <summary>
        /// 图片素材宽度
        /// </summary>
        public double? PictureWidth { get; set; }
        /// <summary>
        /// 图片素材高度
        /// </summary>
        public double? PictureHeight { get; set; }
        /// <summary>
        /// 落地页
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 安装包文件下载地址
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// 视频ID
        /// </summary>
        public long? Videoid { get; set; }
        /// <summary>
        /// 视频封面URL
        /// </summary>
        public string Poster { get; set; }
        /// <summary>
        /// 视频底部行动号召文字
        /// </summary>
        public string VideoText1 { get; set; }
        /// <summary>
        /// 视频右下角行动号召文字。
        /// </summary>
        public string VideoText2 { get; set; }
        /// <summary>
        /// 视频URL地址
        /// </summary>
        public string NaUrl { get; set; }
        /// <summary>
        /// 创意监测地址，监测由第三方提供，曝光只支持单个url，点击URL只支持单个url，且支持变参方式，一般用户替换点击坐标，ip，ua等，用以做第三方效果跟踪，比如将点击坐标动态替换到url中
        /// </summary>
        public string MonitorUrl { get; set; }
        /// <summary>
        /// 曝光监测地址，监测由第三方提供，曝光只支持单个url，点击URL只支持单个url，且支持变参方式，一般用户替换点击坐标，ip，ua等，用以做第三方效果跟踪，比如将点击坐标动态替换到url中
        /// </summary>
        public string ExposureUrl { get; set; }
        /// <summary>
        /// 网页伙伴创意模式广告创意品牌词
        /// </summary>
        public string BrandEshop { get; set; }
        /// <summary>
        /// 网页伙伴创意模式广告人群 参考：通过接口托管网页伙伴用户画像
        /// </summary>
        public string UserPortraitEshop { get; set; }
        /// <summary>
        /// 网页伙伴创意模式广告落地页 使用老版会话统计需要传ac参数，非会话统计不需要传ac参数 ac=1表示需要进入会话统计，ac=0表示不需要进入会话统计，会话统计仅教育、生活服务、房产三个行业支持，其他行业填ac=0即可 ch参数表示渠道号  会话唯一标识，会话统计使用  新异步有起新异步需求的TE则可操作，详情 参数有：?ch=2400009679，9679为 渠道号： 例如： http://show2.its.baidu.com/toefall？ch=2400009679
        /// </summary>
        public string UrlEshop { get; set; }
        /// <summary>
        /// 不同创意形式，图片素材大小由平台侧决定（智能适配），开启时传1，不开启时为空 IF 图片大小由平台侧决定
        /// </summary>
        public string IsDeprecatePictureSize { get; set; }
        /// <summary>
        /// 开启时传1，不开启时为空 IF 关闭后下载链接不展示安装包大小信息
        /// </summary>
        public string IsDeleteDownloadUrl { get; set; }
        /// <summary>
        /// 视频地址
        /// </summary>
        public string VideoUrl { get; set; }
        /// <summary>
        /// 样式素材拓展字段
        /// </summary>
        public Elements Elements { get; set; }
        /// <summary>
        /// 创意行动点
        /// </summary>
        public string Desc1 { get; set; }
    }
}
