using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuaveNor.Model
{
    /// <summary>
    /// Plain data carrier for one creative; nothing here checks the fields marked required, so a
    /// missing title or brand passes through as null.
    /// </summary>
    public class Material
    {
        // --------------------------《必传字段》-------------------------- 

        /// <summary>
        /// 标题 [必传字段]
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 主品牌 [必传字段]
        /// </summary>
        public string brand { get; set; }

        // --------------------------《通用字段》--------------------------

        /// <summary>
        /// 副标题
        /// </summary>

        public string subtitle { get; set; }

        /// <summary>
        /// 推广素材URL [必传字段]
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// 用户手机端头像[必传字段]
        /// </summary>
        public string userPortrait { get; set; }

        /// <summary>
        /// 如果有多图，每一图对应于一套模板(1、若媒体上要求规格比例一致，那么一个list里只需要两个尺寸不同的key。2、若不同媒体的组图比例规格不一样 则需要另外的key形成一个dic)
        /// </summary>
        public List<Dictionary<string, string>> pictures { get; set; }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public double? pictureWidth { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public double? pictureHeight { get; set; }

        /// <summary>
        /// 推广下载素材URL(非必传字段。只是优化提升转化率用，也可以用长链重定向的格式) 如果不填我们会默认使用上面的url字段
        /// </summary>
        public string downloadUrl { get; set; }
        /// <summary>
        /// 视频id
        /// </summary>
        public long? videoid { get; set; }

        /// <summary>
        /// 短视频缩略图
        /// </summary>
        public string poster { get; set; }
        /// <summary>
        /// 视频播放描述文案
        /// </summary>
        public string videoText1 { get; set; }
        /// <summary>
        /// 视频播放描述文案
        /// </summary>
        public string videoText2 { get; set; }

        /// <summary>
        /// 第三方落地页  如果广告系统没有配置第三方域名，请填空白字符串
        /// </summary>
        public string naUrl { get; set; }

        /// <summary>
        /// 曝光点击监测参数里如有需要服务器替换的参数，需要服务器替换
        /// </summary>
        public string monitorUrl { get; set; }

        /// <summary>
        /// 曝光点击监测参数
        /// </summary>
        public string exposureUrl { get; set; }

        /// <summary>
        /// 品牌词 背字断句
        /// </summary>
        public string brandEshop { get; set; }
        /// <summary>
        /// 用户手机端头像
        /// </summary>
        public string userPortraitEshop { get; set; }

        /// <summary>
        /// 推广素材URL
        /// </summary>
        public string urlEshop { get; set; }

        /// <summary>
        /// Flag kept as a string rather than bool, so it holds whatever text the sender supplies;
        /// nothing in this class restricts it to particular values.
        /// </summary>
        public string isDeprecatePictureSize { get; set; }

        /// <summary>
        /// isDeleteDownloadUrl "1" 表示推广目标为应用下载 推谁的其他广告 0-不需要另外传应用下载链接
        /// </summary>
        public string isDeleteDownloadUrl { get; set; }

        /// <summary>
        /// Separate from videoid; both can be set or null independently, and nothing here links
        /// them.
        /// </summary>
        public string video_url { get; set; }
        /// <summary>
        /// Null when the creative has no element lists; readers must check before touching any list
        /// inside.
        /// </summary>
        public Elements elements { get; set; }
    }

    /// <summary>
    /// Each list is null until assigned; an empty list and a null list are distinct states here.
    /// </summary>
    public class Elements
    {
        public List<string> titles { get; set; }
        public List<string> singlePic { get; set; }
        public List<string> largePic { get; set; }
        public List<string> package3Pic { get; set; }
        public List<string> horizontalVideos { get; set; }
        public List<string> verticalVideos { get; set; }
    }
    /// <summary>
    /// Promoted apps; list and behavior are arrays left null by default, so readers should guard
    /// against null.
    /// </summary>
    public class App {
        public string type { get; set; }
        public AppItem[] list { get; set; }
        /// <summary>
        /// Integer codes whose meaning is not defined in this class.
        /// </summary>
        public int[] behavior { get; set; }
    }

    public class AppItem {
        public string id { get; set; }
        public string name { get; set; }
    }
}
