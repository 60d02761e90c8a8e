using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 报表统计
    /// </summary>
    public partial class ReportService : serviceBaisc
    {
        /// <summary>
        /// 视频频道效果数据
        /// </summary>
        public partial class ReportVideoGetMetrics
        {
            /// <summary>
            /// 来自视频页私信按钮的人次,查询条件不支持breakdown_type为无值或一级细分统计，支持二级细分统计
            /// </summary>
            public long message_action { get { return messageAction; } set { messageAction = value; } }
            /// <summary>
            /// 表单提交数,查询条件不支持breakdown_type为无值或一级细分统计，支持二级细分统计
            /// </summary>
            public long report { get { return report2; } set { report2 = value; } }
        }
        /// <summary>
        /// 视频帧数据请求
        /// </summary>
        public class ReportVideoFrameGetReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 统计开始日期。
            /// </summary>
            public DateTime start_date { get; set; }
            /// <summary>
            /// 统计结束日期（包含当天，最多可查7天数据）
            /// </summary>
            public DateTime end_date { get; set; }
            /// <summary>
            /// filtering	部分为必填字段
            /// </summary>
            public ReportVideoFrameGetFilter filtering { get; set; }
        }
        /// <summary>
        /// filtering	部分为必填字段
        /// </summary>
        public class ReportVideoFrameGetFilter
        {
            /// <summary>
            /// 是	视频计划ID 使用方法：	取值说明：
            ///查询时获取投放中视频计划的视频时长详情，计划ID，视频时长(min)，主页二跳链接，落地页二跳链接， 点赞数，播放数，关注数，评论数；
            ///查询的视频计划时长长度 至少需要8S
            /// </summary>
            public long material_id { get; set; }
            
        }
        /// <summary>
        /// 视频帧数据响应
        /// </summary>
        public class ReportVideoFrameGetRsp
        {
            /// <summary>
            /// 	返回相应的数据列表
            /// </summary>
            public List<ReportVideoFrameGetItem> list { get; set; }
        }
        /// <summary>
        /// 	返回相应的数据列表
        /// </summary>
        public class ReportVideoFrameGetItem
        {
            /// <summary>
            /// 	指标数据
            /// </summary>
            public ReportVideoFrameGetMetrics metrics { get; set; }
            /// <summary>
            /// 视频时长(s)
            /// </summary>
            public long second { get; set; }
        }

        /// <summary>
        /// Counters for a single second of a video campaign's playback, reached through
        /// ReportVideoFrameGetItem.metrics, where the item's second field gives the position these
        /// counts belong to. The response list holds one such item per second, so a caller builds a
        /// per-second drop-off or engagement curve by reading user_lose_cnt or the dy_ counters
        /// across the list, ordered by second rather than by list position. Every counter is a
        /// plain long with no backing field or validation, so a field missing from the payload
        /// reads as zero, indistinguishable from a true zero count. The snake_case property names
        /// are kept as they stand, matching the style of the request classes. Renaming one would
        /// change the name it is read and written under.
        /// </summary>
        public class ReportVideoFrameGetMetrics
        {
            /// <summary>
            /// 主页视频详情点击次数,含"来自原生文章插件：广告落地页+视频详情页+二跳页"；
            /// 落地页广告+视频详情页广告+来自原生文章插件：广告落地页+视频详情页+二跳页+视频效果监测+视频档案页广告+系列视频广告+经营成绩页广告
            /// </summary>
            public long click_cnt { get; set; }
            /// <summary>
            /// 评论数
            /// </summary>
            public long dy_comment { get; set; }
            /// <summary>
            /// 关注数
            /// </summary>
            public long dy_follow { get; set; }
            /// <summary>
            /// 点赞数
            /// </summary>
            public long dy_like { get; set; }
            /// <summary>
            /// 流失人数
            /// </summary>
            public long user_lose_cnt { get; set; }
        }

    }
}
