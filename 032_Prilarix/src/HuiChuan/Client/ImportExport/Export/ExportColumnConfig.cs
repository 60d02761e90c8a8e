/*
 * Builds fixed column sets for exporting accounts, groups, ideas, keywords, plans, each senior
 * idea style, account report figures and over-limit items. Each set is a public static read-only
 * list of SqlColumn. The static constructor fills every list once, before any field is first read.
 * Each record kind comes in several widths. All lists for the senior styles end with ShowMode,
 * Pause and State. The matching Basic lists drop those three status columns and often the picture
 * columns. Batch and Small lists are shorter still, and Excess lists keep only an id. The readonly
 * modifier fixes each field's reference, not the list contents, so an Add or Remove through any
 * reader changes that list for every other reader.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.ImportExport.Export
{
    /// <summary>
    /// Every member is static and is set in the static constructor, so all callers share one copy
    /// of each list, and an instance carries nothing of its own. To add a style, declare its fields
    /// above and assign them in the constructor below. A static readonly field can be assigned only
    /// in its initializer or in the static constructor; an assignment anywhere else does not
    /// compile.
    /// </summary>
    public class ExportColumnConfig
    {
        /// <summary>
        /// 账户-全部
        /// </summary>
        public static readonly List<SqlColumn> Account_All;
        /// <summary>
        /// 组-全部
        /// </summary>
        public static readonly List<SqlColumn> Group_All;
        /// <summary>
        /// 创意-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMIdea_All;
        /// <summary>
        /// 关键词-全部
        /// </summary>
        public static readonly List<SqlColumn> Keyword_All;
        /// <summary>
        /// 推广计划-全部
        /// </summary>
        public static readonly List<SqlColumn> Plan_All;
        /// <summary>
        /// 高级创意安卓APP应用样式-详情页翻转广告-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAndroidDetailEditor_All;
        /// <summary>
        /// 高级创意安卓App应用样式-二级投放-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAndroidEditor_All;
        /// <summary>
        /// 高级创意文章详情页样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorArticleDetailsEditor_All;
        /// <summary>
        /// 高级创意-图文样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAtlasEditor_All;
        /// <summary>
        /// 高级创意JD商品卡片样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorCardEditor_All;
        /// <summary>
        /// 高级创意-J多商品卡片样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorCardSubChainEditor_All;
        /// <summary>
        /// 高级创意-双子链样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGeminichainEditor_All;
        /// <summary>
        /// 高级创意-金品大焦点-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGoldenzoneEditor_All;
        /// <summary>
        /// 高级创意-商品全息样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGoodsHologramEditor_All;
        /// <summary>
        /// 高级创意-聚焦热区样式bak-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorHotspotEditor_All;
        /// <summary>
        /// 高级创意皮肤样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorHunterEditor_All;
        /// <summary>
        /// 高级创意-图片链样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorImgLinkEditor_All;
        /// <summary>
        /// 高级创意-行业专区-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIndustrySeniorEditor_All;
        /// <summary>
        /// 高级创意IOSApp应用-二级投放-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIosAppEditor_All;
        /// <summary>
        /// 高级创意IOSApp详情页翻转式广告-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIosDetailEditor_All;
        /// <summary>
        /// 高级创意-导航大牌样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorNavigationSupremeEditor_All;
        /// <summary>
        /// 高级创意-星云条幅样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorNebulaBannerEditor_All;
        /// <summary>
        /// 高级创意-全景满屏样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPanoramaEditor_All;
        /// <summary>
        /// 高级创意热门展位样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPopularBoothEditor_All;
        /// <summary>
        /// 高级创意-产品详情页样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorProductDetailsEditor_All;
        /// <summary>
        /// 高级创意-图文标文混合样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPTMixedEditor_All;
        /// <summary>
        /// 高级创意-服饰图书样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorServerBookEditor_All;
        /// <summary>
        /// 高级创意-子链三段式样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorSubChainEditor_All;
        /// <summary>
        /// 高级创意-至尊大店样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorSupremeEditor_All;
        /// <summary>
        /// 高级创意-标头图文样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorTitleAtlasEditor_All;
        /// <summary>
        /// 高级创意-窗口样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorWindowEditor_All;
        /// <summary>
        /// 高级创意-氛围三段样式-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMSenitorLabeltextEditor_All;
        /// <summary>
        /// 高级创意摘要特色-全部
        /// </summary>
        public static readonly List<SqlColumn> SEMTagAbstractEditor_All;
        /// <summary>
        /// 账户-批量表格
        /// </summary>
        public static readonly List<SqlColumn> Account_Batch;
        /// <summary>
        /// 组-批量表格
        /// </summary>
        public static readonly List<SqlColumn> Group_Batch;
        /// <summary>
        /// 创意-批量表格
        /// </summary>
        public static readonly List<SqlColumn> SEMIdea_Batch;
        /// <summary>
        /// 关键词-批量表格
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Batch;
        /// <summary>
        /// 推广计划-批量表格
        /// </summary>
        public static readonly List<SqlColumn> Plan_Batch;
        /// <summary>
        /// 账户-基础表格
        /// </summary>
        public static readonly List<SqlColumn> Account_Basic;
        /// <summary>
        /// 组-基础表格
        /// </summary>
        public static readonly List<SqlColumn> Group_Basic;
        /// <summary>
        /// 创意-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMIdea_Basic;
        /// <summary>
        /// 关键词-基础表格
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Basic;
        /// <summary>
        /// 推广计划-基础表格
        /// </summary>
        public static readonly List<SqlColumn> Plan_Basic;
        /// <summary>
        /// 高级创意安卓APP应用样式-详情页翻转广告-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAndroidDetailEditor_Basic;
        /// <summary>
        /// 高级创意安卓App应用样式-二级投放-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAndroidEditor_Basic;
        /// <summary>
        /// 高级创意文章详情页样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorArticleDetailsEditor_Basic;
        /// <summary>
        /// 高级创意-图文样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorAtlasEditor_Basic;
        /// <summary>
        /// 高级创意JD商品卡片样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorCardEditor_Basic;
        /// <summary>
        /// 高级创意-J多商品卡片样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorCardSubChainEditor_Basic;
        /// <summary>
        /// 高级创意-双子链样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGeminichainEditor_Basic;
        /// <summary>
        /// 高级创意-金品大焦点-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGoldenzoneEditor_Basic;
        /// <summary>
        /// 高级创意-商品全息样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorGoodsHologramEditor_Basic;
        /// <summary>
        /// 高级创意-聚焦热区样式bak-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorHotspotEditor_Basic;
        /// <summary>
        /// 高级创意皮肤样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorHunterEditor_Basic;
        /// <summary>
        /// 高级创意-图片链样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorImgLinkEditor_Basic;
        /// <summary>
        /// 高级创意-行业专区-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIndustrySeniorEditor_Basic;
        /// <summary>
        /// 高级创意IOSApp应用-二级投放-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIosAppEditor_Basic;
        /// <summary>
        /// 高级创意IOSApp详情页翻转式广告-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorIosDetailEditor_Basic;
        /// <summary>
        /// 高级创意-导航大牌样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorNavigationSupremeEditor_Basic;
        /// <summary>
        /// 高级创意-星云条幅样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorNebulaBannerEditor_Basic;
        /// <summary>
        /// 高级创意-全景满屏样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPanoramaEditor_Basic;
        /// <summary>
        /// 高级创意热门展位样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPopularBoothEditor_Basic;
        /// <summary>
        /// 高级创意-产品详情页样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorProductDetailsEditor_Basic;
        /// <summary>
        /// 高级创意-图文标文混合样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorPTMixedEditor_Basic;
        /// <summary>
        /// 高级创意-服饰图书样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorServerBookEditor_Basic;
        /// <summary>
        /// 高级创意-子链三段式样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorSubChainEditor_Basic;
        /// <summary>
        /// 高级创意-至尊大店样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorSupremeEditor_Basic;
        /// <summary>
        /// 高级创意-标头图文样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorTitleAtlasEditor_Basic;
        /// <summary>
        /// 高级创意-窗口样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSeniorWindowEditor_Basic;
        /// <summary>
        /// 高级创意-氛围三段样式-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMSenitorLabeltextEditor_Basic;
        /// <summary>
        /// 高级创意摘要特色-基础表格
        /// </summary>
        public static readonly List<SqlColumn> SEMTagAbstractEditor_Basic;
        /// <summary>
        /// 账户-小表格
        /// </summary>
        public static readonly List<SqlColumn> Account_Small;
        /// <summary>
        /// 组-小表格
        /// </summary>
        public static readonly List<SqlColumn> Group_Small;
        /// <summary>
        /// 创意-小表格
        /// </summary>
        public static readonly List<SqlColumn> SEMIdea_Small;
        /// <summary>
        /// 创意-小表格需要两个栏位
        /// </summary>
        public static readonly List<SqlColumn> SEMIdea1_Small;
        /// <summary>
        /// 关键词-小表格
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Small;
        /// <summary>
        /// 推广计划-小表格
        /// </summary>
        public static readonly List<SqlColumn> Plan_Small;
        /// <summary>
        /// 报告-账户-基础表格
        /// </summary>
        public static readonly List<SqlColumn> Report_Basic;
        /// <summary>
        /// 报告-账户-完整表格
        /// </summary>
        public static readonly List<SqlColumn> Report_Full;
        /// <summary>
        /// 超额方案
        /// </summary>
        public static readonly List<SqlColumn> Plan_Excess;
        /// <summary>
        /// 超额组
        /// </summary>
        public static readonly List<SqlColumn> Group_Excess;
        /// <summary>
        /// 超额关键词
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Excess;
        /// <summary>
        /// 超额创意
        /// </summary>
        public static readonly List<SqlColumn> Idea_Excess;

        /// <summary>
        /// The runtime runs this once, before the first read of any field, and guards it so that
        /// concurrent first readers see fully built lists. Building the lists reads the static
        /// column members of every type named below. If any of those types fails to initialize,
        /// this class throws TypeInitializationException on every later access, even for lists that
        /// never name the failing column.
        /// </summary>
        static ExportColumnConfig()
        {
            // Holds a single AccountName entry. Account_Batch, Account_Basic and Account_Small
            // below hold the same one entry, but each is a separate List object. Adding to one
            // therefore leaves the others as they are.
            Account_All = new List<SqlColumn>()
            {
            Account.AccountName,
            };

            // Holds nine group columns, from GroupName through NegativeQuerys, kept in the order
            // written here. Group_Basic and Group_Batch reuse three of these columns, GroupName,
            // Pause and Budget, each in its own order. Code that reads columns by position must
            // use the list it was written for.
            Group_All = new List<SqlColumn>()
            {
            GroupEditor.GroupName ,
            GroupEditor.Pause,
            GroupEditor.DeliveryMode,
            GroupEditor.ObjectiveType,
            GroupEditor.Budget,
            GroupEditor.Regions,
            GroupEditor.Schedule,
            GroupEditor.NegativeWords,
            GroupEditor.NegativeQuerys
            };

            // Holds eight idea columns. SEMIdea_Basic keeps the first six in the same order and
            // drops Style and ShowMode. SEMIdea_Batch keeps seven: it leaves out State and moves
            // Pause to the end.
            SEMIdea_All = new List<SqlColumn>()
            {
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            SEMIdeaEditor.State,
            SEMIdeaEditor.Pause,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.Targeturl,
            SEMIdeaEditor.Style,
            SEMIdeaEditor.ShowMode,
            };

            // Holds six keyword columns. Keyword_Basic holds the same six in the same order, so
            // the two lists match element for element even though they are distinct objects. A
            // change made to one of them does not reach the other.
            Keyword_All = new List<SqlColumn>()
            {
            KeywordEditor.Keyword,
            KeywordEditor.State,
            KeywordEditor.Pause,
            KeywordEditor.Price,
            KeywordEditor.DestinationUrl,
            KeywordEditor.MatchType,
            };

            // Holds sixteen plan columns, the longest of the five core lists, running from
            // PlanName and State through the four ratio and factor columns. Plan_Basic includes
            // Type, which is not among these, so Plan_Basic is not a subset of this list.
            Plan_All = new List<SqlColumn>()
            {
            PlanEditor.PlanName,
            PlanEditor.State,
            PlanEditor.Pause,
            PlanEditor.Budget,
            PlanEditor.OptTarget,
            PlanEditor.Schedule,
            PlanEditor.Delivery,
            PlanEditor.StartDate,
            PlanEditor.EndDate,
            PlanEditor.ChargeType,
            PlanEditor.NegativeWords,
            PlanEditor.ExactNegativeWords,
            PlanEditor.ExactRatio,
            PlanEditor.PhraseRatio,
            PlanEditor.AbroadRatio,
            PlanEditor.MatchFactor,
            };

            // Holds twenty-one columns: eighteen content columns, then ShowMode, Pause and State.
            // Every senior style list from here through SEMTagAbstractEditor_All ends with these
            // three status columns, and every matching Basic list leaves them out.
            SEMSeniorAndroidDetailEditor_All = new List<SqlColumn>()
            {
            SEMSeniorAndroidDetailEditor.Title,
            SEMSeniorAndroidDetailEditor.Showurl,
            SEMSeniorAndroidDetailEditor.Targeturl,
            SEMSeniorAndroidDetailEditor.Appdesc,
            SEMSeniorAndroidDetailEditor.Apptag1,
            SEMSeniorAndroidDetailEditor.Apptag2,
            SEMSeniorAndroidDetailEditor.Applongdesc,
            SEMSeniorAndroidDetailEditor.Appid,
            SEMSeniorAndroidDetailEditor.Channelid,
            SEMSeniorAndroidDetailEditor.Appname,
            SEMSeniorAndroidDetailEditor.Packagename,
            SEMSeniorAndroidDetailEditor.Apppic,
            SEMSeniorAndroidDetailEditor.Appdownloadurl,
            SEMSeniorAndroidDetailEditor.Appdetailurl,
            SEMSeniorAndroidDetailEditor.Appversionname,
            SEMSeniorAndroidDetailEditor.Appdeveloper,
            SEMSeniorAndroidDetailEditor.Appprivacy,
            SEMSeniorAndroidDetailEditor.Apppermission,
            SEMSeniorAndroidDetailEditor.ShowMode,
            SEMSeniorAndroidDetailEditor.Pause,
            SEMSeniorAndroidDetailEditor.State,
            };

            // Holds seventeen columns. This type spells its description member AppDesc, while the
            // detail style above uses Appdesc, so member names must be copied per type rather than
            // assumed. Packagename sits near the end here but in the middle of the detail style
            // list.
            SEMSeniorAndroidEditor_All = new List<SqlColumn>()
            {
            SEMSeniorAndroidEditor.Title,
            SEMSeniorAndroidEditor.AppDesc,
            SEMSeniorAndroidEditor.Showurl,
            SEMSeniorAndroidEditor.Targeturl,
            SEMSeniorAndroidEditor.Appid,
            SEMSeniorAndroidEditor.Channelid,
            SEMSeniorAndroidEditor.Appname,
            SEMSeniorAndroidEditor.Apppic,
            SEMSeniorAndroidEditor.Appdownloadurl,
            SEMSeniorAndroidEditor.Appversionname,
            SEMSeniorAndroidEditor.Appdeveloper,
            SEMSeniorAndroidEditor.Appprivacy,
            SEMSeniorAndroidEditor.Apppermission,
            SEMSeniorAndroidEditor.Packagename,
            SEMSeniorAndroidEditor.ShowMode,
            SEMSeniorAndroidEditor.Pause,
            SEMSeniorAndroidEditor.State,
            };

            // Holds fifteen columns. Four headline columns come first. Two blocks of Subtitleh1,
            // Subdesch1 and Subpathurl follow, with suffixes _1 and _2. Pic1img and Pic2img then
            // come ahead of the status columns. The Basic version keeps the ten text and link
            // columns and drops both pictures.
            SEMSeniorArticleDetailsEditor_All = new List<SqlColumn>()
            {
            SEMSeniorArticleDetailsEditor.Title,
            SEMSeniorArticleDetailsEditor.Desctext,
            SEMSeniorArticleDetailsEditor.Showurl,
            SEMSeniorArticleDetailsEditor.Targeturl,
            SEMSeniorArticleDetailsEditor.Subtitleh1_1,
            SEMSeniorArticleDetailsEditor.Subdesch1_1,
            SEMSeniorArticleDetailsEditor.Subpathurl_1,
            SEMSeniorArticleDetailsEditor.Subtitleh1_2,
            SEMSeniorArticleDetailsEditor.Subdesch1_2,
            SEMSeniorArticleDetailsEditor.Subpathurl_2,
            SEMSeniorArticleDetailsEditor.Pic1img,
            SEMSeniorArticleDetailsEditor.Pic2img,
            SEMSeniorArticleDetailsEditor.ShowMode,
            SEMSeniorArticleDetailsEditor.Pause,
            SEMSeniorArticleDetailsEditor.State,
            };

            // Holds eleven columns. Three picture columns and EditorTag sit between the four
            // headline columns and the status columns. The Basic version keeps only the four
            // headline columns. Among the senior styles, only Panorama's Basic list is equally
            // short.
            SEMSeniorAtlasEditor_All = new List<SqlColumn>()
            {
            SEMSeniorAtlasEditor.Title,
            SEMSeniorAtlasEditor.Desctext,
            SEMSeniorAtlasEditor.Showurl,
            SEMSeniorAtlasEditor.Targeturl,
            SEMSeniorAtlasEditor.Pic1img,
            SEMSeniorAtlasEditor.Pic2img,
            SEMSeniorAtlasEditor.Pic3img,
            SEMSeniorAtlasEditor.EditorTag,
            SEMSeniorAtlasEditor.ShowMode,
            SEMSeniorAtlasEditor.Pause,
            SEMSeniorAtlasEditor.State,
            };

            // Holds seventeen columns. The four headline columns are followed by two blocks of
            // subtitle, path text, price and link, with suffixes _1 and _2. Two pictures and the
            // status columns come last. The Basic version is this list without the pictures and
            // status columns, twelve entries.
            SEMSeniorCardEditor_All = new List<SqlColumn>()
            {
            SEMSeniorCardEditor.Title,
            SEMSeniorCardEditor.Desctext,
            SEMSeniorCardEditor.Showurl,
            SEMSeniorCardEditor.Targeturl,
            SEMSeniorCardEditor.Subtitleh1_1,
            SEMSeniorCardEditor.Subpathtext_1,
            SEMSeniorCardEditor.Subpriceh1_1,
            SEMSeniorCardEditor.Subpathurl_1,
            SEMSeniorCardEditor.Subtitleh1_2,
            SEMSeniorCardEditor.Subpathtext_2,
            SEMSeniorCardEditor.Subpriceh1_2,
            SEMSeniorCardEditor.Subpathurl_2,
            SEMSeniorCardEditor.Pic1img,
            SEMSeniorCardEditor.Pic2img,
            SEMSeniorCardEditor.ShowMode,
            SEMSeniorCardEditor.Pause,
            SEMSeniorCardEditor.State,
            };

            // Holds twenty-two columns. Unlike the other styles, the two picture columns come
            // first, ahead of Title. Each of the two item blocks carries a subtitle, two tags, two
            // path texts, a price and a link. The Basic version starts at Title, so the two lists'
            // first entries differ.
            SEMSeniorCardSubChainEditor_All = new List<SqlColumn>()
            {
            SEMSeniorCardSubChainEditor.Pic1img,
            SEMSeniorCardSubChainEditor.Pic2img,
            SEMSeniorCardSubChainEditor.Title,
            SEMSeniorCardSubChainEditor.Showurl,
            SEMSeniorCardSubChainEditor.Targeturl,
            SEMSeniorCardSubChainEditor.Subtitleh1_1,
            SEMSeniorCardSubChainEditor.H1Tag1,
            SEMSeniorCardSubChainEditor.H1Tag2,
            SEMSeniorCardSubChainEditor.Subpathtext1_1,
            SEMSeniorCardSubChainEditor.Subpathtext1_2,
            SEMSeniorCardSubChainEditor.Subpriceh1_1,
            SEMSeniorCardSubChainEditor.Subpathurl_1,
            SEMSeniorCardSubChainEditor.Subtitleh1_2,
            SEMSeniorCardSubChainEditor.H2Tag1,
            SEMSeniorCardSubChainEditor.H2Tag2,
            SEMSeniorCardSubChainEditor.Subpathtext2_1,
            SEMSeniorCardSubChainEditor.Subpathtext2_2,
            SEMSeniorCardSubChainEditor.Subpriceh1_2,
            SEMSeniorCardSubChainEditor.Subpathurl_2,
            SEMSeniorCardSubChainEditor.ShowMode,
            SEMSeniorCardSubChainEditor.Pause,
            SEMSeniorCardSubChainEditor.State,
            };

            // Holds twelve columns: the headline columns, two path text and link pairs, one
            // Picimg, then the status columns. Dropping Picimg and the status columns gives the
            // eight entries of the Basic version.
            SEMSeniorGeminichainEditor_All = new List<SqlColumn>()
            {
            SEMSeniorGeminichainEditor.Title,
            SEMSeniorGeminichainEditor.Desctext,
            SEMSeniorGeminichainEditor.Showurl,
            SEMSeniorGeminichainEditor.Targeturl,
            SEMSeniorGeminichainEditor.Subpathtext_1,
            SEMSeniorGeminichainEditor.Subpathurl_1,
            SEMSeniorGeminichainEditor.Subpathtext_2,
            SEMSeniorGeminichainEditor.Subpathurl_2,
            SEMSeniorGeminichainEditor.Picimg,
            SEMSeniorGeminichainEditor.ShowMode,
            SEMSeniorGeminichainEditor.Pause,
            SEMSeniorGeminichainEditor.State,
            };

            // Holds twenty-nine columns, the longest list here. After the four headline columns
            // come three blocks, each an H1 heading followed by three path text and link pairs.
            // That gives 4 + 3 × 7 = 25 content columns, then Picimg and the three status columns.
            SEMSeniorGoldenzoneEditor_All = new List<SqlColumn>()
            {
            SEMSeniorGoldenzoneEditor.Title,
            SEMSeniorGoldenzoneEditor.Desctext,
            SEMSeniorGoldenzoneEditor.Showurl,
            SEMSeniorGoldenzoneEditor.Targeturl,
            SEMSeniorGoldenzoneEditor.H1_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
            SEMSeniorGoldenzoneEditor.H1_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
            SEMSeniorGoldenzoneEditor.H1_3,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
            SEMSeniorGoldenzoneEditor.Picimg,
            SEMSeniorGoldenzoneEditor.ShowMode,
            SEMSeniorGoldenzoneEditor.Pause,
            SEMSeniorGoldenzoneEditor.State,
            };

            // Holds thirteen columns. Two attribute blocks each pair an h1 column with a subpath
            // text column, and a single Subpathurl_1 follows them. Picimg and the status columns
            // are what the Basic version drops.
            SEMSeniorGoodsHologramEditor_All = new List<SqlColumn>()
            {
            SEMSeniorGoodsHologramEditor.Title,
            SEMSeniorGoodsHologramEditor.Showurl,
            SEMSeniorGoodsHologramEditor.Targeturl,
            SEMSeniorGoodsHologramEditor.Priceh1,
            SEMSeniorGoodsHologramEditor.Attribute2h1,
            SEMSeniorGoodsHologramEditor.Attribute2subpathtext,
            SEMSeniorGoodsHologramEditor.Attribute3h1,
            SEMSeniorGoodsHologramEditor.Attribute3subpathtext,
            SEMSeniorGoodsHologramEditor.Subpathurl_1,
            SEMSeniorGoodsHologramEditor.Picimg,
            SEMSeniorGoodsHologramEditor.ShowMode,
            SEMSeniorGoodsHologramEditor.Pause,
            SEMSeniorGoodsHologramEditor.State,
            };

            // Holds twenty-three columns. All three tag headings are listed together first, then
            // three blocks of three path texts and one link each, so the heading for block n sits
            // apart from its texts. That gives 4 + 3 + 3 × 4 = 19 content columns, then Picimg and
            // the status columns.
            SEMSeniorHotspotEditor_All = new List<SqlColumn>()
            {
            SEMSeniorHotspotEditor.Title,
            SEMSeniorHotspotEditor.Desctext,
            SEMSeniorHotspotEditor.Showurl,
            SEMSeniorHotspotEditor.Targeturl,
            SEMSeniorHotspotEditor.Tag1h1,
            SEMSeniorHotspotEditor.Tag2h1,
            SEMSeniorHotspotEditor.Tag3h1,
            SEMSeniorHotspotEditor.Subpathtext_1_1,
            SEMSeniorHotspotEditor.Subpathtext_1_2,
            SEMSeniorHotspotEditor.Subpathtext_1_3,
            SEMSeniorHotspotEditor.Subpathurl_1,
            SEMSeniorHotspotEditor.Subpathtext_2_1,
            SEMSeniorHotspotEditor.Subpathtext_2_2,
            SEMSeniorHotspotEditor.Subpathtext_2_3,
            SEMSeniorHotspotEditor.Subpathurl_2,
            SEMSeniorHotspotEditor.Subpathtext_3_1,
            SEMSeniorHotspotEditor.Subpathtext_3_2,
            SEMSeniorHotspotEditor.Subpathtext_3_3,
            SEMSeniorHotspotEditor.Subpathurl_3,
            SEMSeniorHotspotEditor.Picimg,
            SEMSeniorHotspotEditor.ShowMode,
            SEMSeniorHotspotEditor.Pause,
            SEMSeniorHotspotEditor.State,
            };

            // Holds eight columns. This type capitalizes DescText, ShowUrl and TargetUrl, unlike
            // most senior types. The Basic version is the five content columns up to H11, without
            // the status columns.
            SEMSeniorHunterEditor_All = new List<SqlColumn>()
            {
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            SEMSeniorHunterEditor.H11,
            SEMSeniorHunterEditor.ShowMode,
            SEMSeniorHunterEditor.Pause,
            SEMSeniorHunterEditor.State,
            };

            // Holds twelve columns, with Image placed ahead of Title. Two sub chains each pair
            // with their own target link column, Targeturl1 and Targeturl2. The Basic version
            // keeps Image as its first entry.
            SEMSeniorImgLinkEditor_All = new List<SqlColumn>()
            {
            SEMSeniorImgLinkEditor.Image,
            SEMSeniorImgLinkEditor.Title,
            SEMSeniorImgLinkEditor.Desc,
            SEMSeniorImgLinkEditor.Showurl,
            SEMSeniorImgLinkEditor.Targeturl,
            SEMSeniorImgLinkEditor.SubChain1,
            SEMSeniorImgLinkEditor.Targeturl1,
            SEMSeniorImgLinkEditor.SubChain2,
            SEMSeniorImgLinkEditor.Targeturl2,
            SEMSeniorImgLinkEditor.ShowMode,
            SEMSeniorImgLinkEditor.Pause,
            SEMSeniorImgLinkEditor.State,
            };

            // Holds nine columns, with Picimg and Telphone between the headline and status
            // columns. The Basic version differs by more than trimming: it drops Picimg and adds
            // IdeaId, which this list does not contain.
            SEMSeniorIndustrySeniorEditor_All = new List<SqlColumn>()
            {
            SEMSeniorIndustrySeniorEditor.Title,
            SEMSeniorIndustrySeniorEditor.Showurl,
            SEMSeniorIndustrySeniorEditor.Targeturl,
            SEMSeniorIndustrySeniorEditor.Desctext,
            SEMSeniorIndustrySeniorEditor.Picimg,
            SEMSeniorIndustrySeniorEditor.Telphone,
            SEMSeniorIndustrySeniorEditor.ShowMode,
            SEMSeniorIndustrySeniorEditor.Pause,
            SEMSeniorIndustrySeniorEditor.State,
            };

            // Holds twelve columns, with MaterialLibRelations just before the status columns. The
            // Basic version keeps the first eight, through Appdownloadurl. Unlike the Android app
            // lists, there is no Channelid, Packagename or developer column here.
            SEMSeniorIosAppEditor_All = new List<SqlColumn>()
            {
            SEMSeniorIosAppEditor.Title,
            SEMSeniorIosAppEditor.Showurl,
            SEMSeniorIosAppEditor.Targeturl,
            SEMSeniorIosAppEditor.Appdesc,
            SEMSeniorIosAppEditor.Appid,
            SEMSeniorIosAppEditor.Appname,
            SEMSeniorIosAppEditor.Apppic,
            SEMSeniorIosAppEditor.Appdownloadurl,
            SEMSeniorIosAppEditor.MaterialLibRelations,
            SEMSeniorIosAppEditor.ShowMode,
            SEMSeniorIosAppEditor.Pause,
            SEMSeniorIosAppEditor.State,
            };

            // Holds fifteen columns: the iOS app columns plus two app tags and a long description,
            // then MaterialLibRelations and the status columns. The Basic version ends at
            // Appdownloadurl, eleven entries, so MaterialLibRelations appears only in the All
            // lists.
            SEMSeniorIosDetailEditor_All = new List<SqlColumn>()
            {
            SEMSeniorIosDetailEditor.Title,
            SEMSeniorIosDetailEditor.Showurl,
            SEMSeniorIosDetailEditor.Targeturl,
            SEMSeniorIosDetailEditor.Appdesc,
            SEMSeniorIosDetailEditor.Apptag1,
            SEMSeniorIosDetailEditor.Apptag2,
            SEMSeniorIosDetailEditor.Applongdesc,
            SEMSeniorIosDetailEditor.Appid,
            SEMSeniorIosDetailEditor.Appname,
            SEMSeniorIosDetailEditor.Apppic,
            SEMSeniorIosDetailEditor.Appdownloadurl,
            SEMSeniorIosDetailEditor.MaterialLibRelations,
            SEMSeniorIosDetailEditor.ShowMode,
            SEMSeniorIosDetailEditor.Pause,
            SEMSeniorIosDetailEditor.State,
            };

            // Holds twenty-one columns. Three subtitles are listed first. Two blocks of four path
            // texts follow, each closed by one link, and a lone Subpathh1_3 comes after them. That
            // gives 4 + 3 + 5 + 5 + 1 = 18 content columns ahead of the status columns.
            SEMSeniorNavigationSupremeEditor_All = new List<SqlColumn>()
            {
            SEMSeniorNavigationSupremeEditor.Title,
            SEMSeniorNavigationSupremeEditor.Desctext,
            SEMSeniorNavigationSupremeEditor.Showurl,
            SEMSeniorNavigationSupremeEditor.Targeturl,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
            SEMSeniorNavigationSupremeEditor.Subpathurl_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
            SEMSeniorNavigationSupremeEditor.Subpathurl_2,
            SEMSeniorNavigationSupremeEditor.Subpathh1_3,
            SEMSeniorNavigationSupremeEditor.ShowMode,
            SEMSeniorNavigationSupremeEditor.Pause,
            SEMSeniorNavigationSupremeEditor.State,
            };

            // Holds thirteen columns. Desctext comes after the two headline links, followed by
            // three heading and link pairs numbered 1 to 3. The Basic version drops only the
            // status columns.
            SEMSeniorNebulaBannerEditor_All = new List<SqlColumn>()
            {
            SEMSeniorNebulaBannerEditor.Title,
            SEMSeniorNebulaBannerEditor.Showurl,
            SEMSeniorNebulaBannerEditor.Targeturl,
            SEMSeniorNebulaBannerEditor.Desctext,
            SEMSeniorNebulaBannerEditor.Subpathh1_1,
            SEMSeniorNebulaBannerEditor.Subpathurl_1,
            SEMSeniorNebulaBannerEditor.Subpathh1_2,
            SEMSeniorNebulaBannerEditor.Subpathurl_2,
            SEMSeniorNebulaBannerEditor.Subpathh1_3,
            SEMSeniorNebulaBannerEditor.Subpathurl_3,
            SEMSeniorNebulaBannerEditor.ShowMode,
            SEMSeniorNebulaBannerEditor.Pause,
            SEMSeniorNebulaBannerEditor.State,
            };

            // Holds seven columns, the shortest senior style: the four headline columns with
            // Desctext last, then the three status columns. Its Basic version is the four headline
            // columns alone.
            SEMSeniorPanoramaEditor_All = new List<SqlColumn>()
            {
            SEMSeniorPanoramaEditor.Title,
            SEMSeniorPanoramaEditor.Showurl,
            SEMSeniorPanoramaEditor.Targeturl,
            SEMSeniorPanoramaEditor.Desctext,
            SEMSeniorPanoramaEditor.ShowMode,
            SEMSeniorPanoramaEditor.Pause,
            SEMSeniorPanoramaEditor.State,
            };

            // Holds fifteen columns: headline columns without Desctext, then three blocks of
            // heading, path text and link. The Basic version drops only the status columns,
            // leaving twelve.
            SEMSeniorPopularBoothEditor_All = new List<SqlColumn>()
            {
            SEMSeniorPopularBoothEditor.Title,
            SEMSeniorPopularBoothEditor.Showurl,
            SEMSeniorPopularBoothEditor.Targeturl,
            SEMSeniorPopularBoothEditor.Subpathh1_1,
            SEMSeniorPopularBoothEditor.Subpathtext_1,
            SEMSeniorPopularBoothEditor.Subpathurl_1,
            SEMSeniorPopularBoothEditor.Subpathh1_2,
            SEMSeniorPopularBoothEditor.Subpathtext_2,
            SEMSeniorPopularBoothEditor.Subpathurl_2,
            SEMSeniorPopularBoothEditor.Subpathh1_3,
            SEMSeniorPopularBoothEditor.Subpathtext_3,
            SEMSeniorPopularBoothEditor.Subpathurl_3,
            SEMSeniorPopularBoothEditor.ShowMode,
            SEMSeniorPopularBoothEditor.Pause,
            SEMSeniorPopularBoothEditor.State,
            };

            // Holds fourteen columns. Six Subpathh1 columns with four-part suffixes run from
            // Subpathh1_1_1_1 to Subpathh1_1_3_2. A single Subpathurl_1 follows them all. The
            // Basic version drops only the status columns.
            SEMSeniorProductDetailsEditor_All = new List<SqlColumn>()
            {
            SEMSeniorProductDetailsEditor.Title,
            SEMSeniorProductDetailsEditor.Desctext,
            SEMSeniorProductDetailsEditor.Showurl,
            SEMSeniorProductDetailsEditor.Targeturl,
            SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,
            SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,
            SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,
            SEMSeniorProductDetailsEditor.Subpathurl_1,
            SEMSeniorProductDetailsEditor.ShowMode,
            SEMSeniorProductDetailsEditor.Pause,
            SEMSeniorProductDetailsEditor.State,
            };

            // Holds nine columns: Title, Desc1text to Desc3text, the two links and the status
            // columns. The Basic version keeps the first six in the same order.
            SEMSeniorPTMixedEditor_All = new List<SqlColumn>()
            {
            SEMSeniorPTMixedEditor.Title,
            SEMSeniorPTMixedEditor.Desc1text,
            SEMSeniorPTMixedEditor.Desc2text,
            SEMSeniorPTMixedEditor.Desc3text,
            SEMSeniorPTMixedEditor.Showurl,
            SEMSeniorPTMixedEditor.Targeturl,
            SEMSeniorPTMixedEditor.ShowMode,
            SEMSeniorPTMixedEditor.Pause,
            SEMSeniorPTMixedEditor.State,
            };

            // Holds sixteen columns: the headline columns, then three blocks of Subpathh1_n,
            // Subpathh1_n_1 and Subpathurl_n for n from 1 to 3. The Basic version drops only the
            // status columns, leaving thirteen.
            SEMSeniorServerBookEditor_All = new List<SqlColumn>()
            {
            SEMSeniorServerBookEditor.Title,
            SEMSeniorServerBookEditor.Showurl,
            SEMSeniorServerBookEditor.Targeturl,
            SEMSeniorServerBookEditor.Desctext,
            SEMSeniorServerBookEditor.Subpathh1_1,
            SEMSeniorServerBookEditor.Subpathh1_1_1,
            SEMSeniorServerBookEditor.Subpathurl_1,
            SEMSeniorServerBookEditor.Subpathh1_2,
            SEMSeniorServerBookEditor.Subpathh1_2_1,
            SEMSeniorServerBookEditor.Subpathurl_2,
            SEMSeniorServerBookEditor.Subpathh1_3,
            SEMSeniorServerBookEditor.Subpathh1_3_1,
            SEMSeniorServerBookEditor.Subpathurl_3,
            SEMSeniorServerBookEditor.ShowMode,
            SEMSeniorServerBookEditor.Pause,
            SEMSeniorServerBookEditor.State,
            };

            // Holds sixteen columns. Like the Hunter and tag abstract types, this type capitalizes
            // DescText, ShowUrl and TargetUrl. Three blocks follow, each made of a heading (H11,
            // H21 or H31), a text and a target. The Basic version keeps the thirteen content
            // columns.
            SEMSeniorSubChainEditor_All = new List<SqlColumn>()
            {
            SEMSeniorSubChainEditor.Title,
            SEMSeniorSubChainEditor.DescText,
            SEMSeniorSubChainEditor.ShowUrl,
            SEMSeniorSubChainEditor.TargetUrl,
            SEMSeniorSubChainEditor.H11,
            SEMSeniorSubChainEditor.Text1,
            SEMSeniorSubChainEditor.Target1,
            SEMSeniorSubChainEditor.H21,
            SEMSeniorSubChainEditor.Text2,
            SEMSeniorSubChainEditor.Target2,
            SEMSeniorSubChainEditor.H31,
            SEMSeniorSubChainEditor.Text3,
            SEMSeniorSubChainEditor.Target3,
            SEMSeniorSubChainEditor.ShowMode,
            SEMSeniorSubChainEditor.Pause,
            SEMSeniorSubChainEditor.State,
            };

            // Holds seventeen columns: the headline columns, three subtitles, two product blocks
            // of title, price and link, then Subpathh1_3 alone. The Basic version keeps the
            // fourteen content columns in the same order.
            SEMSeniorSupremeEditor_All = new List<SqlColumn>()
            {
            SEMSeniorSupremeEditor.Title,
            SEMSeniorSupremeEditor.Desctext,
            SEMSeniorSupremeEditor.Showurl,
            SEMSeniorSupremeEditor.Targeturl,
            SEMSeniorSupremeEditor.Subtitleh1_1,
            SEMSeniorSupremeEditor.Subtitleh1_2,
            SEMSeniorSupremeEditor.Subtitleh1_3,
            SEMSeniorSupremeEditor.Producttitleh1_1,
            SEMSeniorSupremeEditor.Productpriceh1_1,
            SEMSeniorSupremeEditor.Producturl_1,
            SEMSeniorSupremeEditor.Producttitleh1_2,
            SEMSeniorSupremeEditor.Productpriceh1_2,
            SEMSeniorSupremeEditor.Producturl_2,
            SEMSeniorSupremeEditor.Subpathh1_3,
            SEMSeniorSupremeEditor.ShowMode,
            SEMSeniorSupremeEditor.Pause,
            SEMSeniorSupremeEditor.State,
            };

            // Holds ten columns: the four headline columns and three subtitles before the status
            // columns. The Basic version keeps those seven.
            SEMSeniorTitleAtlasEditor_All = new List<SqlColumn>()
            {
            SEMSeniorTitleAtlasEditor.Title,
            SEMSeniorTitleAtlasEditor.Desctext,
            SEMSeniorTitleAtlasEditor.Showurl,
            SEMSeniorTitleAtlasEditor.Targeturl,
            SEMSeniorTitleAtlasEditor.Subtitleh1_1,
            SEMSeniorTitleAtlasEditor.Subtitleh1_2,
            SEMSeniorTitleAtlasEditor.Subtitleh1_3,
            SEMSeniorTitleAtlasEditor.ShowMode,
            SEMSeniorTitleAtlasEditor.Pause,
            SEMSeniorTitleAtlasEditor.State,
            };

            // Holds eighteen columns: headline columns without Desctext, then four blocks of
            // subtitle, description and link. No other style here repeats its block that many
            // times. The Basic version drops only the status columns, leaving fifteen.
            SEMSeniorWindowEditor_All = new List<SqlColumn>()
            {
            SEMSeniorWindowEditor.Title,
            SEMSeniorWindowEditor.Showurl,
            SEMSeniorWindowEditor.Targeturl,
            SEMSeniorWindowEditor.Subtitleh1_1,
            SEMSeniorWindowEditor.Subdesch1_1,
            SEMSeniorWindowEditor.Subpathurl_1,
            SEMSeniorWindowEditor.Subtitleh1_2,
            SEMSeniorWindowEditor.Subdesch1_2,
            SEMSeniorWindowEditor.Subpathurl_2,
            SEMSeniorWindowEditor.Subtitleh1_3,
            SEMSeniorWindowEditor.Subdesch1_3,
            SEMSeniorWindowEditor.Subpathurl_3,
            SEMSeniorWindowEditor.Subtitleh1_4,
            SEMSeniorWindowEditor.Subdesch1_4,
            SEMSeniorWindowEditor.Subpathurl_4,
            SEMSeniorWindowEditor.ShowMode,
            SEMSeniorWindowEditor.Pause,
            SEMSeniorWindowEditor.State,
            };

            // Holds sixteen columns. The type is spelled SEMSenitorLabeltextEditor, and both of
            // its field names copy that spelling, so a search for the SEMSenior prefix does not
            // match them. Three blocks each hold a tag heading, a path text and a link.
            SEMSenitorLabeltextEditor_All = new List<SqlColumn>()
            {
            SEMSenitorLabeltextEditor.Title,
            SEMSenitorLabeltextEditor.Desctext,
            SEMSenitorLabeltextEditor.Showurl,
            SEMSenitorLabeltextEditor.Targeturl,
            SEMSenitorLabeltextEditor.Tag1h1,
            SEMSenitorLabeltextEditor.Subpathtext_1,
            SEMSenitorLabeltextEditor.Subpathurl_1,
            SEMSenitorLabeltextEditor.Tag2h1,
            SEMSenitorLabeltextEditor.Subpathtext_2,
            SEMSenitorLabeltextEditor.Subpathurl_2,
            SEMSenitorLabeltextEditor.Tag3h1,
            SEMSenitorLabeltextEditor.Subpathtext_3,
            SEMSenitorLabeltextEditor.Subpathurl_3,
            SEMSenitorLabeltextEditor.ShowMode,
            SEMSenitorLabeltextEditor.Pause,
            SEMSenitorLabeltextEditor.State,
            };

            // Holds thirteen columns, with DescText, ShowUrl and TargetUrl capitalized. Two tag
            // blocks each hold a TagnH1 heading, a text and TargetUrl1 or TargetUrl2. The Basic
            // version keeps the ten content columns.
            SEMTagAbstractEditor_All = new List<SqlColumn>()
            {
            SEMTagAbstractEditor.Title,
            SEMTagAbstractEditor.DescText,
            SEMTagAbstractEditor.ShowUrl,
            SEMTagAbstractEditor.TargetUrl,
            SEMTagAbstractEditor.Tag1H1,
            SEMTagAbstractEditor.Text1,
            SEMTagAbstractEditor.TargetUrl1,
            SEMTagAbstractEditor.Tag2H1,
            SEMTagAbstractEditor.Text2,
            SEMTagAbstractEditor.TargetUrl2,
            SEMTagAbstractEditor.ShowMode,
            SEMTagAbstractEditor.Pause,
            SEMTagAbstractEditor.State,
            };

            // The batch lists start here. This one has the same single AccountName entry as
            // Account_All, but it is its own instance.
            Account_Batch = new List<SqlColumn>()
            {
            Account.AccountName,
            };

            // Holds three group columns in the order GroupName, Budget, Pause. Group_Basic holds
            // the same three with Pause and Budget swapped, so code that reads by position must
            // not treat the two lists as interchangeable.
            Group_Batch = new List<SqlColumn>()
            {
            GroupEditor.GroupName ,
            GroupEditor.Budget,
            GroupEditor.Pause,
            };

            // Holds seven idea columns and no State. Style and ShowMode, which the Basic list
            // lacks, are kept. Pause moves from fourth place in the All list to last.
            SEMIdea_Batch = new List<SqlColumn>()
            {
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.Targeturl,
            SEMIdeaEditor.Style,
            SEMIdeaEditor.ShowMode,
            SEMIdeaEditor.Pause,
            };

            // Holds five keyword columns. MatchType moves to second place and State is left out.
            // The closing brace shares a line with the last entry, which changes nothing in the
            // list.
            Keyword_Batch = new List<SqlColumn>()
            {
            KeywordEditor.Keyword,
            KeywordEditor.MatchType,
            KeywordEditor.Price,
            KeywordEditor.DestinationUrl,
             KeywordEditor.Pause };

            // Holds only PlanName, unlike the other batch lists, which keep several columns. Its
            // content matches Plan_Small.
            Plan_Batch = new List<SqlColumn>()
            {
            PlanEditor.PlanName
            };

            // The Basic lists for the core kinds start here. This one is again a separate
            // one-entry list holding AccountName.
            Account_Basic = new List<SqlColumn>()
            {
            Account.AccountName,
            };

            // Holds the three group columns in All-list order: GroupName, Pause, Budget.
            Group_Basic = new List<SqlColumn>()
            {
            GroupEditor.GroupName,
            GroupEditor.Pause,
            GroupEditor.Budget,
            };

            // Holds the first six columns of SEMIdea_All in the same order, without Style and
            // ShowMode.
            SEMIdea_Basic = new List<SqlColumn>()
            {
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            SEMIdeaEditor.State,
            SEMIdeaEditor.Pause,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.Targeturl,
            };

            // Holds the same six columns in the same order as Keyword_All, so the basic and full
            // keyword exports select identical columns.
            Keyword_Basic = new List<SqlColumn>()
            {
            KeywordEditor.Keyword,
            KeywordEditor.State,
            KeywordEditor.Pause,
            KeywordEditor.Price,
            KeywordEditor.DestinationUrl,
            KeywordEditor.MatchType,
            };

            // Holds five plan columns. The first four follow Plan_All's order. The fifth, Type,
            // appears in no other list in this class.
            Plan_Basic = new List<SqlColumn>()
            {
            PlanEditor.PlanName,
            PlanEditor.State,
            PlanEditor.Pause,
            PlanEditor.Budget,
            PlanEditor.Type,
            };

            // Each senior style's Basic list follows from here. This one is
            // SEMSeniorAndroidDetailEditor_All without its three status columns: eighteen entries
            // in the same order.
            SEMSeniorAndroidDetailEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorAndroidDetailEditor.Title,
            SEMSeniorAndroidDetailEditor.Showurl,
            SEMSeniorAndroidDetailEditor.Targeturl,
            SEMSeniorAndroidDetailEditor.Appdesc,
            SEMSeniorAndroidDetailEditor.Apptag1,
            SEMSeniorAndroidDetailEditor.Apptag2,
            SEMSeniorAndroidDetailEditor.Applongdesc,
            SEMSeniorAndroidDetailEditor.Appid,
            SEMSeniorAndroidDetailEditor.Channelid,
            SEMSeniorAndroidDetailEditor.Appname,
            SEMSeniorAndroidDetailEditor.Packagename,
            SEMSeniorAndroidDetailEditor.Apppic,
            SEMSeniorAndroidDetailEditor.Appdownloadurl,
            SEMSeniorAndroidDetailEditor.Appdetailurl,
            SEMSeniorAndroidDetailEditor.Appversionname,
            SEMSeniorAndroidDetailEditor.Appdeveloper,
            SEMSeniorAndroidDetailEditor.Appprivacy,
            SEMSeniorAndroidDetailEditor.Apppermission,
            };

            // Holds SEMSeniorAndroidEditor_All without the status columns: fourteen entries in the
            // same order, with AppDesc capitalized as in that list.
            SEMSeniorAndroidEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorAndroidEditor.Title,
            SEMSeniorAndroidEditor.AppDesc,
            SEMSeniorAndroidEditor.Showurl,
            SEMSeniorAndroidEditor.Targeturl,
            SEMSeniorAndroidEditor.Appid,
            SEMSeniorAndroidEditor.Channelid,
            SEMSeniorAndroidEditor.Appname,
            SEMSeniorAndroidEditor.Apppic,
            SEMSeniorAndroidEditor.Appdownloadurl,
            SEMSeniorAndroidEditor.Appversionname,
            SEMSeniorAndroidEditor.Appdeveloper,
            SEMSeniorAndroidEditor.Appprivacy,
            SEMSeniorAndroidEditor.Apppermission,
            SEMSeniorAndroidEditor.Packagename,
            };

            // Holds ten text and link columns. The two picture columns and the status columns of
            // the All list are left out.
            SEMSeniorArticleDetailsEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorArticleDetailsEditor.Title,
            SEMSeniorArticleDetailsEditor.Desctext,
            SEMSeniorArticleDetailsEditor.Showurl,
            SEMSeniorArticleDetailsEditor.Targeturl,
            SEMSeniorArticleDetailsEditor.Subtitleh1_1,
            SEMSeniorArticleDetailsEditor.Subdesch1_1,
            SEMSeniorArticleDetailsEditor.Subpathurl_1,
            SEMSeniorArticleDetailsEditor.Subtitleh1_2,
            SEMSeniorArticleDetailsEditor.Subdesch1_2,
            SEMSeniorArticleDetailsEditor.Subpathurl_2,
            };

            // Holds only the four headline columns. The pictures, EditorTag and status columns of
            // the All list are all left out.
            SEMSeniorAtlasEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorAtlasEditor.Title,
            SEMSeniorAtlasEditor.Desctext,
            SEMSeniorAtlasEditor.Showurl,
            SEMSeniorAtlasEditor.Targeturl,
            };

            // Holds twelve columns: the All list without Pic1img, Pic2img and the status columns.
            SEMSeniorCardEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorCardEditor.Title,
            SEMSeniorCardEditor.Desctext,
            SEMSeniorCardEditor.Showurl,
            SEMSeniorCardEditor.Targeturl,
            SEMSeniorCardEditor.Subtitleh1_1,
            SEMSeniorCardEditor.Subpathtext_1,
            SEMSeniorCardEditor.Subpriceh1_1,
            SEMSeniorCardEditor.Subpathurl_1,
            SEMSeniorCardEditor.Subtitleh1_2,
            SEMSeniorCardEditor.Subpathtext_2,
            SEMSeniorCardEditor.Subpriceh1_2,
            SEMSeniorCardEditor.Subpathurl_2,
            };

            // Holds seventeen columns. It opens with Title because the two leading picture columns
            // of the All list are dropped, along with the status columns.
            SEMSeniorCardSubChainEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorCardSubChainEditor.Title,
            SEMSeniorCardSubChainEditor.Showurl,
            SEMSeniorCardSubChainEditor.Targeturl,
            SEMSeniorCardSubChainEditor.Subtitleh1_1,
            SEMSeniorCardSubChainEditor.H1Tag1,
            SEMSeniorCardSubChainEditor.H1Tag2,
            SEMSeniorCardSubChainEditor.Subpathtext1_1,
            SEMSeniorCardSubChainEditor.Subpathtext1_2,
            SEMSeniorCardSubChainEditor.Subpriceh1_1,
            SEMSeniorCardSubChainEditor.Subpathurl_1,
            SEMSeniorCardSubChainEditor.Subtitleh1_2,
            SEMSeniorCardSubChainEditor.H2Tag1,
            SEMSeniorCardSubChainEditor.H2Tag2,
            SEMSeniorCardSubChainEditor.Subpathtext2_1,
            SEMSeniorCardSubChainEditor.Subpathtext2_2,
            SEMSeniorCardSubChainEditor.Subpriceh1_2,
            SEMSeniorCardSubChainEditor.Subpathurl_2,
            };

            // Holds eight columns: the headline columns and the two path text and link pairs,
            // without Picimg or status columns.
            SEMSeniorGeminichainEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorGeminichainEditor.Title,
            SEMSeniorGeminichainEditor.Desctext,
            SEMSeniorGeminichainEditor.Showurl,
            SEMSeniorGeminichainEditor.Targeturl,
            SEMSeniorGeminichainEditor.Subpathtext_1,
            SEMSeniorGeminichainEditor.Subpathurl_1,
            SEMSeniorGeminichainEditor.Subpathtext_2,
            SEMSeniorGeminichainEditor.Subpathurl_2,
            };

            // Holds twenty-five columns: the same three heading blocks as the All list, without
            // Picimg and the status columns. It is still the longest Basic list here.
            SEMSeniorGoldenzoneEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorGoldenzoneEditor.Title,
            SEMSeniorGoldenzoneEditor.Desctext,
            SEMSeniorGoldenzoneEditor.Showurl,
            SEMSeniorGoldenzoneEditor.Targeturl,
            SEMSeniorGoldenzoneEditor.H1_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
            SEMSeniorGoldenzoneEditor.H1_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
            SEMSeniorGoldenzoneEditor.H1_3,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
            SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
            SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
            };

            // Holds nine columns: the All list without Picimg and the status columns, ending at
            // Subpathurl_1.
            SEMSeniorGoodsHologramEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorGoodsHologramEditor.Title,
            SEMSeniorGoodsHologramEditor.Showurl,
            SEMSeniorGoodsHologramEditor.Targeturl,
            SEMSeniorGoodsHologramEditor.Priceh1,
            SEMSeniorGoodsHologramEditor.Attribute2h1,
            SEMSeniorGoodsHologramEditor.Attribute2subpathtext,
            SEMSeniorGoodsHologramEditor.Attribute3h1,
            SEMSeniorGoodsHologramEditor.Attribute3subpathtext,
            SEMSeniorGoodsHologramEditor.Subpathurl_1,
            };

            // Holds nineteen columns: the tag headings first, then the three text blocks, without
            // Picimg or status columns.
            SEMSeniorHotspotEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorHotspotEditor.Title,
            SEMSeniorHotspotEditor.Desctext,
            SEMSeniorHotspotEditor.Showurl,
            SEMSeniorHotspotEditor.Targeturl,
            SEMSeniorHotspotEditor.Tag1h1,
            SEMSeniorHotspotEditor.Tag2h1,
            SEMSeniorHotspotEditor.Tag3h1,
            SEMSeniorHotspotEditor.Subpathtext_1_1,
            SEMSeniorHotspotEditor.Subpathtext_1_2,
            SEMSeniorHotspotEditor.Subpathtext_1_3,
            SEMSeniorHotspotEditor.Subpathurl_1,
            SEMSeniorHotspotEditor.Subpathtext_2_1,
            SEMSeniorHotspotEditor.Subpathtext_2_2,
            SEMSeniorHotspotEditor.Subpathtext_2_3,
            SEMSeniorHotspotEditor.Subpathurl_2,
            SEMSeniorHotspotEditor.Subpathtext_3_1,
            SEMSeniorHotspotEditor.Subpathtext_3_2,
            SEMSeniorHotspotEditor.Subpathtext_3_3,
            SEMSeniorHotspotEditor.Subpathurl_3,
            };

            // Holds the five content columns, with DescText, ShowUrl and TargetUrl capitalized as
            // in the All list.
            SEMSeniorHunterEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            SEMSeniorHunterEditor.H11,
            };

            // Holds nine columns, with Image still first. Only the status columns are removed from
            // the All list.
            SEMSeniorImgLinkEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorImgLinkEditor.Image,
            SEMSeniorImgLinkEditor.Title,
            SEMSeniorImgLinkEditor.Desc,
            SEMSeniorImgLinkEditor.Showurl,
            SEMSeniorImgLinkEditor.Targeturl,
            SEMSeniorImgLinkEditor.SubChain1,
            SEMSeniorImgLinkEditor.Targeturl1,
            SEMSeniorImgLinkEditor.SubChain2,
            SEMSeniorImgLinkEditor.Targeturl2,
            };

            // Holds six columns: Title, Showurl, Targeturl, Desctext, Telphone and IdeaId. IdeaId
            // is not in the All list and Picimg is dropped, so this list is neither a prefix nor a
            // subset of it.
            SEMSeniorIndustrySeniorEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorIndustrySeniorEditor.Title,
            SEMSeniorIndustrySeniorEditor.Showurl,
            SEMSeniorIndustrySeniorEditor.Targeturl,
            SEMSeniorIndustrySeniorEditor.Desctext,
            SEMSeniorIndustrySeniorEditor.Telphone,
            SEMSeniorIndustrySeniorEditor.IdeaId,
            };

            // Holds the first eight columns of the iOS app All list, ending at Appdownloadurl.
            // MaterialLibRelations is left out.
            SEMSeniorIosAppEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorIosAppEditor.Title,
            SEMSeniorIosAppEditor.Showurl,
            SEMSeniorIosAppEditor.Targeturl,
            SEMSeniorIosAppEditor.Appdesc,
            SEMSeniorIosAppEditor.Appid,
            SEMSeniorIosAppEditor.Appname,
            SEMSeniorIosAppEditor.Apppic,
            SEMSeniorIosAppEditor.Appdownloadurl,
            };

            // Holds the first eleven columns of the iOS detail All list, ending at Appdownloadurl.
            // MaterialLibRelations is left out.
            SEMSeniorIosDetailEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorIosDetailEditor.Title,
            SEMSeniorIosDetailEditor.Showurl,
            SEMSeniorIosDetailEditor.Targeturl,
            SEMSeniorIosDetailEditor.Appdesc,
            SEMSeniorIosDetailEditor.Apptag1,
            SEMSeniorIosDetailEditor.Apptag2,
            SEMSeniorIosDetailEditor.Applongdesc,
            SEMSeniorIosDetailEditor.Appid,
            SEMSeniorIosDetailEditor.Appname,
            SEMSeniorIosDetailEditor.Apppic,
            SEMSeniorIosDetailEditor.Appdownloadurl,
            };

            // Holds eighteen columns: the All list without the status columns, with Subpathh1_3
            // still last.
            SEMSeniorNavigationSupremeEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorNavigationSupremeEditor.Title,
            SEMSeniorNavigationSupremeEditor.Desctext,
            SEMSeniorNavigationSupremeEditor.Showurl,
            SEMSeniorNavigationSupremeEditor.Targeturl,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
            SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
            SEMSeniorNavigationSupremeEditor.Subpathurl_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
            SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
            SEMSeniorNavigationSupremeEditor.Subpathurl_2,
            SEMSeniorNavigationSupremeEditor.Subpathh1_3,
            };

            // Holds ten columns: the All list without the status columns, with the three heading
            // and link pairs kept.
            SEMSeniorNebulaBannerEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorNebulaBannerEditor.Title,
            SEMSeniorNebulaBannerEditor.Showurl,
            SEMSeniorNebulaBannerEditor.Targeturl,
            SEMSeniorNebulaBannerEditor.Desctext,
            SEMSeniorNebulaBannerEditor.Subpathh1_1,
            SEMSeniorNebulaBannerEditor.Subpathurl_1,
            SEMSeniorNebulaBannerEditor.Subpathh1_2,
            SEMSeniorNebulaBannerEditor.Subpathurl_2,
            SEMSeniorNebulaBannerEditor.Subpathh1_3,
            SEMSeniorNebulaBannerEditor.Subpathurl_3,
            };

            // Holds the four headline columns in the All list's order, with Desctext last.
            SEMSeniorPanoramaEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorPanoramaEditor.Title,
            SEMSeniorPanoramaEditor.Showurl,
            SEMSeniorPanoramaEditor.Targeturl,
            SEMSeniorPanoramaEditor.Desctext,
            };

            // Holds twelve columns: three heading, text and link blocks after the headline
            // columns.
            SEMSeniorPopularBoothEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorPopularBoothEditor.Title,
            SEMSeniorPopularBoothEditor.Showurl,
            SEMSeniorPopularBoothEditor.Targeturl,
            SEMSeniorPopularBoothEditor.Subpathh1_1,
            SEMSeniorPopularBoothEditor.Subpathtext_1,
            SEMSeniorPopularBoothEditor.Subpathurl_1,
            SEMSeniorPopularBoothEditor.Subpathh1_2,
            SEMSeniorPopularBoothEditor.Subpathtext_2,
            SEMSeniorPopularBoothEditor.Subpathurl_2,
            SEMSeniorPopularBoothEditor.Subpathh1_3,
            SEMSeniorPopularBoothEditor.Subpathtext_3,
            SEMSeniorPopularBoothEditor.Subpathurl_3,
            };

            // Holds eleven columns: the All list without the status columns, ending with
            // Subpathurl_1.
            SEMSeniorProductDetailsEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorProductDetailsEditor.Title,
            SEMSeniorProductDetailsEditor.Desctext,
            SEMSeniorProductDetailsEditor.Showurl,
            SEMSeniorProductDetailsEditor.Targeturl,
            SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,
            SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,
            SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,
            SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,
            SEMSeniorProductDetailsEditor.Subpathurl_1,
            };

            // Holds six columns: the All list without the status columns.
            SEMSeniorPTMixedEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorPTMixedEditor.Title,
            SEMSeniorPTMixedEditor.Desc1text,
            SEMSeniorPTMixedEditor.Desc2text,
            SEMSeniorPTMixedEditor.Desc3text,
            SEMSeniorPTMixedEditor.Showurl,
            SEMSeniorPTMixedEditor.Targeturl,
            };

            // Holds thirteen columns: the All list without the status columns.
            SEMSeniorServerBookEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorServerBookEditor.Title,
            SEMSeniorServerBookEditor.Showurl,
            SEMSeniorServerBookEditor.Targeturl,
            SEMSeniorServerBookEditor.Desctext,
            SEMSeniorServerBookEditor.Subpathh1_1,
            SEMSeniorServerBookEditor.Subpathh1_1_1,
            SEMSeniorServerBookEditor.Subpathurl_1,
            SEMSeniorServerBookEditor.Subpathh1_2,
            SEMSeniorServerBookEditor.Subpathh1_2_1,
            SEMSeniorServerBookEditor.Subpathurl_2,
            SEMSeniorServerBookEditor.Subpathh1_3,
            SEMSeniorServerBookEditor.Subpathh1_3_1,
            SEMSeniorServerBookEditor.Subpathurl_3,
            };

            // Holds thirteen columns: the All list without the status columns, with the
            // capitalized member names kept.
            SEMSeniorSubChainEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorSubChainEditor.Title,
            SEMSeniorSubChainEditor.DescText,
            SEMSeniorSubChainEditor.ShowUrl,
            SEMSeniorSubChainEditor.TargetUrl,
            SEMSeniorSubChainEditor.H11,
            SEMSeniorSubChainEditor.Text1,
            SEMSeniorSubChainEditor.Target1,
            SEMSeniorSubChainEditor.H21,
            SEMSeniorSubChainEditor.Text2,
            SEMSeniorSubChainEditor.Target2,
            SEMSeniorSubChainEditor.H31,
            SEMSeniorSubChainEditor.Text3,
            SEMSeniorSubChainEditor.Target3,
            };

            // Holds fourteen columns: the All list without the status columns, with Subpathh1_3
            // still last.
            SEMSeniorSupremeEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorSupremeEditor.Title,
            SEMSeniorSupremeEditor.Desctext,
            SEMSeniorSupremeEditor.Showurl,
            SEMSeniorSupremeEditor.Targeturl,
            SEMSeniorSupremeEditor.Subtitleh1_1,
            SEMSeniorSupremeEditor.Subtitleh1_2,
            SEMSeniorSupremeEditor.Subtitleh1_3,
            SEMSeniorSupremeEditor.Producttitleh1_1,
            SEMSeniorSupremeEditor.Productpriceh1_1,
            SEMSeniorSupremeEditor.Producturl_1,
            SEMSeniorSupremeEditor.Producttitleh1_2,
            SEMSeniorSupremeEditor.Productpriceh1_2,
            SEMSeniorSupremeEditor.Producturl_2,
            SEMSeniorSupremeEditor.Subpathh1_3,
            };

            // Holds seven columns: the headline columns and three subtitles.
            SEMSeniorTitleAtlasEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorTitleAtlasEditor.Title,
            SEMSeniorTitleAtlasEditor.Desctext,
            SEMSeniorTitleAtlasEditor.Showurl,
            SEMSeniorTitleAtlasEditor.Targeturl,
            SEMSeniorTitleAtlasEditor.Subtitleh1_1,
            SEMSeniorTitleAtlasEditor.Subtitleh1_2,
            SEMSeniorTitleAtlasEditor.Subtitleh1_3,
            };

            // Holds fifteen columns: the four subtitle, description and link blocks after the
            // headline columns.
            SEMSeniorWindowEditor_Basic = new List<SqlColumn>()
            {
            SEMSeniorWindowEditor.Title,
            SEMSeniorWindowEditor.Showurl,
            SEMSeniorWindowEditor.Targeturl,
            SEMSeniorWindowEditor.Subtitleh1_1,
            SEMSeniorWindowEditor.Subdesch1_1,
            SEMSeniorWindowEditor.Subpathurl_1,
            SEMSeniorWindowEditor.Subtitleh1_2,
            SEMSeniorWindowEditor.Subdesch1_2,
            SEMSeniorWindowEditor.Subpathurl_2,
            SEMSeniorWindowEditor.Subtitleh1_3,
            SEMSeniorWindowEditor.Subdesch1_3,
            SEMSeniorWindowEditor.Subpathurl_3,
            SEMSeniorWindowEditor.Subtitleh1_4,
            SEMSeniorWindowEditor.Subdesch1_4,
            SEMSeniorWindowEditor.Subpathurl_4,
            };

            // Holds thirteen columns, with the same SEMSenitor spelling as the All list: the three
            // tag blocks after the headline columns.
            SEMSenitorLabeltextEditor_Basic = new List<SqlColumn>()
            {
            SEMSenitorLabeltextEditor.Title,
            SEMSenitorLabeltextEditor.Desctext,
            SEMSenitorLabeltextEditor.Showurl,
            SEMSenitorLabeltextEditor.Targeturl,
            SEMSenitorLabeltextEditor.Tag1h1,
            SEMSenitorLabeltextEditor.Subpathtext_1,
            SEMSenitorLabeltextEditor.Subpathurl_1,
            SEMSenitorLabeltextEditor.Tag2h1,
            SEMSenitorLabeltextEditor.Subpathtext_2,
            SEMSenitorLabeltextEditor.Subpathurl_2,
            SEMSenitorLabeltextEditor.Tag3h1,
            SEMSenitorLabeltextEditor.Subpathtext_3,
            SEMSenitorLabeltextEditor.Subpathurl_3,
            };

            // Holds ten columns: the two tag blocks after the capitalized headline columns.
            SEMTagAbstractEditor_Basic = new List<SqlColumn>()
            {
            SEMTagAbstractEditor.Title,
            SEMTagAbstractEditor.DescText,
            SEMTagAbstractEditor.ShowUrl,
            SEMTagAbstractEditor.TargetUrl,
            SEMTagAbstractEditor.Tag1H1,
            SEMTagAbstractEditor.Text1,
            SEMTagAbstractEditor.TargetUrl1,
            SEMTagAbstractEditor.Tag2H1,
            SEMTagAbstractEditor.Text2,
            SEMTagAbstractEditor.TargetUrl2,
            };

            // The Small lists start here. Each keeps only one or two naming columns.
            Account_Small = new List<SqlColumn>()
            {
            Account.AccountName,
            };

            // Holds GroupName only.
            Group_Small = new List<SqlColumn>()
            {
            GroupEditor.GroupName,
            };

            // Holds Title and Desctext of SEMIdeaEditor, the first two columns of the idea All
            // list.
            SEMIdea_Small = new List<SqlColumn>()
            {
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            };

            // Holds two entries, Title and Showurl, taken from SEMSeniorAndroidDetailEditor rather
            // than SEMIdeaEditor. It is a second small idea list alongside SEMIdea_Small.
            SEMIdea1_Small = new List<SqlColumn>()
            {
            SEMSeniorAndroidDetailEditor.Title,
            SEMSeniorAndroidDetailEditor.Showurl,
            };

            // Holds Keyword only.
            Keyword_Small = new List<SqlColumn>()
            {
            KeywordEditor.Keyword,
            };

            // Holds PlanName only.
            Plan_Small = new List<SqlColumn>()
            {
            PlanEditor.PlanName,
            };

            // Holds five account report columns: Cost, Click, Display, CTR and CPC. Report_Full
            // below lists the same five in the same order, so the two exports select identical
            // columns.
            Report_Basic = new List<SqlColumn>()
            {
            AccountReportStatis.Cost,
            AccountReportStatis.Click,
            AccountReportStatis.Display,
            AccountReportStatis.CTR,
            AccountReportStatis.CPC,
            };
            // Holds the same five columns as Report_Basic. Each is its own List, so adding a
            // column to one does not affect the other.
            Report_Full = new List<SqlColumn>()
            {
            AccountReportStatis.Cost,
            AccountReportStatis.Click,
            AccountReportStatis.Display,
            AccountReportStatis.CTR,
            AccountReportStatis.CPC,
            };
            // The Excess lists each hold a single id column. This one keeps PlanId and no name
            // column.
            Plan_Excess = new List<SqlColumn>()
            {
            PlanEditor.PlanId,
            };

            // Holds GroupId only.
            Group_Excess = new List<SqlColumn>()
            {
            GroupEditor.GroupId,
            };

            // Holds KeywordId only.
            Keyword_Excess = new List<SqlColumn>()
            {
            KeywordEditor.KeywordId,
            };

            // Holds IdeaId from SEMIdeaEditor. The only other idea id column in this class is the
            // one in SEMSeniorIndustrySeniorEditor_Basic.
            Idea_Excess = new List<SqlColumn>()
            {
             SEMIdeaEditor.IdeaId,
            };
        }
    }
}
