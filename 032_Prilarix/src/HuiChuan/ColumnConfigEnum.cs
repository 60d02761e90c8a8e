using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan
{
  /// <summary>
  /// Each member is a column set, labelled for display through AttachBinderData. Values are
  /// explicit and not contiguous: 22 is unused, and MaterialReport (100) is declared out of numeric
  /// order. Casts and stored integers depend on these numbers, so never renumber a member or reuse
  /// a freed value.
  /// </summary>
  public enum ColumnConfigEnum
  {
    /// <summary>
    /// Values 0 to 21 cover the attribute sets of the account, group, plan, idea and keyword levels
    /// plus the report and conversion-metric sets.
    /// </summary>
    [AttachBinderData("账户属性")] Account = 0,
    [AttachBinderData("推广组属性")] Group = 1,
    [AttachBinderData("计划属性")] Plan = 2,
    [AttachBinderData("创意属性")] Idea = 3,
    [AttachBinderData("基础报告")] Show = 4,
    [AttachBinderData("转化报告")] Conv = 5,
    [AttachBinderData("APP行为报告")] AppActionConv = 6,
    [AttachBinderData("网页行为报告")] WebActionConv = 7,
    [AttachBinderData("视频广告报告")] Video = 8,
    [AttachBinderData("App调端报告")] AppCall = 9,
    [AttachBinderData("附加样式报告")] ExStyle = 10, // 0x0000000A
    [AttachBinderData("关键词属性")] Keyword = 11, // 0x0000000B
    [AttachBinderData("普通创意属性")] SEMIdea = 12, // 0x0000000C
    [AttachBinderData("账户报告")] AccountReport = 13, // 0x0000000D
    [AttachBinderData("推广组报告")] GroupReport = 14, // 0x0000000E
    [AttachBinderData("计划报告")] PlanReport = 15, // 0x0000000F
    [AttachBinderData("创意报告")] IdeaReport = 16, // 0x00000010
    [AttachBinderData("关键词报告")] KeywordReport = 17, // 0x00000011
    [AttachBinderData("搜索词报告")] SearchwordReport = 18, // 0x00000012
    [AttachBinderData("地域报告")] RegionReport = 19, // 0x00000013
    [AttachBinderData("转化指标")] Convert = 20, // 0x00000014
    [AttachBinderData("落地页转化指标")] LandingConvert = 21, // 0x00000015
    /// <summary>
    /// 23 to 28 are per-format idea column sets. Value 22 is skipped, so code that treats this
    /// range as contiguous starting at 22 would be off by one.
    /// </summary>
    [AttachBinderData("创意小图")] Idea_SmallPic = 23, // 0x00000017
    [AttachBinderData("创意竖图")] Idea_VerPic = 24, // 0x00000018
    [AttachBinderData("创意三图")] Idea_ThreePic = 25, // 0x00000019
    [AttachBinderData("创意横版视频")] Idea_HorVideo = 26, // 0x0000001A
    [AttachBinderData("创意竖版视频")] Idea_VerVideo = 27, // 0x0000001B
    [AttachBinderData("创意TopView视频")] Idea_TopViewVideo = 28, // 0x0000001C
    /// <summary>
    /// 126 to 168 are advanced-style sets. Several labels are repeated among the Component members
    /// that follow (Android-App详情, 商品橱窗, 服务预订 and others), so a label alone cannot identify a
    /// member.
    /// </summary>
    [AttachBinderData("猎户")] SEMHunter = 126, // 0x0000007E
    [AttachBinderData("标签摘要")] SEMTagAbstract = 139, // 0x0000008B
    [AttachBinderData("标签子链")] SEMSubChain = 144, // 0x00000090
    [AttachBinderData("Android-App详情")] SEMSeniorAndroidAppDetail = 145, // 0x00000091
    [AttachBinderData("图文双子链")] SEMSeniorImgLink = 146, // 0x00000092
    [AttachBinderData("黄金地带")] SEMSeniorGoldenzone = 147, // 0x00000093
    [AttachBinderData("Android-App强样式")] SEMSeniorAndroid = 148, // 0x00000094
    [AttachBinderData("IOS-APP强样式")] SEMSeniorIosApp = 149, // 0x00000095
    [AttachBinderData("标签图文")] SEMSeniorLabeltext = 150, // 0x00000096
    [AttachBinderData("爆款展台")] SEMSeniorPopularBooth = 151, // 0x00000097
    [AttachBinderData("图文混排")] SEMSeniorPTMixed = 152, // 0x00000098
    [AttachBinderData("星云横幅")] SEMSeniorNebulaBanner = 153, // 0x00000099
    [AttachBinderData("商品橱窗")] SEMSeniorWindow = 154, // 0x0000009A
    [AttachBinderData("行业高级样式")] SEMSeniorIndustrySenior = 155, // 0x0000009B
    [AttachBinderData("产品详情")] SEMSeniorProductDetails = 156, // 0x0000009C
    [AttachBinderData("全景大图")] SEMSeniorPanorama = 157, // 0x0000009D
    [AttachBinderData("商品全息图文")] SEMSeniorGoodsHologram = 158, // 0x0000009E
    [AttachBinderData("图集")] SEMSeniorAtlas = 159, // 0x0000009F
    [AttachBinderData("标题图集")] SEMSeniorTitleAtlas = 160, // 0x000000A0
    [AttachBinderData("导航至尊")] SEMSeniorNavigationSupreme = 161, // 0x000000A1
    [AttachBinderData("文章详情")] SEMSeniorArticleDetails = 162, // 0x000000A2
    [AttachBinderData("商品至尊")] SEMSeniorSupreme = 163, // 0x000000A3
    [AttachBinderData("商品卡片")] SEMSeniorCard = 164, // 0x000000A4
    [AttachBinderData("热点优势导航")] SEMSeniorHotspot = 165, // 0x000000A5
    [AttachBinderData("服务预订")] SEMSeniorServerBook = 166, // 0x000000A6
    [AttachBinderData("商品卡片标签子链")] SEMSeniorCardSubChain = 167, // 0x000000A7
    [AttachBinderData("IOS-APP详情")] SEMSeniorIosDetail = 168, // 0x000000A8
    /// <summary>
    /// 200 to 236 are component column sets. Lookups by label text are ambiguous wherever a label
    /// repeats one used by a SEMSenior member.
    /// </summary>
    [AttachBinderData("结构化描述")] ComponentStructDescription = 200, // 0x000000C8
    [AttachBinderData("标签长文本")] ComponentLongLabel = 201, // 0x000000C9
    [AttachBinderData("标签短文本")] ComponentShortLabel = 202, // 0x000000CA
    [AttachBinderData("亮点")] ComponentHighlights = 203, // 0x000000CB
    [AttachBinderData("搜索大图")] ComponentSearchBigPic = 204, // 0x000000CC
    [AttachBinderData("搜索三图")] ComponentSearchThreePic = 205, // 0x000000CD
    [AttachBinderData("单图")] ComponentSinglePic = 206, // 0x000000CE
    [AttachBinderData("单Android-App下载")] ComponentAndroidApp = 220, // 0x000000DC
    [AttachBinderData("Android-App详情")] ComponentAndroidAppDetail = 221, // 0x000000DD
    [AttachBinderData("单IOS-APP下载")] ComponentIosApp = 222, // 0x000000DE
    [AttachBinderData("IOS-APP详情")] ComponentIosAppDetail = 223, // 0x000000DF
    [AttachBinderData("电话")] ComponentPhone = 224, // 0x000000E0
    [AttachBinderData("表单")] ComponentForm = 225, // 0x000000E1
    [AttachBinderData("长子链")] ComponentLongChain = 226, // 0x000000E2
    [AttachBinderData("热点优势导航")] ComponentHotGuide = 227, // 0x000000E3
    [AttachBinderData("短子链")] ComponentShortChain = 228, // 0x000000E4
    [AttachBinderData("短标签子链")] ComponentShortLabelChain = 229, // 0x000000E5
    [AttachBinderData("长标签子链")] ComponentLongLabelChain = 230, // 0x000000E6
    [AttachBinderData("商品卡片")] ComponentGoodsCard = 231, // 0x000000E7
    [AttachBinderData("商品内容详情")] ComponentGoodsContentDetails = 232, // 0x000000E8
    [AttachBinderData("商品全息图文")] ComponentGoodsHologram = 233, // 0x000000E9
    [AttachBinderData("商品橱窗")] ComponentGoodsWindow = 234, // 0x000000EA
    [AttachBinderData("服务预订")] ComponentServiceBooking = 235, // 0x000000EB
    /// <summary>
    /// Declared out of order. Enum.GetValues returns members sorted by value, so this one comes
    /// before SEMHunter, not in declaration position.
    /// </summary>
    [AttachBinderData("素材报告")] MaterialReport = 100, // 0x00000064
    [AttachBinderData("程序化创意")] ProceduralIdea = 236, // 0x000000EC
  }
}
