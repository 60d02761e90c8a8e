using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 报表类型
    /// </summary>
    public enum EReportType
    {
        /// <summary>
        /// 无
        /// </summary>
        [AttachBinderData("无")]
        None = -1,
        /// <summary>
        /// 账户
        /// </summary>
        [AttachBinderData("账户")]
        Account = 0,

        /// <summary>
        /// 计划
        /// </summary>
        [AttachBinderData("推广计划")]
        Plan = 1,

        /// <summary>
        /// 组
        /// </summary>
        [AttachBinderData("推广组")]
        Group = 2,

        /// <summary>
        /// 创意
        /// </summary>
        [AttachBinderData("创意")]
        Idea = 3,

        /// <summary>
        /// 关键词
        /// </summary>
        [AttachBinderData("关键词")]
        Keyword = 4,

        /// <summary>
        /// 搜索词
        /// </summary>
        [AttachBinderData("搜索词")]
        Searchword = 5,

        /// <summary>
        /// 转化
        /// </summary>
        [AttachBinderData("转化")]
        Conv = 6,

        /// <summary>
        /// 客服转化
        /// </summary>
        [AttachBinderData("客服转化")]
        ConvCustom = 7,

        /// <summary>
        /// 基木鱼
        /// </summary>
        [AttachBinderData("基木鱼")]
        Bribevik = 8,

        /// <summary>
        /// 数据通
        /// </summary>
        [AttachBinderData("数据通")]
        Datalink = 9,

        /// <summary>
        /// 安心理赔
        /// </summary>
        [AttachBinderData("安心理赔")]
        OcpcPaid = 10,

        /// <summary>
        /// 安心保障
        /// </summary>
        [AttachBinderData("安心保障")]
        OcpcPay = 11,

        /// <summary>
        /// 安心赔付消费
        /// </summary>
        [AttachBinderData("安心赔付消费")]
        OcpcPayCost = 12,

        /// <summary>
        /// 关键词小时报告
        /// </summary> 
        [AttachBinderData("关键词小时")]
        KeywordHourReport = 14,

        /// <summary>
        /// 快手创意2.0报告
        /// </summary> 
        [AttachBinderData("快手程序化创意2.0")]
        AdvProgramIdea = 15,
        

        /// <summary>
        /// 账户地域
        /// </summary>
        [AttachBinderData("账户地域")]
        AccountRegion = 16,

        /// <summary>
        /// 计划地域
        /// </summary>
        [AttachBinderData("计划地域")]
        PlanRegion = 17,

        /// <summary>
        /// 组地域
        /// </summary>
        [AttachBinderData("组地域")]
        GroupRegion = 18,
        
        /// <summary>
        /// 关键词地域
        /// </summary>
        [AttachBinderData("关键词地域")]
        KeywordRegion = 19,

        /// <summary>
        /// 账户小时
        /// </summary>
        [AttachBinderData("账户小时")]
        AccountHour = 20,

        /// <summary>
        /// 计划小时
        /// </summary>
        [AttachBinderData("计划小时")]
        PlanHour = 21,

        /// <summary>
        /// 关键词小时
        /// </summary>
        [AttachBinderData("关键词小时")]
        KeywordHour = 22,

        /// <summary>
        /// Ocpc
        /// </summary>
        [AttachBinderData("Ocpc")]
        Ocpc = 23,

        /// <summary>
        /// Ocpc-多ocpc包转化效果
        /// </summary>
        [AttachBinderData("Ocpc")]
        Ocpcs = 24,

        /// <summary>
        /// 数据通计划小时
        /// </summary> 
        [AttachBinderData("数据通计划小时")]
        DatalinkPlanHour = 25,

        /// <summary>
        /// 数据通计划城市
        /// </summary> 
        [AttachBinderData("数据通计划城市")]
        DatalinkPlanCity = 26,


        /// <summary>
        /// Ocpc
        /// </summary>
        [AttachBinderData("Ocpc")]
        Fengwu = 27,


        /// <summary>
        /// 组小时
        /// </summary> 
        [AttachBinderData("组小时")]
        GroupHour=28,

        /// <summary>
        /// 创意小时
        /// </summary>
        [AttachBinderData("创意小时")]
        IdeaHour = 29,

        /// <summary>
        /// 搜索词小时
        /// </summary>
        [AttachBinderData("搜索词小时")]
        SearchwordHour = 30,


        /// <summary>
        /// 账户省级地域
        /// </summary>
        [AttachBinderData("账户省级地域")]
        AccountProvRegion = 31,

        /// <summary>
        /// 组省级地域
        /// </summary>
        [AttachBinderData("推广组省级地域")]
        GroupProvRegion = 32,

        /// <summary>
        /// 计划省级地域
        /// </summary>
        [AttachBinderData("推广计划省级地域")]
        PlanProvRegion = 33,

        /// <summary>
        /// 直播间分析
        /// </summary>
        [AttachBinderData("直播间分析")]
        LiveRoomAnalysis = 34,

        /// <summary>
        /// 直播间流量来源
        /// </summary>
        [AttachBinderData("直播间流量来源")]
        LiveRoomFlowCategory = 35,

        /// <summary>
        /// 直播间商品分析
        /// </summary>
        [AttachBinderData("直播间商品分析")]
        LiveRoomProduct = 36,

        /// <summary>
        /// 直播间受众年龄分析
        /// </summary>
        [AttachBinderData("直播间受众年龄分析")]
        LiveRoomAudienceAge = 37,

        /// <summary>
        /// 直播间受众城市分析
        /// </summary>
        [AttachBinderData("直播间受众城市分析")]
        LiveRoomAudienceCity = 38,

        /// <summary>
        /// 直播间受众性别分析
        /// </summary>
        [AttachBinderData("直播间受众性别分析")]
        LiveRoomAudienceGender = 39,

        /// <summary>
        /// 直播间受众用户设备分析
        /// </summary>
        [AttachBinderData("直播间受众用户设备分析")]
        LiveRoomAudiencePlatform = 40,

        /// <summary>
        /// 直播间受众省份分析
        /// </summary>
        [AttachBinderData("直播间受众省份分析")]
        LiveRoomAudienceProvince = 41,

        // Report types the data layers name (014 BllSEM, 021 HuiChuan, 024 SEM DataMethods). The four Chinese names are
        // the account, plan, unit and creative reports; the others have no value shown and no member of plainly the
        // same meaning: numbered after the last report type (41), in name order.
        AccountArea = 42,
        AccountAreaConvert = 43,
        AccountAreaConvertOffline = 44,
        AccountAreaOffline = 45,
        AccountCity = 46,
        AccountConvert = 47,
        AccountCustomArea = 48,
        AccountCustomAreaOffline = 49,
        AccountCustomConvertArea = 50,
        AccountCustomConvertAreaOffline = 51,
        AccountCustomConvertRegionCity = 52,
        AccountCustomConvertRegionCityOffline = 53,
        AccountCustomConvertRegionProv = 54,
        AccountCustomConvertRegionProvOffline = 55,
        AccountCustomRegionCity = 56,
        AccountCustomRegionCityOffline = 57,
        AccountCustomRegionProv = 58,
        AccountCustomRegionProvOffline = 59,
        AccountData = 60,
        AccountDataCityRegion = 61,
        AccountDataHour = 62,
        AccountRegionCity = 63,
        AccountRegionCityConvert = 64,
        AccountRegionCityConvertOffline = 65,
        AccountRegionCityOffline = 66,
        AccountRegionProv = 67,
        AccountRegionProvConvert = 68,
        AccountRegionProvConvertOffline = 69,
        AccountRegionProvOffline = 70,
        CreativeArea = 71,
        CreativeConvertArea = 72,
        CreativeConvertRegionCity = 73,
        CreativeConvertRegionProv = 74,
        CreativeRegionCity = 75,
        CreativeRegionProv = 76,
        DatalinkGroupCity = 77,
        DatalinkGroupHour = 78,
        DatalinkPlan_city = 79,
        DatalinkPlan_hour = 80,
        GroupArea = 81,
        GroupAreaConvert = 82,
        GroupCity = 83,
        GroupConvert = 84,
        GroupData = 85,
        GroupDataCityRegion = 86,
        GroupRegionCity = 87,
        GroupRegionCityConvert = 88,
        GroupRegionProv = 89,
        GroupRegionProvConvert = 90,
        HourAccount = 91,
        HourCreativeRegionCity = 92,
        HourCreativeRegionProv = 93,
        HourKeyword = 94,
        HourPlan = 95,
        HourPlanConvert = 96,
        IdeaArea = 97,
        IdeaAreaConvert = 98,
        IdeaConvert = 99,
        IdeaConvertArea = 100,
        IdeaConvertRegionCity = 101,
        IdeaConvertRegionProv = 102,
        IdeaData = 103,
        IdeaRegionCity = 104,
        IdeaRegionCityConvert = 105,
        IdeaRegionProv = 106,
        IdeaRegionProvConvert = 107,
        KeywordArea = 108,
        KeywordAreaConvert = 109,
        KeywordConvert = 110,
        KeywordConvertArea = 111,
        KeywordConvertRegionCity = 112,
        KeywordConvertRegionProv = 113,
        KeywordData = 114,
        KeywordDataHour = 115,
        KeywordDataHours = 116,
        KeywordPlan_hour = 117,
        KeywordRegionCity = 118,
        KeywordRegionCityConvert = 119,
        KeywordRegionProv = 120,
        KeywordRegionProvConvert = 121,
        MediaSemAllData = 122,
        MediaSemPcAllData = 123,
        MediaSemWapAllData = 124,
        OCPC订单 = 125,
        OCPC转化 = 126,
        PlanArea = 127,
        PlanAreaConvert = 128,
        PlanConvert = 129,
        PlanConvertRegion = 130,
        PlanData = 131,
        PlanDataCityRegion = 132,
        PlanDataHour = 133,
        PlanRegionCity = 134,
        PlanRegionCityConvert = 135,
        PlanRegionProv = 136,
        PlanRegionProvConvert = 137,
        SearchwordConvertData = 138,
        SearchwordData = 139,
        SemAllData = 140,
        SemAllDataForAccount = 141,
        SemAllDataForDevice = 142,
        SemAllDataForGroup = 143,
        SemAllDataForIdea = 144,
        SemAllDataForKeyword = 145,
        SemAllDataForPlan = 146,
        SemAllDataForRegion = 147,
        SemAllDataForSearchword = 148,
        SemConvertAllData = 149,
        SemHourAllData = 150,
        SemLandingPageAllData = 151,
        SemOcpcAccountReport = 152,
        SemOcpcConvertReport = 153,
        SemOcpcDeviceReport = 154,
        SemOcpcGroupReport = 155,
        SemOcpcHourReport = 156,
        SemOcpcIdeaReport = 157,
        SemOcpcKeywordReport = 158,
        SemOcpcOptimizerReport = 159,
        SemOcpcPlanReport = 160,
        SemOcpcRegionReport = 161,
        SemOcpcReport = 162,
        SemOcpcSearchwordReport = 163,
        SemOcpcTargetReport = 164,
        SemOcpcsReport = 165,
        SemPcAllData = 166,
        SemRegionAllData = 167,
        SemSouGouAllData = 168,
        SemSouGouPcAllData = 169,
        SemSouGouWapAllData = 170,
        SemVelsaLixAllData = 171,
        SemVelsaLixPcAllData = 172,
        SemVelsaLixWapAllData = 173,
        SemWapAllData = 174,
        TemplateIdeaDayDevice = 175,
        TemplateIdeaDayYd_web = 176,
        TemplateIdeaHourCity = 177,
        TemplateIdeaHourOs = 178,
        TemplateIdeaHourProvince = 179,
        TemplateIdeaHourRegion = 180,
        TemplateIdeaMonthBt = 181,
        TemplateIdeaMonthDay = 182,
        TemplateIdeaMonthDevice = 183,
        TemplateIdeaMonthHour = 184,
        TemplateIdeaMonthRegion = 185,
        TemplateIdeaMonthTime = 186,
        TemplateIdeaMonthWeek = 187,
        TemplateIdeaSearchMonth = 188,
        TemplateIdeaSearchWeek = 189,
        TemplateIdeaWeek = 190,
        TemplateIdeaWeekBt = 191,
        TemplateIdeaWeekCity = 192,
        TemplateIdeaWeekCopair = 193,
        TemplateIdeaWeekDayOs = 194,
        TemplateIdeaWeekDevice = 195,
        TemplateIdeaWeekHour = 196,
        TemplateIdeaWeekIptran = 197,
        TemplateIdeaWeekOs = 198,
        TemplateIdeaWeekRegion = 199,
        TemplateIdeaWeekYd_web = 200,
        TemplateKeywordIdeaWeek = 201,
        Word = 202,
        WordConvert = 203,
        账户报告 = Account,
        计划报告 = Plan,
        单元报告 = Group,
        创意报告 = Idea,

#region 神马高创报表

        /// <summary>
        /// 神马高创Android推广App
        /// </summary>
        [AttachBinderData("创意-神马高创Android推广App")]
        SmIdeaAndroid = 300001001,

        /// <summary>
        /// 神马高创IOS推广App
        /// </summary>
        [AttachBinderData("创意-神马高创IOS推广App")]
        SmIdeaIos = 300001005,

        /// <summary>
        /// 神马高创推广电话
        /// </summary>
        [AttachBinderData("创意-神马高创推广电话")]
        SmIdeaPhone = 300001002,

        /// <summary>
        /// 神马高创推广子链
        /// </summary>
        [AttachBinderData("创意-神马高创推广子链")]
        SmIdeaSublink = 300001003,

        /// <summary>
        /// 神马高创亮点
        /// </summary>
        [AttachBinderData("创意-神马高创亮点")]
        SmIdeaHighlight = 300001000,

        /// <summary>
        /// 神马高创图文混排
        /// </summary>
        [AttachBinderData("创意-神马高创图文混排")]
        SmIdeaSeniorCss = 300000010,

        /// <summary>
        /// 神马高创Android-App强样式
        /// </summary>
        [AttachBinderData("创意-神马高创Android-App强样式")]
        SmIdeaSeniorAndroid = 300000011,

        /// <summary>
        /// 神马高创图文双子链
        /// </summary>
        [AttachBinderData("创意-神马高创图文双子链")]
        SmIdeaSeniorImgLink = 300000012,

        /// <summary>
        /// 神马高创黄金地带
        /// </summary>
        [AttachBinderData("创意-神马高创黄金地带")]
        SmIdeaSeniorGolden = 300000014,

        /// <summary>
        /// 神马高创Android多APP
        /// </summary>
        [AttachBinderData("创意-神马高创Android多APP")]
        SmIdeaSeniorAndroidMulti = 300000112,

        /// <summary>
        /// 神马高创行业高级样式
        /// </summary>
        [AttachBinderData("创意-神马高创行业高级样式")]
        SmIdeaSeniorIndustryAdvancedStyle = 300000113,

        /// <summary>
        /// 神马高创爆款展台
        /// </summary>
        [AttachBinderData("创意-神马高创爆款展台")]
        SmIdeaSeniorBooth = 300000116,

        /// <summary>
        /// 神马高创星云横幅
        /// </summary>
        [AttachBinderData("创意-神马高创星云横幅")]
        SmIdeaSeniorBanner = 300000117,

        /// <summary>
        /// 神马高创服务预订
        /// </summary>
        [AttachBinderData("创意-神马高创服务预订")]
        SmIdeaSeniorBooking = 300000118,

        /// <summary>
        /// 神马高创产品详情
        /// </summary>
        [AttachBinderData("创意-神马高创产品详情")]
        SmIdeaSeniorDetail = 300000119,

        /// <summary>
        /// 神马高创猎户
        /// </summary>
        [AttachBinderData("创意-神马高创猎户")]
        SmIdeaSeniorHunter = 300000126,

        /// <summary>
        /// 神马高创IOS-App强样式
        /// </summary>
        [AttachBinderData("创意-神马高创IOS-App强样式")]
        SmIdeaSeniorIos = 300000127,

        /// <summary>
        /// 神马高创IOS多APP
        /// </summary>
        [AttachBinderData("创意-神马高创IOS多APP")]
        SmIdeaSeniorIosMulti = 300000128,

        /// <summary>
        /// 神马高创商品橱窗
        /// </summary>
        [AttachBinderData("创意-神马高创商品橱窗")]
        SmIdeaSeniorGoodsWindow = 300000129,

        /// <summary>
        /// 神马高创文章详情
        /// </summary>
        [AttachBinderData("创意-神马高创文章详情")]
        SmIdeaSeniorArticleDetail = 300000130,

        /// <summary>
        /// 神马高创Android-App详情
        /// </summary>
        [AttachBinderData("创意-神马高创Android-App详情")]
        SmIdeaSeniorAndroidDetail = 300000131,

        /// <summary>
        /// 神马高创Ios-App详情
        /// </summary>
        [AttachBinderData("创意-神马高创Ios-App详情")]
        SmIdeaSeniorIosDetail = 300000133,

        /// <summary>
        /// 神马高创全景大图
        /// </summary>
        [AttachBinderData("创意-神马高创全景大图")]
        SmIdeaSeniorPanorama = 300000134,

        /// <summary>
        /// 神马高创商品全息图文
        /// </summary>
        [AttachBinderData("创意-神马高创商品全息图文")]
        SmIdeaSeniorHolography = 300000135,

        /// <summary>
        /// 神马高创商品卡片
        /// </summary>
        [AttachBinderData("创意-神马高创商品卡片")]
        SmIdeaSeniorCard = 300000136,

        /// <summary>
        /// 神马高创热点优势导航
        /// </summary>
        [AttachBinderData("创意-神马高创热点优势导航")]
        SmIdeaSeniorHotspotGuide = 300000137,

        /// <summary>
        /// 神马高创标签图文
        /// </summary>
        [AttachBinderData("创意-神马高创标签图文")]
        SmIdeaSeniorTagText = 300000138,

        /// <summary>
        /// 神马高创标签摘要
        /// </summary>
        [AttachBinderData("创意-神马高创标签摘要")]
        SmIdeaSeniorTagAbstract = 300000139,

        /// <summary>
        /// 神马高创标签子链
        /// </summary>
        [AttachBinderData("创意-神马高创标签子链")]
        SmIdeaSeniorSubChain = 300000144,

        /// <summary>
        /// 神马高创图集
        /// </summary>
        [AttachBinderData("创意-神马高创图集")]
        SmIdeaSeniorAtlas = 300000146,

        /// <summary>
        /// 神马高创标题图集
        /// </summary>
        [AttachBinderData("创意-神马高创标题图集")]
        SmIdeaSeniorHeaderAtlas = 300000147,

        /// <summary>
        /// 神马高创商品卡片标签子链
        /// </summary>
        [AttachBinderData("创意-神马高创商品卡片标签子链")]
        SmIdeaSeniorGoodsCardSubChain = 300000148,

        /// <summary>
        /// 神马高创商品卡片商品标语
        /// </summary>
        [AttachBinderData("创意-神马高创商品卡片商品标语")]
        SmIdeaSeniorGoodsCardSlogan = 300000149,

        /// <summary>
        /// 神马高创商品至尊
        /// </summary>
        [AttachBinderData("创意-神马高创商品至尊")]
        SmIdeaSeniorSupremeGoods = 300000150,

        /// <summary>
        /// 神马高创导航至尊
        /// </summary>
        [AttachBinderData("创意-神马高创导航至尊")]
        SmIdeaSeniorNavigationSupremacy = 300000151,

        /// <summary>
        /// 神马高创多App至尊Ios
        /// </summary>
        [AttachBinderData("创意-神马高创多App至尊Ios")]
        SmIdeaSeniorIosMultiSupremacy = 300000152,

        /// <summary>
        /// 神马高创多App至尊Android
        /// </summary>
        [AttachBinderData("创意-神马高创多App至尊Android")]
        SmIdeaSeniorAndroidMultiSupremacy = 300000153,

#endregion
        // The Kuaishou report levels under the names 022 DataMethods.ReportIndex ResetUpdateTimeStampEvent uses.
        Adv = Account, AdvPlan = Plan, AdvGroup = Group, AdvIdea = Idea,
        // The Toutiao report levels under the names 025 DataMethods.LiveRoomAudience ResetUpdateTimeStampEvent uses (by the table each resets).
        AccountPresent = Account, PlanPresent = Plan, GroupPresent = Group, IdeaPresent = Idea, SearchwordPresent = Searchword, KeywordPresent = Keyword,
        AreaSummary = AccountRegion, AreaProvinceSummary = AccountProvRegion, GroupAreaProvSummary = GroupRegion, GroupAreaProvinceSummary = GroupProvRegion,
        PlanAreaProvSummary = PlanRegion, PlanAreaProvinceSummary = PlanProvRegion, LiveRoomFlowCategorySummary = LiveRoomFlowCategory, LiveRoomAnalysisSummary = LiveRoomAnalysis,
        // 032 BMaterialReport.BuildReport's HuiChuan report types: no value shown and no member of the same meaning, numbered after the largest (300000153).
        // 039 BaseReportControl's QianChuan report levels: the account, the plan and the QianChuan ad, which the client keeps as its groups.
        account = Account, plan = Plan, ad = Group,
        ReportBaseData = 300000154, ReportChange = 300000155, ReportCustomerFlowData = 300000156, ReportIM = 300000157, MaterialBase = 300000158, MaterialCustomerFlowData = 300000159,
        // 064 BMaterialReport.BuildReport's Toutiao material report types: no value shown and no member of plainly the same meaning, numbered after the largest.
        Ad = 300000160, Campaign = 300000161, Adgroup = 300000162, Cretive = 300000163, Material = 300000164, VideoMaterial = 300000165,
        // 065 RegionReportControl's area reports at each level: the region reports the download builds (summary the city/area one,
        // statistic the province one, a choice).
        Account_SummaryByArea = AccountRegion, Group_SummaryByArea = GroupRegion, Plan_SummaryByArea = PlanRegion,
        Account_StatByArea = AccountProvRegion, Group_StatByArea = GroupProvRegion, Plan_StatByArea = PlanProvRegion,
        // 065 LiveRoomReportControl's two live-room reports (the same reports).
        LiveRoom_AnalysisTime = LiveRoomAnalysis, LiveRoom_FlowCategory = LiveRoomFlowCategory,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        HourReport = 300001006,
        HourReportPlan = 300001007,
        Region_Plan = 300001008,
        Region_Unit = 300001009,
        SearchTerm = 300001010,
        [AttachBinderData("推广组")] group = Group,
        [AttachBinderData("创意")] idea = Idea,
        [AttachBinderData("关键词")] keyword = Keyword,
        // 013 BaseReportControl's names of the account, plan and unit reports.
        [AttachBinderData("账户")]
        accountReport = Account,
        [AttachBinderData("推广计划")]
        campaignReport = Plan,
        [AttachBinderData("推广组")]
        unitReport = Group,
        // 033 BaseReportControl's report kinds (account … search-word data, and their hourly _分时 forms): the same reports.
        账户数据 = Account, 账户数据_分时 = AccountHour, 计划数据 = Plan, 计划数据_分时 = PlanHour, 单元数据 = Group, 单元数据_分时 = GroupHour,
        创意数据 = Idea, 创意数据_分时 = IdeaHour, 关键词数据 = Keyword, 关键词数据_分时 = KeywordHour, 搜索词数据_分时 = SearchwordHour,
        // 033 RegionReportControl's and SearchWordReportControl's report kinds: no value shown and no member of plainly the same meaning, numbered after the largest.
        mReport = 300001011, mReportArea = 300001012, keyWordReport = 300001013, keyWordReportArea = 300001014, accountDetailReport = 300001015,
        SearchIndex_Monitor = 300001016, SearchIndex_Hour_Monitor = 300001017,
        // 033 ReportAnxinControl's names of the Anxin reports (its plan grid reads the paid report, its account grid the
        // pay-cost report) and 033 CreateReport's campaign (plan) report: the same reports.
        OcpcPaidReport = OcpcPaid, OcpcPayCostReport = OcpcPayCost, OcpcConsumeAlert = OcpcPaid, OcpcCostReport = OcpcPayCost,
        queryCampaignV4 = Plan,
    }
}
