/*
 * Declares three enums: ColumnConfigEnum, ColumnSortEnum and DownloadType. ColumnConfigEnum starts
 * with thirteen labelled column groups numbered 0 to 12. After them come aliases that reuse those
 * values and plain names given explicit numbers from 13 to 175. ColumnSortEnum holds the same
 * thirteen labelled groups, but its last two are in a different order. DownloadType has two
 * values, 0 and 1.
 */
using System;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The thirteen labelled members take implicit values 0 to 12 in the order written. Every later
    /// member either sets an explicit number or equals an earlier member. When several names share
    /// one value, formatting that value with Enum.ToString may print any of them. So code that
    /// compares or stores these values must use the number, not the printed name.
    /// </summary>
    public enum ColumnConfigEnum
    {
        /// <summary>账户属性</summary>
        [AttachBinderData("账户属性")]
        Account,
        /// <summary>计划属性</summary>
        [AttachBinderData("计划属性")]
        Plan,
        /// <summary>推广组属性</summary>
        [AttachBinderData("推广组属性")]
        Group,
        /// <summary>关键词属性</summary>
        [AttachBinderData("关键词属性")]
        Keyword,
        /// <summary>创意属性</summary>
        [AttachBinderData("创意属性")]
        Idea,
        /// <summary>oCPC出价策略</summary>
        [AttachBinderData("oCPC出价策略")]
        oCPC,
        /// <summary>创意优化</summary>
        [AttachBinderData("创意优化")]
        IdeaRecommend,
        /// <summary>图片资产</summary>
        [AttachBinderData("图片资产")]
        ImageAssets,
        /// <summary>搜索词属性</summary>
        [AttachBinderData("搜索词属性")]
        SearchWord,
        /// <summary>基础指标</summary>
        [AttachBinderData("基础指标")]
        Basic,
        /// <summary>转化指标</summary>
        [AttachBinderData("转化指标")]
        Convert,
        /// <summary>百度转化指标</summary>
        [AttachBinderData("百度转化指标")]
        BaiduConvert,
        /// <summary>落地页转化指标</summary>
        [AttachBinderData("落地页转化指标")]
        LandingConvert,
        // 028 ColumnConfigHelper (its default-column table): the same sets under its names.
        KeyWord = Keyword,
        /// <summary>
        /// OCPC is 5 and LandingPageConvert is 12, the same values as oCPC and LandingConvert.
        /// These aliases carry no AttachBinderData attribute of their own, because attributes
        /// belong to each named field separately.
        /// </summary>
        OCPC = oCPC,
        LandingPageConvert = LandingConvert,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        ADGroup_创意 = 13,
        /// <summary>
        /// The explicit numbers run on from 12, the last implicit value, so the first new member is
        /// 13. Every member from here has its own initializer. A new member written without one
        /// would take the previous member's value plus one. Placed right after an alias such as
        /// KeyWord (3), it would become 4 and collide with Idea.
        /// </summary>
        AccountName = 14,
        AccountPlatformString = 15,
        Attribute = 16,
        Base = 17,
        BaseStatus = 18,
        Base_IdeaDay = 19,
        City = 20,
        CityName = 21,
        CityRegion = 22,
        Close = 23,
        Column = 24,
        Conflict = 25,
        Consume = 26,
        Conversion = 27,
        ConversionCost = 28,
        ConversionRate = 29,
        ConvertDetail = 30,
        ConvertSharePercent = 31,
        Cost = 32,
        CostSharePercent = 33,
        Custom = 34,
        Day = 35,
        Desc1 = 36,
        Desc2 = 37,
        Device = 38,
        EndTime = 39,
        Flow = 40,
        Fresh = 41,
        GroupName = 42,
        GroupPriceRatio = 43,
        HourForCustom = 44,
        IdeaManage_All = 45,
        IdeaManage_Convert = 46,
        IdeaManage_Device = 47,
        IdeaManage_Note = 48,
        IdeaManage_Tab = 49,
        IdeaMaterialTitle = 50,
        IdeaPreview = 51,
        IndustryTargetUrl = 52,
        IsPriceSyncMethodQuery = 53,
        IsSyncPlanQuery = 54,
        LocalStatus = 55,
        MobileTargetUrl = 56,
        MobileUrlSyncMethod = 57,
        MobileWordOriginalUrl = 58,
        Mobile_Divice = 59,
        MoblieUrl = 60,
        MovingRegion = 61,
        OcpcName = 62,
        PcUrl = 63,
        Pc_Divice = 64,
        PiLiang = 65,
        PlanDay1 = 66,
        PlanDay2 = 67,
        PlanDay3 = 68,
        PlanDay4 = 69,
        PlanDay5 = 70,
        PlanLocalStatus = 71,
        PlanName = 72,
        PlanQuery = 73,
        PlatformScene = 74,
        Price = 75,
        PriceSyncMethod = 76,
        ProfessionalName = 77,
        ProvDay_Common_Exist = 78,
        ProvDay_Det_Consume = 79,
        ProvDay_Det_SearchWord = 80,
        ProvDay_Det_XiaolueConvert = 81,
        ProvDay_Det_XiaolueTransForm = 82,
        ProvienceRegion = 83,
        RExp_Order_Base_Common = 84,
        RExp_Order_Base_Datas = 85,
        RExp_RealUserDefined_Base_Common = 86,
        RExp_RealUserDefined_Base_Datas = 87,
        RExp_RealUserDefined_Convert = 88,
        RegionName = 89,
        Report = 90,
        RevenueSharePercent = 91,
        /// <summary>
        /// Searchword is another name for SearchWord (8) and uses up no number. That is why
        /// Sem_Word_BZZD carries on at 92, straight after RevenueSharePercent at 91.
        /// </summary>
        [AttachBinderData("搜索词属性")] Searchword = SearchWord,
        Sem_Word_BZZD = 92,
        Sem_Word_Mobile流量监控链接 = 93,
        Sem_Word_PC流量监控链接 = 94,
        Sem_Word_Score = 95,
        Sem_Word_待发链接 = 96,
        Sem_Word_微接触点 = 97,
        Sem_Word_投放时间 = 98,
        Sem_Word_标签 = 99,
        Sem_Word_线上转化数 = 100,
        Sem_Word_线下转化数 = 101,
        Sem_Word_页面链接 = 102,
        Separator = 103,
        Shohhour = 104,
        Showdate = 105,
        ShuKongPingTai = 106,
        ShuKongZhangHu = 107,
        StartTime = 108,
        Status = 109,
        SyncMethod = 110,
        Time = 111,
        Title1 = 112,
        Title3 = 113,
        UrlSyncMethod = 114,
        WaitAudit = 115,
        WordOriginalUrl = 116,
        WorkStatus = 117,
        ZhanHuJingNengZhi = 118,
        ZhangHaoMingCheng = 119,
        _gridControl_Report_PlanProvStatic_Click = 120,
        _gridControl_Report_PlanProvStatic_Cost = 121,
        _gridControl_Report_PlanProvStatic_Impr = 122,
        _gridControl_Report_PlanProvStatic_Region = 123,
        _gridControl_Report_PlanProvStatic_Spend = 124,
        base_plan_static = 125,
        base_plan_static_creativeshow = 126,
        base_plan_static_planstatus = 127,
        base_plan_static_positionhide = 128,
        base_plan_static_utmplan = 129,
        click = 130,
        cost = 131,
        hangyeUrl = 132,
        /// <summary>
        /// keyword points to KeyWord, which is itself an alias, so it resolves to Keyword, value 3.
        /// </summary>
        keyword = KeyWord,
        // 028 HourReport_* name the column sets in lower case: the same sets; hour (a choice) after the largest.
        [AttachBinderData("账户属性")]
        account = Account,
        /// <summary>
        /// Each lower-case alias repeats the label of the member it equals. Reflection on the alias
        /// field therefore finds the same text as on the original.
        /// </summary>
        [AttachBinderData("计划属性")]
        plan = Plan,
        [AttachBinderData("推广组属性")]
        unitPlan = Group,
        [AttachBinderData("创意属性")]
        ideaTitle = Idea,
        [AttachBinderData("转化指标")]
        cvt = Convert,
        /// <summary>
        /// hour is placed among members numbered from 133 upward, but its value is 162. That is the
        /// slot between 转化数 (161) and AccPageColumn (163). matchType then continues at 133,
        /// straight after hangyeUrl (132).
        /// </summary>
        hour = 162,
        matchType = 133,
        paycount = 134,
        pv = 135,
        [AttachBinderData("搜索词属性")] searchword = SearchWord,
        table_Plan = 136,
        table_Report = 137,
        table_ReportCommon = 138,
        table_ReportCompute = 139,
        table_ReportConvert = 140,
        主页 = 141,
        关键词状态 = 142,
        图片库管理 = 143,
        地域 = 144,
        展现 = 145,
        展现数 = 146,
        推广组名称 = 147,
        推广组显示状态 = 148,
        推广组状态 = 149,
        消费 = 150,
        消费指标 = 151,
        点击数 = 152,
        点击量指标 = 153,
        省份指标 = 154,
        线索 = 155,
        计划名称 = 156,
        详情 = 157,
        账户名称 = 158,
        转化指标 = 159,
        转化效果指标 = 160,
        转化数 = 161,
        // 028 ColumnConfigHelper.mColumnDict names the default lists per page: numbered after the largest (a choice).
        AccPageColumn = 163,
        PlanPageColumn = 164,
        GroupPageColumn = 165,
        KeywordPageColumn = 166,
        IdeaPageColumn = 167,
        OcpcPage = 168,
        IdeaRecommendPage = 169,
        ImageAssetPage = 170,
        SearchWordPage = 171,
        BasicPage = 172,
        ConvertPage = 173,
        BaiduConvertPage = 174,
        /// <summary>
        /// LandingPageConvertPage holds the largest value, 175. A member added after it without an
        /// initializer would get 176. No member here has a value above 175.
        /// </summary>
        LandingPageConvertPage = 175,
    }

    /// <summary>
    /// The first ten names and values match ColumnConfigEnum, but LandingConvert is 11 and
    /// BaiduConvert is 12 here, the reverse of ColumnConfigEnum. Casting a value between the two
    /// enums by number therefore swaps them. For example, ColumnConfigEnum.BaiduConvert (11) cast
    /// to ColumnSortEnum becomes LandingConvert. Converting by name keeps them matched.
    /// </summary>
    public enum ColumnSortEnum
    {
        /// <summary>账户属性</summary>
        [AttachBinderData("账户属性")]
        Account,
        /// <summary>计划属性</summary>
        [AttachBinderData("计划属性")]
        Plan,
        /// <summary>推广组属性</summary>
        [AttachBinderData("推广组属性")]
        Group,
        /// <summary>关键词属性</summary>
        [AttachBinderData("关键词属性")]
        Keyword,
        /// <summary>创意属性</summary>
        [AttachBinderData("创意属性")]
        Idea,
        /// <summary>oCPC出价策略</summary>
        [AttachBinderData("oCPC出价策略")]
        oCPC,
        /// <summary>创意优化</summary>
        [AttachBinderData("创意优化")]
        IdeaRecommend,
        /// <summary>图片资产</summary>
        [AttachBinderData("图片资产")]
        ImageAssets,
        /// <summary>搜索词属性</summary>
        [AttachBinderData("搜索词属性")]
        SearchWord,
        /// <summary>基础指标</summary>
        [AttachBinderData("基础指标")]
        Basic,
        /// <summary>转化指标</summary>
        [AttachBinderData("转化指标")]
        Convert,
        /// <summary>落地页转化指标</summary>
        [AttachBinderData("落地页转化指标")]
        LandingConvert,
        /// <summary>百度转化指标</summary>
        [AttachBinderData("百度转化指标")]
        BaiduConvert,
    }

    /// <summary>
    /// 下载类型
    /// </summary>
    public enum DownloadType
    {
        /// <summary>数据</summary>
        Data,
        /// <summary>质量度</summary>
        Quality
    }
}
