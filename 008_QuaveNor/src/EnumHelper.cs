using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Numbered from 1 with no zero member, so a default(EOptStatus) holds 0 and matches none of
    /// these names.
    /// </summary>
    public enum EOptStatus
    {
        enable = 1,
        disable = 2,
        delete = 3,
        // 065 GroupControl's paused and running group (aliases).
        Pause = disable,
        NoPause = enable,
        // 065 TouTiaoDbQuery's names for the same states (aliases).
        Enable = enable,
        Disable = disable
    }

    /// <summary>
    /// Each member carries its display text in AttachBinderData; the numeric values are set
    /// explicitly, so reordering the members does not change what gets stored or sent.
    /// </summary>
    public enum ELearningPhase
    {
        [AttachBinderData("不在学习期中")]
        DEFAULT = 0,

        [AttachBinderData("学习中")]
        LEARNING = 1,

        [AttachBinderData("学习成功")]
        LEARNED = 2,

        [AttachBinderData("学习失败")]
        LEARN_FAILED = 3
    }

    public enum ERaiseStatus
    {
        [AttachBinderData("可以使用一键起量")]
        ENABLE_RAISE = 0,

        [AttachBinderData("不可以使用一键起量")]
        DISABLE_RAISE = 1,

        [AttachBinderData("一键起量中")]
        RAISING = 2,

        [AttachBinderData("一键起量完成")]
        FINISH_RAISE = 3
    }    

    public enum ERetargetingType
    {
        [AttachBinderData("包含人群包")]
        RETARGETING_INCLUDE = 0,

        [AttachBinderData("排除人群包")]
        RETARGETING_EXCLUDE = 1
    }

    /// <summary>
    /// Members have no explicit values and take 0 through 4 in declaration order, so inserting a
    /// member in the middle renumbers every one after it.
    /// </summary>
    public enum EPlatformType
    {
        [AttachBinderData("android")]
        ANDROID,

        [AttachBinderData("iOS")]
        IOS,

        [AttachBinderData("PC")]
        PC,

        [AttachBinderData("ipad")]
        IPAD,

        [AttachBinderData("wap")]
        WAP
    }

    /// <summary>
    /// The value 2 carries the same display text as EPlayableStatus.VALIDATE_SUCCESS, and LANDSCAPE
    /// skips to 3 so that 2 stays taken.
    /// </summary>
    public enum EPlayableDirection
    {
        [AttachBinderData("横竖屏均适配")]
        BOTH = 0,

        [AttachBinderData("只适配竖屏")]
        PORTRAIT = 1,

        [AttachBinderData("校验通过")]
        VALIDATE_SUCCESS = 2,

        [AttachBinderData("只适配横屏")]
        LANDSCAPE = 3
    }

    public enum EPlayableStatus
    {
        [AttachBinderData("校验中")]
        VALIDATING = 0,

        [AttachBinderData("校验失败")]
        VALIDATE_FAIL = 1,

        [AttachBinderData("校验通过")]
        VALIDATE_SUCCESS = 2,

        [AttachBinderData("审核失败")]
        AUDIT_FAIL = 3,

        [AttachBinderData("审核成功")]
        AUDIT_SUCCESS = 4
    }

    /// <summary>
    /// The trailing comma after CURRENT is allowed in C# and adds no member.
    /// </summary>
    public enum ELocationType
    {
        [AttachBinderData("居住在该地区的用户")]
        HOME = 0,

        [AttachBinderData("到该地区旅行的用户")]
        TRAVEL = 1,

        [AttachBinderData("该地区内的所有用户")]
        ALL = 2,

        [AttachBinderData("正在该地区的用户")]
        CURRENT = 3,
        // 065 PlanEditControl's default: every user in the area (an alias).
        [AttachBinderData("该地区内的所有用户")]
        Any = ALL,
    }

    public enum ETrackUrlSendType
    {
        [AttachBinderData("服务器端上传")]
        SERVER_SEND = 0,

        [AttachBinderData("客户端上传")]
        CLIENT_SEND = 1
    }    

    public enum EParamsType
    {
        [AttachBinderData("不启用")]
        NONE = 0,

        [AttachBinderData("商品库所含链接")]
        DPA = 1,

        [AttachBinderData("自定义链接")]
        CUSTOM = 2
    }

    public enum BrilaViaSubLinkType
    {
        [AttachBinderData("短子链")]
        SHORT = 0,

        [AttachBinderData("长子链")]
        LONG = 1,

        [AttachBinderData("标签长子链")]
        TAG_LONG = 2
    }

    public enum EMarketSceneType
    {
        [AttachBinderData("游戏预约")]
        GAME_SUBSCRIBE = 0,

        [AttachBinderData("新游大推及日常投放")]
        GAME_PROMOTION = 1
    }

    /// <summary>
    /// Implicit values run from LINK = 0 to SHOP = 6 in declaration order; adding a member anywhere
    /// but at the end shifts the numbers of the later ones.
    /// </summary>
    public enum ELandingType
    {
        [AttachBinderData("销售线索收集")]
        LINK,

        [AttachBinderData("应用推广")]
        APP,

        [AttachBinderData("产品目录推广")]
        DPA,

        [AttachBinderData("商品推广（鲁班）")]
        GOODS,

        [AttachBinderData("门店推广")]
        STORE,

        [AttachBinderData("抖音号推广")]
        AWEME,

        [AttachBinderData("电商店铺推广")]
        SHOP,
        // The Toutiao landing type (QUICK_APP = 7) that AdapterGroup maps into GroupTtInfo: the next number.
        [AttachBinderData("快应用")]
        QUICK_APP = 7,
        // The Toutiao landing types (same numbers) that 065 SmartAddPublishInfo casts into GroupTtEdit.LandingType.
        LIVE = 17,
        MICRO_GAME = 18
    }

    public enum EPutInType
    {
        [AttachBinderData("门店")]
        STORE = 0,

        [AttachBinderData("活动")]
        STORE_ACTIVITY = 1
    }

    public enum EMediaAudience
    {
        [AttachBinderData("不限")]
        NONE = 0,

        [AttachBinderData("游戏优质媒体")]
        GAME = 1,
        // 065 PlanEditControl's default: the basic (unlimited) audience (an alias).
        [AttachBinderData("不限")]
        Basic = NONE
    }

    /// <summary>
    /// Implicit values 0 to 2 follow declaration order, so the member order is part of the numeric
    /// meaning.
    /// </summary>
    public enum ESceneInventory
    {
        [AttachBinderData("沉浸式竖版视频场景广告位")]
        VIDEO_SCENE,

        [AttachBinderData("信息流场景广告位")]
        FEED_SCENE,

        [AttachBinderData("视频后贴和尾帧场景广告位")]
        TAIL_SCENE
    }

    /// <summary>
    /// The 2G, 3G and 4G names start with an underscore because a C# identifier cannot begin with a
    /// digit; the display text keeps the plain form.
    /// </summary>
    public enum ENetType
    {
        [AttachBinderData("unknown")]
        unknown = 0,

        [AttachBinderData("wifi")]
        WIFI = 1,

        [AttachBinderData("2G")]
        _2G = 2,

        [AttachBinderData("3G")]
        _3G = 3,

        [AttachBinderData("4G")]
        _4G = 4
    }

    /// <summary>
    /// None is -1 so that 0 stays free for Baidu; a default(EPlatform) is therefore Baidu, not
    /// None.
    /// </summary>
    public enum EPlatform
    {
        [AttachBinderData("无")]
        None = -1,

        [AttachBinderData("百度搜索")]
        Baidu = 0,

        [AttachBinderData("360搜索")]
        Qh360 = 1,

        [AttachBinderData("搜狗搜索")]
        Sogou = 2,

        [AttachBinderData("神马搜索")]
        Velsalix = 3,

        [AttachBinderData("腾讯广告")]
        Tencent = 4,

        [AttachBinderData("微信广告")]
        Weixin = 5,

        [AttachBinderData("巨量信息流")]
        TouTiao = 6,

        [AttachBinderData("快手广告")]
        KuaiShou = 7,

        [AttachBinderData("阿里汇川")]
        HuiChuan = 8,

        [AttachBinderData("百度信息流")]
        BaiduFeed = 9,

        [AttachBinderData("小鹿")]
        XiaoLu = 10,
        /// <summary>
        /// XiaoLu and TouTiaoSEM carry no blank line between them, but each still has its own
        /// attribute and value.
        /// </summary>
        [AttachBinderData("巨量搜索")]
        TouTiaoSEM = 11,

        // Other spellings the callers use, with the text of the member they share a value with;
        // the values follow Prilarix.Common.EPlatform, which callers cast to and from by number
        // (Qianchuan 11, shared with TouTiaoSEM, which no caller names).
        [AttachBinderData("360搜索")]
        Qihu = Qh360,
        [AttachBinderData("360搜索")]
        Dianjing = Qh360,
        [AttachBinderData("巨量信息流")]
        Toutiao = TouTiao,
        [AttachBinderData("快手广告")]
        Kuaishou = KuaiShou,
        // The name the Kuaishou feed client (003) uses.
        [AttachBinderData("快手广告")]
        快手 = KuaiShou,
        [AttachBinderData("巨量千川")]
        Qianchuan = 11,
        // 028 Controls/ModuleRegion (Fengchao, Baidu's search ad platform)
        BaiduFengchao = Baidu,
        [AttachBinderData("神马移动")]
        Velsalix2 = 22,
        [AttachBinderData("全部")]
        All = 999,
        /// <summary>
        /// Slot of the reference status table in StatusManager (arrays of 12, so below 12; no
        /// platform of its own): shares 5 with Weixin, which has no status table there.
        /// </summary>
        [AttachBinderData("微信广告")]
        Targeting = Weixin,
        // More spellings of the platform folders (Sogou, QH360, Velsalix, Huichuan, Baidu.Feed,
        // Toutiao, Tencent), each the value of the member it names: MyDownload fills the slot
        // (int)QH360 with QH360.Download and (int)Huichuan with Huichuan.Download.
        [AttachBinderData("360搜索")]
        QH360 = Qh360,
        _360搜索 = Qh360,
        [AttachBinderData("搜狗搜索")]
        SoGou = Sogou,
        Sg = Sogou,
        [AttachBinderData("神马搜索")]
        VelsaLix = Velsalix,
        velsalix = Velsalix,
        [AttachBinderData("阿里汇川")]
        Huichuan = HuiChuan,
        // The platform 033 ExportHelper.FastAddIdeas gives a HuiChuan material-center video's uri (the MaterialMc* tables).
        [AttachBinderData("阿里汇川")]
        MediaCenter = HuiChuan,
        [AttachBinderData("百度信息流")]
        百度信息流 = BaiduFeed,
        // The name 008 Baidu/Feed Plan.cs authenticates its feed calls under.
        [AttachBinderData("百度信息流")]
        MediaBaiduFeed = BaiduFeed,
        // The name 008 Baidu/Feed Image.cs and 013 ShareHelper use.
        [AttachBinderData("百度信息流")]
        Baidu_Feed = BaiduFeed,
        // The name 013 SmartCreatePreviewContent authenticates its feed publish and refreshes the
        // left tree under (its sibling publish steps pass 9).
        [AttachBinderData("百度信息流")]
        TX = BaiduFeed,
        // The name 013 NewModuleRegionSet looks its region codes up under (platform 9).
        [AttachBinderData("百度信息流")]
        Baidu9 = BaiduFeed,
        // The spellings 013 GroupControl's batch edits log and convert under.
        [AttachBinderData("百度信息流")]
        BAIDUFEEDS = BaiduFeed,
        [AttachBinderData("百度信息流")]
        BAIDUFEED = BaiduFeed,
        [AttachBinderData("百度搜索")]
        百度推广 = Baidu,
        [AttachBinderData("巨量信息流")]
        ToutiaoAd = TouTiao,
        // 065 IdeaEditControl reads the edited account's videos under this name: the account is a Toutiao ad
        // account (an alias).
        ToutiaoSearch = TouTiao,
        [AttachBinderData("腾讯广告")]
        TencentAd = Tencent,
        // The name 008 Tencent BasicAdapterFileTencent reads its region codes under.
        TencentV3 = Tencent,
        // Other spellings of HuiChuan that the Lanmenia feed (009) and its clients use; in 009
        // TencentSpace, HCYM_BAOCUN and HcV3 name the HuiChuan account of the Lanmenia material,
        // account and region calls.
        HUICHUAN = HuiChuan,
        huichuan = HuiChuan,
        // 033 IdeaEditControl's video uri: the HuiChuan platform under its Ellanix name (alias).
        EllanixHC = HuiChuan,
        HuiChuang = HuiChuan,
        BelnoDex = HuiChuan,
        HCYM_BAOCUN = HuiChuan,
        HcV3 = HuiChuan,
        // The name 033 Common ImageFilterHelper reads the HuiChuan video material folder under.
        [AttachBinderData("阿里汇川")] HuiChuanV2 = HuiChuan,
        TencentSpace = HuiChuan,
        // 033 UploadManager asks its quantity limits for this software's platform: HuiChuan.
        [AttachBinderData("阿里汇川")]
        Software = HuiChuan,
        // The short codes of Report.cs (IsWifiNc, dicPlatRptType), each the value of the member it names.
        [AttachBinderData("百度搜索")]
        BD_KeyWord = Baidu,
        [AttachBinderData("搜狗搜索")]
        SG = Sogou,
        [AttachBinderData("神马搜索")]
        SM = Velsalix,
        [AttachBinderData("腾讯广告")]
        GDT = Tencent,
        [AttachBinderData("巨量信息流")]
        TT = TouTiao,
        // The name 008 Toutiao Idea passes to Auth.GetAuth and OperManager.BatchOper.
        Tt = TouTiao,
        [AttachBinderData("快手广告")]
        KS = KuaiShou,
        [AttachBinderData("阿里汇川")]
        HC = HuiChuan,
        [AttachBinderData("百度信息流")]
        BD_Feed = BaiduFeed,
        // The Tencent branches and Sogou's Dayu that Extensions.ToDesc names as platforms of their own:
        // no value shows in the code, so they take numbers after the largest platform value of either
        // EPlatform (Prilarix.Common's KuaiShouVideo = 23).
        TencentWuhan = 24,
        TencentShenzhen = 25,
        Dayu = 26,
        // The platforms of OperManager's batch-size table (Fx, Feihuo): no value shows in the code, so they
        // take the numbers after Dayu.
        Fx = 27,
        Feihuo = 28,
        // The names 061 Ellanix.Auth uses: 百度营销 (Baidu marketing) the Baidu search platform; UD, 天猫UD (which
        // the BelnoDex sign-in maps to UD) and Bczx show no value and no platform of that meaning, so they take
        // the numbers after the largest of either EPlatform (Prilarix.Common's 纯电视 = 41).
        百度营销 = Baidu,
        UD = 42,
        天猫UD = 43,
        Bczx = 44,
        // The spelling DataMethods.HuichuanTools gates its deletes of the HuiChuan (FeedHuiChuan) material
        // tables with: the platform whose tables they are.
        头条磁力 = HuiChuan,
        // The platform 007's Baidu AccountLogin checks its error codes under; no value shows in the
        // code, so it takes the number Prilarix.Common.EPlatform.Taobao has (153).
        Taobao = 153,
        // The spelling 061's Ellanix.Download reads its region tables under: the XiaoLu (target) table.
        XiaoLu4 = XiaoLu,
        // The name 058 Model.Download (the Lanmenia/HuiChuan feed download) passes to Auth.GetAuth and GetUserMaterialPath.
        慧川 = HuiChuan,
        // The name 008 Toutiao BasicAdapterFileToutiao.ToRegionTarget reads its region codes under.
        头条 = TouTiao,
        // 008 QH360/Internal/AccountApiQH360 (the cache update after Info) names the 360 search platform so.
        [AttachBinderData("360搜索")]
        A360 = Qh360,
        // 008 Kuaishou/Target (Auth.GetAuth for the targeting templates) spells the Kuaishou platform so.
        kuaishou = KuaiShou,
        // 008 Sogou Adapter/AdapterGroup and Plan (S), Sogou AdapterPlan (sogou) name the Sogou platform so.
        S = Sogou,
        sogou = Sogou,
        // 030 UploadManager (plans and account edits).
        [AttachBinderData("搜狗搜索")]
        SOGO = Sogou,
        // 047 SEM/Velsalix/Adapter/AdapterPlan names the Velsalix platform by its Chinese name (SM above).
        神马 = Velsalix,
        // 047 SEM/Velsalix/Adapter/BasicAdapterFileVelsalix (region lookups) spells BelnoDex so.
        Belnodex = BelnoDex,
        // 008 Velsalix Adapter*RegionReportFile look regions up in the standard (target) table, which is XiaoLu's slot.
        Standard = XiaoLu,
        // The second Baidu sign-in and the Kuaishou search platform that 007 Login.CheckTokenValid shows logins for.
        Baidu_2 = 1000,
        KuaishouSem = 1001,
        // 013 UploadImageToLibrary files the library images under the bidding assistant's folder; no
        // value shown, numbered after the largest (a choice).
        竞价助手 = 1004,
        // 013 UploadVideoToLibrary files the library videos under the auto-edit's folder; no value
        // shown, numbered after the largest (a choice).
        小鹿自动剪辑 = 1005,
        // 008 MyDownload fills the Baidu feed slot (Baidu.Feed.Download) under this name.
        [AttachBinderData("百度信息流")]
        Feed = BaiduFeed,
        // 008 Lanmenia Group (the HuiChuan unit calls) names the HuiChuan platform so.
        GoldMine = HuiChuan,
        // 008 Lanmenia BasicAdapterFileHuichuan reads the HuiChuan region codes under this name.
        BaiduHuichuan = HuiChuan,
        // 033 GroupItem (its error and region lookups) names the HuiChuan platform so.
        lHuichuan = HuiChuan,
        // 033 SEMIdeaItem (its error lookups) spells XiaoLu so.
        Xiaolu = XiaoLu,
        // 013 PlanControl names the feed client's own platform so (its accounts and selected indexes).
        [AttachBinderData("百度信息流")]
        百度 = BaiduFeed,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        [AttachBinderData("百度搜索")] BAIDU_SEM = Baidu,
        [AttachBinderData("百度搜索")] BaiduSEM = Baidu,
        [AttachBinderData("百度搜索")] BaiduSem = Baidu,
        Ellanix = 1002,
        [AttachBinderData("百度搜索")] Sem = Baidu,
        Unknown = 1003,
        [AttachBinderData("小鹿")] XIAOLU = XiaoLu,
        [AttachBinderData("百度搜索")] baidu = Baidu,
        [AttachBinderData("百度搜索")] baidusem = Baidu,
        [AttachBinderData("小鹿")] xiaolu = XiaoLu,
        // 033 PlanEditor/Region: the HuiChuan region table under the name it reads it by.
        [AttachBinderData("阿里汇川")] omgs_huichuan = HuiChuan,
        // 065 PlanControl names the TouTiao client's own platform so (the logs of its plan edits, its selected indexes).
        [AttachBinderData("巨量信息流")] Douyin = TouTiao,
        [AttachBinderData("巨量信息流")] IT外散 = TouTiao,
        // 065 PlanControl logs its delivery-mode edits under this name (the TouTiao client's own platform).
        [AttachBinderData("巨量信息流")] CSJ = TouTiao,
    }

    public enum ERecharge
    {
        [AttachBinderData("现金")]
        CASH = 0,
        [AttachBinderData("赠款")]
        GRANT = 1
    }

    public enum EStat
    {
        [AttachBinderData("充值")]
        RECHARGE = 0,

        [AttachBinderData("转账")]
        TRANSFER = 1
    }

    /// <summary>
    /// Values run 1 to 15 and then jump to 116 through 119; nothing is defined between 16 and 115,
    /// so casting a number in that range gives an unnamed value.
    /// </summary>
    public enum ELicenseType
    {
        license_type_1 = 1, 
        license_type_2 = 2,
        license_type_3 = 3,
        license_type_4 = 4,
        license_type_5 = 5,
        license_type_6 = 6,
        license_type_7 = 7,
        license_type_8 = 8,
        license_type_9 = 9,
        license_type_10 = 10,
        license_type_11 = 11,
        license_type_12 = 12,
        license_type_13 = 13,
        license_type_14 = 14,
        license_type_15 = 15,

        /// <summary>
        /// Numbers 116 to 119 continue the license_type_ naming with the same number as the value.
        /// </summary>
        license_type_116 = 116,
        license_type_117 = 117,
        license_type_118 = 118,
        license_type_119 = 119,
    }

    /// <summary>
    /// Implicit values 0 to 3 follow declaration order.
    /// </summary>
    public enum EQualification
    {
        [AttachBinderData("推广内容")]
        QUALIFICATION_DESCRIPTION,

        [AttachBinderData("营业执照")]
        QUALIFICATION_LICENSE,

        [AttachBinderData("开户资质")]
        QUALIFICATION_ACCOUNT,

        [AttachBinderData("投放资质")]
        QUALIFICATION_AD
    }

    public enum BrilaViaWordTriggerWay
    {
        [AttachBinderData("精确匹配")]
        PRECISION = 0,

        [AttachBinderData("短语匹配")]
        PHRASE = 1,

        [AttachBinderData("广泛匹配")]
        EXTENSIVE = 2
    }

    /// <summary>
    /// Values are explicit and run without gaps from 0 to 12.
    /// </summary>
    public enum EMaterialType1
    {
        [AttachBinderData("小图")]
        CREATIVE_IMAGE_MODE_SMALL = 0,

        [AttachBinderData("大图")]
        CREATIVE_IMAGE_MODE_LARGE = 1,

        [AttachBinderData("组图")]
        CREATIVE_IMAGE_MODE_GROUP = 2,

        [AttachBinderData("横版视频")]
        CREATIVE_IMAGE_MODE_VIDEO = 3,

        [AttachBinderData("GIF图")]
        CREATIVE_IMAGE_MODE_GIF = 4,

        [AttachBinderData("大图竖图")]
        CREATIVE_IMAGE_MODE_LARGE_VERTICAL = 5,

        [AttachBinderData("竖版视频")]
        CREATIVE_IMAGE_MODE_VIDEO_VERTICAL = 6,

        [AttachBinderData("搜索大图")]
        TOUTIAO_SEARCH_AD_IMAGE = 7,

        [AttachBinderData("搜索小图")]
        SEARCH_AD_SMALL_IMAGE = 8,

        [AttachBinderData("穿山甲开屏图片")]
        CREATIVE_IMAGE_MODE_UNION_SPLASH = 9,

        [AttachBinderData("穿山甲开屏视频")]
        CREATIVE_IMAGE_MODE_UNION_SPLASH_VIDEO = 10,

        [AttachBinderData("搜索橱窗")]
        CREATIVE_IMAGE_MODE_DISPLAY_WINDOW = 11,

        [AttachBinderData("标题类型")]
        MATERIAL_IMAGE_MODE_TITLE = 12,
        // The video modes 039's QianChuan creative screens (PlanIdea, BatchAddPublishInfo) name.
        [AttachBinderData("横版视频")]
        VIDEO_PIC = CREATIVE_IMAGE_MODE_VIDEO,
        [AttachBinderData("横版视频")]
        horizon9_16 = CREATIVE_IMAGE_MODE_VIDEO,
        [AttachBinderData("竖版视频")]
        VIDEO_PORTRAIT = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
        [AttachBinderData("竖版视频")]
        vertical16_9 = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
        [AttachBinderData("横版视频")]
        横版 = CREATIVE_IMAGE_MODE_VIDEO,
        // The names 065 ModuleCopyIdea gives the same feed image and video modes (aliases).
        [AttachBinderData("小图")]
        IMAGE_PROMOTION_FEED_SMALL = CREATIVE_IMAGE_MODE_SMALL,
        [AttachBinderData("大图")]
        IMAGE_PROMOTION_FEED_LANDSCAPE = CREATIVE_IMAGE_MODE_LARGE,
        [AttachBinderData("组图")]
        IMAGE_PROMOTION_FEED_GROUP = CREATIVE_IMAGE_MODE_GROUP,
        [AttachBinderData("大图竖图")]
        IMAGE_PROMOTION_FEED_PORTRAIT = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
        [AttachBinderData("横版视频")]
        VIDEO_PROMOTION_FEED_LANDSCAPE = CREATIVE_IMAGE_MODE_VIDEO,
        [AttachBinderData("竖版视频")]
        VIDEO_PROMOTION_FEED_PORTRAIT = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
        // The image and card modes the QianChuan creative screens name (039 PlanIdea, BatchIdeaContentNew,
        // ImageSingle, IdeaGridItem), numbered after the last (a choice); the portrait, 1.52 and 1.78
        // images have two spellings there, which are aliases.
        Square = 13,
        Cardv = 14,
        Cardh = 15,
        Ni = Square,
        vertical1_1 = Cardv,
        square1_1 = Cardh,
        CardInfo = 16,
        CoverCard = 17,
        UnionVideo = 18,
        ImageCreative = 19,
        Story = 20,
        Feeds横版壁纸图片 = 21,
        Feeds竖版壁纸图片 = 22,
        // 065 ModuleCopyProIdea names the atlas mode (numbered after the largest: a choice).
        IMAGE_MODE_ATLAS = 23,
        // 065 IdeaDal's video modes: the feed video under its other name (alias) and the new video numbered
        // after the largest (a choice).
        [AttachBinderData("横版视频")] Video = CREATIVE_IMAGE_MODE_VIDEO,
        VideoNew = 24,
        // 065 ModuleNewCopy's plain image mode (numbered after the largest: a choice).
        OnlyNormal = 25
    }

    /// <summary>
    /// Implicit values: SITE_OPT_STATUS_ENABLE is 0 and SITE_OPT_STATUS_DISABLE is 1, so a default
    /// value reads as enabled.
    /// </summary>
    public enum ELandingPageSiteEnableStatus
    {
        [AttachBinderData("启用")]
        SITE_OPT_STATUS_ENABLE,

        [AttachBinderData("禁用")]
        SITE_OPT_STATUS_DISABLE
    }

    /// <summary>
    /// Implicit values: AVAILABLE is 0 and UNAVAILABLE is 1, so a default value reads as available.
    /// </summary>
    public enum ELandingPageGroupStatus
    {
        [AttachBinderData("可用")]
        LANDING_GROUP_STATUS_AVAILABLE,

        [AttachBinderData("不可用")]
        LANDING_GROUP_STATUS_UNAVAILABLE
    }

    /// <summary>
    /// Implicit values 0 to 3 go from province down to business district, in declaration order.
    /// </summary>
    public enum ERegonLevel
    {
        [AttachBinderData("省级")]
        REGION_LEVEL_PROVINCE,

        [AttachBinderData("市级")]
        REGION_LEVEL_CITY,

        [AttachBinderData("区县级")]
        REGION_LEVEL_DISTRICT,

        [AttachBinderData("商业区级")]
        REGION_LEVEL_BUSINESS_DISTRICT
    }

    /// <summary>
    /// Starts at 1 with no zero member, so a default(EPromotionArea) holds 0 and matches no name.
    /// </summary>
    public enum EPromotionArea
    {
        promotion_area_1 = 1,
        promotion_area_2 = 2
    }

    /// <summary>
    /// Implicit values 0 to 8; OTHERS is last, so any new source added after it would change no
    /// existing number.
    /// </summary>
    public enum EMaterialSource
    {
        [AttachBinderData("ad后台本地上传")]
        AD_SITE,

        [AttachBinderData("创意中心")]
        CREATIVE_CENTER,

        [AttachBinderData("开放平台")]
        OPEN_API,

        [AttachBinderData("即合视频")]
        SUPPLIER,

        [AttachBinderData("易拍视频")]
        VIDEO_CAPTURE,

        [AttachBinderData("推送视频")]
        ACCOUNT_PUSH, // 推送视频

        [AttachBinderData("星图视频")]
        STAR,

        [AttachBinderData("达人视频")]
        CEWEBRITY_VIDEO, // 达人视频

        [AttachBinderData("其他来源")]
        OTHERS
    }

    /// <summary>
    /// These values are operations to apply to a site, kept apart from ESiteStatus, which holds the
    /// site's resulting state.
    /// </summary>
    public enum ESiteOperateStatus
    {
        [AttachBinderData("发布")]
        published = 0,

        [AttachBinderData("下线")]
        unpublished = 1,

        [AttachBinderData("删除")]
        delete = 2,

        [AttachBinderData("恢复删除")]
        undeleted = 3
    }

    public enum ESiteStatus
    {
        [AttachBinderData("已发布, 已生效（对应后台 “已上线”）")]
        ENABLE = 0,

        [AttachBinderData("不可用")]
        DISABLE = 1,

        [AttachBinderData("已删除")]
        DELETED = 2,

        [AttachBinderData("未发布, 未生效 （对应后台“未上线”）")]
        EDIT = 3,

        [AttachBinderData("惩罚广告主, 站点下线")]
        FORBIDDEN = 4,

        [AttachBinderData("审核通过")]
        AUDIT_ACCEPTED = 5,

        [AttachBinderData("审核拒绝")]
        AUDIT_REJECTED = 6,

        [AttachBinderData("审核封禁")]
        AUDIT_BANNED = 7,

        [AttachBinderData("审核中")]
        AUDIT_DOING = 8
    }

    /// <summary>
    /// CREATIVEFORM and CREATIVEFORMOLD share the same display text, so that text alone cannot tell
    /// 1 from 2.
    /// </summary>
    public enum ESiteType
    {
        [AttachBinderData("默认类型")]
        DEFAULT = 0,

        [AttachBinderData("附加创意表单")]
        CREATIVEFORM = 1,

        [AttachBinderData("附加创意表单")]
        CREATIVEFORMOLD = 2,

        [AttachBinderData("原生表单")]
        SITE_REJECTED = 3,

        [AttachBinderData("门店站点")]
        STORESITE = 4,

        [AttachBinderData("标准化落地页 普通表单")]
        FORM = 5,

        [AttachBinderData("h5 翻页")]
        SLIDE = 6,

        [AttachBinderData("不可发布站点（比如DPA）")]
        NOPUBLISHSITE = 7,

        [AttachBinderData("普通建站 使用应用下载模板")]
        SITE_TRASH = 8,

        [AttachBinderData("程序化落地页")]
        PROGRAM = 9,

        [AttachBinderData("自助站点")]
        SELF = 10,

        [AttachBinderData("流式站点")]
        STREAMING = 11,

        [AttachBinderData("投票站点")]
        POLL = 12,

        [AttachBinderData("搜索子链")]
        SUBCHAIN = 13,

        [AttachBinderData("小程序站点")]
        MINIAPP = 14,

        [AttachBinderData("动态商品站点")]
        DPA = 15,

        [AttachBinderData("原生落地页")]
        NATIVE = 16
    }

    /// <summary>
    /// UNKNOWN is 0, so a default or unset value shows as the unknown in-between state.
    /// </summary>
    public enum ELandingPageSiteExamineStatus
    {
        [AttachBinderData("未知中间态")]
        UNKNOWN = 0,

        [AttachBinderData("审核通过")]
        ACCEPTED = 1,

        [AttachBinderData("审核拒绝")]
        REJECTED = 2,

        [AttachBinderData("审核封禁")]
        BANNED = 3,

        [AttachBinderData("审核中")]
        AUDITING = 4,

        [AttachBinderData("待审核")]
        CREATED = 5
    }

    /// <summary>
    /// Implicit values go from month at 0 to hourly at 3, in declaration order.
    /// </summary>
    public enum ETimeGranularity
    {
        [AttachBinderData("按月粒度")]
        STAT_TIME_GRANULARITY_MONTH,

        [AttachBinderData("按星期粒度")]
        STAT_TIME_GRANULARITY_WEEK,

        [AttachBinderData("按日粒度")]
        STAT_TIME_GRANULARITY_DAILY,

        [AttachBinderData("按小时粒度")]
        STAT_TIME_GRANULARITY_HOURLY
    }

    /// <summary>
    /// Implicit values 0 to 3 follow declaration order.
    /// </summary>
    public enum EStoreType
    {
        [AttachBinderData("平台通用门店")]
        STORE_NORMAL,

        [AttachBinderData("第三方门店")]
        STORE_THIRT_PARTY,

        [AttachBinderData("抖音POI门店")]
        STORE_DOUYIN,

        [AttachBinderData("落地页活动")]
        STORE_LANDING
    }

    /// <summary>
    /// Lower-case names with implicit values 0 to 3; none, the default per its text, is 3 rather
    /// than 0, so default(ESiteAssemblyFloatType) is top.
    /// </summary>
    public enum ESiteAssemblyFloatType
    {
        [AttachBinderData("顶部浮动")]
        top,

        [AttachBinderData("右侧浮动")]
        right,

        [AttachBinderData("底部浮动")]
        bottom,

        [AttachBinderData("不浮动，默认值")]
        none
    }

    /// <summary>
    /// Implicit values: MANUAL is 0 and PROCEDURAL is 1.
    /// </summary>
    public enum ELaunchType
    {
        [AttachBinderData("手动")]
        MANUAL,

        [AttachBinderData("自动-投放管家")]
        PROCEDURAL
    }

    /// <summary>
    /// ALL and NOT_DELETE are filter choices rather than the state of a single plan; per its text,
    /// NOT_DELETE is the default for the status filter.
    /// </summary>
    public enum EPlanStatus
    {
        [AttachBinderData("启用")]
        CAMPAIGN_STATUS_ENABLE = 0,

        [AttachBinderData("暂停")]
        CAMPAIGN_STATUS_DISABLE = 1,

        [AttachBinderData("删除")]
        CAMPAIGN_STATUS_DELETE = 2,

        [AttachBinderData("所有包含已删除")]
        CAMPAIGN_STATUS_ALL = 3,

        [AttachBinderData("所有不包含已删除（状态过滤默认值）")]
        CAMPAIGN_STATUS_NOT_DELETE = 4,

        [AttachBinderData("超出广告主日预算")]
        CAMPAIGN_STATUS_ADVERTISER_BUDGET_EXCEED = 5
    }

    /// <summary>
    /// Implicit values 0 to 2, with DEFAULT at 0.
    /// </summary>
    public enum ELaunchRange
    {
        [AttachBinderData("默认")]
        DEFAULT,

        [AttachBinderData("只投放到资讯联盟（穿山甲）")]
        UNION,

        [AttachBinderData("通投智选")]
        UNIVERSAL,
        // The Toutiao delivery ranges (same numbers) that 065 SmartAddPublishInfo casts into PlanTtEdit.DeliveryRange.
        SOURCES = 6,
        EXTENSION = 7
    }

    /// <summary>
    /// Values are not in declaration order, for example VIP = 104 is listed before PZ_JingZhun =
    /// 100, so the numbers rather than the order identify each product.
    /// </summary>
    public enum EProduct
    {
        None = 0,
        VIP = 104,
        PZ_JingZhun = 100,
        PZ_Velsalix = 103,



        /// <summary>
        /// 2.0平台
        /// </summary>
        XL_Platform = 110,
        // The Ellanix product (061 Ellanix.Auth's account adds): Ellanix is the Xiaolu platform (the files
        // name QuaveNor.Ellanix Xiaolu).
        Ellanix = XL_Platform,

        /// <summary>
        /// 投放工具，百度。 backend/bidmanyear/
        /// </summary>
        XL_Bid_Baidu = 111,

        /// <summary>
        /// 投放工具，搜狗。 backend/bidmanyear/
        /// </summary>
        XL_Bid_Sogou = 112,

        /// <summary>
        /// 投放工具，点睛。 backend/bidmanyear/
        /// </summary>
        XL_Bid_Dianjing = 113,

        /// <summary>
        /// 投放工具，神马搜索。 backend/bidmanyear/
        /// </summary>
        XL_Bid_Velsalix = 114,

        /// <summary>
        /// 编辑器，百度直投。 user_version == 1
        /// </summary>
        XL_Edit_Baidu = 115,

        /// <summary>
        /// 编辑器，搜狗直投。 user_version == 2
        /// </summary>
        XL_Edit_Sogou = 116,

        /// <summary>
        /// 编辑器，点睛直投。 user_version == 4
        /// </summary>
        XL_Edit_Dianjing = 117,

        /// <summary>
        /// 编辑器，神马直投。 user_version == 8
        /// </summary>
        XL_Edit_Velsalix = 118,

        /// <summary>
        /// 编辑器，点睛企业投放模式。 spread_mode == 4
        /// </summary>
        XL_Edit_Dianjing_Enterprise = 119,

        /// <summary>
        /// 编辑器，点睛代理投放模式。 spread_mode == 2
        /// </summary>
        XL_Edit_Dianjing_Agent = 120,

        /// <summary>
        /// 编辑器，百度代理投放事项。 spread_mode == 1
        /// </summary>
        XL_Edit_Agent_Baidu = 121,

        /// <summary>
        /// 编辑器，搜狗代理投放事项。 spread_mode == 1
        /// </summary>
        XL_Edit_Agent_Sogou = 122,

        /// <summary>
        /// 编辑器，百度一体化投放事项。 spread_mode == 2
        /// </summary>
        XL_Edit_Baidu_Platform = 123,

        /// <summary>
        /// 编辑器，搜狗一体化投放事项。 spread_mode == 2
        /// </summary>
        XL_Edit_Sogou_Platform = 124,

        /// <summary>
        /// 编辑器，点睛一体化投放事项。 spread_mode == 16
        /// </summary>
        XL_Edit_Dianjing_Platform = 125,

        /// <summary>
        /// 编辑器，神马一体化投放事项。 spread_mode == 32
        /// </summary>
        XL_Edit_Velsalix_Platform = 126,
        /// <summary>
        /// Sits between the Velsalix platform editor at 126 and the SEM tool at 128.
        /// </summary>
        XL_PzVelsalix_Platform = 127,

        /// <summary>
        /// SEM施工工具。
        /// </summary>
        XL_SEM_Manager = 128,

        /// <summary>
        /// 投放中心。
        /// </summary>
        XL_ReportCenter = 130,

        /// <summary>
        /// 投放中心，百度。
        /// </summary>
        XL_Report_Baidu = 131,

        /// <summary>
        /// 投放中心，搜狗。
        /// </summary>
        XL_Report_Sogou = 132,

        /// <summary>
        /// 投放中心，点睛。
        /// </summary>
        XL_Report_Dianjing = 133,

        /// <summary>
        /// 投放中心，神马。
        /// </summary>
        XL_Report_Velsalix = 134,

        /// <summary>
        /// 代理商平台。
        /// </summary>
        XL_Agency = 135,

        /// <summary>
        /// 微信应用。
        /// </summary>
        XL_Weixin = 136,

        /// <summary>
        /// CRM应用。
        /// </summary>
        XL_CRM = 137,

        /// <summary>
        /// 编辑器，神马企业投放模式。 spread_mode == 8
        /// </summary>
        XL_Edit_Velsalix_Enterprise = 138,

        /// <summary>
        /// 编辑器，神马代理投放模式。 spread_mode == 1
        /// </summary>
        XL_Edit_Velsalix_Agent = 139,

        /// <summary>
        /// URL系统监控活预警管理平台
        /// </summary>
        XL_PHYSICAL_URLWARN = 140,

        /// <summary>
        /// 投放工具，腾讯朋友圈Feed广告。
        /// </summary>
        XL_Bid_Tencent = 141,

        /// <summary>
        /// 编辑器，腾讯朋友圈广告投放模式。 spread_mode == 128
        /// </summary>
        XL_Report_Tencent = 142,

        /// <summary>
        /// The numbers jump from 142 to 146 here; 143 to 145 have no names.
        /// </summary>
        XL_Edit_Baidu_Enterprise = 146,

        XL_Edit_Baidu_Agent = 147,

        XL_AgentEdit_Dianjing = 148,

        XL_AgentEdit_Velsalix = 149,

        XL_Bid_Weixin = 152,

        XL_Report_Weixin = 153,

        /// <summary>
        /// 蓝色编辑器。
        /// </summary>
        XL_Edit_Weixin_Beta = 154,

        XL_Edit_Weixin_Enterprise = 155,

        XL_Edit_Weixin_Agent = 156,

        XL_Edit_Weixin = 157,

        XL_AgentEdit_Weixin = 158, // 代理商版微信编辑器

        XL_Tool_Compete = 159,

        XL_Edit_Sogou_Enterprise = 160,

        XL_Edit_Sogou_Agent = 161,

        XL_CommonEdit_Dianjing_Enterprise = 162,

        /// <summary>
        /// 198 and 199 are listed before 180 to 186, so a member's position says nothing about its
        /// value.
        /// </summary>
        XL_Report_Pro = 198,
        XL_Platform_Pro = 199,
        XL_Startup = 180,
        XL_MQSendClient = 181,
        XL_ServerTaskClient = 182,
        XL_Tools_ExtendKeyword = 183,
        XL_Tools_ExtendIdea = 184,
        XL_Tools_Alert = 185,
        XL_Tools_Conv = 186,

        /// <summary>
        /// 2.0拓展应用-通用版
        /// </summary>
        XLTG_Web = 200,
        /// <summary>
        /// 2.0拓展应用-代理商版
        /// </summary>
        XLTG_Agency = 201,
        /// <summary>
        /// 2.0拓展应用-CRM
        /// </summary>
        XLTG_Crm = 202,
        XLTG_Weixin = 203,


        /// <summary>
        /// Feed editors use the 300 range, apart from the 100 and 200 ranges used above.
        /// </summary>
        XL_Feed_Manager = 301,
        XL_Edit_KuaishouFeed = 302,
        XL_Edit_ToutiaoFeed = 303,
        XL_Edit_BaiduFeed = 304,
        XL_Edit_AliHuiChuanFeed = 305,
        XL_Edit_TencentTSA = 306,

        XL_AccService = 600,

        XL_DataScope = 1000,
        // The channel-service products that 008 User.IsChannelProduct tests the permission items against.
        WxCache = 1001,
        WxZs = 1002,
        Hamal = 1003,
        TnZs = 1004,
        // 033 LeftGuideTree (EStartProductType.极客, the start mode whose add-account button opens the authorisation):
        // a start mode no file sets; numbered after the largest.
        极客 = 1005
    }
}
