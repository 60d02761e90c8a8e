using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class RitResult
        {
        }

        /// <summary>
        /// Only ad_id is carried, though the doc comment allows ad_id or creative_id; a request
        /// built from this class always sends ad_id, and leaving it unset sends zero rather than
        /// omitting the field, because long is not nullable.
        /// </summary>
        public class ToolsDiagnosisAdCurveReq
        {
            /// <summary>
            /// 广告主 id[integer]（必须）
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 查询曲线时需指定 ad_id 或 creative_id[integer]（必须）
            /// </summary>
            public long ad_id { get; set; }
            /// <summary>
            /// 流量合约类型[string]（可选）
            /// </summary>
            public string inventory_type { get; set; }
            /// <summary>
            /// 指定查询曲线类型[string]（必须）
            /// 可选项： EXPOSURE_RATE 展示点击率 MARKET_PRICE 千次展示成本 DEEP_CONVERT 深度转化成本
            /// </summary>
            public string type { get; set; }
        }

        /// <summary>
        /// The three lists are parallel series in the response: each entry of curve_rank and
        /// bench_curve_rank lines up with the time_line entry at the same index, so a caller
        /// pairing them by index should check the counts match before plotting.
        /// </summary>
        public class ToolsDiagnosisAdCurveRsp
        {
            /// <summary>
            /// 时间轴[array[long]]
            /// </summary>
            public List<long> time_line { get; set; }
            /// <summary>
            /// 对标对象原始数据[array[string]]
            /// </summary>
            public List<string> curve_rank { get; set; }
            /// <summary>
            /// 业务诊断曲线数据[array[string]]
            /// </summary>
            public List<string> bench_curve_rank { get; set; }
        }

            /// <summary>
            /// 【营销投放】动态评论管理－获取广告样式/广告组动态评论
            /// </summary>
            public class ToolsCommentGetReq
            {
                /// <summary>
                /// 广告主 id[integer]（必须）
                /// </summary>
                public long advertiser_id { get; set; }
                /// <summary>
                /// 广告 id 列表[array[long]]（可选）
                /// </summary>
                public List<long> ad_ids { get; set; }
                /// <summary>
                /// 流量合约类型[string]（可选）
                /// </summary>
                public string inventory_type { get; set; }
                /// <summary>
                /// 开始时间[string]（可选）
                /// </summary>
                public DateTime? start_time { get; set; }
                /// <summary>
                /// 结束时间[string]（可选）
                /// </summary>
                public DateTime? end_time { get; set; }
                /// <summary>
                /// 页码[integer]（可选）
                /// </summary>
                public int? page { get; set; }
                /// <summary>
                /// 页大小[integer]（可选）
                /// </summary>
                public int? page_size { get; set; }
            }

            /// <summary>
            /// 【营销投放】动态评论管理－获取广告样式/广告组动态评论response
            /// </summary>
            public class ToolsCommentGetRsp
            {
                /// <summary>
                /// 评论数据[array[Comment]]
                /// </summary>
                public List<Comment> comments_list { get; set; }
                /// <summary>
                /// 分页信息[PageInfo]
                /// </summary>
                public PageInfo page_info { get; set; }
            }

            /// <summary>
            /// stick and in_black_list are typed int while their documentation lists string names,
            /// so mapping a response that returns those names into this class depends on how the
            /// serializer converts enum-like strings; like_count and reply_count use long so large
            /// counts do not overflow.
            /// </summary>
            public class Comment
            {
                /// <summary>
                /// 评论ID[long]
                /// </summary>
                public long id { get; set; }
                /// <summary>
                /// 用户ID[long]
                /// </summary>
                public long user_id { get; set; }
                /// <summary>
                /// 创意显示名称[string]
                /// </summary>
                public string app_name { get; set; }
                /// <summary>
                /// Nested user data; user_info.user_id is a separate field from the top-level
                /// user_id, and nothing here keeps the two in step.
                /// </summary>
                public UserInfo user_info { get; set; }
                /// <summary>
                /// 广告ID[long]
                /// </summary>
                public long ad_id { get; set; }
                /// <summary>
                /// 广告名称[string]
                /// </summary>
                public string ad_name { get; set; }
                /// <summary>
                /// 评论文本[string]
                /// </summary>
                public string text { get; set; }
                /// <summary>
                /// 点赞数[long]
                /// </summary>
                public long like_count { get; set; }
                /// <summary>
                /// 创建时间[string]
                /// </summary>
                public string create_time { get; set; }
                /// <summary>
                /// 广告样式ID[long]
                /// </summary>
                public long item_id { get; set; }
                /// <summary>
                /// 广告组ID[long]
                /// </summary>
                public long group_id { get; set; }
                /// <summary>
                /// 置顶状态(STICK_DEFAULT 不置顶； STICK_UP 置顶)[integer]
                /// </summary>
                public int stick { get; set; }
                /// <summary>
                /// 回复数[long]
                /// </summary>
                public long reply_count { get; set; }
                /// <summary>
                /// 是否为黑名单用户（IN_BLACK_LIST 是；OFF_BLACK_LIST 否）[integer]
                /// </summary>
                public int in_black_list { get; set; }
            }
            /// <summary>
            /// Minimal profile carried with each comment; the nickname may be null when the
            /// platform omits it, so display code should not assume it is set.
            /// </summary>
            public class UserInfo
            {
                /// <summary>
                /// 用户id[long]
                /// </summary>
                public long user_id { get; set; }
                /// <summary>
                /// 用户昵称[string]
                /// </summary>
                public string user_screen_name { get; set; }
            }

            /// <summary>
            /// 【营销投放】动态评论管理－操作评论/回复request
            /// </summary>
            public class ToolsCommentOperateReq
            {
                /// <summary>
                /// 广告主账户advertiser_id[integer]（必须）
                /// </summary>
                public long advertiser_id { get; set; }
                /// <summary>
                /// 广告样式/广告组评论的ID，最多30个 ：ACTION_HIDE只支持30个隐藏，其他操作最多支持100个[array[long]]（必须）
                /// </summary>
                public List<long> comment_ids { get; set; }
                /// <summary>
                /// 流量合约类型[string]（必须）
                /// </summary>
                public string inventory_type { get; set; }
                /// <summary>
                /// 操作类型（可选） ACTION_HIDE 隐藏（隐藏后对外不可见） ACTION_SHOW 取消隐藏（隐藏后对外不可见） ACTION_STICK 置顶（对外可见） ACTION_UNSTICK 取消置顶（对外可见） ACTION_LIKE 点赞 ACTION_UNLIKE 取消点赞 ACTION_REPLY 回复评论
                /// </summary>
                public string operate_type { get; set; }
                /// <summary>
                /// 评论回复的文本[string]
                /// </summary>
                public string reply_text { get; set; }
                /// <summary>
                /// 回复ID[long]（可选）
                /// </summary>
                public long reply_id { get; set; }
            }

            /// <summary>
            /// 【营销投放】动态评论管理－操作评论/回复response
            /// </summary>
            public class ToolsCommentOperateRsp
            {
                /// <summary>
                /// ACTION_REPLY 返回评论回复信息[array[ReplyInfo]]
                /// </summary>
                public List<ReplyInfo> reply_infos { get; set; }
                /// <summary>
                /// 操作成功的评论id[array[long]]
                /// </summary>
                public List<long> success_comment_ids { get; set; }
            }

            public partial class ReplyInfo
            {
                /// <summary>
                /// These five private fields have no accessor in this part of the class, so a
                /// serializer that only maps public properties never reads or writes them; the
                /// reply data that is filled in comes through the public properties below.
                /// </summary>
                private long replyId;
                private string replyContent;
                private string createTime;
                private long id6;
                private long replyToUserId;

                /// <summary>
                /// 广告样式ID[string]
                /// </summary>
                public string item_id { get; set; }
                /// <summary>
                /// 广告组ID[string]
                /// </summary>
                public string group_id { get; set; }
                /// <summary>
                /// 被回复的回复ID[string]
                /// </summary>
                public string reply_to_reply_id { get; set; }
                /// <summary>
                /// 被回复的评论ID[long]
                /// </summary>
                public long reply_to_comment_id { get; set; }
            }
        }
}
