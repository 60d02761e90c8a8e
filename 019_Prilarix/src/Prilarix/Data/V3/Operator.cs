namespace Prilarix.Data.V3
{
    /// <summary>
    /// Where条件操作符
    /// </summary>
    public enum Operator
    {
        /// <summary>
        /// 等于
        /// </summary>
        Equal,
        /// <summary>
        /// 不等于
        /// </summary>
        UnEqual,
        /// <summary>
        /// 模糊查询 like '%val%'
        /// </summary>
        Like,
        /// <summary>
        /// 非模糊查询
        /// </summary>
        NotLike,
        /// <summary>
        /// 大于
        /// </summary>
        Greater,
        /// <summary>
        ///  小于
        /// </summary>
        Lesser,
        // 013 ModuleImageSelector's size filters name the less-than operator so.
        Less = Lesser,
        /// <summary>
        /// 大于等于
        /// </summary>
        GreaterEqual,
        /// <summary>
        /// 小于等于
        /// </summary>
        LesserEqual,
        /// <summary>
        /// 在两个值之间(包含段首段尾)，值格式 values.add(min,max)
        /// </summary>
        Between,
        /// <summary>
        /// 不在两个值之间，值格式 values.add(min,max)
        /// </summary>
        UnBetween,
        /// <summary>
        /// 判断为空
        /// </summary>
        IsNull,
        /// <summary>
        /// 判断不为空
        /// </summary>
        IsNotNull,
        /// <summary>
        /// In and NotIn compare against a list of values, while Exists and NotExists take a
        /// subquery.
        /// </summary>
        In,
        NotIn,
        /// <summary>
        /// Exists and NotExists test a subquery, so the condition carries a command rather than
        /// plain values.
        /// </summary>
        Exists,
        NotExists,
    }
}
