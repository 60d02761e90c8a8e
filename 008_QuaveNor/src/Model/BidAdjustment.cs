namespace QuaveNor.Model
{
    /// <summary>
    /// 出价系数
    /// </summary>
    public class BidAdjustment
    {
        /// <summary>
        /// 竞价宝出价系数
        /// </summary>
        public SiteSetPackage[] SiteSetPackage { get; set; }
    }
    /// <summary>
    /// 竞价宝出价系数
    /// </summary>
    public class SiteSetPackage
    {
        /// <summary>
        /// 媒体范围
        /// <para>cpa竞价广告时，必填</para>
        /// </summary>
        public string[] SiteSet { get; set; }
        /// <summary>
        /// 媒体范围包内出价系数
        /// <para>必填，cpa竞价广告时，出价系数包含[1.5,2.0,2.5,3.0,3.5,4.0,4.5]</para>
        /// </summary>
        public float BidCoefficient { get; set; }
        /// <summary>
        /// 深度转化出价系数
        /// <para>cpa竞价广告时，必填，深度转化出价系数包含[1.0, 1.5, 2.0, 2.5, 3.0]</para>
        /// </summary>
        public float DeepBidCoefficient { get; set; }
    }
}
