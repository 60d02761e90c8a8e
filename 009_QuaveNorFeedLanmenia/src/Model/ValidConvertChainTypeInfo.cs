namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 有效的转化链路类型信息
    /// </summary>
    public class ValidConvertChainTypeInfo
    {
        public int TrackMethod { get; set; } //追踪类型
        public string TrackMethodName { get; set; } //追踪类型名称
        public ConvertChainInfo[] ConvertChainInfoTypes { get; set; } //转化链路信息集合
    }
    /// <summary>
    /// One conversion chain, with every conversion type it offers.
    /// </summary>
    public class ConvertChainInfo
    {
        public long ConvertId { get; set; } //转化id
        public string ConvertName { get; set; } //转化名称
        public long ConvertChainId { get; set; } //转化链路
        public string ConvertChainName { get; set; } //转化链路名称
        public ConvertTypeInfo[] ConvertTypes { get; set; } //转化类型集合
        /// <summary>
        /// A count of days, not an amount of money.
        /// </summary>
        public int RoiAmount { get; set; } //转化归因天数
    }
    /// <summary>
    /// 转化类型
    /// </summary>
    public class ConvertTypeInfo
    {
        public long ConvertType { get; set; } //转化类型
        public string ConvertName { get; set; } //转化名称
        /// <summary>
        /// Kept as an int flag rather than a bool, so it takes only 0 or 1.
        /// </summary>
        public int Optimal { get; set; } //是否可以用于优化  0：否 1：是
    }
}
