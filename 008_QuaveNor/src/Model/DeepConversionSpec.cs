namespace QuaveNor.Model
{
    /// <summary>
    /// 深度转化配置
    /// </summary>
    public class DeePconversionSpec
    {
        /// <summary>
        /// 深度转化类型
        /// </summary>
        public string DeepConversionType { get; set; }
        /// <summary>
        /// 深度转化行为控制
        /// </summary>
        public DeepConversionBehaviorSpec DeepConversionBehaviorSpec { get; set; }
        /// <summary>
        /// 深度转化价值控制
        /// </summary>
        public DeepConversionWorthSpec DeepConversionWorthSpec { get; set; }
    }
    /// <summary>
    ///  深度转化行为控制
    /// </summary>
    public class DeepConversionBehaviorSpec
    {
        //开启行为优化时，必填
        /// <summary>
        ///深度转化行为优化目标
        /// </summary>
        public string Goal { get; set; }
        /// <summary>
        /// 深度转化出价
        /// </summary>
        public long BidAmount { get; set; }
    }
    /// <summary>
    /// 深度转化价值控制
    /// </summary>
    public class DeepConversionWorthSpec
    {
        /// <summary>
        /// 价值优化目标
        /// </summary>
        public string Goal { get; set; }
        /// <summary>
        /// 预期ROI
        /// </summary>
        public float ExpectedRoi { get; set; }
    }
}
