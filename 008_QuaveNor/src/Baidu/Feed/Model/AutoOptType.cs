namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 智优配置
    /// </summary>
    public class AutoOptType
    {
        /// <summary>
        /// 优化类型0为关闭优化1为一键起量2为控制成本3为优化转化（注：该功能下线中，设置该字段无效）
        /// </summary>
        public int[] AutoOptStrategies { get; set; }
        /// <summary>
        /// 优化最高出价
        /// </summary>
        public double? AutoOptMaxBid { get; set; }
    }
}
