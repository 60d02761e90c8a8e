namespace Prilarix.ExControl
{
    /// <summary>
    /// Value is the lower price bound and MaxValue the upper bound; nothing here keeps them in
    /// order.
    /// </summary>
    public class GroupPriceItem
    {
        /// <summary>
        /// 类型
        /// </summary>
        public GroupPriceType Type { get; set; }
        /// <summary>
        /// 最小价格
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// 最大价格
        /// </summary>
        public double MaxValue { get; set; }

    }
}
