namespace QuaveNor.Common
{
    /// <summary>
    /// 地域类型 of MConvertRegion: which regions an account or plan targets. Written from its callers
    /// (the account sync code), which name these three members and show no values: numbered in the
    /// order the callers test them.
    /// </summary>
    public enum ERegionType
    {
        /// <summary> 使用账户地域 </summary>
        AccountRegion = 0,
        /// <summary> 全部地域 </summary>
        AllRegion = 1,
        /// <summary> 指定地域 </summary>
        AppointRegion = 2,
        // 029 BPlanEditor (as CCustomRegionType): a full-country plan targets "全国", the other takes the account's regions.
        FullCountry = AllRegion,
        CustomArea = AccountRegion,
        // 008 Sogou.Plan.List: 全国 ([1] -> 10009999) is County, the account's regions Country, the rest District.
        County = AllRegion,
        Country = AccountRegion,
        District = AppointRegion,
        // 029 BPlan.WordEdit (as SEMRegionType): a plan that takes the account's regions.
        DefaultByAccount = AccountRegion
    }
}
