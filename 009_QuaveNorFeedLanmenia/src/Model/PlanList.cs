using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 计划信息
    /// </summary>
    [Serializable]
    public class PlanList
    {

        /// <summary>
        ///  ID列表
        /// </summary>
        public long[] Ids { get; set; }

        /// <summary>
        ///  ID的类型
        /// </summary>
        public EIdType IdType { get; set; } = EIdType.Plan;

        /// <summary>
        /// 搜索页数
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页搜索数量
        /// </summary>
        public int? PageSize { get; set; }


        /// <summary>
        /// 返回内容，要细节请求则设为Array => ['Label', 'Audience', ..]，详细的字段见文档最后
        /// <see cref="PlanFieldsConst"/>
        /// </summary>
        public List<string> Fields { get; set; }
    }
}
