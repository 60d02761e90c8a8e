namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 计划出价方式 (Data.V3.TouTiao.Plan.BidType).
    /// Written from its callers in 064/065 (no part declares it); numbers are positions from 0.
    /// </summary>
    public enum EPlanBidType
    {
        QUEUE,

        [AttachBinderData("CPC")]
        CPC,

        [AttachBinderData("CPM")]
        CPM,

        [AttachBinderData("CPA")]
        CPA,

        BID,

        [AttachBinderData("CPS")]
        CPS,

        CPA_BID,

        ROI_BID,

        CONVERT_BID,

        ACTIVE,

        NEXT_MONTH_RETENTION,

        [AttachBinderData("下载出价")]
        下载出价,

        [AttachBinderData("产生电话或表单出价")]
        产生电话或表单出价,

        [AttachBinderData("APP下载优化")]
        APP下载优化,

        [AttachBinderData("电商线索优化")]
        电商线索优化,

        [AttachBinderData("应用商店优化")]
        应用商店优化,

        [AttachBinderData("APP联盟优化")]
        APP联盟优化,

        [AttachBinderData("联盟转化优化")]
        联盟转化优化,

        Standard,

        Self,

        ActiveRule,

        StageOffer,

        Promotion,

        launched,

        download,

        message,

        app_ios_active,

        展示出价 = CPM,

        点击出价 = CPC,

        Cpa = CPA
    }
}
