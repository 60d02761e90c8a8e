namespace Prilarix.Control
{
    /// <summary>
    /// Comparer hook with the usual sign convention: negative, zero or positive.
    /// </summary>
    public delegate int JwDataGridSortCustomDelegate(object xValue, object yValue);

    public enum JwDataGridSortType
    {
        /// <summary>
        /// 无
        /// </summary>
        None,
        /// <summary>
        /// 数值类型
        /// </summary>
        Digit,
        /// <summary>
        /// 文本类型
        /// </summary>
        Text,
    }
}
