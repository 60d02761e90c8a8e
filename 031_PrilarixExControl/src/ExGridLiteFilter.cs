/*
 * Holds a column's filter settings: the filter type, an optional custom filter function and a list
 * of enum items as the filter source. ExGridLite reads FilterType and CustomFilterFun from a
 * column's Filter; the function, when present, is used instead of the type-based builder. The
 * class only stores these three values through plain properties, and the constructor sets all of
 * them.
 */
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 过滤器
    /// </summary>
    public class ExGridLiteFilter
    {
        #region Variable
        /// <summary>
        /// 自定义过滤方法
        /// </summary>
        private ExGridLiteFilterCustomDelegate CustomFilterFunVal;
        /// <summary>
        /// 过滤类型
        /// </summary>
        private JwDataGridFilterType FilterTypeVal;
        /// <summary>
        /// 过滤枚举来源
        /// </summary>
        private System.Collections.Generic.List<MEnumFilterItem> EnumSourceVal;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aFilterType">过滤类型[不需要条件或单列枚举-JwDataGridFilterType.None、枚举-JwDataGridFilterType.RecurringMEnum、自定义-JwDataGridFilterType.Custom]</param>
        /// <param name="aEnumSource">枚举来源集合[aFilterType=JwDataGridFilterType.None 返回空  、aFilterType=JwDataGridFilterType.RecurringMEnum 必传二级枚举列表  、aFilterType=JwDataGridFilterType.Custom 返回空]</param>
        /// <param name="aCustomFilterFun">自定义过滤方法[aFilterType=JwDataGridFilterType.Custom 必传此参数  、aFilterType=JwDataGridFilterType.RecurringMEnum 选传此参数 返回空  、aFilterType=JwDataGridFilterType.None 返回空]</param>
        public ExGridLiteFilter(JwDataGridFilterType aFilterType, System.Collections.Generic.List<MEnumFilterItem> aEnumSource, ExGridLiteFilterCustomDelegate aCustomFilterFun)
        {
            // Values are stored as given. If the function is null, GetConditionFun uses
            // BuildFilter instead, and BuildFilter handles the Custom type with the range builder.
            this.FilterType = aFilterType;

            this.EnumSource = aEnumSource;
            this.CustomFilterFun = aCustomFilterFun;
        }
        #endregion
        #region Property
        /// <summary>
        /// 自定义数据表格筛选器的自定义方法
        /// </summary>
        public ExGridLiteFilterCustomDelegate CustomFilterFun
        {
            set { this.CustomFilterFunVal = value; }
            // When not null, ExGridLite calls this with the column's data column and the chosen
            // filter values, and uses the returned where builder in place of the type-based one.
            get { return this.CustomFilterFunVal; }
        }
        /// <summary>
        /// 过滤类型
        /// </summary>
        public JwDataGridFilterType FilterType
        {
            set { this.FilterTypeVal = value; }
            // Chooses the builder that ExGridLite's BuildFilter uses. Types without a case there
            // add no condition.
            get { return this.FilterTypeVal; }
        }
        /// <summary>
        /// 过滤枚举来源
        /// </summary>
        public System.Collections.Generic.List<MEnumFilterItem> EnumSource
        {
            set { this.EnumSourceVal = value; }
            get { return this.EnumSourceVal; }
        }
        #endregion
    }
}
