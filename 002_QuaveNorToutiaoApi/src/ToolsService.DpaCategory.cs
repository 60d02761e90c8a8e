using System.Collections.Generic;


namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// Summary of one product. has_video is an int flag rather than a bool.
        /// </summary>
        public class DpaDetail
        {
            /// <summary>
            /// 是否有视频
            /// </summary>
            public int has_video { get; set; }
            /// <summary>
            /// 图片URL
            /// </summary>
            public string image_url { get; set; } 
            /// <summary>
            /// 商品名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public long product_id { get; set; }
            /// <summary>
            /// 商品垂直类型ID
            /// </summary>
            public long third_category_id { get; set; }
        }

        /// <summary>
        /// Request for one advertiser's product video list. The filter narrows the results, and
        /// page and page_size select which slice comes back.
        /// </summary>
        public class DpaVideoReq
        {
            /// <summary>
            /// 渠道ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// The Filtering type is defined elsewhere in this partial class. A null value means no
            /// filter object is set on the request.
            /// </summary>
            public Filtering filtering { get; set; }
            /// <summary>
            /// Nullable so that a caller can leave the page unset. Any default page then comes from
            /// the receiving side, not from this class.
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// Nullable for the same reason as page: null means no page size was chosen here.
            /// </summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// Response for DpaVideoReq.
        /// </summary>
        public class DpaVideoRsp
        {
            /// <summary>
            /// Paging details that belong with list, which holds only the current page's items.
            /// </summary>
            public PageInfo page_info { get; set; }
            /// <summary>
            /// Items of one page only. Fetching the whole set means requesting the following pages.
            /// </summary>
            public List<DpaVideo> list { get; set; }
        }

        /// <summary>
        /// One product video entry. It carries both the image and the video material details, and
        /// either may be null if absent.
        /// </summary>
        public class DpaVideo
        {
            /// <summary>
            /// 版本ID
            /// </summary>
            public long product_platform_id { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public long product_id { get; set; }
            /// <summary>
            /// 分包ID
            /// </summary>
            public string package_id { get; set; }
            /// <summary>
            /// 视频名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 图片信息
            /// </summary>
            public ImageInfos image_info { get; set; }
            /// <summary>
            /// 视频信息
            /// </summary>
            public VideoInfos video_info { get; set; }
        }

        public class ImageInfos
        {
            /// <summary>
            /// 图片素材高
            /// </summary>
            public long height { get; set; }
            /// <summary>
            /// 图片素材ID
            /// </summary>
            public string image_id { get; set; }
            /// <summary>
            /// 图片素材宽
            /// </summary>
            public long width { get; set; }
        }

        public class VideoInfos
        {
            /// <summary>
            /// 视频素材高
            /// </summary>
            public long height { get; set; }
            /// <summary>
            /// 视频素材宽
            /// </summary>
            public long width { get; set; }
            /// <summary>
            /// 视频图片模式 PORTRAIT 竖版，LANDSCAPE 横版，SQUARE 正方形与三种比例之外
            /// </summary>
            public string image_mode { get; set; }
            /// <summary>
            /// 原创视频状态 QUALIFIED 素材合格，CHECKING 素材审核中，REJECT 素材被拒绝，AUDIT 等待审核，DRIVEFAIL 抽帧失败
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 视频素材ID
            /// </summary>
            public string video_id { get; set; }
        }

        /// <summary>
        /// 转化目标返回
        /// </summary>
        public class DpaMetaGetItem
        {
            /// <summary>
            /// 转化目标状态 ACTIVE 有效，INACTIVE 无效
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 转化目标名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 转化目标展示名称
            /// </summary>
            public string title { get; set; }
            /// <summary>
            /// 转化目标媒体类型 10 今日头条，40 西瓜视频
            /// </summary>
            public int? media_type { get; set; }
            /// <summary>
            /// 转化目标分组名称
            /// </summary>
            public string field_group { get; set; }
            /// <summary>
            /// 转化目标类型 ACTIVITY 活动页，INTERACTION 互动组件
            /// </summary>
            public string type { get; set; }
        }

        /// <summary>
        /// platform_id selects the product line whose category tree is returned. The allowed values
        /// are listed on the property.
        /// </summary>
        public class DpaCategoryGetReq
        {
            /// <summary>
            /// 渠道ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 产品线ID，1: 标准商品目录，4: UGC，5: B2B，6: 全域销售线索，8: 分销商，9: 全域销售线索-高意向
            /// </summary>
            public long platform_id { get; set; }
        }

        /// <summary>
        /// Holds the tree roots; deeper levels are reached through each item's subs.
        /// </summary>
        public class DpaCategoryGetRsp
        {
            public List<DpaCategoryItem> list { get; set; }
        }

        /// <summary>
        /// A category node holds its children in subs, so the tree can nest to any depth. Code that
        /// walks it must recurse and should allow subs to be null or empty at the leaves. Top-level
        /// categories carry parent 0.
        /// </summary>
        public class DpaCategoryItem
        {
            /// <summary>
            /// 垂直类目ID
            /// </summary>
            public int id { get; set; }
            /// <summary>
            /// 垂直类目名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 父类目ID，垂类类目id为0
            /// </summary>
            public int parent { get; set; }
            /// <summary>
            /// 垂直类目
            /// </summary>
            public List<DpaCategoryItem> subs { get; set; }
        }

        /// <summary>
        /// platform_id is passed through unchanged, per its own note.
        /// </summary>
        public class DpaBehaviourAvailablesReq
        {
            /// <summary>
            /// 渠道ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 产品线 ID
            /// 透传
            /// </summary>
            public long platform_id { get; set; }
        }

        /// <summary>
        /// Response listing the behaviour codes available for the requested product line.
        /// </summary>
        public class DpaBehaviourAvailablesRsp
        {
            public List<DpaCode> list { get; set; }
        }

        public partial class DpaCode
        {
            /// <summary>
            /// 社会特征的属性值
            /// </summary>
            public int code_id { get; set; }
        }

    }
}
