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

        // 032 BSEMSeniorPTMixed.4 (ETemplate.SemPcSeniorMixed): the PTMixed template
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
        Account = 16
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

        CostFirst = 4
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
        OTGeneralization = 8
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
    }

    public enum EExportFileType
    {
        [AttachBinderData("CSV格式")]
        CSV = 0,

        [AttachBinderData("JBK格式")]
        JBK = 1,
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

    }
}
