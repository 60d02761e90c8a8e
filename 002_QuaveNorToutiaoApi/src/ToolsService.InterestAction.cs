/*
 * Nested data classes describe the request and response bodies for listing playables and for the
 * interest and action targeting lookups: categories, keyword search, id-to-word resolution and
 * keyword suggestions. They carry no logic; each class only holds values in properties. Keywrod is
 * the shared item shape reused by several keyword responses. ToolsInterestActionCategoryRsp holds
 * its own type in children, so a category result forms a tree of any depth.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class ToolsPlayableListGetReq
        {
            /// <summary>
            /// Backing field for page; being nullable, an unset page stays null rather than
            /// becoming 0.
            /// </summary>
            private Nullable<int> page11;
            public Nullable<int> page
            {
                get { return page11; }
                set { page11 = value; }
            }
            /// <summary>
            /// Backing field for page_size; like page, it stays null until assigned.
            /// </summary>
            private Nullable<int> pageSize;
            public Nullable<int> page_size
            {
                get { return pageSize; }
                set { pageSize = value; }
            }
        }
        /// <summary>
        /// Pairs one page of Playable items with the paging details for that page.
        /// </summary>
        public class ToolsPlayableListGetRsp
        {
            public List<Playable> list { get; set; }
            public PageInfo page_info { get; set; }
        }
        public class Playable
        {
            public long playable_id { get; set; }
            public string playable_url { get; set; }
            public string playable_name { get; set; }
            public string playable_orientation { get; set; }
            public string status { get; set; }
        }

        /// <summary>
        /// action_days is a plain int here, so an unassigned value is 0, unlike the nullable
        /// action_days on ToolsInterestActionId2wordReq and ToolsInterestActionKeywordSuggestReq.
        /// </summary>
        public class ToolsInterestActionCategoryReq
        {
            public long advertiser_id { get; set; }
            public List<string> action_scene { get; set; }
            public int action_days { get; set; }
        }
        /// <summary>
        /// Each node carries num, id and name as strings, and children may nest further nodes of
        /// the same type.
        /// </summary>
        public class ToolsInterestActionCategoryRsp
        {
            public string num { get; set; }
            public string id { get; set; }
            public string name { get; set; }
            public List<ToolsInterestActionCategoryRsp> children { get; set; }
        }

        public class ToolsInterestActionActionKeywordReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// query_words is one string, not a list of words.
            /// </summary>
            public string query_words { get; set; }

            public List<string> action_scene { get; set; }
            public int action_days { get; set; }
        }

        public class ToolsInterestActionActionKeywordRsp
        {
            public List<Keywrod> list { get; set; }
        }

        /// <summary>
        /// Item shape shared by ToolsInterestActionActionKeywordRsp,
        /// ToolsInterestActionInterestKeywordRsp and ToolsInterestActionId2wordRsp.
        /// </summary>
        public class Keywrod
        {
            public string id { get; set; }
            public string name { get; set; }
            public string num { get; set; }
        }

        /// <summary>
        /// Carries only the advertiser, with no scene or day filters as the action category request
        /// has.
        /// </summary>
        public class ToolsInterestActionInterestCategoryReq
        {
            public long advertiser_id { get; set; }
        }

        public class ToolsInterestActionInterestKeywordReq
        {
            public long advertiser_id { get; set; }
            public string query_words { get; set; }
        }
        public class ToolsInterestActionInterestKeywordRsp
        {
            public List<Keywrod> list { get; set; }
        }

        public class ToolsInterestActionId2wordReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Ids go in as long values, while Keywrod returns id as a string, so matching results
            /// to inputs needs a conversion.
            /// </summary>
            public List<long> ids { get; set; }

            /// <summary>
            /// 标签类型
            /// AD_INTEREST_ACTION_LABEL_TYPE_INTERESET 作用为定向含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_ACTION  作用为行为含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_PROB  作用为概况含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_ACTION_DATA作用为行为数据含义
            /// </summary>
            public string tag_type { get; set; }
            /// <summary>
            /// 定向类型
            /// AD_INTEREST_ACTION_DIRECTION_TYPE_INTEREST 作用为兴趣定向的意思
            /// AD_INTEREST_ACTION_DIRECTION_TYPE_ACTION 作用为行为定向的意思 
            /// </summary>
            public string targeting_type { get; set; }

            public List<string> action_scene { get; set; }
            /// <summary>
            /// Nullable here, so leaving it unset keeps null instead of 0.
            /// </summary>
            public Nullable<int> action_days { get; set; }
        }
        /// <summary>
        /// Returns resolved categories and keywords as two separate lists.
        /// </summary>
        public class ToolsInterestActionId2wordRsp
        {
            public List<Categorie> categories { get; set; }
            public List<Keywrod> keywords { get; set; }
        }

        public partial class ToolsInterestActionKeywordSuggestReq
        {
            /// <summary>
            /// Unlike ToolsInterestActionId2wordReq, this takes a single id rather than a list.
            /// </summary>
            public long advertiser_id { get; set; }
            public long id { get; set; }
            /// <summary>
            /// 标签类型
            /// AD_INTEREST_ACTION_LABEL_TYPE_INTERESET 作用为定向含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_ACTION  作用为行为含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_PROB  作用为概况含义
            /// AD_INTEREST_ACTION_LABEL_TYPE_ACTION_DATA作用为行为数据含义
            /// </summary>
            public string tag_type { get; set; }
            /// <summary>
            /// 定向类型
            /// AD_INTEREST_ACTION_DIRECTION_TYPE_INTEREST 作用为兴趣定向的意思
            /// AD_INTEREST_ACTION_DIRECTION_TYPE_ACTION 作用为行为定向的意思 
            /// </summary>
            public string targeting_type { get; set; }

            public List<string> action_scene { get; set; }
            /// <summary>
            /// Nullable, matching ToolsInterestActionId2wordReq, so unset stays null.
            /// </summary>
            public Nullable<int> action_days { get; set; }
        }
    }
}
