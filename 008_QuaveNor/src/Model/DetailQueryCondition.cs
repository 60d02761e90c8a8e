using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class DetailQueryCondition
    {

        /// <summary>
        /// 返回限制
        /// 2-返回全部
        /// 1-返回概览（默认）
        /// </summary>
        public List<int> Limit { get; set; }


        /// <summary>
        /// 排序字段，可选值：effect.cost，desc为true时可选
        /// effect.conv，不传入则不排序
        /// </summary>
        public string SortField { get; set; }


        /// <summary>
        /// 可选，是否按字段降序排列，默认值为false
        /// </summary>
        public bool Desc { get; set; }

        /// <summary>
        /// 查询过滤器
        /// </summary>
        public List<FieldFilter> Filters { get; set; }

    }
}
