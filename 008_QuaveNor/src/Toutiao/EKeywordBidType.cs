namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 关键词出价方式 (Data.V3.TouTiao.Keyword.BidType).
    /// Written from its callers in 064/065 (no part declares it); numbers are positions from 0.
    /// </summary>
    public enum EKeywordBidType
    {
        [AttachBinderData("兼容双阶段模式")]
        兼容双阶段模式,

        [AttachBinderData("第一阶段")]
        第一阶段,

        [AttachBinderData("第二阶段")]
        第二阶段,

        [AttachBinderData("不限")]
        Unlimited,

        [AttachBinderData("自定义出价")]
        Price,

        [AttachBinderData("计划出价")]
        PlanPrice,

        [AttachBinderData("无效")]
        Invalid,

        [AttachBinderData("自动出价")]
        Auto,

        Custom = Price,

        Plan = PlanPrice
    }
}
