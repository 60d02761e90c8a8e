namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 地域投放范围类型
    /// </summary>
    public enum EDistrict
    {
        /// <summary>
        /// 不限
        /// </summary>
        [AttachBinderData("不限")]
        NONE = 0,
        // 065 PlanControl's marker for no region restriction (an alias).
        [AttachBinderData("不限")]
        All = NONE,

        /// <summary>
        /// 省市
        /// </summary>
        [AttachBinderData("省市")]
        CITY = 1,

        /// <summary>
        /// 区县
        /// </summary>
        [AttachBinderData("区县")]
        COUNTY = 2,

        /// <summary>
        /// 商圈
        /// </summary>
        [AttachBinderData("商圈")]
        BUSINESS_DISTRICT = 3,

        // The name BasicAdapterToutiao reads for "no region limit" (nationwide, region code 999999).
        [AttachBinderData("不限")]
        ChinaWide = NONE,

        // The names 065's ModuleRegions calls for its keys 0-3 (the same states under other names).
        Undefined = NONE,
        Province = CITY,
        County = COUNTY,
        Regions = BUSINESS_DISTRICT,
        // 065 BatchAddPreviewItem's name for no region set (an alias).
        None = NONE,
    }
}
