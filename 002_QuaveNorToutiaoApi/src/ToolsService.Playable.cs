using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// 回复信息
        /// </summary>
        public partial class ReplyInfo
        {

            /// <summary>
            /// 用户id
            /// </summary>
            public long user_id { get; set; }

            /// <summary>
            /// 回复内容
            /// </summary>
            public string text { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public string create_time { get; set; }

            /// <summary>
            /// 回复评论/回复id
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 回复目标用户id
            /// </summary>
            public long reply_to_user_id { get; set; }
        }

        /// <summary>
        /// 查询回复请求参数
        /// </summary>
        public class ToolsCommentReplyGetReq
        {

            /// <summary>
            /// 巨量广告账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 评论或回复id
            /// </summary>
            public long comment_id { get; set; }

            /// <summary>
            /// 资产类型
            /// </summary>
            public string inventory_type { get; set; }

            /// <summary>
            /// 开始时间
            /// </summary>
            public string start_time { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public string end_time { get; set; }

            /// <summary>
            /// 分页页数
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 分页大小
            /// </summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 查询回复响应数据
        /// </summary>
        public class ToolsCommentReplyGetRsp
        {

            /// <summary>
            /// 回复列表
            /// </summary>
            public List<ReplayItem> reply_list { get; set; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// One entry of ToolsCommentReplyGetRsp.reply_list. Unlike ReplyInfo, which keeps its ids
        /// as long, the ids here (reply_id, reply_to_comment_id, reply_to_reply_id, item_id,
        /// group_id) are strings, so their values are carried as text and not converted to numbers;
        /// only user_id is a long. The author's details come both as the nested user_info object
        /// and as the flat user_id and screen_name fields.
        /// </summary>
        public class ReplayItem
        {

            /// <summary>
            /// 被回复评论评论id
            /// </summary>
            public string reply_to_comment_id { get; set; }

            /// <summary>
            /// 回复创建时间
            /// </summary>
            public string create_time { get; set; }

            /// <summary>
            /// 回复id
            /// </summary>
            public string reply_id { get; set; }

            /// <summary>
            /// 用户信息
            /// </summary>
            public UserInfo user_info { get; set; }

            /// <summary>
            /// 作者ID
            /// </summary>
            public long user_id { get; set; }

            /// <summary>
            /// 用户昵称
            /// </summary>
            public string screen_name { get; set; }

            /// <summary>
            /// 资产id
            /// </summary>
            public string item_id { get; set; }

            /// <summary>
            /// 评论组id
            /// </summary>
            public string group_id { get; set; }

            /// <summary>
            /// 回复内容
            /// </summary>
            public string reply_text { get; set; }

            /// <summary>
            /// 被回复回复评论id
            /// </summary>
            public string reply_to_reply_id { get; set; }
        }

        /// <summary>
        /// 试玩素材上传请求参数
        /// </summary>
        public class ToolsPlayableUploadReq
        {

            /// <summary>
            /// 广告主帐户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 素材压缩包
            /// </summary>
            public string playable_package { get; set; }
        }

        /// <summary>
        /// 试玩素材上传响应结果
        /// </summary>
        public class ToolsPlayableUploadRsp
        {

            /// <summary>
            /// 试玩素材ID
            /// </summary>
            public long playable_id { get; set; }
        }

        /// <summary>
        /// 试玩素材上传校验请求参数
        /// </summary>
        public class ToolsPlayableValidateReq
        {

            /// <summary>
            /// 巨量广告账户ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 试玩ID
            /// </summary>
            public long playable_id { get; set; }
        }

        /// <summary>
        /// 试玩素材上传校验响应结果
        /// </summary>
        public class ToolsPlayableValidateRsp
        {

            /// <summary>
            /// 试玩ID
            /// </summary>
            public long playable_id { get; set; }

            /// <summary>
            /// 试玩素材预览链接
            /// </summary>
            public string playable_url { get; set; }

            /// <summary>
            /// 素材横竖屏情况
            /// </summary>
            public string playable_orientation { get; set; }

            /// <summary>
            /// 校验状态
            /// </summary>
            public string status { get; set; }

            /// <summary>
            /// 失败原因
            /// </summary>
            public string fail_message { get; set; }
        }

        /// <summary>
        /// 试玩素材保存请求参数
        /// </summary>
        public class ToolsPlayableSaveReq
        {

            /// <summary>
            /// 广告主账户ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 试玩素材ID
            /// </summary>
            public long playable_id { get; set; }

            /// <summary>
            /// 试玩素材名称
            /// </summary>
            public string playable_name { get; set; }
        }

        /// <summary>
        /// 试玩素材保存响应结果
        /// </summary>
        public class ToolsPlayableSaveRsp
        {

            /// <summary>
            /// 试玩ID
            /// </summary>
            public long playable_id { get; set; }

            /// <summary>
            /// 试玩素材预览链接
            /// </summary>
            public string playable_url { get; set; }

            /// <summary>
            /// 试玩素材名称
            /// </summary>
            public string playable_name { get; set; }

            /// <summary>
            /// 素材横竖屏情况
            /// </summary>
            public string playable_orientation { get; set; }

            /// <summary>
            /// 校验状态
            /// </summary>
            public string status { get; set; }
        }

        /// <summary>
        /// 试玩素材列表获取请求参数
        /// </summary>
        public partial class ToolsPlayableListGetReq
        {

            /// <summary>
            /// 巨量广告账户ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 试玩主页地址
            /// </summary>
            public string playable_url { get; set; }

            /// <summary>
            /// status
            /// </summary>
            public string status { get; set; }
        }
    }
}
