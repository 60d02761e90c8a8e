using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 外部工具应用
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region 请求类和响应类

        /// <summary>
        /// 获取松散广告文案请求
        /// </summary>
        public partial class ToolsActionTextPackReq
        {
            /// <summary>
            /// 高级创意类型
            ///枚举值包括：
            ///"CREATIVE_TITLE_KEYWORD"（创意-标题关键词）
            ///"CREATIVE_TITLE_CUSTOMIZED"（创意-标题短语）
            ///"CREATIVE_TITLE_SMART_RECOMMEND"（创意-标题推荐）
            ///"CREATIVE_DESCRIPTION_KEYWORD"（创意-行动号召关键词）
            ///"CREATIVE_DESCRIPTION_CUSTOMIZED"（创意-行动号召短语）
            ///"CREATIVE_DESCRIPTION_SMART_RECOMMEND"（创意-行动号召推荐）
            ///"CAMPAIGN_AWEME"（计划-抖音帐号）
            /// </summary>
            public string advanced_creative_type
            {
                // The wire name advanced_creative_type is kept as the property name, while the
                // value lives in actionText. Code that serializes by property name sees only
                // advanced_creative_type. Code that touches actionText directly changes this
                // property too.
                get { return actionText; }
                // The value is stored as given, with no check against the listed creative types.
                // An empty string, a null or an unknown type name passes through unchanged.
                set { actionText = value; }
            }

            /// <summary>
            /// 可选行业，不填默认为全行业
            /// 行业枚举值列表参见：行业代码表
            /// </summary>
            public long? industry
            {
                // The industry value is held in actionTextId, so renaming that backing member
                // means updating both accessors here. Because the property is nullable, leaving it
                // unset (null) is how the default of all industries is expressed. Do not turn it
                // into a plain long, or the default would become 0 instead of absent.
                get { return actionTextId; }
                // Any long is accepted, including zero and negative numbers, so a valid industry
                // code must be chosen from the industry code table before assignment.
                set { actionTextId = value; }
            }
        }

        /// <summary>
        /// 获取松散广告文案响应
        /// </summary>
        public class ToolsActionTextPackRsp
        {
            /// <summary>
            /// 文案条数数组
            /// </summary>
            public string[] data { get; set; }
        }

        /// <summary>
        /// 抖音内容搜索请求
        /// </summary>
        public class ToolsAwemeInfoSearchReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 搜索关键词（如果为空则不进行搜索）
            /// </summary>
            public string query_word { get; set; }

            /// <summary>
            /// TA动向筛选条件
            /// 枚举值：
            ///"ADDED_ATTENTION"  新增关注
            ///"ADDED_LABEL" 新增标签
            ///"RISE_FANS" 新增粉丝
            ///"INTERACTIVE_LIVE" 连麦观众参与互动
            ///"GIVE_GIFT" 直播间送礼观众
            ///"INTERACT_COMMENT" 评论互动
            ///"BUY_MEMBER" 开会员
            ///"PAY_NEW_VIP" 开通黄v
            ///"INTERACTED_DIGG_GROUP" 点赞互动
            ///"CHECK_ORDER" 购买定制榜
            ///"CHECK_PRESERT" 购买预设榜
            /// </summary>
            public List<string> behaviors { get; set; }
        }

        /// <summary>
        /// 抖音内容搜索响应
        /// </summary>
        public class ToolsAwemeInfoSearchRsp
        {
            /// <summary>
            /// 抖音内容领域搜索返回实体
            /// </summary>
            public List<ToolsAwemeInfoSearchItem> list { get; set; }
        }

        /// <summary>
        /// 获取父子对应层级请求
        /// </summary>
        public class ToolsAwemeMultiLevelCategoryReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// "ADDED_ATTENTION"  新增关注
            ///"ADDED_LABEL" 新增标签
            ///"RISE_FANS" 新增粉丝
            ///"INTERACTIVE_LIVE" 连麦观众参与互动
            ///"GIVE_GIFT" 直播间送礼观众
            ///"INTERACT_COMMENT" 评论互动
            ///"BUY_MEMBER" 开会员
            ///"PAY_NEW_VIP" 开通黄v
            ///"INTERACTED_DIGG_GROUP" 点赞互动
            ///"CHECK_ORDER" 购买定制榜
            ///"CHECK_PRESERT" 购买预设榜
            /// </summary>
            public List<string> behaviors { get; set; }
        }

        /// <summary>
        /// 获取父子对应层级响应
        /// </summary>
        public class ToolsAwemeMultiLevelCategoryItem
        {
            /// <summary>
            /// 搜索分类列表
            /// </summary>
            public List<Categorie> categories { get; set; }

        }

        /// <summary>
        /// 搜索条件分类
        /// </summary>
        public class ToolsAwemeInfoSearchItem
        {
            /// <summary>
            /// 账号领域，具体见接口【获取领域分类树】
            /// </summary>
            public List<Categorie> categories { get; set; }

            /// <summary>
            /// 账号信息
            /// </summary>
            public List<Author> authors { get; set; }
        }

        /// <summary>
        /// 类型单元
        /// </summary>
        public class Categorie
        {
            /// <summary>
            /// 领域id，type=account或chart时，领域id不可用
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// cover_num数量百分比（测试后发现返回的是输入的字符串），type为gender,pay_power,region,frequency,area,platform时可用
            /// </summary>
            public string cover_num_str { get; set; }

            /// <summary>
            /// fans_num数量百分比，type为crowd，且不为uncertified时可用
            /// </summary>
            public string fans_num_str { get; set; }

            /// <summary>
            /// 领域对应的快手类型或榜单类型
            /// </summary>
            public string value { get; set; }

            /// <summary>
            /// 次级领域
            /// </summary>
            public List<Categorie> children { get; set; }
        }

        /// <summary>
        /// 账号单元
        /// </summary>
        public class Author
        {
            /// <summary>
            /// 账号昵称
            /// </summary>
            public string author_name { get; set; }

            /// <summary>
            /// 粉丝总量
            /// </summary>
            public string total_fans_num_str { get; set; }

            /// <summary>
            /// 视频总量
            /// </summary>
            public string cover_num_str { get; set; }

            /// <summary>
            /// 视频标签
            /// </summary>
            public long label_id { get; set; }

            /// <summary>
            /// 账号 ID
            /// </summary>
            public string aweme_id { get; set; }

            /// <summary>
            /// 用户头像URL
            /// </summary>
            public string avatar { get; set; }

            /// <summary>
            /// 账号对应的视频分类名
            /// </summary>
            public string category_name { get; set; }

        }

        /// <summary>
        /// 获取相似作者请求
        /// </summary>
        public class ToolsAwemeSimilarAuthorSearchReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 帐号 ID
            /// </summary>
            public string aweme_id { get; set; }

            /// <summary>
            /// "ADDED_ATTENTION" 新增关注
            ///"ADDED_LABEL" 新增标签
            ///"RISE_FANS" 新增粉丝
            ///"INTERACTIVE_LIVE" 连麦观众参与互动
            ///"GIVE_GIFT" 直播间送礼观众
            ///"INTERACT_COMMENT" 评论互动
            ///"BUY_MEMBER" 开会员
            ///"PAY_NEW_VIP" 开通黄v
            ///"INTERACTED_DIGG_GROUP" 点赞互动
            ///"CHECK_ORDER" 购买定制榜
            ///"CHECK_PRESERT" 购买预设榜
            /// </summary>
            public List<string> behaviors { get; set; }
        }

        /// <summary>
        /// 获取账号标签请求
        /// </summary>
        public class ToolsAwemeAuthorInfoReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 标签id列表
            /// </summary>
            public List<long> label_ids { get; set; }

            /// <summary>
            /// 者返回的账号信息（忽略该字段）
            ///"ADDED_ATTENTION" 新增关注
            ///"ADDED_LABEL" 新增标签
            ///"RISE_FANS" 新增粉丝
            ///"INTERACTIVE_LIVE" 连麦观众参与互动
            ///"GIVE_GIFT" 直播间送礼观众
            ///"INTERACT_COMMENT" 评论互动
            ///"BUY_MEMBER" 开会员
            ///"PAY_NEW_VIP" 开通黄v
            ///"INTERACTED_DIGG_GROUP" 点赞互动
            ///"CHECK_ORDER" 购买定制榜
            ///"CHECK_PRESERT" 购买预设榜
            /// </summary>
            public List<string> behaviors { get; set; }
        }

        /// <summary>
        /// 分类热门作者请求
        /// </summary>
        public class ToolSawemeCategoryTopAuthorReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 分类id
            ///来源为接口返回的categories的分类id
            /// </summary>
            public long? category_id { get; set; }

            /// <summary>
            /// 者返回的账号信息（忽略该字段）
            ///"ADDED_ATTENTION" 新增关注
            ///"ADDED_LABEL" 新增标签
            ///"RISE_FANS" 新增粉丝
            ///"INTERACTIVE_LIVE" 连麦观众参与互动
            ///"GIVE_GIFT" 直播间送礼观众
            ///"INTERACT_COMMENT" 评论互动
            ///"BUY_MEMBER" 开会员
            ///"PAY_NEW_VIP" 开通黄v
            ///"INTERACTED_DIGG_GROUP" 点赞互动
            ///"CHECK_ORDER" 购买定制榜
            ///"CHECK_PRESERT" 购买预设榜
            /// </summary>
            public List<string> behaviors { get; set; }
        }

        /// <summary>
        /// 获取相似作者响应
        /// </summary>
        public class ToolsAwemeSimilarAuthorSearchRsp
        {
            /// <summary>
            /// 账号列表
            /// </summary>
            public List<Author> authors { get; set; }
        }

        /// <summary>
        /// 视频达人
        /// </summary>
        public class AwemeSimilarAuthorSearchAd
        {
            /// <summary>
            /// 账号昵称
            /// </summary>
            public string author_name { get; set; }

            /// <summary>
            /// 粉丝总量
            /// </summary>
            public string total_fans_num_str { get; set; }

            /// <summary>
            /// 视频总量
            /// </summary>
            public string cover_num_str { get; set; }

            /// <summary>
            /// 视频标签
            /// </summary>
            public long label_id { get; set; }

            /// <summary>
            /// 账号id
            /// </summary>
            public string aweme_id { get; set; }

            /// <summary>
            /// 用户头像URL
            /// </summary>
            public string avatar { get; set; }

            /// <summary>
            /// 账号对应的视频分类名
            /// </summary>
            public string category_name { get; set; }

        }

        /// <summary>
        /// 获取账号最容易覆盖的人群 请求
        /// </summary>
        public partial class ToolsDiagnosisAdGetReq
        {
            /// <summary>
            /// 广告主alaid
            /// </summary>
            private long advertiserId;

            /// <summary>
            /// 账号Id 列表
            /// </summary>
            private List<long> adIds;
        }
        #endregion
    }
}
