/*
 * Plain data holder for one filter entry: a field name, an operator string and a list of candidate
 * values; DetailQueryCondition keeps a list of these in Filters.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class FieldFilter
    {
        /// <summary>
        /// 字段，可选值：adviceStatus，adviceCategory，adviceType
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 字符串操作符，可选值：equal，not_equal，null
        /// </summary>
        public string Op { get; set; }

        /// <summary>
        /// 字符串数组值，查询是否与数组中任意一个相等
        /// </summary>
        public List<string> Values { get; set; }
    }
}
