using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具服务
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region 视频上传

        /// <summary>
        /// 上传视频返回的视频信息
        /// </summary>
        public class ToolsVideoInfo
        {
            /// <summary>
            /// 视频id
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 视频宽度
            /// </summary>
            public double width { get; set; }
            /// <summary>
            /// 视频高度
            /// </summary>
            public double height { get; set; }
            /// <summary>
            /// 视频地址
            /// </summary>
            public string url { get; set; }
        }

        #endregion

        #region 视频上传（素材库）

        /// <summary>
        /// Every id in video_ids and image_ids is shared with every account in
        /// target_advertiser_ids; failures come back in FileMaterialRsp, one entry per failed id
        /// and target.
        /// </summary>
        public class FileMaterialReq
        {
            /// <summary>
            /// 【long】【必填】抖+用户ID，即抖+中台自定义的一个唯一标识，该字段可在 /advertiser/get/ 透传返回值拿到
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 【list】【必填】希望允许使用视频的抖+用户列表
            /// </summary>
            public List<long> target_advertiser_ids { get; set; }
            /// <summary>
            ///【list】 视频id列表
            /// </summary>
            public List<string> video_ids { get; set; }
            /// <summary>
            ///【list】 图片id列表
            /// </summary>
            public List<string> image_ids { get; set; }
        }
        /// <summary>
        /// Lists the failed grants only, each naming the material id, the target account and the
        /// reason.
        /// </summary>
        public class FileMaterialRsp
        {
            ///<summary>
            /// 授权失败id列表
            ///</summary>
            public List<FailList> fail_list { get; set; }

        }

        public class FailList
        {
            /// <summary>
            /// 授权失败的视频 id
            /// </summary>
            public string video_id { get; set; }
            /// <summary>
            /// 授权失败的图片 id
            /// </summary>
            public string image_id { get; set; }
            /// <summary>
            /// 素材授权给哪个抖+用户失败
            /// </summary>
            public long target_advertiser_id { get; set; }
            /// <summary>
            /// 失败原因
            /// </summary>
            public string fail_reason { get; set; }
        }
        #endregion

        #region 删除视频（素材库）

        /// <summary>
        /// Result of deleting library videos; it holds only the ids that could not be deleted.
        /// </summary>
        public class FileVideoDelete
        {
            /// <summary>
            /// 删除失败列表
            /// </summary>
            public List<string> fail_video_ids { get; set; }
        }
        #endregion

        #region 修改视频信息（素材库）

        /// <summary>
        /// Each entry in videos pairs a video_id with the new filename to give that video.
        /// </summary>
        public class FileVideoUpdateReq
        {
            public long advertiser_id { get; set; }
            public List<Videos> videos { get; set; }
        }

        public class Videos
        {
            public string filename { get; set; }
            public string video_id { get; set; }
        }
        /// <summary>
        /// There is one entry per video in the update, each with its own status_code as a string,
        /// so the outcome is reported per video.
        /// </summary>
        public class FileVideoUpdateRsp
        {
            public List<Videoss> videos { get; set; }
        }

        public class Videoss
        {
            public string video_id { get; set; }
            public string status_code { get; set; }
        }

        #endregion


        #region 获取DPA商品库元数据

        /// <summary>
        /// platform_id here is a non-nullable long, so an unset value goes out as 0 rather than
        /// being absent; it must be 3 for a DPA account.
        /// </summary>
        public class DpaMetaGetReq
        {
            /// <summary>
            ///【long】【必填】抖+用户ID，即抖+中台自定义的一个唯一标识，该字段可在 /advertiser/get/ 透传返回值拿到
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            ///【int】【必填】子账户类型，取值为3（DPA账户）
            /// </summary>
            public long platform_id { get; set; }
        }

        public class DpaMetaGetRsp
        {
            /// <summary>
            /// 【list】返回所有matched_catories
            /// </summary>
            public List<DpaMetaGetItem> list { get; set; }
        }
        #endregion

        #region 获取DPA商品库详情

        /// <summary>
        /// Unlike the metadata request, platform_id, page and page_size are nullable here, so null
        /// stays distinct from 0. When set, page must be 1 to 100 and page_size 1 to 20; otherwise
        /// page defaults to 1 and page_size to 10.
        /// </summary>
        public class DpaDetailReq
        {
            /// <summary>
            ///【long】【必填】抖+用户ID，即抖+中台自定义的一个唯一标识，该字段可在 /advertiser/get/ 透传返回值拿到
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 【int】【必填】子账户类型，取值为3（DPA账户）
            /// </summary>
            public long? platform_id { get; set; }
            /// <summary>
            ///【Object】过滤
            /// </summary>
            public Filtering filtering { get; set; }
            /// <summary>
            ///【int】默认是1 页码：取值范围 大于0，小于等于 100
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 每次返回的数量(1~20,不填默认为 10)，适用于列表数据返回数量的设置
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// is_recommend and product_id are value types, so they always carry a number, 0 when never
        /// assigned. For is_recommend, 0 already means "no recommendation record", so an unset
        /// filter cannot be told apart from asking for that.
        /// </summary>
        public class Filtering
        {
            /// <summary>
            /// 【list】【必填】商品品类，类型为int,为[get Metadata]返回的id集
            /// </summary>
            public List<int> dpa_categories { get; set; }
            /// <summary>
            /// 【int】【必填】有无推荐记录 0：无；1：有
            /// </summary>
            public int is_recommend { get; set; }
            /// <summary>
            /// 商品id
            /// </summary>
            public long product_id { get; set; }
            /// <summary>
            /// 商品名称,最长不超过40个字符,文本搜索功能
            /// </summary>
            public string product_name { get; set; }
            /// <summary>
            /// 【list】兼容复数子账户量商品库
            /// </summary>
            public List<long> product_platform_ids { get; set; }
            /// <summary>
            /// 【list】商品组列表：用于兼容主账户商品集收录情况，筛选时，请带上该商品集平台编码
            /// </summary>
            public List<long> product_ids { get; set; }
            /// <summary>
            ///【string】 查询时间(大于等于)inclusive
            /// </summary>
            public string start_time { get; set; }
            /// <summary>
            /// 【string】查询时间(小于等于)inclusive
            /// </summary>
            public string end_time { get; set; }
            /// <summary>
            /// 【string】 图片样式：IMAGE_MODE_SQUARE 1:1 IMAGE_MODE_LANDSCAPE 1.9:1 IMAGE_MODE_PORTRAIT 3:4 IMAGE_MODE_VERTICAL 9:16 IMAGE_MODE_STORY 2:3
            /// </summary>
            public string image_mode { get; set; }
            /// <summary>
            /// 【string】商品应用推广列表对应应用id
            /// </summary>
            public string package_id { get; set; }
            /// <summary>
            /// 【string】商品应用推广列表对应应用名称，最长不超过40个字符
            /// </summary>
            public string package_name { get; set; }
        }

        /// <summary>
        /// page_info describes the page chosen by page and page_size in DpaDetailReq, and list
        /// holds that page's items.
        /// </summary>
        public class DpaDetailRsp
        {
            /// <summary>
            /// 【Object】分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
            /// <summary>
            /// 【list】dpaDetail的列表
            /// </summary>
            public List<DpaDetail> list { get; set; }
        }
        #endregion

    }
}
