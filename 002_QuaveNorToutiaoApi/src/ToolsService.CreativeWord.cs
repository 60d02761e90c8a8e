/*
 * Request and response shapes for tool endpoints. They cover checking and receiving the result of
 * a picture-to-video task, creating, selecting, updating and deleting creative word packages, and
 * paging a union-flow account list. Each type is nested in ToolsService and holds only public
 * auto-properties with lower_snake names. No type carries logic or validation, so rules on values
 * such as allowed codes, ranges and nulls rest with the code that fills or reads them.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc    // 航海工具
    {
        #region 来自图组件生视频
        #region 图组件生视频任务
        public partial class ToolsPicToVideoStatusGetReq
        {
            public string video_id { get; set; } // 视频ID
        }

        /// <summary>
        /// status is a string, not a number, so the codes it holds are compared as text such as "1"
        /// rather than as integers.
        /// </summary>
        public class ToolsPicToVideoStatusGetRsp
        {
            public string status { get; set; } // 任务执行状态 1成功 2处理中 3失败
        }
        #endregion 图组件生视频任务

        #region 图组件生视频结果回调
        /// <summary>
        /// Carries the outcome of a video task; by its comment, errcode 0 marks success, and
        /// video_detail describes the produced video.
        /// </summary>
        public class ToolsVideoTaskCallbackReq
        {
            public string template_category { get; set; } // 模板类型
            public string template_id { get; set; } // 模版ID
            public string video_uri { get; set; } // 视频存储云地址
            public long errcode { get; set; } // 请求返回码,0为成功
            public string errmsg { get; set; } // 请求失败原因
            /// <summary>
            /// Has no initializer, so it stays null unless assigned.
            /// </summary>
            public VideoDetail video_detail { get; set; }
        }

        public class VideoDetail
        {
            public string video_id { get; set; } // 视频ID
            public long width { get; set; } // 视频尺寸宽
            public long height { get; set; } // 视频尺寸高
            public string img_url { get; set; } // 广告创意图
            /// <summary>
            /// Counted in milliseconds, so 15000 means a fifteen-second video.
            /// </summary>
            public long duration { get; set; } // 视频播放时长ms
            public string file_md5 { get; set; } // 视频文件md5值
            public string thumb_uri { get; set; } // 视频封面上传到图片服务器存储的地址
            public long thumb_width { get; set; } // 视频封面图片尺寸-宽
            public string thumb_height { get; set; } // 视频封面图片尺寸-高
            public string img { get; set; } // 视频封面图片完整地址
        }

        public class ToolsVideoTaskCallbackRsp
        {
            /// <summary>
            /// A single numeric code is the whole reply; 0 means success and the other listed codes
            /// name the failure kind.
            /// </summary>
            public long errcode { get; set; } // 错误码 0：成功， 40001:OSS获取文件失败，41001：本地没有文件、40002参数错误
        }
        #endregion 图组件生视频结果回调
        #endregion 来自图组件生视频

        #region 创意元素词包
        #region 创意词包新增
        public class ToolsCreativeWordCreateReq
        {
            public long advertiser_id { get; set; } // 广告主ID
            public string name { get; set; } // 创意启发词名、组名
            public string default_word { get; set; } // 默认填充词、组名
            /// <summary>
            /// A reference type without initializer, so it is null until assigned rather than an
            /// empty list.
            /// </summary>
            public List<string> words { get; set; } // 词库
        }

        public class ToolsCreativeWordCurrencyRsp
        {
            public long creative_word_id { get; set; } // 创意元素词包ID
        }
        #endregion 创意词包新增

        #region 创意词包选中
        public class ToolsCreativeWordSelectReq
        {
            public long advertiser_id { get; set; } // 广告主ID
            /// <summary>
            /// Several package IDs can be asked for in one request; nothing here removes
            /// duplicates.
            /// </summary>
            public List<long> creative_word_ids { get; set; } // 词包ID
        }

        public class ToolsCreativeWordSelectRsp
        {
            public List<ToolsCreativeWordSelectItem> creative_word { get; set; } // 词包内容
        }

        public class ToolsCreativeWordSelectItem
        {
            public long creative_word_id { get; set; } // 词包ID
            public string name { get; set; } // 词包名称
            public string default_word { get; set; } // 默认填充词
            public List<string> words { get; set; } // 词库
            public string content_type { get; set; } // 元素词包类型 CreativeIdea 启发 AppName 自定义
            public long max_word_len { get; set; } // 词包最大词长度限制
            public string status { get; set; } // 启用状态 ENABLED 生效 DISABLED 停用
            /// <summary>
            /// Nullable, so an absent rating stays null instead of reading as 0.
            /// </summary>
            public double? user_rate { get; set; } // 用户打分
        }
        #endregion 创意词包选中

        #region 创意词包更新
        public class ToolsCreativeWordUpdateReq
        {
            public long advertiser_id { get; set; } // 广告主ID
            /// <summary>
            /// Chooses which existing package the name, default word and words below apply to.
            /// </summary>
            public long creative_word_id { get; set; } // 创意元素词包ID
            public string name { get; set; } // 更新创意元素包名称
            public string default_word { get; set; } // 更新默认填充词
            public List<string> words { get; set; } // 更新创意元素词包词
        }
        #endregion 创意词包更新

        #region 创意词包删除
        public class ToolsCreativeWordDeleteReq
        {
            public long advertiser_id { get; set; } // 广告主ID
            public long creative_word_id { get; set; } // 创意元素词包ID
        }
        #endregion 创意词包删除
        #endregion 创意元素词包

        #region 获取一站式引流账户ID列表
        #region 一站式引流账户ID列表
        public partial class ToolsUnionFlowPackageGetReq
        {
            public long advertiser_id { get; set; } // 广告主ID
            public ToolsUnionFlowPackageGetFilter filter { get; set; } // 账户过滤器
            /// <summary>
            /// Both paging values are nullable and stay null when unset; page 2 with page_size 20
            /// asks for the second group of twenty.
            /// </summary>
            public int? page { get; set; } // 请求页数
            public int? page_size { get; set; } // 每页数量
        }
        #endregion 一站式引流账户ID列表
        #endregion 获取一站式引流账户ID列表
    }
}
