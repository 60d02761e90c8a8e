using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// 应用范围
    /// </summary>
    public enum ELocalMateriayType
    {
        /// <summary>
        /// Zero is the default and is labelled as invalid, so an unset scope matches no material.
        /// </summary>
        [AttachBinderData("无效")]
        NONE = 0,
        /// <summary>
        /// Values 1 to 5 follow the order account, plan, group, idea, keyword.
        /// </summary>
        [AttachBinderData("账户")]
        Account = 1,
        /// <summary>
        /// An ad plan has the value 2.
        /// </summary>
        [AttachBinderData("推广计划")]
        Plan = 2,
        /// <summary>
        /// An ad group has the value 3.
        /// </summary>
        [AttachBinderData("推广组")]
        Group = 3,
        /// <summary>
        /// Idea has the value 4, while ModelType uses 5 for Idea and 4 for Keyword, so the two
        /// enums cannot be cast into each other.
        /// </summary>
        [AttachBinderData("创意")]
        Idea = 4,
        /// <summary>
        /// Keyword has the value 5, the reverse of ModelType.
        /// </summary>
        [AttachBinderData("关键词")]
        Keyword = 5,
        /// <summary>
        /// Takes 6, the value EAdtype uses for a URL-directed keyword.
        /// </summary>
        [AttachBinderData("网址")]
        IndustryUrl = 6,
        /// <summary>
        /// Used for oCPC bid material.
        /// </summary>
        [AttachBinderData("oCPC")]
        oCPC = 7,
        // 028 Controls/Modules/BatchTreeHelper (SelectedPlanDataReader's default type)
        None = NONE,
        // 028 Controls/GroupControl.CopyPaste (推广单元: a unit is the editor's group)
        Unit = Group,
        // 028 Controls/QuickAction (上传方案: the locally made plans handed to UploadWindow)
        制作 = 8,
        // 028 Controls/MainControl (单元 tab: the unit, the editor's group)
        Groupt = Group,
        // 028 Controls/MainControl (关键词 tab)
        KeyWord = Keyword,
        // 028 Controls/MainControl (资源 tab: the oCPC resources)
        Ocpc = oCPC,
        // 028 Controls/MainControl_Event (附加创意 tab header)
        Extension = 9,
        // 028 Controls (KeywordControl, GroupControl, IdeaControl ...: the types under their display names)
        关键词 = Keyword,
        计划 = Plan,
        推广组 = Group,
        创意 = Idea,
        // 028 Controls/CommandManager/DeleteManager (the types its delete jobs name, each the editor's own)
        ModelPlan = Plan,
        ModelGroup = Group,
        ModelKeyword = Keyword,
        ModelIdea = Idea,
        ModelOcpcTarget = oCPC,
        // 028 Common/CommonDataSource (the URL edit sources of the industry URL screen)
        Industry = IndustryUrl,
        // 028 Controls/ImportTemplate (no source type chosen) and ExportWindow (a name that parses to no type)
        Null = NONE,
        Unknow = NONE,
        // 028 Controls/ImportTemplate (the four template sources; new numbers)
        路径管家关键词 = 10,
        路径管家队列 = 11,
        黑名单 = 12,
        高敏感词 = 13,
        // 028 Controls/ExportWindow (the keyword and idea types it puts in export order)
        Plat_Keyword = Keyword,
        Plat_Idea = Idea,
        // 028 Controls/CommandManager/UrlEditManager (the URL edit's group branch, BGroup.UrlEdit)
        PotionName = Group,
        // 028 Controls/SeniorEditor/ModuleWordEdit (the combined and word-sitelink edits; new numbers)
        keyword = Keyword,
        symbiosis_addint = 14,
        word_sitelink = 15,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        [AttachBinderData("推广组")] AdGroup = Group,
        [AttachBinderData("推广计划")] Campaign = Plan,
        Custom = 16,
        DEL = 17,
        [AttachBinderData("推广组")] EAdGroup = Group,
        [AttachBinderData("创意")] EIdea = Idea,
        [AttachBinderData("关键词")] EKeyword = Keyword,
        [AttachBinderData("推广计划")] EPlan = Plan,
        ImageAlbum = 18,
        ImageBanner = 19,
        JustPlan = 20,
        LiveBannerIdeaFill = 21,
        OcpcEditor = Ocpc,
        PackagePlanEditor = 22,
        Phrase = 23,
        // 028 BatchAddManager's plan batch add, which PlanControl opens with Plan: the same state.
        [AttachBinderData("推广计划")] PlanMTI = Plan,
        PlanWithIdeaAndKeyword = 25,
        Team = 26,
        Title = 27,
        Transfer = 28,
        WhitelistSiteEiitor = 29,
        [AttachBinderData("关键词")] Word = Keyword,
        chuc_super_link = 30,
        ocpc = Ocpc,
        [AttachBinderData("推广计划")] plan = Plan,
        [AttachBinderData("推广组")] 组 = Group,
        // 028 Controls/ModuleImageSelector (the id of a picked local image; numbered after the largest)
        Image = 31,
        // 028 UploadManager.Keywords (RunProgress) names the plan and unit steps so.
        [AttachBinderData("推广计划")] 推广计划 = Plan,
        [AttachBinderData("推广组")] 推广单元 = Group,
    }

    /// <summary>
    /// 替换方式
    /// </summary>
    public enum EWordReplaceOpt
    {
        /// <summary>统一转小写</summary>
        Case = 0,
        /// <summary>完全匹配</summary>
        MatchWord = 1,
        /// <summary>统一转小写+完全匹配</summary>
        Both = 2,
        /// <summary>无</summary>
        None
    }

    /// <summary>
    /// URL编辑选项
    /// </summary>
    public enum EURLEditOpt
    {
        /// <summary>URL编辑</summary>
        URL = 0,
        /// <summary>URL尾加</summary>
        Append = 1,
        /// <summary>URL参数编辑</summary>
        Parameter = 2,
        /// <summary>URL参数删除</summary>
        Delete = 3
    }

    /// <summary>
    /// 编辑方式
    /// </summary>
    public enum EEditType
    {
        /// <summary>添加</summary>
        Add = 0,
        /// <summary>替换</summary>
        Replace = 1,
        /// <summary>删除</summary>
        Delete = 2,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        incremental = Add,
        none = 4,
        减量 = Delete,
        增吊 = 6,
        增量 = Add,
        替换 = Replace,
        替换并扩展 = 9,
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EEquipmentType
    {
        /// <summary>计算机</summary>
        [AttachBinderData("计算机")]
        Computer = 1,
        /// <summary>移动</summary>
        [AttachBinderData("移动")]
        Mobile = 2,
        /// <summary>不限</summary>
        [AttachBinderData("不限")]
        Unlimited = 3
    }

    /// <summary>
    /// 图片尺寸类型
    /// </summary>
    public enum EImageType
    {
        /// <summary>全部</summary>
        [AttachBinderData("全部")]
        All = 0,
        /// <summary>计算机尺寸</summary>
        [AttachBinderData("计算机尺寸")]
        PC = 1,
        /// <summary>移动尺寸</summary>
        [AttachBinderData("移动尺寸")]
        Mobile = 2
    }

    /// <summary>
    /// 数据流向
    /// </summary>
    public enum EDataFlow
    {
        /// <summary>
        /// These values are ordered 1 to 8 for display; ETranModel uses other numbers for the same
        /// kinds, so map by name, not by value.
        /// </summary>
        [AttachBinderData("网页JS布码")]
        WebJS = 1,

        /// <summary>
        /// Has 2 here but 4 in ETranModel.
        /// </summary>
        [AttachBinderData("线索API")]
        ClueAPI = 2,

        /// <summary>
        /// Has 3 here but 6 in ETranModel.
        /// </summary>
        [AttachBinderData("咨询工具授权")]
        ConsultingTool = 3,

        /// <summary>
        /// This kind has no matching member in ETranModel.
        /// </summary>
        [AttachBinderData("基木鱼/度小店")]
        BaseWoodFish = 4,

        /// <summary>
        /// Has 5 here but 8 in ETranModel.
        /// </summary>
        [AttachBinderData("应用API")]
        ApplicationAPI = 5,

        /// <summary>
        /// Has 6 here but 9 in ETranModel.
        /// </summary>
        [AttachBinderData("电话数据授权")]
        TelephoneDataAuthorization = 6,

        /// <summary>
        /// Has 7 here but 10 in ETranModel.
        /// </summary>
        [AttachBinderData("百度智能小程序SDK")]
        BaiduSmartAppletSDK = 7,

        /// <summary>应用类型新增-应用SDK</summary>
        [AttachBinderData("应用SDK")]
        ApplicationSDK = 8
    }

    /// <summary>
    /// 物料类型
    /// </summary>
    public enum EComponentTypes
    {
        /// <summary>官宣</summary>
        [AttachBinderData("官宣")]
        ComponentOfficialAnnouncement = 74,

        /// <summary>亮点</summary>
        [AttachBinderData("亮点")]
        ComponentHighlights = 75,

        /// <summary>大图</summary>
        [AttachBinderData("大图")]
        ComponentBigPicture = 76,

        /// <summary>单图</summary>
        [AttachBinderData("单图")]
        ComponentSingleGraph = 77,

        /// <summary>长子链</summary>
        [AttachBinderData("长子链")]
        ComponentLongChain = 78,

        /// <summary>短子链</summary>
        [AttachBinderData("短子链")]
        ComponentShortSubchain = 79,

        /// <summary>咨询</summary>
        [AttachBinderData("咨询")]
        ComponentConsultingService = 80,

        /// <summary>电话</summary>
        [AttachBinderData("电话")]
        ComponentTelephone = 81,

        /// <summary>视频大图</summary>
        [AttachBinderData("视频大图")]
        ComponentBigVideo = 82,

        /// <summary>结构化描述</summary>
        [AttachBinderData("结构化描述")]
        ComponentStructuredDescription = 83,

        /// <summary>短标签子链</summary>
        [AttachBinderData("短标签子链")]
        ComponentShortLabelSubChain = 84,

        /// <summary>表单</summary>
        [AttachBinderData("表单")]
        ComponentForm = 85,

        /// <summary>商品橱窗</summary>
        [AttachBinderData("商品橱窗")]
        ComponentShopWindow = 86,

        /// <summary>商品内容详情</summary>
        [AttachBinderData("商品内容详情")]
        ComponentProductDetails = 87,

        /// <summary>Android-App详情</summary>
        [AttachBinderData("Android-App详情")]
        ComponentAndroidAppDetails = 88,

        /// <summary>知识问答</summary>
        [AttachBinderData("知识问答")]
        ComponentKnowledgeQA = 89,

        /// <summary>商品全息图文</summary>
        [AttachBinderData("商品全息图文")]
        ComponentHologramOfGoods = 90,

        /// <summary>热点优势导航</summary>
        [AttachBinderData("热点优势导航")]
        ComponentHotAdvantageNavigation = 91,

        /// <summary>标签长文本</summary>
        [AttachBinderData("标签长文本")]
        ComponentLabelLongText = 92,

        /// <summary>标签短文本</summary>
        [AttachBinderData("标签短文本")]
        ComponentLabelShortText = 93,

        /// <summary>长标签子链</summary>
        [AttachBinderData("长标签子链")]
        ComponentLongLabelSubChain = 94,

        /// <summary>服务预订</summary>
        [AttachBinderData("服务预订")]
        ComponentServiceBooking = 95,

        /// <summary>关注店铺</summary>
        [AttachBinderData("关注店铺")]
        ComponentFocusOnStores = 96,

        /// <summary>加购物车</summary>
        [AttachBinderData("加购物车")]
        ComponentAddShoppingCart = 97,

        /// <summary>关注并加购</summary>
        [AttachBinderData("关注并加购")]
        ComponentFollowAndBuyMore = 98,

        /// <summary>iOS-App详情</summary>
        [AttachBinderData("iOS-App详情")]
        ComponentIOSAppDetails = 99,

        /// <summary>单Android-APP下载</summary>
        [AttachBinderData("单Android-APP下载")]
        ComponentSingleAndroidAppDownload = 100,

        /// <summary>三图</summary>
        [AttachBinderData("三图")]
        ComponentThreePictures = 101,

        /// <summary>单iOS-APP下载</summary>
        [AttachBinderData("单iOS-APP下载")]
        ComponentSingleIOSAppDownload = 102,

        /// <summary>商品卡片</summary>
        [AttachBinderData("商品卡片")]
        ComponentCommodityCard = 103,

        /// <summary>iOS-多App</summary>
        [AttachBinderData("iOS-多App")]
        ComponentIOSMultiApp = 104,

        /// <summary>Android-多App</summary>
        [AttachBinderData("Android-多App")]
        ComponentAndroidMultiApp = 105,
    }

    /// <summary>
    /// oCPC出价类型
    /// </summary>
    public enum EOcpcBidType
    {
        /// <summary>
        /// The two oCPC bid modes, numbered from 1 so that 0 matches no member.
        /// </summary>
        [AttachBinderData("目标转化成本")]
        targetconversioncostcontrol = 1,
        /// <summary>
        /// Label shown in the editor is 增强模式.
        /// </summary>
        [AttachBinderData("增强模式")]
        clickbidfactorcontrol = 2
    }



    /// <summary>计划单元编辑内容</summary>
    public enum EPlanWordEdit
    {
        /// <summary>计划名称</summary>
        [AttachBinderData("计划名称")]
        PlanName
    }

    /// <summary>
    /// 推广组编辑内容
    /// </summary>
    public enum EGroupWordEdit
    {
        /// <summary>组名称</summary>
        [AttachBinderData("组名称")]
        GroupName
    }

    /// <summary>
    /// 创意编辑内容
    /// </summary>
    public enum EIdeaWordEdit
    {
        /// <summary>创意标题</summary>
        [AttachBinderData("创意标题")]
        Title,

        /// <summary>创意描述1</summary>
        [AttachBinderData("创意描述1")]
        Description1,

        /// <summary>创意描述2</summary>
        [AttachBinderData("创意描述2")]
        Description2,

        /// <summary>创意标题和描述</summary>
        [AttachBinderData("创意标题和描述")]
        TitleAndDescription1,

        /// <summary>默认访问网址</summary>
        [AttachBinderData("默认访问网址")]
        VisitUrl,
        /// <summary>默认显示网址</summary>
        [AttachBinderData("默认显示网址")]
        ShowUrl,
        /// <summary>访问和显示网址</summary>
        [AttachBinderData("访问和显示网址")]
        AllPcUrl,

        /// <summary>移动访问网址</summary>
        [AttachBinderData("移动访问网址")]
        mobileDestinationUrl,

        /// <summary>移动显示网址</summary>
        [AttachBinderData("移动显示网址")]
        mobileDisplayUrl,

        /// <summary>移动访问和显示网址</summary>
        [AttachBinderData("移动访问和显示网址")]
        AllMobileUrl,

        /// <summary>小程序Url</summary>
        [AttachBinderData("小程序Url")]
        miniProgramUrl,

        /// <summary>所有显示网址</summary>
        [AttachBinderData("所有显示网址")]
        AllShowUrl,
        /// <summary>所有访问网址</summary>
        [AttachBinderData("所有访问网址")]
        AllVisitUrl,
        /// <summary>所有网址</summary>
        [AttachBinderData("所有网址")]
        AllUrl
    }

    /// <summary>
    /// 创意编辑内容
    /// </summary>
    public enum EIdeaUrlEdit
    {
        /// <summary>默认访问网址</summary>
        [AttachBinderData("访问网址")]
        VisitUrl,
        /// <summary>默认显示网址</summary>
        [AttachBinderData("显示网址")]
        ShowUrl,
        /// <summary>访问和显示网址</summary>
        [AttachBinderData("访问和显示网址")]
        VisitUrlAndShowUrl,
    }

    /// <summary>
    /// 关键词编辑内容
    /// </summary>
    public enum EKeywordWordEdit
    {
        /// <summary>关键词名称</summary>
        [AttachBinderData("关键词名称")]
        KeywordWord,

        /// <summary>默认访问网址</summary>
        [AttachBinderData("默认访问网址")]
        VisitUrl,

        /// <summary>移动访问网址</summary>
        [AttachBinderData("移动访问网址")]
        MobileDestinationUrl,

        /// <summary>小程序Url</summary>
        [AttachBinderData("小程序Url")]
        miniProgramUrl,

        /// <summary>全部Url</summary>
        [AttachBinderData("全部Url")]
        AllUrl
    }

    /// <summary>
    /// 关键词Url编辑内容
    /// </summary>
    public enum EKeywordUrlEdit
    {
        /// <summary>默认访问网址</summary>
        [AttachBinderData("访问网址")]
        VisitUrl,

        /// <summary>移动访问网址</summary>
        [AttachBinderData("移动访问网址")]
        MobileDestinationUrl,

        /// <summary>小程序Url</summary>
        [AttachBinderData("小程序Url")]
        miniProgramUrl,

        /// <summary>全部Url</summary>
        [AttachBinderData("全部Url")]
        AllUrl
    }

    /// <summary>
    /// 审核理由
    /// </summary>
    public enum EAstat
    {
        /// <summary>未核对</summary>
        [AttachBinderData("未核对")]
        notchecked,
        /// <summary>已核对正确</summary>
        [AttachBinderData("已核对正确")]
        checkedcorrect,
        /// <summary>已核对错误</summary>
        [AttachBinderData("已核对错误")]
        checkederror,
    }

    /// <summary>
    /// 是否采纳阈值修改建议
    /// </summary>
    public enum EAdoptNoThreshold
    {
        /// <summary>
        /// Labels are reversed against the names: skip shows as 是 (yes) and has value 1.
        /// </summary>
        [AttachBinderData("是")]
        skip = 1,
        /// <summary>
        /// Noskip shows as 否 (no) and has value 0, so it is the default value.
        /// </summary>
        [AttachBinderData("否")]
        Noskip = 0,
    }

    /// <summary>
    /// Values are sparse and not consecutive, so loops over a numeric range or counts of members
    /// would not give valid members.
    /// </summary>
    public enum EAssistTransTypes
    {
        /// <summary>
        /// 电商订单
        /// </summary>
        [AttachBinderData("电商订单")]
        Ecommerceorder = 9,

        /// <summary>
        /// 购买成功
        /// </summary>
        [AttachBinderData("购买成功")]
        Purchasesuccessful = 10,

        /// <summary>
        /// 订单提交成功
        /// </summary>
        [AttachBinderData("订单提交成功")]
        Ordersubmittedsuccessfully = 14,

        /// <summary>
        /// 留线索
        /// </summary>
        [AttachBinderData("留线索")]
        Leaveclues = 18,

        /// <summary>
        /// APP注册
        /// </summary>
        [AttachBinderData("APP注册")]
        Appregistration = 25,

        /// <summary>
        /// APP付费
        /// </summary>
        [AttachBinderData("APP付费")]
        Apppayment = 26,

        /// <summary>
        /// 次日留存
        /// </summary>
        [AttachBinderData("次日留存")]
        retainedthenextday = 28,

        /// <summary>
        /// 电话拨通
        /// </summary>
        [AttachBinderData("电话拨通")]
        telephonedialing = 30,

        /// <summary>
        /// 小额贷款授信
        /// </summary>
        [AttachBinderData("小额贷款授信")]
        microfinancefacilities = 42,

        /// <summary>
        /// 注册激活后登录
        /// </summary>
        [AttachBinderData("注册激活后登录")]
        loginafterregistrationactivation = 49,

        /// <summary>
        /// 预约
        /// </summary>
        [AttachBinderData("预约")]
        appointment = 50,

        /// <summary>
        /// 有意向客户
        /// </summary>
        [AttachBinderData("有意向客户")]
        interestedcustomers = 51,

        /// <summary>
        /// 深度使用
        /// </summary>
        [AttachBinderData("深度使用")]
        depthuse = 52,

        /// <summary>
        /// 聊到相关业务
        /// </summary>
        [AttachBinderData("聊到相关业务")]
        talkaboutrelatedbusiness = 72,
    }

    /// <summary>
    /// KEYWORD删除类型
    /// </summary>
    public enum EDelRepeatKeywordType
    {
        /// <summary>计算机质量度最低</summary>
        [AttachBinderData("计算机质量度最低")]
        QualityLowest,

        /// <summary>计算机质量度最高</summary>
        [AttachBinderData("计算机质量度最高")]
        QualityHighest,

        /// <summary>移动质量度最低</summary>
        [AttachBinderData("移动质量度最低")]
        MobileQualityLowest,

        /// <summary>移动质量度最高</summary>
        [AttachBinderData("移动质量度最高")]
        MobileQualityHightest,

        /// <summary>出价最低</summary>
        [AttachBinderData("出价最低")]
        PriceLowest,

        /// <summary>出价最高</summary>
        [AttachBinderData("出价最高")]
        PriceHighest,

        /// <summary>展现最低</summary>
        [AttachBinderData("展现最低")]
        RptImpressionLowest,

        /// <summary>点击最低</summary>
        [AttachBinderData("点击最低")]
        RptClickLowest,

        /// <summary>消耗最低</summary>
        [AttachBinderData("消耗最低")]
        RptCostLowest,

        /// <summary>点击率最低</summary>
        [AttachBinderData("点击率最低")]
        RptCtrLowest,

        /// <summary>平均点击价格最低</summary>
        [AttachBinderData("平均点击价格最低")]
        RptCpcLowest,
    }

    /// <summary>
    /// oCPC阶段
    /// </summary>
    public enum EOcpcStage
    {
        /// <summary>
        /// oCPC phases, numbered from 1 so that 0 matches no phase.
        /// </summary>
        [AttachBinderData("oCPC第一阶段")]
        OCPCphaseI = 1,
        /// <summary>
        /// Label shown in the editor is oCPC第二阶段.
        /// </summary>
        [AttachBinderData("oCPC第二阶段")]
        OCPCphaseII = 2
    }

    /// <summary>
    /// 转化跟踪类型
    /// </summary>
    public enum ETranModel
    {
        /// <summary>
        /// The same kinds as EDataFlow, but with different numbers and declared out of numeric
        /// order; WebJS is 7 here and 1 there.
        /// </summary>
        [AttachBinderData("网页JS布码")]
        WebJS = 7,
        /// <summary>
        /// ClueAPI is 4 here and 2 in EDataFlow.
        /// </summary>
        [AttachBinderData("线索API")]
        ClueAPI = 4,
        /// <summary>
        /// ConsultingTool is 6 here and 3 in EDataFlow.
        /// </summary>
        [AttachBinderData("咨询工具授权")]
        ConsultingTool = 6,
        /// <summary>
        /// ApplicationAPI is 8 here and 5 in EDataFlow.
        /// </summary>
        [AttachBinderData("应用API")]
        ApplicationAPI = 8,
        /// <summary>
        /// TelephoneDataAuthorization is 9 here and 6 in EDataFlow.
        /// </summary>
        [AttachBinderData("电话数据授权")]
        TelephoneDataAuthorization = 9,
        /// <summary>
        /// BaiduSmartAppletSDK is 10 here and 7 in EDataFlow.
        /// </summary>
        [AttachBinderData("百度智能小程序SDK")]
        BaiduSmartAppletSDK = 10,
        /// <summary>
        /// ApplicationSDK is 11 here and 8 in EDataFlow.
        /// </summary>
        [AttachBinderData("应用SDK")]
        ApplicationSDK = 11
    }

    /// <summary>
    /// 词包生效状态
    /// </summary>
    public enum EPackageStatus
    {
        /// <summary>
        /// Zero is the default value, so an unset status reads as not in effect.
        /// </summary>
        [AttachBinderData("未生效")]
        noteffective = 0,
        /// <summary>
        /// The three launching states below are sub-states of being in delivery.
        /// </summary>
        [AttachBinderData("投放中")]
        indelivery = 1,
        /// <summary>
        /// Label shown in the editor is 投放中（学习中）.
        /// </summary>
        [AttachBinderData("投放中（学习中）")]
        launchinglearning = 2,
        /// <summary>
        /// Label shown in the editor is 投放中（学习失败）.
        /// </summary>
        [AttachBinderData("投放中（学习失败）")]
        launchinglearningfailure = 3,
        /// <summary>
        /// Label shown in the editor is 投放中（学习结束）.
        /// </summary>
        [AttachBinderData("投放中（学习结束）")]
        launchingendoflearning = 4
    }

    /// <summary>
    /// 智能物料生效状态
    /// </summary>
    public enum EDeepTypeStat
    {
        /// <summary>
        /// Starts at 1, unlike EPackageStatus, so here 0 matches no member and not-in-effect is 1.
        /// </summary>
        [AttachBinderData("未生效")]
        noteffective = 1,
        /// <summary>
        /// Label shown in the editor is 自动优化生效.
        /// </summary>
        [AttachBinderData("自动优化生效")]
        automaticoptimizationtakeseffect = 2,
        /// <summary>
        /// Label shown in the editor is 双出价生效.
        /// </summary>
        [AttachBinderData("双出价生效")]
        Doublebideffective = 3
    }

}
