using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 查询关键词 Body
    /// </summary>
    [Serializable]
    public class KeywordList
    {

        /// <summary>
        /// 批量查询的Id列表，最大值100
        /// </summary>
        public long[] Ids { get; set; }

        /// <summary>
        /// 页码, 默认1
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页大小， 默认20，最大500
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 查询Id类型枚举： PlanId:计划Id，GroupId推广组ID，KeywordId关键词ID
        /// </summary>
        public EIdType IdType { get; set; }

        /// <summary>
        /// 查询字段列表: KeywordId,GroupId,PlanId,Name,Type,Status,Price,HtmlUrl Keyword DestinationUrl bidCate allPrices；当Ids非空的时候，为必填项。
        /// </summary>
        public List<string> Fields { get; set; }

        /// <summary>
        /// IdType is a non-nullable enum and would otherwise take its zero value, so the
        /// constructor sets Keyword as the default lookup type.
        /// </summary>
        public KeywordList()
        {
            // Callers querying by plan or group must overwrite this before sending.
            this.IdType = EIdType.Keyword;
        }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? planId { get; set; }
    }
}
