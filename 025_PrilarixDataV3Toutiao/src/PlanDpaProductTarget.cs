using System;

namespace Prilarix.Data.V3.Toutiao
{
    ///<table name = "PlanDpaProductTarget" >商品库定向——重定向</table>
    public class PlanDpaProductTarget : Table
    {
        #region 列定义

        /// <summary>
        /// Each row is tied to a plan by PlanId and to its position in that plan's list by
        /// ArrIndex.
        /// </summary>
        public Column PlanId { get; private set; }

        /// <summary>
        /// Zero-based or one-based is not fixed here; the rows of one plan are told apart only by
        /// this index.
        /// </summary>
        public Column ArrIndex { get; private set; }

        ///<column name="Title" value="字段">标题</column>
        public Column Title { get; private set; }

        ///<column name="Rule" value="字段">规则</column>
        public Column Rule { get; private set; }

        ///<column name="Type" value="字段">类型视频 </column>
        public Column Type { get; private set; }

        ///<column name="Value" value="字段">值视频id</column>
        public Column Value { get; private set; }
        #endregion
    }
}
