namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 转化类型
    /// </summary>
    public class ConvertInfoType
    {
        public long? ConvertId { get; set; } //转化id
        public long? ConvertChainId { get; set; } //转化链路
        public int? TrackMethod { get; set; } //是否区分追踪方式 1，不区分 2，区分
        /// <summary>
        /// ConvertChainTypes is only read when this is set.
        /// </summary>
        public int? SkipFirstStage { get; set; }
        /// <summary>
        /// Several chains may be updated together, so send the whole set rather than a single
        /// changed chain.
        /// </summary>
        public ConvertChainType[] ConvertChainTypes { get; set; } //可选，新建时不需要传，设置了SkipFirstStage时有效。转化链路类型集合：使用转化类型时转化链条集合中的其它转化链条也需一并更新
    }
    /// <summary>
    /// 转化链路类型
    /// </summary>
    public class ConvertChainType
    {
        /// <summary>
        /// 转化类型
        /// </summary>
        public int? ConvertType { get; set; }
        /// <summary>
        /// 目标转化出价
        /// </summary>
        public string TCpa { get; set; }
        /// <summary>
        /// 转化分配比例
        /// </summary>
        public string CvrRatio { get; set; }
        /// <summary>
        /// 转化ROI目标
        /// </summary>
        public string RoiTarget { get; set; }
        /// <summary>
        /// 转化投放方式
        /// </summary>
        public int? DeliveryType { get; set; }
        /// <summary>
        /// 转化ROI投放方式
        /// </summary>
        public int? RoiDeliveryType { get; set; }
        /// <summary>
        /// 构造方法
        /// </summary>
        public ConvertChainType()
        {
            // Every new instance starts with a 30:70 split; set CvrRatio explicitly for any other
            // split.
            this.CvrRatio = "30:70";
        }
    }
}
