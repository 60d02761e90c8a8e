/*
 * Gives numbers to kinds of local material, material edits, templates and procedural styles as
 * five enums, most members labelled in Chinese through AttachBinderData. ELocalMateriayType holds
 * the bulk: explicit codes for account, plan, group, keyword, idea, report, senior-style and
 * component rows, then blocks of aliases that reuse those codes under other spellings, then plain
 * names numbered upward to 601. ETemplateType keeps five- and six-digit template codes plus
 * aliases of its own, and EProceduralStyle takes three of its numbers. Nothing here runs: code
 * that stores, compares or casts these values sees only the numbers, so changing one number
 * changes the meaning of every alias that names it.
 */
using Prilarix.Common;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// Codes are explicit and not in declaration order: 7–9 sit between SEMIdea (6) and
    /// ComponentIdea (10) though they are declared after the reports. Numbers such as 18, 22, 37,
    /// 51–53 and 77–99 belong to no member, so Enum.IsDefined returns false for them and a value
    /// cast from one of them prints as the bare number.
    /// </summary>
    public enum ELocalMateriayType
    {
        /// <summary>
        /// NONE is 0, so default(ELocalMateriayType) is NONE; None below names the same 0, while
        /// UnKnown is a separate 415 and is not what an unset value reads as.
        /// </summary>
        [AttachBinderData("无效")]
        NONE = 0,

        /// <summary>
        /// Account, Group, Plan and Keyword (1, 2, 3, 5) carry the same numbers as
        /// EExportDateType's members of those names, but here 4 is Idea and 6 is SEMIdea, whereas
        /// EExportDateType.SEMIdea is 4 and 6 there is SeniorIdea; a cast from that enum turns an
        /// exported SEMIdea into Idea.
        /// </summary>
        [AttachBinderData("账户")]
        Account = 1,

        [AttachBinderData("推广组")]
        Group = 2,

        [AttachBinderData("推广计划")]
        Plan = 3,

        /// <summary>
        /// Idea (4) is also 创意, Huichuan_Idea, Feed流_效果图 and IDEA_BIGPIC; WebIdea and FeedIdea
        /// carry the 创意 label or none but resolve to HuiChuan (192), so neither equals Idea.
        /// </summary>
        [AttachBinderData("创意")]
        Idea = 4,

        [AttachBinderData("关键词")]
        Keyword = 5,

        /// <summary>
        /// SEMIdea (6) is shared by SEM创意, SEM推广创意 and SEMIDEA; SEMIdea and SEMIDEA differ only in
        /// case and agree in value, so a case-insensitive Enum.Parse of either lands on 6.
        /// </summary>
        [AttachBinderData("普通创意")]
        SEMIdea = 6,

        /// <summary>
        /// ComponentIdea (10) is also 组件 near the end, which is not Component: that alias is
        /// ComponentStructDescription (54).
        /// </summary>
        [AttachBinderData("组件创意")]
        ComponentIdea = 10,

        /// <summary>
        /// Report codes run 11–17 in order, and MaterialReport stands apart at 100; the later names
        /// Report, ReportMaterial, ReportRegion and ReportSearchWord (246–250) and SearchWordReport
        /// (286) are separate values, not these.
        /// </summary>
        [AttachBinderData("账户报告")]
        AccountReport = 11,

        [AttachBinderData("推广组报告")]
        GroupReport = 12,

        [AttachBinderData("推广计划报告")]
        PlanReport = 13,

        [AttachBinderData("创意报告")]
        IdeaReport = 14,

        [AttachBinderData("关键词报告")]
        KeywordReport = 15,

        [AttachBinderData("搜索词报告")]
        SearchwordReport = 16,

        [AttachBinderData("地域报告")]
        RegionReport = 17,

        /// <summary>
        /// SEMTagAbstract is 7 here, while the style of the same name is 10139 in ETemplateType and
        /// EIdeaTemplateType; none of this enum's style codes match those template numbers, so
        /// going from one to the other takes a lookup by name or table rather than a cast.
        /// </summary>
        [AttachBinderData("标签摘要")]
        SEMTagAbstract = 7,

        /// <summary>
        /// SEMHunter (8) is also SEMSeniorHunter further down, which declares no label; Hunter
        /// (194), SEMSeniorCreativeHunter (261), SeniorHunter3 (356) and SeniorHunter5 (357) are
        /// distinct numbers.
        /// </summary>
        [AttachBinderData("猎户")]
        SEMHunter = 8,

        [AttachBinderData("标签子链")]
        SEMSubChain = 9,

        /// <summary>
        /// The four App styles (19, 20, 24, 25) are each reached through three further names, a
        /// SEMSenior_ form, a 适配 name and an App name, all with the same label; IAndroid (195),
        /// SH_Android (279) and SemAdvanceAndroid (289) are separate values.
        /// </summary>
        [AttachBinderData("Android-App详情")]
        SEMSeniorAndroidDetail = 19,

        [AttachBinderData("Android-App强样式")]
        SEMSeniorAndroid = 20,

        [AttachBinderData("图文双子链")]
        SEMSeniorImgLink = 21,

        /// <summary>
        /// IdeaTopViewVerVideo is 23, declared ahead of the other Feed styles (26–30); Feed流_顶部视频
        /// and IDEA_TOPVIEW_VERVIDEO alias it, while SXDM_BF and TopViewVerVideo resolve to 竖版视频创意
        /// (573) under the same TopView label or none.
        /// </summary>
        [AttachBinderData("TopView竖版视频")]
        IdeaTopViewVerVideo = 23,

        [AttachBinderData("IOS-App详情")]
        SEMSeniorIosDetail = 24,

        [AttachBinderData("IOS-App强样式")]
        SEMSeniorIosApp = 25,

        /// <summary>
        /// Feed styles 26–30 are aliased by the Feed流_ and IDEA_ names, while the SXDM names with
        /// the same labels (小图, 竖图, 三图, 横版视频, 竖版视频) resolve to 553, 177, 411, 205 and 461; so
        /// IDEA_SMALLPIC == IdeaSmallPic is true (26 and 26) but SXDM == IdeaSmallPic is false (553
        /// and 26).
        /// </summary>
        [AttachBinderData("小图")]
        IdeaSmallPic = 26,

        [AttachBinderData("三图")]
        IdeaThreePic = 27,

        [AttachBinderData("竖图")]
        IdeaVerPic = 28,

        [AttachBinderData("横版视频")]
        IdeaHorVideo = 29,

        [AttachBinderData("竖版视频")]
        IdeaVerVideo = 30,

        [AttachBinderData("黄金地带")]
        SEMSeniorGoldenZone = 31,

        [AttachBinderData("商品卡片")]
        SEMSeniorCard = 32,

        [AttachBinderData("星云横幅")]
        SEMSeniorNebulaBanner = 33,

        [AttachBinderData("标签图文")]
        SEMSeniorLabeltext = 34,

        [AttachBinderData("爆款展台")]
        SEMSeniorPopularBooth = 35,

        /// <summary>
        /// SEMSeniorPTMixed (36) is also 智能组件视频盒子包; the plain PTMixed (229) and SemAdvancePTMixedV5
        /// (304) are other values.
        /// </summary>
        [AttachBinderData("图文混排")]
        SEMSeniorPTMixed = 36,

        [AttachBinderData("商品橱窗")]
        SEMSeniorWindow = 38,

        [AttachBinderData("行业高级样式")]
        SEMSeniorIndustrySenior = 39,

        [AttachBinderData("产品详情")]
        SEMSeniorProductDetails = 40,

        /// <summary>
        /// SEMSeniorPanorama (41) has four names, itself, SEMSenior_Panorama,
        /// xinhuichuanSEMSearchResultPanorama and 智能组件360全景视觉图, whereas Panorama (230),
        /// SemAdvancePanorama (305) and SeniorCreativeNativePanorama (338) are separate.
        /// </summary>
        [AttachBinderData("全景大图")]
        SEMSeniorPanorama = 41,

        [AttachBinderData("商品全息图文")]
        SEMSeniorGoodsHologram = 42,

        [AttachBinderData("图集")]
        SEMSeniorAtlas = 43,

        [AttachBinderData("标题图集")]
        SEMSeniorTitleAtlas = 44,

        [AttachBinderData("导航至尊")]
        SEMSeniorNavigationSupreme = 45,

        [AttachBinderData("商品至尊")]
        SEMSeniorSupreme = 46,

        [AttachBinderData("文章详情")]
        SEMSeniorArticleDetails = 47,

        [AttachBinderData("热点优势导航")]
        SEMSeniorHotspot = 48,

        [AttachBinderData("服务预订")]
        SEMSeniorServerBook = 49,

        [AttachBinderData("商品卡片标签子链")]
        SEMSeniorCardSubChain = 50,

        /// <summary>
        /// Component styles fill 54–76 after the gap at 51–53; ComponentStructDescription (54) is
        /// also Component and ComponentLongLabel (55) is also ComponentLongText, while
        /// StructDescription (402) and LongText (219) are unrelated numbers.
        /// </summary>
        [AttachBinderData("结构化描述")]
        ComponentStructDescription = 54,

        [AttachBinderData("标签长文本")]
        ComponentLongLabel = 55,

        [AttachBinderData("标签短文本")]
        ComponentShortLabel = 56,

        [AttachBinderData("亮点")]
        ComponentHighlights = 57,

        [AttachBinderData("搜索三图")]
        ComponentSearchThreePic = 58,

        [AttachBinderData("搜索大图")]
        ComponentSearchBigPic = 59,

        [AttachBinderData("单图")]
        ComponentSinglePic = 60,

        [AttachBinderData("长子链")]
        ComponentLongChain = 61,

        [AttachBinderData("短子链")]
        ComponentShortChain = 62,

        [AttachBinderData("短标签子链")]
        ComponentShortlabelchain = 63,

        [AttachBinderData("组件热点优势导航")]
        ComponentHotGuide = 64,

        [AttachBinderData("长标签子链")]
        ComponentLongLabelChain = 65,

        /// <summary>
        /// ComponentGoodsCard through ComponentServiceBooking (66–70) declare no AttachBinderData,
        /// unlike their neighbours; an attribute belongs to the field that declares it, so
        /// reflecting over these fields finds no label, while ETemplateType's members of the same
        /// names carry one.
        /// </summary>
        ComponentGoodsCard = 66,

        ComponentGoodsContentDetails = 67,

        ComponentGoodsHologram = 68,

        ComponentGoodsWindow = 69,

        ComponentServiceBooking = 70,

        [AttachBinderData("单Android-App下载")]
        ComponentAndroidApp = 71,

        [AttachBinderData("组件Android-App详情")]
        ComponentAndroidAppDetail = 72,

        [AttachBinderData("单IOS-APP下载")]
        ComponentIosApp = 73,

        [AttachBinderData("组件IOS-App详情")]
        ComponentIosAppDetail = 74,

        /// <summary>
        /// ComponentPhone (75) is also Phone; PhoneItem (231), SemPhone (322) and 推广_组件电话 (534) are
        /// other values.
        /// </summary>
        [AttachBinderData("电话")]
        ComponentPhone = 75,

        [AttachBinderData("表单")]
        ComponentForm = 76,

        /// <summary>
        /// MaterialReport and ProceduralIdea take 100 and 101; the plain names resume at 102 with
        /// ZJZS, leaving 77–99 unnamed.
        /// </summary>
        [AttachBinderData("素材报告")]
        MaterialReport = 100,

        /// <summary>
        /// ProceduralIdea (101) is reached by five names: itself, ProceduraIdea, Procedural,
        /// ProIdea and ProceduralCreativityIdea. Enum.ToString on 101 returns one of them and which
        /// one is not fixed, so compare values rather than their text; procedur (441) and
        /// ctProcedural (434) are separate.
        /// </summary>
        [AttachBinderData("程序化创意")]
        ProceduralIdea = 101,

        // 032 AccountExportHelper.GetTitle (and BIdea.EditorUpdates): the spelling of NONE its callers use
        [AttachBinderData("无效")]
        None = NONE,

        // 033 CommandManager/DeleteManager.DeleteIdea's names, each the type that the screen whose business class its
        // case calls passes to it: WebIdea BIdea (Idea_BigPicControl: HuiChuan), SXDM BSmallPic (Idea_SmallPicControl:
        // 智能修饰先导图), SXDM_SX IdeaVerPicManager (Idea_VerPicControl, BVerPic: Feed垂直图), SXDM_SP BThreePic
        // (Idea_ThreePicControl: ThreePicIdea), SXDM_Banner BIdeaHor (Idea_HorVideoControl: Idea_HorizonalVideo),
        // SXDM_FC BIdeaVer (Idea_VerVideoControl: 创意视频), SXDM_BF BIdeaTopViewVerVideo (Idea_TopViewVerVideoControl:
        // 竖版视频创意), ProceduraIdea BProceduralIdea (ProceduralIdeaControl: ProceduralIdea).
        [AttachBinderData("创意")] WebIdea = HuiChuan,
        /// <summary>
        /// Enum initialisers may name members declared later, so SXDM takes 智能修饰先导图's 553 though
        /// that member appears far below, and SmallPic shares it; the 小图 label matches
        /// IdeaSmallPic's, but the values differ (553 against 26).
        /// </summary>
        [AttachBinderData("小图")] SXDM = 智能修饰先导图,
        /// <summary>
        /// SXDM_SX resolves to Feed垂直图 (177), shared with VerPic; IdeaVerPic (28), VerFigure (416)
        /// and 垂直图 (492) are other numbers.
        /// </summary>
        [AttachBinderData("竖图")] SXDM_SX = Feed垂直图,
        /// <summary>
        /// SXDM_SP and ThreePic both resolve to ThreePicIdea (411), not IdeaThreePic (27).
        /// </summary>
        [AttachBinderData("三图")] SXDM_SP = ThreePicIdea,
        /// <summary>
        /// SXDM_Banner and HorVideo both resolve to Idea_HorizonalVideo (205), not IdeaHorVideo
        /// (29).
        /// </summary>
        [AttachBinderData("横版视频")] SXDM_Banner = Idea_HorizonalVideo,
        /// <summary>
        /// SXDM_FC and VerVideo both resolve to 创意视频 (461), not IdeaVerVideo (30).
        /// </summary>
        [AttachBinderData("竖版视频")] SXDM_FC = 创意视频,
        /// <summary>
        /// SXDM_BF and TopViewVerVideo both resolve to 竖版视频创意 (573), not IdeaTopViewVerVideo (23).
        /// </summary>
        [AttachBinderData("TopView竖版视频")] SXDM_BF = 竖版视频创意,
        /// <summary>
        /// Unlike the SXDM names above, ProceduraIdea is the same value as ProceduralIdea (101).
        /// </summary>
        [AttachBinderData("程序化创意")] ProceduraIdea = ProceduralIdea,
        // The same switch's two cases that call nothing: no meaning shown, numbered after ProceduralIdea.
        ZJZS = 102,
        /// <summary>
        /// A member added here needs its own number: one without an initialiser takes the previous
        /// member's value plus one, here 104, and would then equal Title.
        /// </summary>
        SPZS = 103,
        // 033 CopyManager, BatchAddManager, EditManager, ModuleBatchCopy, UploadManager.CreateIdea and the senior/component
        // controls name these types so: each the type its case's business class or editor handles (ModuleBatchCopy's
        // smart-component cases by the SEMSenior editor each passes; UploadManager.CreateIdea's Component by its
        // structured-description editor; ComponentLongText by the ComponentLongLabelEditor its control uses).
        [AttachBinderData("关键词")] KEYWORD = Keyword,
        /// <summary>
        /// Keyword (5) is also KEYWORD, 关键词 and KeyWord, and Enum.Parse of any of those texts
        /// yields 5; KEYWORD_PLAN (116) and KeywordLocal (213) are other values.
        /// </summary>
        [AttachBinderData("关键词")] 关键词 = Keyword,
        /// <summary>
        /// Plan (3) is also PLAN, 计划, 推广计划 and Place, but the lowercase plan is 439, HuiChuanPlan
        /// 193 and SEMPlan 258; Plan and plan differ only in case yet carry different values, so a
        /// lookup that ignores case cannot tell them apart.
        /// </summary>
        [AttachBinderData("推广计划")] PLAN = Plan,
        [AttachBinderData("推广计划")] 计划 = Plan,
        [AttachBinderData("推广计划")] 推广计划 = Plan,
        [AttachBinderData("账户")] 账户 = Account,
        /// <summary>
        /// Group (2) is also 组, 推广单元, 广告组, GROUP, Unit and 推广组, yet UNIT is 414, group 436, 单元 464
        /// and AdGroup 148.
        /// </summary>
        [AttachBinderData("推广组")] 组 = Group,
        [AttachBinderData("推广组")] 推广单元 = Group,
        [AttachBinderData("推广组")] 广告组 = Group,
        /// <summary>
        /// 创意 is one of four aliases of Idea (4), with Huichuan_Idea, Feed流_效果图 and IDEA_BIGPIC;
        /// idea (438) and Idea_Picture (206) are separate.
        /// </summary>
        [AttachBinderData("创意")] 创意 = Idea,
        [AttachBinderData("创意")] Huichuan_Idea = Idea,
        [AttachBinderData("创意")] Feed流_效果图 = Idea,
        [AttachBinderData("普通创意")] SEM创意 = SEMIdea,
        /// <summary>
        /// SEMTagAbstract (7) is also SEM标签摘要 and SEMTag_Abstract; TagAbstract (405) and
        /// SEM_SEQ_TagAbstract (119) are separate.
        /// </summary>
        [AttachBinderData("标签摘要")] SEM标签摘要 = SEMTagAbstract,
        [AttachBinderData("标签摘要")] SEMTag_Abstract = SEMTagAbstract,
        /// <summary>
        /// The SEMSenior_ aliases in this block repeat a senior style's name with an underscore,
        /// equal its value and copy its label, so SEMSenior_Atlas == SEMSeniorAtlas holds (43),
        /// while Atlas (152) and SemAdvanceAtlas (292) are other values; SEMSenior_Css (105)
        /// further on is not one of these aliases.
        /// </summary>
        [AttachBinderData("Android-App强样式")] SEMSenior_Android = SEMSeniorAndroid,
        [AttachBinderData("Android-App详情")] SEMSenior_AndroidDetail = SEMSeniorAndroidDetail,
        [AttachBinderData("文章详情")] SEMSenior_ArticleDetails = SEMSeniorArticleDetails,
        [AttachBinderData("图集")] SEMSenior_Atlas = SEMSeniorAtlas,
        [AttachBinderData("商品卡片")] SEMSenior_Card = SEMSeniorCard,
        [AttachBinderData("商品卡片标签子链")] SEMSenior_CardSubChain = SEMSeniorCardSubChain,
        [AttachBinderData("黄金地带")] SEMSenior_GoldenZone = SEMSeniorGoldenZone,
        [AttachBinderData("商品全息图文")] SEMSenior_GoodsHologram = SEMSeniorGoodsHologram,
        [AttachBinderData("热点优势导航")] SEMSenior_Hotspot = SEMSeniorHotspot,
        [AttachBinderData("图文双子链")] SEMSenior_ImgLink = SEMSeniorImgLink,
        [AttachBinderData("行业高级样式")] SEMSenior_IndustrySenior = SEMSeniorIndustrySenior,
        [AttachBinderData("IOS-App强样式")] SEMSenior_IosApp = SEMSeniorIosApp,
        [AttachBinderData("IOS-App详情")] SEMSenior_IosDetail = SEMSeniorIosDetail,
        [AttachBinderData("标签图文")] SEMSenior_Labeltext = SEMSeniorLabeltext,
        [AttachBinderData("导航至尊")] SEMSenior_NavigationSupreme = SEMSeniorNavigationSupreme,
        [AttachBinderData("星云横幅")] SEMSenior_NebulaBanner = SEMSeniorNebulaBanner,
        [AttachBinderData("全景大图")] SEMSenior_Panorama = SEMSeniorPanorama,
        [AttachBinderData("爆款展台")] SEMSenior_PopularBooth = SEMSeniorPopularBooth,
        [AttachBinderData("产品详情")] SEMSenior_ProductDetails = SEMSeniorProductDetails,
        [AttachBinderData("服务预订")] SEMSenior_ServerBook = SEMSeniorServerBook,
        [AttachBinderData("商品至尊")] SEMSenior_Supreme = SEMSeniorSupreme,
        [AttachBinderData("标题图集")] SEMSenior_TitleAtlas = SEMSeniorTitleAtlas,
        [AttachBinderData("商品橱窗")] SEMSenior_Window = SEMSeniorWindow,
        [AttachBinderData("全景大图")] xinhuichuanSEMSearchResultPanorama = SEMSeniorPanorama,
        // 033 SEMSeniorTitleAtlasControl's names for the title atlas and the SEM idea.
        [AttachBinderData("标题图集")] SEM推广创意标题图集 = SEMSeniorTitleAtlas,
        [AttachBinderData("普通创意")] SEM推广创意 = SEMIdea,
        [AttachBinderData("小图")] Feed流_小图 = IdeaSmallPic,
        [AttachBinderData("三图")] Feed流_三图 = IdeaThreePic,
        [AttachBinderData("竖图")] Feed流_竖图 = IdeaVerPic,
        [AttachBinderData("横版视频")] Feed流_横版效果图 = IdeaHorVideo,
        [AttachBinderData("竖版视频")] Feed流_竖版效果图 = IdeaVerVideo,
        [AttachBinderData("TopView竖版视频")] Feed流_顶部视频 = IdeaTopViewVerVideo,
        [AttachBinderData("电话")] Phone = ComponentPhone,
        [AttachBinderData("标签长文本")] ComponentLongText = ComponentLongLabel,
        /// <summary>
        /// Component is ComponentStructDescription (54), while 组件 is ComponentIdea (10) and 组件IOS应用
        /// (575) and 组件_APP或游戏 (576) are new values, so Component and 组件 are not interchangeable.
        /// </summary>
        [AttachBinderData("结构化描述")] Component = ComponentStructDescription,
        /// <summary>
        /// The 智能组件 and 适配 names alias senior styles between 19 and 50 and copy each target's
        /// label; 智能卡片子链组件 is SEMSeniorCardSubChain (50), but 智能实物场景图包 (113), 智能卡片组件映射关联创意 (114)
        /// and 智能卡片组件 (115) further on are plain numbers, not aliases.
        /// </summary>
        [AttachBinderData("图文双子链")] 智能组件图片链接 = SEMSeniorImgLink,
        [AttachBinderData("黄金地带")] 智能组件黄金展位 = SEMSeniorGoldenZone,
        [AttachBinderData("Android-App详情")] 适配Android详情页 = SEMSeniorAndroidDetail,
        [AttachBinderData("Android-App强样式")] 适配Android中的创意ID = SEMSeniorAndroid,
        [AttachBinderData("IOS-App详情")] 适配ios详情页 = SEMSeniorIosDetail,
        [AttachBinderData("IOS-App强样式")] 适配ios中的创意ID = SEMSeniorIosApp,
        [AttachBinderData("商品卡片")] 智能组件卡片 = SEMSeniorCard,
        [AttachBinderData("星云横幅")] 智能组件Nebula半窗组件包 = SEMSeniorNebulaBanner,
        [AttachBinderData("标签图文")] 智能组件角标文字包 = SEMSeniorLabeltext,
        [AttachBinderData("爆款展台")] 智能组件人群流量池落地页 = SEMSeniorPopularBooth,
        [AttachBinderData("图文混排")] 智能组件视频盒子包 = SEMSeniorPTMixed,
        [AttachBinderData("商品橱窗")] 智能组件裸眼3D效果 = SEMSeniorWindow,
        [AttachBinderData("行业高级样式")] 智能组件行业型组件 = SEMSeniorIndustrySenior,
        [AttachBinderData("产品详情")] 智能组件商品详情页组件 = SEMSeniorProductDetails,
        [AttachBinderData("全景大图")] 智能组件360全景视觉图 = SEMSeniorPanorama,
        [AttachBinderData("商品全息图文")] 智能组件实物悬浮画报组件 = SEMSeniorGoodsHologram,
        [AttachBinderData("图集")] 智能组件图册组件 = SEMSeniorAtlas,
        [AttachBinderData("标题图集")] 智能组件图文标题图册关联创意 = SEMSeniorTitleAtlas,
        [AttachBinderData("导航至尊")] 智能组件高级翻牌页 = SEMSeniorNavigationSupreme,
        [AttachBinderData("商品至尊")] 智能组件多内容吸附 = SEMSeniorSupreme,
        [AttachBinderData("文章详情")] 智能组件文章组件 = SEMSeniorArticleDetails,
        [AttachBinderData("热点优势导航")] 智能组件热点组件 = SEMSeniorHotspot,
        [AttachBinderData("服务预订")] 智能组件在线书组件 = SEMSeniorServerBook,
        [AttachBinderData("商品卡片标签子链")] 智能卡片子链组件 = SEMSeniorCardSubChain,
        // Names that say no built type: no value shown, numbered after SPZS.
        Title = 104,
        SEMSenior_Css = 105,
        PlatAdSem_Senior = 106,
        ProductModel = 107,
        CancelAccount = 108,
        AccountIdea = 109,
        图片 = 110,
        线索 = 111,
        设置为主体 = 112,
        智能实物场景图包 = 113,
        智能卡片组件映射关联创意 = 114,
        /// <summary>
        /// 智能卡片组件 (115) ends this run; the alias block below has explicit targets and takes no
        /// numbers, so KEYWORD_PLAN continues at 116.
        /// </summary>
        智能卡片组件 = 115,
        // 033 UploadSaveManager and Modules/BatchTreeHelper name these so: the idea types by the upload each case
        // saves, the App types by the SEMSenior app styles (BatchTreeHelper pairs them with ETemplateType's App_*).
        [AttachBinderData("推广组")] GROUP = Group,
        /// <summary>
        /// Unit is Group (2) but UNIT is 414, and GROUP and group likewise split between 2 and 436;
        /// text matched to these names must keep its case to reach the intended value.
        /// </summary>
        [AttachBinderData("推广组")] Unit = Group,
        [AttachBinderData("关键词")] KeyWord = Keyword,
        [AttachBinderData("普通创意")] SEMIDEA = SEMIdea,
        [AttachBinderData("程序化创意")] Procedural = ProceduralIdea,
        /// <summary>
        /// IDEA_BIGPIC is Idea (4) and carries 创意, not the 大图 that EIdeaTemplateType.BigPic (1)
        /// carries; BigFigure (159) is another value.
        /// </summary>
        [AttachBinderData("创意")] IDEA_BIGPIC = Idea,
        [AttachBinderData("小图")] IDEA_SMALLPIC = IdeaSmallPic,
        [AttachBinderData("三图")] IDEA_THREEPIC = IdeaThreePic,
        [AttachBinderData("竖图")] IDEA_VERPIC = IdeaVerPic,
        [AttachBinderData("横版视频")] IDEA_HORVIDEO = IdeaHorVideo,
        [AttachBinderData("竖版视频")] IDEA_VERVIDEO = IdeaVerVideo,
        [AttachBinderData("TopView竖版视频")] IDEA_TOPVIEW_VERVIDEO = IdeaTopViewVerVideo,
        /// <summary>
        /// AppAndroid, AppAndroidDetail, AppIOS and AppIOSDetail are 20, 19, 25 and 24 here,
        /// whereas ETemplateType's App_Android, App_AndroidDetail, App_Ios and App_IosDetail are
        /// 10011, 10131, 10127 and 10133; a pair of them matches by name only, and a cast between
        /// the enums does not carry one to the other.
        /// </summary>
        [AttachBinderData("Android-App强样式")] AppAndroid = SEMSeniorAndroid,
        [AttachBinderData("Android-App详情")] AppAndroidDetail = SEMSeniorAndroidDetail,
        [AttachBinderData("IOS-App强样式")] AppIOS = SEMSeniorIosApp,
        [AttachBinderData("IOS-App详情")] AppIOSDetail = SEMSeniorIosDetail,
        // Names that say no built type: no value shown, numbered after 115.
        KEYWORD_PLAN = 116,
        SEMIDEA_SEQ = 117,
        SEM_SEQ_CHILD = 118,
        SEM_SEQ_TagAbstract = 119,
        TougaoAdSupreme = 120,
        TougaoAtlas = 121,
        TougaoBooking = 122,
        TougaoCompare = 123,
        TougaoEventSale = 124,
        TougaoIndustrySenior = 125,
        TougaoLanMu = 126,
        TougaoNavBarSupreme = 127,
        TougaoNavbar = 128,
        TougaoOtherKouDuFuzhi = 129,
        TougaoPageDetail = 130,
        TougaoPanoramic = 131,
        TougaoPopular = 132,
        TougaoSpeedzoneSale = 133,
        TougaoSubChain = 134,
        TougaoSupreme1 = 135,
        TougaoTagSale = 136,
        TougaoTitle = 137,
        TougaoVipSale = 138,
        TougaoWindow = 139,
        TougaoWordCard = 140,
        TuwenCaiFang = 141,
        TuwenCanKao = 142,
        TuwenLogo = 143,
        TuwenPT = 144,
        TuwenSubChain = 145,
        TuwenTag = 146,
        TuwenXuanDan = 147,

        // Names the callers use that no file declares (a choice): aliases where the name says the same,
        // the rest numbered after the largest value (148-601).
        AdGroup = 148,
        AppIdea = 149,
        AppIdea2 = 150,
        ArticleDetails = 151,
        Atlas = 152,
        Audit = 153,
        AuditLog = 154,
        A类型计划报告复制计划带单元和词和创意表格 = 155,
        A类型计划报告复制计划表格 = 156,
        Banner = 157,
        BelnoDex = 158,
        BigFigure = 159,
        B类型计划报告复制计划带单元表格 = 160,
        B类型计划报告复制计划表格 = 161,
        CRM营销场景 = 162,
        Card = 163,
        CardSubChain = 164,
        ComponentGoodsContentDetailsEditor = 165,
        ComponentHighLight = 166,
        ComponentShortLabelChain = 167,
        ComponentShortText = 168,
        Crowd = 169,
        C类型计划报告复制计划表格 = 170,
        DPA = 171,
        DynamicIdea = 172,
        D类型计划报告复制计划带单元和词和创意表格 = 173,
        D类型计划报告复制计划带单元和词表格 = 174,
        D类型计划报告复制计划带单元表格 = 175,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        FeedIdea = HuiChuan,
        /// <summary>
        /// Feed垂直图 (177) is the value SXDM_SX and VerPic resolve to, declared with no label of its
        /// own.
        /// </summary>
        Feed垂直图 = 177,
        Form = 178,
        GeneralChannel = 179,
        GetAttachBinderDat = 180,
        GifBanner = 181,
        Goldenzone = 182,
        GoodsCard = 183,
        GoodsContentDetails = 184,
        GoodsHologram = 185,
        GoodsWindow = 186,
        HMAo = 187,
        Highlights = 188,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        HorVideo = Idea_HorizonalVideo,
        Hot_Guide = 190,
        Hotspot = 191,
        /// <summary>
        /// HuiChuan (192) is what WebIdea and FeedIdea resolve to; huichuan (437) and HuiChuanPlan
        /// (193) are different values.
        /// </summary>
        HuiChuan = 192,
        HuiChuanPlan = 193,
        Hunter = 194,
        IAndroid = 195,
        IAndroidDetail = 196,
        IIos = 197,
        IIosDetail = 198,
        IdeaList = 199,
        IdeaMonitor = 200,
        IdeaRollHorizontalView = 201,
        IdeaRollMirrorView = 202,
        IdeaRollVerticalView = 203,
        IdeaSplit = 204,
        Idea_HorizonalVideo = 205,
        Idea_Picture = 206,
        Image = 207,
        ImageInfo = 208,
        ImgLink = 209,
        IndustrySenior = 210,
        InfoFlow = 211,
        IosApp = 212,
        KeywordLocal = 213,
        Labeltext = 214,
        LargeImageAdvancedAtlas = 215,
        LmSmart1 = 216,
        LongLabelChain = 217,
        LongLabel_Chain = 218,
        LongText = 219,
        Long_Chain = 220,
        MEMA = 221,
        MEMA_LIA = 222,
        Material = 223,
        MaterialCategory = 224,
        Media封面调词 = 225,
        MindMap = 226,
        NavigationSupreme = 227,
        Nebula = 228,
        PTMixed = 229,
        Panorama = 230,
        PhoneItem = 231,
        Picture = 232,
        Picture2 = 233,
        // 033 UploadManager: the plan step (OnPlanStart), as UploadCheckManager keys the plans.
        [AttachBinderData("推广计划")]
        Place = Plan,
        PlanEditor = 235,
        PlanIdeaSplit = 236,
        PlanLocal = 237,
        PlanManager = 238,
        PlanSplit = 239,
        PopularBooth = 240,
        PosterX = 241,
        // 033 MainControl's name for the procedural idea screen (its grid, and the refresh after a delete or restore): the type
        // that screen passes (ProceduralIdea).
        ProIdea = ProceduralIdea,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        ProceduralCreativityIdea = ProceduralIdea,
        Product = 244,
        ProductDetails = 245,
        Report = 246,
        ReportAnxin = 247,
        ReportMaterial = 248,
        ReportRegion = 249,
        ReportSearchWord = 250,
        S = 251,
        SEMActivity = 252,
        SEMCreativeComponentChain = 253,
        SEMEntity = 254,
        SEMGroup = 255,
        SEMNebula = 256,
        SEMNebulaPicture = 257,
        SEMPlan = 258,
        SEMSeniorCase1 = 259,
        SEMSeniorCreativeComponentSmartTextLink = 260,
        SEMSeniorCreativeHunter = 261,
        /// <summary>
        /// SEMSeniorGoldenzone differs from SEMSeniorGoldenZone in the case of one letter and
        /// equals it (31), but declares no AttachBinderData, so a label read from this field finds
        /// none while SEMSeniorGoldenZone's gives 黄金地带; Goldenzone (182), SemAdvanceGoldenzone
        /// (295) and SeniorCreativeGoldenZone (334) are separate.
        /// </summary>
        SEMSeniorGoldenzone = SEMSeniorGoldenZone,
        /// <summary>
        /// SEMSeniorHunter is SEMHunter (8), again with no label of its own.
        /// </summary>
        SEMSeniorHunter = SEMHunter,
        /// <summary>
        /// SEMSeniorImage takes 262 straight after SEMSeniorCreativeHunter (261) because the two
        /// aliases above it have explicit targets.
        /// </summary>
        SEMSeniorImage = 262,
        SEMSeniorKouTXT = 263,
        SEMSeniorLabel_Text = 264,
        SEMSeniorMapRadar = 265,
        SEMSeniorNativeAndroidProduct = 266,
        SEMSeniorNativeAndroidProductDetail = 267,
        SEMSeniorNativeIosProduct = 268,
        SEMSeniorNavigationAtlas = 269,
        SEMSeniorProductList = 270,
        SEMSeniorTopicTitleAtlas = 271,
        SEMSpecial = 272,
        SEM_高级行业高级推广 = 273,
        SEM创意高度评级行业高校 = 274,
        SEM字段特色表达式 = 275,
        SEM底部活动条 = 276,
        SEM文字链 = 277,
        SEM综合神马版 = 278,
        SH_Android = 279,
        SH_Android_Detail = 280,
        SH_IosApp = 281,
        SH_IosApp_Detail = 282,
        // 033 UploadManager: the account step ("上传账户", OnAccountStart), as UploadCheckManager keys the account.
        [AttachBinderData("账户")]
        SQJ = Account,
        SearchBigPic = 284,
        SearchThreePic = 285,
        SearchWordReport = 286,
        Seller = 287,
        SemAdAllsize = 288,
        SemAdvanceAndroid = 289,
        SemAdvanceAndroidDetail = 290,
        SemAdvanceArticleDetails = 291,
        SemAdvanceAtlas = 292,
        SemAdvanceCardLink = 293,
        SemAdvanceCardSubchain = 294,
        SemAdvanceGoldenzone = 295,
        SemAdvanceGoodsHologram = 296,
        SemAdvanceHotspot = 297,
        SemAdvanceImageLink = 298,
        SemAdvanceIndustrySenior = 299,
        SemAdvanceIosApp = 300,
        SemAdvanceIosDetail = 301,
        SemAdvanceLabeltextLink = 302,
        SemAdvanceNavigationSupreme = 303,
        SemAdvancePTMixedV5 = 304,
        SemAdvancePanorama = 305,
        SemAdvancePopularBooth = 306,
        SemAdvanceProductDetails = 307,
        SemAdvanceSSBanner = 308,
        SemAdvanceServerbook = 309,
        SemAdvanceSupreme = 310,
        SemAdvanceTitleAtlas = 311,
        SemAdvanceWindow = 312,
        SemDisplay = 313,
        SemDisplayApp = 314,
        SemHypMgIndex = 315,
        SemHypMgList = 316,
        SemHypTop = 317,
        SemJD = 318,
        SemJDSingle = 319,
        SemLuxuryNinja = 320,
        SemLuxurySevenCarousel = 321,
        SemPhone = 322,
        SemSmartAgency = 323,
        SemWap = 324,
        Senior3DObj = 325,
        SeniorAnimation = 326,
        SeniorBlow = 327,
        SeniorBubble = 328,
        SeniorClawerMachine = 329,
        SeniorClick = 330,
        SeniorCreativeArticlePage = 331,
        SeniorCreativeCardSubChain = 332,
        SeniorCreativeDifferBigImage = 333,
        SeniorCreativeGoldenZone = 334,
        SeniorCreativeGroup = 335,
        SeniorCreativeIndustryPlace = 336,
        SeniorCreativeNativeIOSProductDetail = 337,
        SeniorCreativeNativePanorama = 338,
        SeniorCreativeNavigationSupreme = 339,
        SeniorCreativeProductDetails = 340,
        SeniorCreativePromotionFloatingWindow = 341,
        SeniorCreativeSupreme = 342,
        SeniorCreativeToolBook = 343,
        SeniorCreativeTopicNebula = 344,
        SeniorCreativeTopicWindow = 345,
        SeniorFollowEdit = 346,
        SeniorGif = 347,
        SeniorHorse = 348,
        SeniorHorseGGK = 349,
        SeniorHorseHWC = 350,
        SeniorHorseHWCGGK = 351,
        SeniorHorseHWCXF = 352,
        SeniorHorseHWCXFGGK = 353,
        SeniorHorseXF = 354,
        SeniorHorseXFGGK = 355,
        SeniorHunter3 = 356,
        SeniorHunter5 = 357,
        SeniorIAndroid = 358,
        SeniorIAppStorageUpdate = 359,
        SeniorIIos = 360,
        SeniorJigsaw = 361,
        SeniorLive = 362,
        SeniorPassine = 363,
        SeniorQiDongTu = 364,
        SeniorScratch = 365,
        SeniorShake = 366,
        SeniorShiJianZhou = 367,
        SeniorShuffle = 368,
        SeniorStyle57 = 369,
        SeniorStyle58 = 370,
        SeniorStyle59 = 371,
        SeniorStyle60 = 372,
        SeniorStyle61 = 373,
        SeniorStyle62 = 374,
        SeniorStyle63 = 375,
        SeniorStyle64 = 376,
        SeniorStyle65 = 377,
        SeniorStyle66 = 378,
        SeniorStyle67 = 379,
        SeniorStyle68 = 380,
        SeniorStyle69 = 381,
        SeniorStyle70 = 382,
        SeniorStyle71 = 383,
        SeniorStyle72 = 384,
        SeniorStyle73 = 385,
        SeniorStyle74 = 386,
        SeniorStyle75 = 387,
        SeniorStyle76 = 388,
        SeniorTDAaniu = 389,
        SeniorTable = 390,
        SeniorWord = 391,
        ServerBook = 392,
        ShortLabel_Chain = 393,
        ShortText = 394,
        Short_Chain = 395,
        SinglePic = 396,
        SiteLinkIdea = 397,
        SmallFigure = 398,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        SmallPic = 智能修饰先导图,
        SmallPictureAltas = 400,
        Smart2 = 401,
        StructDescription = 402,
        Subchain = 403,
        Supreme = 404,
        TagAbstract = 405,
        TargetGroup = 406,
        TextExtension = 407,
        TextLinkIdea = 408,
        ThreeFigure = 409,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        ThreePic = ThreePicIdea,
        /// <summary>
        /// ThreePicIdea (411) is also SXDM_SP and ThreePic; ThreeFigure (409) and IdeaThreePic (27)
        /// are separate.
        /// </summary>
        ThreePicIdea = 411,
        TitleAtlas = 412,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        TopViewVerVideo = 竖版视频创意,
        UNIT = 414,
        UnKnown = 415,
        VerFigure = 416,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        VerPic = Feed垂直图,
        // 033 CommandManager/RestoreManager.RestoreFeedIdea's name for the type the screen of its case's business class passes (as WebIdea..ProceduraIdea above).
        VerVideo = 创意视频,
        VerticalIdeaAdvancedAtlas = 419,
        Video = 420,
        Video2 = 421,
        Video691 = 422,
        Video717 = 423,
        Video718 = 424,
        Video720 = 425,
        Video723 = 426,
        Video728 = 427,
        Window = 428,
        X = 429,
        album = 430,
        artical = 431,
        ctComponentLibrary = 432,
        ctFeedCorner = 433,
        ctProcedural = 434,
        ctSelfDefine = 435,
        group = 436,
        huichuan = 437,
        idea = 438,
        plan = 439,
        privateMessage = 440,
        procedur = 441,
        不遮挡 = 442,
        优化目标多计划 = 443,
        优化目标多计划Link = 444,
        优化目标多计划品牌专区 = 445,
        优化目标多计划安卓 = 446,
        优化目标多计划苹果 = 447,
        优化目标多计划表达式 = 448,
        优化目标多计划视频 = 449,
        优质创意 = 450,
        先导图 = 451,
        创意_图片链接 = 452,
        创意子链接 = 453,
        创意工坊样本 = 454,
        创意本地三图片上传 = 455,
        创意本地大图片上传 = 456,
        创意本地小图片上传 = 457,
        创意本地横版视频上传 = 458,
        创意本地竖版图片上传 = 459,
        创意本地竖版视频上传 = 460,
        创意视频 = 461,
        半开天 = 462,
        华丽转身 = 463,
        单元 = 464,
        卡片底部活动条 = 465,
        历史以重分配关联词 = 466,
        原生Ending = 467,
        原生TV = 468,
        原生不裁剪图 = 469,
        原生不裁剪视频 = 470,
        原生互动力 = 471,
        原生信息流扣费 = 472,
        原生创意工坊 = 473,
        原生卡片 = 474,
        原生商品库 = 475,
        原生扣费起始位置 = 476,
        原生拼多多图片样式 = 477,
        原生搜索保量图片框 = 478,
        原生搜索保量带搜索词 = 479,
        原生搜索保量视频 = 480,
        原生搜索保量视频聚合 = 481,
        原生旅行_OTA = 482,
        原生深屋 = 483,
        原生直充 = 484,
        原生积木 = 485,
        原生餐饮 = 486,
        品牌搜索 = 487,
        商品全息图样式 = 488,
        商品详情样式 = 489,
        团队 = 490,
        图集样式 = 491,
        垂直图 = 492,
        复制逻辑词导出 = 493,
        安卓应用卡片_灵犀推广样式合并 = 494,
        安卓应用卡片苹果应用卡片 = 495,
        导航至尊页 = 496,
        小铃铛_R3_LNr_图强 = 497,
        小铃铛_R3_LNr_媒体云 = 498,
        小铃铛_R3_LNrc_图强 = 499,
        小铃铛_R3_LNrc_媒体云 = 500,
        小铃铛_R3_a_图强 = 501,
        小铃铛_R3_a_媒体云 = 502,
        小铃铛_R3_c_图强 = 503,
        小铃铛_R3_c_媒体云 = 504,
        小铃铛_R3_dy_图强 = 505,
        小铃铛_R3_dy_媒体云 = 506,
        小铃铛_R3_js_图强 = 507,
        小铃铛_R3_js_媒体云 = 508,
        小铃铛_R3_m_图强 = 509,
        小铃铛_R3_m_媒体云 = 510,
        小铃铛_R3_s_图强 = 511,
        小铃铛_R3_s_媒体云 = 512,
        层级_信息控 = 513,
        层级_计划 = 514,
        底部活动条 = 515,
        开天 = 516,
        手百关键字转换 = 517,
        手百智能版 = 518,
        批量做单元报告 = 519,
        批量做地区出价报告 = 520,
        批量做投放区域报告 = 521,
        批量做计划单元指定数据报告 = 522,
        批量做计划报告 = 523,
        批量做账户报告 = 524,
        批量删除词或复制词表格 = 525,
        批量删除词或添加否定词表格 = 526,
        批量添加B类型创意 = 527,
        批量移动词表格 = 528,
        批量筛词导出表格 = 529,
        投放区域表格 = 530,
        抖音三图视频上传 = 531,
        抖音横版视频上传 = 532,
        抖音竖版视频上传 = 533,
        推广_组件电话 = 534,
        /// <summary>
        /// 推广组 is Group (2) but declares no label, unlike 组 and 推广单元; 推广账户 then takes 535, directly
        /// after 推广_组件电话 (534).
        /// </summary>
        推广组 = Group,
        推广账户 = 535,
        搜索 = 536,
        搜索2 = 537,
        搜索推广_广告创意 = 538,
        搜索流量直充 = 539,
        文本链_TTS_GrowUpV2_小铃铛_图强 = 540,
        文本链_TTS_小铃铛_图强 = 541,
        文本链_TTS_小铃铛_媒体云 = 542,
        文本链_互动创意_小铃铛_图强 = 543,
        文本链_互动创意_小铃铛_媒体云 = 544,
        文本链_智能播报_小铃铛_图强 = 545,
        文本链_智能播报_小铃铛_媒体云 = 546,
        文章详情页 = 547,
        新智能化品牌词 = 548,
        方案 = 549,
        星图 = 550,
        景点全景图样式 = 551,
        智能修饰 = 552,
        /// <summary>
        /// 智能修饰先导图 (553) is the target of SXDM and SmallPic; 智能修饰 (552) and 先导图 (451) are separate
        /// values.
        /// </summary>
        智能修饰先导图 = 553,
        服务书 = 554,
        标题图集 = 555,
        根据关键词分类添加代码到后台表格 = 556,
        根据创意分类添加代码到后台表格 = 557,
        水星 = 558,
        沙拉座头鲸 = 559,
        灵犀任务 = 560,
        灵犀店铺智投计划 = 561,
        灵犀触点计划 = 562,
        灵犀购物智投计划 = 563,
        热门展位 = 564,
        生活服务 = 565,
        电子竞技项目 = 566,
        电影场景 = 567,
        电影片头中插 = 568,
        百度自营商城通专 = 569,
        直播间优质创意 = 570,
        相对URL = 571,
        移动意向词添加到计划单元导入表格 = 572,
        /// <summary>
        /// 竖版视频创意 (573) is the target of SXDM_BF and TopViewVerVideo.
        /// </summary>
        竖版视频创意 = 573,
        素材编辑_微信IOS应用 = 574,
        /// <summary>
        /// 组件 is ComponentIdea (10) and declares no label, so 组件IOS应用 continues at 575 after
        /// 素材编辑_微信IOS应用 (574).
        /// </summary>
        组件 = ComponentIdea,
        组件IOS应用 = 575,
        组件_APP或游戏 = 576,
        组合 = 577,
        聊天加群 = 578,
        联盟信息流视频 = 579,
        背景图片 = 580,
        背景音频 = 581,
        至尊页 = 582,
        苹果应用卡片 = 583,
        蒙版片头 = 584,
        行业定投 = 585,
        表达式 = 586,
        视频 = 587,
        视频_修改关键词 = 588,
        视频根据位置 = 589,
        视频根据宽度 = 590,
        视频流 = 591,
        贴片视频 = 592,
        走词客组件 = 593,
        过程化樱花 = 594,
        过程化飞猪 = 595,
        通用模块详情样式合并 = 596,
        金火 = 597,
        金融产品卡片 = 598,
        链接 = 599,
        镰木 = 600,
        /// <summary>
        /// 601 is the largest value here; a member added with a number already held, such as 600,
        /// becomes an alias of 镰木 and compares equal to it.
        /// </summary>
        高端行业大图页开天 = 601,
    }

    /// <summary>
    /// Video is 0 and so the default of this enum. The lowercase aliases pic, threepic and video
    /// equal Pic, ThreePic and Video, so here a case-insensitive parse gets the same value either
    /// way, unlike ELocalMateriayType's Plan and plan.
    /// </summary>
    public enum EMaterialEditType
    {
        [AttachBinderData("视频")]
        Video = 0,

        [AttachBinderData("单图")]
        Pic = 1,

        [AttachBinderData("三图")]
        ThreePic = 2,

        /// <summary>
        /// Titles (3) is also TitlesAndSuperTool; EProceduralStyle.Titles is 100080, a different
        /// number.
        /// </summary>
        [AttachBinderData("标题")]
        Titles = 3,

        // 033's procedural-idea screens' names (aliases): the single-picture carousel, the three-picture group and
        // the video group (ProceduralIdeaEdit, ModuleProceduralIdeaEditor, ProceduralIdeaAdd).
        pic = Pic, SingeImage = Pic, 自编辑轮播图 = Pic,
        threepic = ThreePic, ThreeImage = ThreePic, 自编辑混合信息组 = ThreePic,
        video = Video, ImageVideo = Video, 自编辑视频组 = Video,
        // 033 SmartCreate ProceduralIdeaContent's names (aliases): the single picture, the short-title picture group and the
        // titles (super creative tool) kinds.
        SingleImage = Pic, ShortTitleImageGroup = ThreePic, TitlesAndSuperTool = Titles,
        // 033 StampParser's image and H5 material sizes: no value shown, numbered after the largest.
        Image = 4,
        /// <summary>
        /// Image and Htnl5 take 4 and 5 after Titles; the aliases above add no numbers.
        /// </summary>
        Htnl5 = 5
    }

    /// <summary>
    /// Codes are explicit and out of order, and none is 0, so default(ETemplateType) has no name
    /// and prints as 0. The senior styles from SEMTagAbstract to SEMSeniorIosDetail repeat
    /// EIdeaTemplateType's numbers for the same names, 10139 for SEMTagAbstract for example, so a
    /// value cast between those two enums keeps its style.
    /// </summary>
    public enum ETemplateType
    {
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

        [AttachBinderData("商品卡片标签子链 ")]
        SEMSeniorCardSubChain = 10148,

        [AttachBinderData("商品至尊")]
        SEMSeniorSupreme = 10150,

        [AttachBinderData("文章详情")]
        SEMSeniorArticleDetails = 10130,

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
        /// Component codes are six-digit, from 100080 (ComponentTitle) to 105080
        /// (ComponentThreePic); EProceduralStyle takes ComponentTitle, ComponentBigPic and
        /// ComponentThreePic for its Titles, BigPic and ThreePic.
        /// </summary>
        [AttachBinderData("结构化描述")]
        ComponentStructDescription = 105001,

        /// <summary>
        /// ComponentBigPic (101080) shares its 大图 label with EIdeaTemplateType.BigPic, and
        /// ComponentThreePic (105080) its 三图 label with EIdeaTemplateType.ThreePic, but not their
        /// numbers (1 and 4).
        /// </summary>
        [AttachBinderData("大图")]
        ComponentBigPic = 101080,

        [AttachBinderData("三图")]
        ComponentThreePic = 105080,

        [AttachBinderData("标签长文本")]
        ComponentLableLongText = 105017,

        [AttachBinderData("标签短文本")]
        ComponentShortLabelText = 105018,

        [AttachBinderData("亮点")]
        ComponentHighLights = 101002,

        [AttachBinderData("搜索大图")]
        ComponentSearchBigPic = 101005,

        [AttachBinderData("搜索三图")]
        ComponentSearchThreePic = 105051,

        [AttachBinderData("单图")]
        ComponentSinglePic = 101050,

        [AttachBinderData("标题")]
        ComponentTitle = 100080,

        [AttachBinderData("单Android-App下载")]
        ComponentAndroidApp = 105050,

        [AttachBinderData("Android-App详情")]
        ComponentAndroidAppDetail = 105010,

        [AttachBinderData("单IOS-APP下载")]
        ComponentIosApp = 105052,

        [AttachBinderData("IOS-App详情")]
        ComponentIosAppDetail = 105033,

        [AttachBinderData("电话")]
        ComponentPhone = 103006,

        [AttachBinderData("表单")]
        ComponentForm = 105007,

        [AttachBinderData("长子链")]
        ComponentLongChain = 102001,

        [AttachBinderData("长标签子链")]
        ComponentLongLabelChain = 105019,

        [AttachBinderData("短子链")]
        ComponentShortChain = 102002,

        [AttachBinderData("短标签子链")]
        ComponentShortLabelChain = 105003,

        [AttachBinderData("热点优势导航")]
        ComponentHotGuide = 105016,

        [AttachBinderData("商品卡片")]
        ComponentGoodsCard = 105053,

        [AttachBinderData("商品内容详情")]
        ComponentGoodsContentDetails = 105009,

        [AttachBinderData("商品全息图文")]
        ComponentGoodsHologram = 105012,

        [AttachBinderData("商品橱窗")]
        ComponentGoodsWindow = 105008,

        [AttachBinderData("服务预订")]
        ComponentServiceBooking = 105020,
        // 033 BatchAddManager (its senior adds, by the SEMSenior editor and column source each passes) names these so.
        [AttachBinderData("黄金地带")] SEMSeniorGoldenzone = SEMSeniorGoldenZone,
        /// <summary>
        /// SEMSenitorLabeltext equals SEMSeniorLabeltext (10138) and SEMSeniorSubChain equals
        /// SEMSubChain (10144), each copying its target's label; unlike ELocalMateriayType's
        /// SEMSeniorGoldenzone, this enum's SEMSeniorGoldenzone alias carries a label.
        /// </summary>
        [AttachBinderData("标签图文")] SEMSenitorLabeltext = SEMSeniorLabeltext,
        [AttachBinderData("标签子链")] SEMSeniorSubChain = SEMSubChain,
        // 033 Modules/BatchTreeHelper names these: the App styles by their SEMSenior templates.
        [AttachBinderData("Android-App强样式")] App_Android = SEMSeniorAndroid,
        [AttachBinderData("Android-App详情")] App_AndroidDetail = SEMSeniorAndroidDetail,
        [AttachBinderData("IOSApp强样式")] App_Ios = SEMSeniorIosApp,
        [AttachBinderData("iOS-APP详情")] App_IosDetail = SEMSeniorIosDetail,
        // No values shown: numbered after 105080.
        PT_Caifang = 105081,
        /// <summary>
        /// PT_Caifang to Tuwen_XuanDan count up from 105081 to 105102, continuing past
        /// ComponentThreePic (105080) without meeting an existing code, and Idea_VerPic takes
        /// 105103.
        /// </summary>
        PT_LanMu = 105082,
        PT_Logo = 105083,
        Tougao_AdSupreme = 105084,
        Tougao_Atlas = 105085,
        Tougao_Booking = 105086,
        Tougao_Compare = 105087,
        Tougao_EventSale = 105088,
        Tougao_IndustrySenior = 105089,
        Tougao_NavBarSupreme = 105090,
        Tougao_Navbar = 105091,
        Tougao_OtherKouDuFuzhi = 105092,
        Tougao_PageDetail = 105093,
        Tougao_Panoramic = 105094,
        Tougao_Popular = 105095,
        Tougao_TagSale = 105096,
        Tougao_Title = 105097,
        Tougao_Window = 105098,
        Tougao_WordCard = 105099,
        Tuwen_SubChain = 105100,
        Tuwen_Tag = 105101,
        Tuwen_XuanDan = 105102,

        // 033 ModuleTree names the senior styles by their platform template keys: aliases of the
        // style of the editor table each is read with.
        sem_senitor_uni_page_history = SEMHunter,
        /// <summary>
        /// These lowercase keys name the senior styles' values, so Enum.Parse of a key such as
        /// nav_supreme returns 10151, equal to SEMSeniorNavigationSupreme, and ToString of that
        /// value may give back either name.
        /// </summary>
        sem_senitor_uni_page_sub_chain = SEMSubChain,
        sem_tag_abstract = SEMTagAbstract,
        senitor_uni_page_imglink = SEMSeniorImgLink,
        sem_senitor_FromGoldenZone_DList = SEMSeniorGoldenZone,
        senitor_unipage_temp_android = SEMSeniorAndroidDetail,
        sem_senitor_from_common_module_detail = SEMSeniorAndroid,
        senitor_unipage_temp_ios = SEMSeniorIosDetail,
        sem_boutique_wise_detail = SEMSeniorIosApp,
        finance_product_industry = SEMSeniorCard,
        sem_senitor_nebula_banner = SEMSeniorNebulaBanner,
        sem_senitor_label_text = SEMSeniorLabeltext,
        senitor_uni_page_popbooth = SEMSeniorPopularBooth,
        senitor_unipage_temp_all = SEMSeniorPTMixed,
        senitor_uni_page_baike_app_download = SEMSeniorWindow,
        senitor_uni_page_industry_senior = SEMSeniorIndustrySenior,
        senitor_unipage_fabrication = SEMSeniorProductDetails,
        sem_senitor_panorama = SEMSeniorPanorama,
        sem_senitor_goods_hologram = SEMSeniorGoodsHologram,
        senitor_unipage_atlas = SEMSeniorAtlas,
        senitor_unipage_title_atlas = SEMSeniorTitleAtlas,
        nav_supreme = SEMSeniorNavigationSupreme,
        natural_supreme = SEMSeniorSupreme,
        senitor_unipage_article_detail = SEMSeniorArticleDetails,
        senitor_unipage_ornament = SEMSeniorHotspot,
        industry_bound = SEMSeniorServerBook,
        // 033 Idea_VerPicControl (its grid-search key): no value shown and no member of the same meaning, numbered after the largest.
        Idea_VerPic = 105103,
    }

    /// <summary>
    /// Titles, BigPic and ThreePic take their numbers from ETemplateType (100080, 101080, 105080);
    /// SmallePic (101081) and VerticPic (101082) match no ETemplateType member, so that enum has no
    /// name for them.
    /// </summary>
    public enum EProceduralStyle
    {
        [AttachBinderData("标题")]
        Titles = ETemplateType.ComponentTitle,

        [AttachBinderData("大图")]
        BigPic = ETemplateType.ComponentBigPic,

        [AttachBinderData("小图")]
        SmallePic = 101081,

        [AttachBinderData("竖图")]
        VerticPic = 101082,

        [AttachBinderData("三图")]
        ThreePic = ETemplateType.ComponentThreePic,

        [AttachBinderData("竖版视频")]
        VerticVideo = 105081,

        [AttachBinderData("横版视频")]
        HorVideo = 105082,

        /// <summary>
        /// CommonSource is 105084; no member of this enum holds 105083.
        /// </summary>
        [AttachBinderData("推广来源")]
        CommonSource = 105084,

        // 033 ModuleProceduralIdeaEditor's names for the 16:9 and 9:16 videos (aliases).
        h16_9 = HorVideo,
        /// <summary>
        /// h40_71 is VerticVideo (105081), as h16_9 above is HorVideo (105082); neither alias
        /// declares a label of its own.
        /// </summary>
        h40_71 = VerticVideo,
    }
}
