/*
 * Lists the attribute, report, creative-style and component categories of the HuiChuan side, and
 * each member is tagged through AttachBinderData from Prilarix.Common with a Chinese label. The
 * members fall into runs by number: attributes 0–5, reports and metric groups 6–21, SEMHunter and
 * the SEMSenior styles 29–49, components 50–72, Idea_ formats 74–80, and more SEMSenior styles
 * 81–86. Every number is explicit and the runs leave gaps, so the values cannot be walked as a
 * contiguous integer range.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan
{
  /// <summary>
  /// An int cast to this enum maps to a member only by number, so renumbering a member changes
  /// which member a stored or passed int names. A new member needs an unused number, for example
  /// one of 22–28, 73, or anything above 86.
  /// </summary>
  public enum ColumnSortEnum
  {
    [AttachBinderData("账户属性")] Account = 0,
    [AttachBinderData("推广组属性")] Group = 1,
    [AttachBinderData("计划属性")] Plan = 2,
    [AttachBinderData("关键词属性")] Keyword = 3,
    [AttachBinderData("创意属性")] Idea = 4,
    [AttachBinderData("普通创意属性")] SEMIdea = 5,
    /// <summary>
    /// From SearchwordReport on, the labels name reports and metric groups. Show (13) is labelled
    /// 基础报告, so its name and its label do not match word for word.
    /// </summary>
    [AttachBinderData("搜索词报告")] SearchwordReport = 6,
    [AttachBinderData("地域报告")] RegionReport = 7,
    [AttachBinderData("账户报告")] AccountReport = 8,
    [AttachBinderData("推广组报告")] GroupReport = 9,
    [AttachBinderData("计划报告")] PlanReport = 10, // 0x0000000A
    [AttachBinderData("创意报告")] IdeaReport = 11, // 0x0000000B
    [AttachBinderData("关键词报告")] KeywordReport = 12, // 0x0000000C
    [AttachBinderData("基础报告")] Show = 13, // 0x0000000D
    [AttachBinderData("转化指标")] Convert = 14, // 0x0000000E
    [AttachBinderData("落地页转化指标")] LandingConvert = 15, // 0x0000000F
    [AttachBinderData("转化报告")] Conv = 16, // 0x00000010
    [AttachBinderData("APP行为报告")] AppActionConv = 17, // 0x00000011
    [AttachBinderData("网页行为报告")] WebActionConv = 18, // 0x00000012
    [AttachBinderData("视频广告报告")] Video = 19, // 0x00000013
    [AttachBinderData("App调端报告")] AppCall = 20, // 0x00000014
    [AttachBinderData("附加样式报告")] ExStyle = 21, // 0x00000015
    /// <summary>
    /// No member holds 22 through 28. Casting one of those ints gives an unnamed value:
    /// Enum.IsDefined reports it as false, and ToString prints it as digits.
    /// </summary>
    [AttachBinderData("猎户")] SEMHunter = 29, // 0x0000001D
    [AttachBinderData("标签摘要")] SEMTagAbstract = 30, // 0x0000001E
    [AttachBinderData("标签子链")] SEMSubChain = 31, // 0x0000001F
    /// <summary>
    /// Some labels repeat under different numbers, such as Android-App详情 here and on
    /// ComponentAndroidAppDetail (51). A lookup from label text back to a member cannot pick one of
    /// them, but the numbers stay distinct.
    /// </summary>
    [AttachBinderData("Android-App详情")] SEMSeniorAndroidAppDetail = 32, // 0x00000020
    [AttachBinderData("Android-App强样式")] SEMSeniorAndroid = 33, // 0x00000021
    [AttachBinderData("IOS-APP详情")] SEMSeniorIosDetail = 34, // 0x00000022
    [AttachBinderData("IOS-APP强样式")] SEMSeniorIosApp = 35, // 0x00000023
    [AttachBinderData("图文双子链")] SEMSeniorImgLink = 36, // 0x00000024
    [AttachBinderData("黄金地带")] SEMSeniorGoldenzone = 37, // 0x00000025
    [AttachBinderData("标签图文")] SEMSeniorLabeltext = 38, // 0x00000026
    [AttachBinderData("爆款展台")] SEMSeniorPopularBooth = 39, // 0x00000027
    [AttachBinderData("图文混排")] SEMSeniorPTMixed = 40, // 0x00000028
    [AttachBinderData("星云横幅")] SEMSeniorNebulaBanner = 41, // 0x00000029
    [AttachBinderData("商品橱窗")] SEMSeniorWindow = 42, // 0x0000002A
    [AttachBinderData("行业高级样式")] SEMSeniorIndustrySenior = 43, // 0x0000002B
    [AttachBinderData("产品详情")] SEMSeniorProductDetails = 44, // 0x0000002C
    [AttachBinderData("全景大图")] SEMSeniorPanorama = 45, // 0x0000002D
    [AttachBinderData("商品全息图文")] SEMSeniorGoodsHologram = 46, // 0x0000002E
    [AttachBinderData("图集")] SEMSeniorAtlas = 47, // 0x0000002F
    [AttachBinderData("标题图集")] SEMSeniorTitleAtlas = 48, // 0x00000030
    [AttachBinderData("导航至尊")] SEMSeniorNavigationSupreme = 49, // 0x00000031
    /// <summary>
    /// Component members share labels with SEMSenior members of other numbers: 61 with 83, 57 with
    /// 84, 65 with 85, 63 with 46, and 64 with 42.
    /// </summary>
    [AttachBinderData("单Android-App下载")] ComponentAndroidApp = 50, // 0x00000032
    [AttachBinderData("Android-App详情")] ComponentAndroidAppDetail = 51, // 0x00000033
    [AttachBinderData("单IOS-APP下载")] ComponentIosApp = 52, // 0x00000034
    [AttachBinderData("IOS-App详情")] ComponentIosAppDetail = 53, // 0x00000035
    [AttachBinderData("电话")] ComponentPhone = 54, // 0x00000036
    [AttachBinderData("表单")] ComponentForm = 55, // 0x00000037
    [AttachBinderData("长子链")] ComponentLongChain = 56, // 0x00000038
    [AttachBinderData("热点优势导航")] ComponentHotGuide = 57, // 0x00000039
    [AttachBinderData("短子链")] ComponentShortChain = 58, // 0x0000003A
    [AttachBinderData("短标签子链")] ComponentShortLabelChain = 59, // 0x0000003B
    [AttachBinderData("长标签子链")] ComponentLongLabelChain = 60, // 0x0000003C
    [AttachBinderData("商品卡片")] ComponentGoodsCard = 61, // 0x0000003D
    [AttachBinderData("商品内容详情")] ComponentGoodsContentDetails = 62, // 0x0000003E
    [AttachBinderData("商品全息图文")] ComponentGoodsHologram = 63, // 0x0000003F
    [AttachBinderData("商品橱窗")] ComponentGoodsWindow = 64, // 0x00000040
    [AttachBinderData("服务预订")] ComponentServiceBooking = 65, // 0x00000041
    [AttachBinderData("结构化描述")] ComponentStructDescription = 66, // 0x00000042
    [AttachBinderData("标签长文本")] ComponentLongLabel = 67, // 0x00000043
    [AttachBinderData("标签短文本")] ComponentShortLabel = 68, // 0x00000044
    [AttachBinderData("亮点")] ComponentHighlights = 69, // 0x00000045
    [AttachBinderData("搜索大图")] ComponentSearchBigPic = 70, // 0x00000046
    [AttachBinderData("搜索三图")] ComponentSearchThreePic = 71, // 0x00000047
    [AttachBinderData("单图")] ComponentSinglePic = 72, // 0x00000048
    /// <summary>
    /// 73 is skipped. Idea_SmallPic through Idea_TopViewVideo (74–79) and ProceduralIdea (80) all
    /// carry labels ending in 创意.
    /// </summary>
    [AttachBinderData("小图创意")] Idea_SmallPic = 74, // 0x0000004A
    [AttachBinderData("三图创意")] Idea_ThreePic = 75, // 0x0000004B
    [AttachBinderData("竖图创意")] Idea_VerPic = 76, // 0x0000004C
    [AttachBinderData("横版视频创意")] Idea_HorVideo = 77, // 0x0000004D
    [AttachBinderData("竖版视频创意")] Idea_VerVideo = 78, // 0x0000004E
    [AttachBinderData("TopView视频创意")] Idea_TopViewVideo = 79, // 0x0000004F
    [AttachBinderData("程序化创意")] ProceduralIdea = 80, // 0x00000050
    /// <summary>
    /// From 81 the SEMSenior prefix resumes after the component and idea runs, and it ends at 86.
    /// </summary>
    [AttachBinderData("商品至尊")] SEMSeniorSupreme = 81, // 0x00000051
    [AttachBinderData("商品卡片标签子链")] SEMSeniorCardSubChain = 82, // 0x00000052
    [AttachBinderData("商品卡片")] SEMSeniorCard = 83, // 0x00000053
    [AttachBinderData("热点优势导航")] SEMSeniorHotspot = 84, // 0x00000054
    [AttachBinderData("服务预订")] SEMSeniorServerBook = 85, // 0x00000055
    [AttachBinderData("文章详情")] SEMSeniorArticleDetails = 86, // 0x00000056
  }
}
