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
    }
}
