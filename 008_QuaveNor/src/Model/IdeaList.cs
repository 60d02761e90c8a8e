using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 查询创意 input
    /// </summary>
    [Serializable]
    public class IdeaList
    {
        /// <summary>
        /// Ⅱ参数(可选) 需要查询的创意ID，不传表示不按照创意ID筛选查询。
        /// </summary>
        public long[] Ids { get; set; }

        /// <summary>
        /// Ⅱ参数(可选) 请求的页数
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// Ⅱ参数(可选) 每页的大小，范围1～1000
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Ⅱ参数(可选) 对应字段中ID的含义，默认是 "IDEA_ID"。目前的可选项有：IDEA_ID / EFFECTIVE_IDEA_ID。
        /// </summary>
        public EIdType IdType { get; set; } = EIdType.Idea;

        /// <summary>
        /// 俄ⅡOption】【default: “IdeaTitle,IdeaImgs,IdeaActionTypes,DestinationUrl”】 为response数据结构中需返回的字段列表，默认为： "IdeaTitle,IdeaImgs,IdeaActionTypes,DestinationUrl"。目前支持的字段有：
        /// </summary>
        public List<string> Fields { get; set; }

        /// <summary>
        /// 广告计划Id
        /// </summary>
        public long? planId { get; set; }
    }
}
