using Prilarix.Common;
using System.Windows;

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// 一些常用的枚举类型
    /// </summary>

    
    public enum EIdeaType
    {
        /// <summary>
        /// Explicit values follow the attribute, so reordering members does not change what is
        /// stored; the labels from AttachBinderData are what the interface shows.
        /// </summary>
        [AttachBinderData("自定义创意")]
        Custom = 0,

        [AttachBinderData("程序化创意")]
        Procedural = 1,

        // 033 MFastAdd: the ordinary (custom) creative, as against the procedural one (alias).
        Common = Custom,
        // 033 FastAdd.ItemClicks's IdeaClick: the procedural creative under that name (alias).
        ProceduralIdea = Procedural,
        // 033 ExportHelper.FormatList: the procedural creative, and the ordinary creative of an idea row (aliases).
        程序化创意 = Procedural,
        通投 = Custom,
    }

    /// <summary>
    /// Two numbering schemes share this enum: five-digit template ids for search styles, and single
    /// powers of two from 1 to 512 for feed picture and video styles. The two ranges do not
    /// overlap, so a value identifies its scheme.
    /// </summary>
    public enum EIdeaTemplateType
    {
        /// <summary>
        /// Zero is also the default of an unassigned field, so an uninitialised value reads as this
        /// ordinary style.
        /// </summary>
        [AttachBinderData("普通创意")]
        SemIdea = 0,

        [AttachBinderData("标签摘要")]
        SEMTagAbstract = 10139,

        [AttachBinderData("猎户")]
        SEMHunter = 10126,

        [AttachBinderData("标签子链")]
        SEMSubChain = 10144,

        [AttachBinderData("图文双子链")]
        SEMSeniorImgLink = 10012,

        [AttachBinderData("黄金地带")]
        SEMSeniorGoldenZone = 10014,

        [AttachBinderData("卡片")]
        SEMSeniorCard = 10136,

        [AttachBinderData("星云横幅")]
        SEMSeniorNebulaBanner = 10117,

        [AttachBinderData("标签图文")]
        SEMSeniorLabeltext = 10138,

        [AttachBinderData("爆款展台")]
        SEMSeniorPopularBooth = 10116,

        [AttachBinderData("图文混排")]
        SEMSeniorPTMixed = 10010,

        [AttachBinderData("商品橱窗")]
        SEMSeniorWindow = 10129,

        [AttachBinderData("行业高级样式")]
        SEMSeniorIndustrySenior = 10113,

        [AttachBinderData("产品详情")]
        SEMSeniorProductDetails = 10119,

        [AttachBinderData("全景大图")]
        SEMSeniorPanorama = 10134,

        [AttachBinderData("商品全息图文")]
        SEMSeniorGoodsHologram = 10135,

        [AttachBinderData("图集")]
        SEMSeniorAtlas = 10146,

        [AttachBinderData("标题图集")]
        SEMSeniorTitleAtlas = 10147,

        [AttachBinderData("导航至尊")]
        SEMSeniorNavigationSupreme = 10151,

        /// <summary>
        /// The trailing space inside this label is part of the displayed text and of any comparison
        /// against it.
        /// </summary>
        [AttachBinderData("商品卡片标签子链 ")]
        SEMSeniorCardSubChain = 10148,

        [AttachBinderData("商品至尊")]
        SEMSeniorSupreme = 10150,

        [AttachBinderData("文章详情")]
        SEMSeniorArticleDetails = 10130,

        /// <summary>
        /// The trailing space inside this label is part of the displayed text and of any comparison
        /// against it.
        /// </summary>
        [AttachBinderData("热点优势导航 ")]
        SEMSeniorHotspot = 10137,

        [AttachBinderData("服务预订")]
        SEMSeniorServerBook = 10118,

        [AttachBinderData("Android-App强样式")]
        SEMSeniorAndroid = 10011,

        [AttachBinderData("Android-App详情")]
        SEMSeniorAndroidDetail = 10131,

        [AttachBinderData("IOSApp强样式")]
        SEMSeniorIosApp = 10127,

        [AttachBinderData("iOS-APP详情")]
        SEMSeniorIosDetail = 10133,

        /// <summary>
        /// From here the values are 1, 2, 4, 8 and onward; 128 and 256 are not used, so the next
        /// free power of two is 1024.
        /// </summary>
        [AttachBinderData("大图")]
        BigPic = 1,

        [AttachBinderData("小图")]
        SmallPic = 2,

        [AttachBinderData("三图")]
        ThreePic = 4,

        [AttachBinderData("Gif")]
        Gif = 8,

        [AttachBinderData("横版视频")]
        HorizontalVideo = 16,

        [AttachBinderData("竖屏视频")]
        VerticalVideo = 32,

        [AttachBinderData("竖图")]
        VerticalPic = 64,

        [AttachBinderData("TopView竖版视频")]
        TopViewVerticalVideo = 512,

        // 032 BSEMSeniorPTMixed.PlanSync (ETemplate.SemPcSeniorMixed): the PTMixed template
        [AttachBinderData("图文混排")]
        SemPcSeniorMixed = SEMSeniorPTMixed,
    }

    /// <summary>
    /// The values are not contiguous (0, 1, 2, 7), so code that loops over a numeric range instead
    /// of the declared members will meet undefined values.
    /// </summary>
    public enum EKeywordStatus
    {
        /// <summary>
        /// Each label comes from its attribute, not from the member name; the interface shows the
        /// label.
        /// </summary>
        [AttachBinderData("暂停推广")]
        Pause = 0,

        [AttachBinderData("审核中")]
        Auditing = 1,

        [AttachBinderData("不宜推广")]
        Enable = 2,

        [AttachBinderData("推广中")]
        Unextension = 7,
    }

    /// <summary>
    /// The declaration order differs from value order: Wide is 2 but is listed last, so a list
    /// built from declaration order shows it at the end.
    /// </summary>
    public enum EKeywordmatchType
    {
        [AttachBinderData("精确匹配")]
        Exact = 0,

        [AttachBinderData("短语-核心包含")]
        Core = 1,

        [AttachBinderData("短语-同义包含")]
        Synonyms = 8,

        [AttachBinderData("短语-精确包含")]
        Contain = 9,

        [AttachBinderData("广泛匹配")]
        Wide = 2,
    }

    /// <summary>
    /// Zero means enabled, so a default value of this type reads as enabled.
    /// </summary>
    public enum EPause
    {
        [AttachBinderData("启用")]
        enable = 0,

        [AttachBinderData("暂停")]
        pause = 1,
    }

    /// <summary>
    /// Values run 0 to 9 without gaps; zero, the default, reads as in promotion.
    /// </summary>
    public enum EIdeaStatus
    {
        [AttachBinderData("推广中")]
        Inpromotion = 0,

        [AttachBinderData("暂停推广")]
        nopromotion = 1,

        [AttachBinderData("预算不足")]
        nobudget = 2,

        [AttachBinderData("不在推广周期中")]
        NoInPromotion = 3,

        [AttachBinderData("审核中")]
        Inreview = 4,

        [AttachBinderData("审核拒绝")]
        refusereview = 5,

        [AttachBinderData("样式下线")]
        Styleoffline = 6,

        [AttachBinderData("预算即将不足")]
        budgetshort = 7,

        [AttachBinderData("待审核")]
        Tobereviewed = 8,

        [AttachBinderData("关联素材异常")]
        ExRelatedMaterial = 9,
    }

    /// <summary>
    /// The values are distinct powers of two, so several of them combined with bitwise OR still fit
    /// in one int.
    /// </summary>
    public enum EPlanChargeType
    {
        CPC = 1,
        CPM = 2,
        CPA = 4
    }

    public enum EPlanoptTarget
    {
        Click = 1,
        Show = 2,
        Conv = 3
    }

    /// <summary>
    /// The values 1, 2, 4, 8 are distinct powers of two, so a combination fits in one int; zero
    /// matches no member.
    /// </summary>
    public enum EObjType
    {
        [AttachBinderData("落地页")]
        LandingPage = 1,

        [AttachBinderData("iOSApp")]
        IOSApp = 2,

        [AttachBinderData("安卓App")]
        AndroidApp = 4,

        [AttachBinderData("商品")]
        Goods = 8,

        // 033 BatchAddManager (Coverageartificial_auto's object type); the next free bit
        Account = 16,
        // 033 BatchAddManager names these object types; no values shown: the next free bits.
        Cutom = 32,
        Resource = 64,
        Shop = 128,
    }

    /// <summary>
    /// These members carry no label attribute, so anything bound by label has no text for them.
    /// </summary>
    public enum EPlanDelivery
    {
        Uniform = 0,

        SpeedUp = 1,

        LaunchFirst = 2,

        EqLaunch = 3,

        CostFirst = 4,
        // 033 BatchAddManager.GetDelivery names these time slots; no values shown: the next numbers.
        Standard = 5,
        Ext = 6,
        Limitless = 7,
        Open = 8,
        Free = 9,
    }

    /// <summary>
    /// The values 1, 2, 4, 8 are distinct powers of two; zero matches no member and is also the
    /// default of an unassigned field.
    /// </summary>
    public enum EPlanDeliveryMode
    {
        [AttachBinderData("搜索模式")]
        Search = 1,

        [AttachBinderData("信息流模式")]
        Feed = 2,

        [AttachBinderData("优选模式")]
        Preference = 4,

        [AttachBinderData("混合模式")]
        Mixture = 8,

        // 033 BatchAddManager (Coverageartificial_auto's default delivery mode); the next free bit
        Standard = 16,

        // 033 BatchAddManager (the delivery mode its keyword adds pass); the next free bit
        Schedule = 32,

        // 033 ModuleBatchAddAction (the mode other material types pass); the next free bit
        Price = 64,
    }

    /// <summary>
    /// Values 0 to 12 are contiguous. Zero is shown as empty and Custom is the last member.
    /// </summary>
    public enum ESetURLCondition
    {
        [AttachBinderData("空")]
        NONE = 0,

        [AttachBinderData("计划名称")]
        PlanName = 1,

        [AttachBinderData("计划拼音")]
        PlanAllSpell = 2,

        [AttachBinderData("计划简拼")]
        PlanFirstSpell = 3,

        [AttachBinderData("组名称")]
        GroupName = 4,

        [AttachBinderData("组拼音")]
        GroupAllSpell = 5,

        [AttachBinderData("组简拼")]
        GroupFirstSpell = 6,

        [AttachBinderData("关键词名称")]
        WordName = 7,

        [AttachBinderData("关键词拼音")]
        WordAllSpell = 8,

        [AttachBinderData("关键词简拼")]
        WordFirstSpell = 9,

        [AttachBinderData("创意标题名称")]
        TitleName = 10,

        [AttachBinderData("创意拼音")]
        TitleAllSpell = 11,

        [AttachBinderData("自定义")]
        Custom = 12,
    }

    /// <summary>
    /// The two show-mode enums share labels but not numbers. Preferred is 1 in both, while rotation
    /// is 2 here and 0 in EShowProb, so convert between them by member, not by casting.
    /// </summary>
    public enum EShowMode
    {
        [AttachBinderData("优选")]
        Preferred = 1,

        [AttachBinderData("轮选")]
        Rotation = 2,
        // 033 senior idea controls, SEMIdeaAddControl, FastAdd and SmartCreate/LabelSetting name these; no values shown: the next numbers.
        PC = 3,
        WAP = 4,
        Mobile = 5,
        SingleColumn = 6,
        DoubleColumn = 7,
        Mix = 8,
        Default = 9,
        // FastAdd.ItemClicks's RegionClick stores this text in the row and reads "精准" back as Accuracy.
        [AttachBinderData("精准")]
        Accuracy = 10,
        Normal = 11,
        DeepExplore = 12,
    }

    /// <summary>
    /// Zero, the default, is rotation here, whereas in EShowMode zero matches no member.
    /// </summary>
    public enum EShowProb
    {
        [AttachBinderData("轮选")]
        Alternate = 0,

        [AttachBinderData("优选")]
        Preferred = 1,
    }

    /// <summary>
    /// Ios is 2 and Android is 4 even though Android is declared first, so the order of the list is
    /// not the order of the values.
    /// </summary>
    public enum EPlanBatchAddType
    {
        None = 0,

        Web = 1,

        Android = 4,

        Ios = 2,

        // 033 BatchAddManager (BatchAdd's default promotion type); the next free bit
        OTGeneralization = 8,
        // 033 BatchAddManager, the senior/component controls and KeywordControl name these; Default is the
        // zero type; the others show no value: the next free bits.
        Default = None,
        APPDownload = 16,
        Focus = 32,
        Subscription = 64,
        AddIdea = 128,
        Other = 256,
        AccountGroup = 512,
        更新单元名称 = 1024,
        // 033 BatchTreeHelper and ModuleBatchAddAction name these; no values shown: the next free bits.
        Template = 2048,
        Plan = 4096,
        // 033 Common/CommonDataSource names it; no value shown: the next free bit.
        COSMIC = 8192,
        // 033 CommonDataSource's iOS batch set: the same type as Ios.
        IOS = Ios,
        // 033 SEMIdeaControl and the senior controls name these; no values shown: the next free bits.
        Normal = 16384,
        NineCommon = 32768,
        // 033 SEMSeniorGoodsHologram's batch add (web QR-code promotion); no value shown: the next free bit.
        WebQrcode = 65536,
        // 033 SEMSeniorSupremeControl's batch add of all-new creatives; no value shown: the next free bit after Promotion (a choice).
        CreateAllNew = 8388608,
        // 033 SEMSeniorLabeltextControl's batch add: the senior controls' plain batch add, as Normal above.
        Batch = Normal,
        // 033 SEMSeniorAndroidControl's batch add (批量创建): the senior controls' plain batch add, as Normal above.
        批量创建 = Normal,
        // 033 ComponentSinglePic's batch add; no value shown: the next free bit.
        KeywordPackage = 131072,
        // 033 ComponentHighLights' batch add; no value shown: the next free bit.
        OneToMore = 262144,
        // 033 ComponentShortText's batch add; no value shown: the next free bit.
        BatchGenerateIdea = 524288,
        // 033 SEMSeniorArticleDetailsControl's batch add, at the step where the sibling senior screens pass Batch: the same type.
        打工 = Normal,
        // 033 SEMSeniorImgLinkControl's preferred-idea add (优选创意); no value shown: the next free bit.
        优选 = 1048576,
        // 033 ComponentLongLabelChainControl's batch add; no value shown: the next free bit.
        ComponentLongLabelChain = 2097152,
        // 033 ComponentGoodsCardControl's batch add; no value shown: the next free bit.
        Promotion = 4194304,
        // 033 ComponentAndroidAppControl's basic batch add-and-deliver (基础批量追投); no value shown: the next free bit.
        基础批量追投 = 16777216,
        // 033 SEMSeniorIndustrySeniorControl's batch add of creatives (批量添加创意): the senior controls' plain batch add, as Normal.
        批量添加创意 = Normal,
        // 033 ComponentSearchThreePicControl's batch upload-edit; no value shown: the next free bit.
        批量上传修改 = 33554432,
        // 033 SEMSeniorIosAppControl's batch add, at the step where the sibling senior screens pass Batch/Normal: the same type (alias).
        AddType = Normal,
        // 033 ComponentSearchBigPic's dispatch of components; no value shown: the next free bit.
        组件 = 67108864,
        // 033 PlanControl's batch adds of existing material, copied plans and keywords; no values shown: the next free bits.
        EXIST = 134217728,
        EXIST_COPY_PLAN = 268435456,
        KEYWORD = 536870912,
        // 033 ComponentGoodsHologramControl's batch make of other material (批量制作其他物料): the same type as Other.
        批量制作其他物料 = Other,
        // 033 ComponentIosAppControl's (选择账户) and ComponentIosAppDetailControl's (文字) batch adds; no values shown: numbered
        // after the largest (a choice).
        选择账户 = 536870913,
        文字 = 536870914,
    }

    /// <summary>
    /// NONE is 4, not 0; the default value of this type is AllSpell.
    /// </summary>
    public enum ETrackSpellType
    {
        [AttachBinderData("全拼")]
        AllSpell = 0,

        [AttachBinderData("首拼")]
        FirstSpell = 1,

        [AttachBinderData("不拼")]
        NoSpell = 2,

        [AttachBinderData("自定义")]
        Custom = 3,

        [AttachBinderData("无")]
        NONE = 4,

        [AttachBinderData("系统参数")]
        System = 5,

        // 033 SetTrackUrl: its system-parameter rows are the system kind; its category rows (never
        // stored) show no value, numbered after the largest.
        SystemParams = System,
        Category = 6,
    }

    /// <summary>
    /// Member names are used as they stand; numbering starts at 1, so zero matches no member.
    /// </summary>
    public enum ETrackCode
    {
        阿里汇川助手_系统 = 1,
        阿里汇川助手_操作 = 2,
        阿里汇川助手_功能 = 3,
        // 033 CommandManager/DeleteManager (its delete/re-add click counts) names it; no value shown: the next number.
        DisCode = 4,
        // 033 screens and managers (their TrackingManager.ClickAsync calls) name these; no values shown: the next numbers.
        Click = 5,
        // 033 SeniorEditor/ModuleWordEdit (its word-edit click count) names it; no value shown: numbered after the largest.
        ResCreat = 198,
        Button = 6,
        S_BatchAdd = 7,
        单功能操作统计 = 8,
        TA = 9,
        BussinessOper = 10,
        Component = 11,
        按钮点击 = 12,
        DataGrid = 13,
        Export = 14,
        ButtonClick = 15,
        网页点击 = 16,
        操作行为 = 17,
        操作_大事务 = 18,
        按钮 = 19,
        创意页_左侧按钮和右下按钮点击事件 = 20,
        创意Tab点击 = 21,
        上传模块 = 22,
        btn_new = 23,
        UI批量 = 24,
        SeniorMaterial = 25,
        SEM推广创意控件 = 26,
        SEMNebula = 27,
        PageBtnClick = 28,
        MaterialModule = 29,
        Material = 30,
        MainControl = 31,
        LocalMateriay = 32,
        HuichenMaterial = 33,
        HuiChuanEditor = 34,
        EmulatableOperationTrackingCode = 35,
        CreativeCenter = 36,
        BatchEdit = 37,
        AoneClick = 38,
        点击按钮 = 39,
        智能创建 = 40,
        工具栏按钮点击 = 41,
        offline_operate = 42,
        Page_UI_Newcomponent_Component = 43,
        MaterialClientMainGridDeleteReAdd = 44,
        HC_ComponentHotGuideBoard_Management = 45,
        DL = 46,
        计划 = 47,
        表格按钮 = 48,
        编辑操作 = 49,
        搜索列表按钮 = 50,
        批量面板 = 51,
        Plan = 52,
        Localmaterials = 53,
        Local = 54,
        LeftControlTip = 55,
        DataGridClick = 56,
        CreativeManagerId = 57,
        ComponentForm = 58,
        组件模块操作点击 = 59,
        profession_main = 60,
        按钮操作 = 61,
        ThreeButton = 62,
        T2 = 63,
        MaterialList = 64,
        Idea_Left = 65,
        Frame3 = 66,
        辉川FastAdd批量修改 = 67,
        快速运营_功能操作 = 68,
        HuiChuanStrategyAdd = 69,
        GFQ_BATCH_ADD = 70,
        新建计划设置页_批创 = 71,
        数据管理 = 72,
        Operate = 73,
        BatchAdd = 74,
        报表统计 = 75,
        ResourceData = 76,
        PageChange = 77,
        虎川 = 78,
        Search = 79,
        RptV2ClickQuery = 80,
        ReportView = 81,
        Normal = 82,
        Layout = 83,
        导出 = 84,
        下载按钮 = 85,
        SmartOperation = 86,
        Homepage = 87,
        Effect = 88,
        Content = 89,
        虎川素材管理 = 90,
        报表 = 91,
        工具栏 = 92,
        客户端_广告组素材管理_账户级 = 93,
        StockData = 94,
        Page = 95,
        Event = 96,
        资源维度_小事务 = 97,
        表格操作 = 98,
        网页操作 = 99,
        筛选字段名称 = 100,
        点击 = 101,
        检索 = 102,
        搜索 = 103,
        报表_推广渠道 = 104,
        批量还原 = 105,
        导出表格 = 106,
        功能点击 = 107,
        功能栏操作统计 = 108,
        创意页_条件搜索_取值_点击事件 = 109,
        列表操作 = 110,
        列表 = 111,
        rp_time = 112,
        profession_list = 113,
        Work = 114,
        V3_150 = 115,
        UI管理界面 = 116,
        TrackingCountingCode = 117,
        TableFunction = 118,
        Table2 = 119,
        TB = 120,
        T1 = 121,
        SearchFilter = 122,
        SearchAction = 123,
        SEM推广创意表格 = 124,
        ResultPage = 125,
        MaterialFilter = 126,
        Idea_Grid = 127,
        HuichenCommon = 128,
        HuiChuanFilter = 129,
        HuiChuan2_Up_ResultSearch = 130,
        GridEvent = 131,
        GridClick = 132,
        GeneralFilter = 133,
        FiterTextUseTime = 134,
        ExGridOperator = 135,
        Datagrid = 136,
        Data_Basic = 137,
        DataGridUse = 138,
        CommonId = 139,
        BID = 140,
        AonbrilaVia = 141,
        Account_Day_Search = 142,
        表格按钮_导出 = 143,
        用户行为_数据管理 = 144,
        模块控件 = 145,
        导出点击 = 146,
        关键词 = 147,
        上传素材 = 148,
        offline_export = 149,
        brush_collection = 150,
        XiaoluMpsButtonExport = 151,
        WIDGET发布弹窗 = 152,
        Page_UI_Newcomponent_Creation = 153,
        OtherPiontTip = 154,
        Notice = 155,
        ModuleURLEdit = 156,
        ML = 157,
        HuiChuan_Btn = 158,
        HotPoint_Tag_ProductSearch = 159,
        HCPlanEdit = 160,
        Export_Component = 161,
        ClickClosed = 162,
        首页 = 163,
        设置验证人群定向成功 = 164,
        计划管理查看计划页导出 = 165,
        新規页面_广告组广告保存Click = 166,
        数据导出 = 167,
        按钮事件 = 168,
        上传 = 169,
        ok = 170,
        invocation = 171,
        format_toggle_button = 172,
        XUnit_Operate = 173,
        SmartCreate_SaveTemplate = 174,
        Server = 175,
        Ranking = 176,
        PlanOptProgramCreateType = 177,
        OBJ_CON_CONFIRM = 178,
        NavigationButton = 179,
        MoudleNoClose = 180,
        KeyWord = 181,
        IdeaEdit = 182,
        Huichuan = 183,
        Export_Data = 184,
        EnterOptions_MaterialLibrary = 185,
        Edit_ToolBar = 186,
        EditController = 187,
        DownloadTaskCancel_Click = 188,
        Download = 189,
        CreatePlanGroups = 190,
        CopyUnit_Activity = 191,
        Code10 = 192,
        ClickFunc = 193,
        CC_UserMessage_TargetingAdd = 194,
        BatchAddPage = 195,
        AutoAdd = 196,
        APP点击新建定向包页面返回图标 = 197,
    }

    /// <summary>
    /// Zero is the invalid value, so an unassigned field of this type is read as no export target.
    /// </summary>
    public enum EExportDateType
    {
        [AttachBinderData("无效")]
        NONE = 0,

        [AttachBinderData("账户")]
        Account = 1,

        [AttachBinderData("推广组")]
        Group = 2,

        [AttachBinderData("推广计划")]
        Plan = 3,

        [AttachBinderData("普通创意")]
        SEMIdea = 4,

        [AttachBinderData("关键词")]
        Keyword = 5,

        [AttachBinderData("高级创意")]
        SeniorIdea = 6,

        // 033 ExportWindow adds these to its export types; no value shown: numbered after the largest.
        频道号 = 7,
        直播间ID = 8,
        抖音号 = 9,
        客户来源 = 10,
        线索组件ID = 11,
    }

    public enum EExportFileType
    {
        [AttachBinderData("CSV格式")]
        CSV = 0,

        [AttachBinderData("JBK格式")]
        JBK = 1,

        // 033 CommonDataSource names it; no value shown: numbered after the largest.
        Doc = 2,
    }

    /// <summary>
    /// Show is 3 even though it is listed after All (2); code that compares by value rather than by
    /// member must allow for this.
    /// </summary>
    public enum EExportSelectType
    {
        [AttachBinderData("账户结构")]
        Small = 0,

        [AttachBinderData("基本结构")]
        Basic = 1,

        [AttachBinderData("全部结构")]
        All = 2,


        [AttachBinderData("展示结构")]
        Show = 3,

        // 033 CommonDataSource names it; no value shown: numbered after the largest.
        SearchWord = 4,

        // 033 ExportWindow's export levels (a single plan, its default; a single account, with no date level); no value shown: numbered after the largest.
        单个计划 = 5,
        单个账户 = 6,

    }
}
