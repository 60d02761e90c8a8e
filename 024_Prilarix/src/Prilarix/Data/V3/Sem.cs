using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The SEM database (Baidu, Sogou and 360 editors): one table class per table its callers name, each
    /// with the columns they read, written from the callers. Table() creates each column under its
    /// property's name (see Table.CreateUnassignedColumns). ReportTables and SEM.SEM name the same tables.
    /// </summary>
    public partial class Sem : Database
    {
        public const string db_name = "sem";

        /// <summary> The text of a switch column that is on (029 BCrownStyle.AddParameter reads MobileDestinationUrlIsCopyPc, lower-cased). </summary>
        public static class EnabledArray
        {
            // value chosen: a true flag as its text, lower-cased as the caller compares it
            public const string On = "true";
        }

        public static readonly Sem DataBase = new Sem();

        /// <summary>
        /// The key of the columns only Baidu accounts carry (the statistics tables tag them with it),
        /// numbered as the platform, as the other platform keys are (Baidufeed 9, Huichuan 8, Kuaishou 7).
        /// </summary>
        public static readonly DBKey Baidu = new DBKey(0);

        protected Sem() : base(db_name) { }

        /// <summary>
        /// One database per user and organisation (the space: the user's and the organisation's folder,
        /// as JWBackExport reads the file back), platform and account.
        /// </summary>
        public static DBIndex GetDBIndex(long userId, long groupId, int plat, long accId)
        {
            return DataBase.GetDBIndex(System.IO.Path.Combine(userId.ToString(), groupId.ToString()), plat, accId, false);
        }

        /// <summary> Version 1 creates every table. </summary>
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            return new Dictionary<int, Table[]> { { 1, GetTables().ToArray() } };
        }

        private static T AddTable<T>(T table) where T : Table => (T)DataBase.Add(table);

        public static Tables.Account Account { get; } = AddTable(new Tables.Account());
        public static Tables.AccountEditor AccountEditor { get; } = AddTable(new Tables.AccountEditor());
        public static Tables.AccountExtend AccountExtend { get; } = AddTable(new Tables.AccountExtend());
        public static Tables.AccountReport AccountReport { get; } = AddTable(new Tables.AccountReport());
        public static Tables.AccountReportAllConvertStatis AccountReportAllConvertStatis { get; } = AddTable(new Tables.AccountReportAllConvertStatis());
        public static Tables.AccountReportCityRegion AccountReportCityRegion { get; } = AddTable(new Tables.AccountReportCityRegion());
        public static Tables.AccountReportCityRegionStatis AccountReportCityRegionStatis { get; } = AddTable(new Tables.AccountReportCityRegionStatis());
        public static Tables.AccountReportConvert AccountReportConvert { get; } = AddTable(new Tables.AccountReportConvert());
        public static Tables.AccountReportConvertCityRegion AccountReportConvertCityRegion { get; } = AddTable(new Tables.AccountReportConvertCityRegion());
        public static Tables.AccountReportConvertCityRegionStatis AccountReportConvertCityRegionStatis { get; } = AddTable(new Tables.AccountReportConvertCityRegionStatis());
        public static Tables.AccountReportConvertHour AccountReportConvertHour { get; } = AddTable(new Tables.AccountReportConvertHour());
        public static Tables.AccountReportConvertHourStatis AccountReportConvertHourStatis { get; } = AddTable(new Tables.AccountReportConvertHourStatis());
        public static Tables.AccountReportConvertProvRegion AccountReportConvertProvRegion { get; } = AddTable(new Tables.AccountReportConvertProvRegion());
        public static Tables.AccountReportConvertProvRegionStatis AccountReportConvertProvRegionStatis { get; } = AddTable(new Tables.AccountReportConvertProvRegionStatis());
        public static Tables.AccountReportConvertStatis AccountReportConvertStatis { get; } = AddTable(new Tables.AccountReportConvertStatis());
        public static Tables.AccountReportHour AccountReportHour { get; } = AddTable(new Tables.AccountReportHour());
        public static Tables.AccountReportProvRegion AccountReportProvRegion { get; } = AddTable(new Tables.AccountReportProvRegion());
        public static Tables.AdgroupList AdgroupList { get; } = AddTable(new Tables.AdgroupList());
        public static Tables.AdvancedStylesList AdvancedStylesList { get; } = AddTable(new Tables.AdvancedStylesList());
        public static Tables.Android Android { get; } = AddTable(new Tables.Android());
        public static Tables.AndroidEditor AndroidEditor { get; } = AddTable(new Tables.AndroidEditor());
        public static Tables.BaiduProductElementElementList BaiduProductElementElementList { get; } = AddTable(new Tables.BaiduProductElementElementList());
        public static Tables.BaiduProductOffer BaiduProductOffer { get; } = AddTable(new Tables.BaiduProductOffer());
        public static Tables.BaiduVideoGoalListNew BaiduVideoGoalListNew { get; } = AddTable(new Tables.BaiduVideoGoalListNew());
        public static Tables.BaiduVideoInlineArray BaiduVideoInlineArray { get; } = AddTable(new Tables.BaiduVideoInlineArray());
        public static Tables.BaiduVideoList BaiduVideoList { get; } = AddTable(new Tables.BaiduVideoList());
        public static Tables.BrokerageKeyword BrokerageKeyword { get; } = AddTable(new Tables.BrokerageKeyword());
        public static Tables.ConvertCustomReport ConvertCustomReport { get; } = AddTable(new Tables.ConvertCustomReport());
        public static Tables.ConvertCustomReportPlanCityBase ConvertCustomReportPlanCityBase { get; } = AddTable(new Tables.ConvertCustomReportPlanCityBase());
        public static Tables.ConvertCustomReportPlanHourBase ConvertCustomReportPlanHourBase { get; } = AddTable(new Tables.ConvertCustomReportPlanHourBase());
        public static Tables.ConvertReport ConvertReport { get; } = AddTable(new Tables.ConvertReport());
        public static Tables.ConvertReportAccountCityRegion ConvertReportAccountCityRegion { get; } = AddTable(new Tables.ConvertReportAccountCityRegion());
        public static Tables.ConvertReportAccountHour ConvertReportAccountHour { get; } = AddTable(new Tables.ConvertReportAccountHour());
        public static Tables.ConvertReportPlanCityBase ConvertReportPlanCityBase { get; } = AddTable(new Tables.ConvertReportPlanCityBase());
        public static Tables.ConvertReportPlanCityRegion ConvertReportPlanCityRegion { get; } = AddTable(new Tables.ConvertReportPlanCityRegion());
        public static Tables.ConvertReportPlanHour ConvertReportPlanHour { get; } = AddTable(new Tables.ConvertReportPlanHour());
        public static Tables.ConvertReportPlanHourBase ConvertReportPlanHourBase { get; } = AddTable(new Tables.ConvertReportPlanHourBase());
        public static Tables.CrownCommonKey CrownCommonKey { get; } = AddTable(new Tables.CrownCommonKey());
        public static Tables.CrownCommonKeyEditor CrownCommonKeyEditor { get; } = AddTable(new Tables.CrownCommonKeyEditor());
        public static Tables.CrownList CrownList { get; } = AddTable(new Tables.CrownList());
        public static Tables.CrownListEditor CrownListEditor { get; } = AddTable(new Tables.CrownListEditor());
        public static Tables.CrownStyle CrownStyle { get; } = AddTable(new Tables.CrownStyle());
        public static Tables.CrownStyleEditor CrownStyleEditor { get; } = AddTable(new Tables.CrownStyleEditor());
        public static Tables.DisplayProductElementElementList DisplayProductElementElementList { get; } = AddTable(new Tables.DisplayProductElementElementList());
        public static Tables.DisplayVideoList DisplayVideoList { get; } = AddTable(new Tables.DisplayVideoList());
        public static Tables.FcTransTrace FcTransTrace { get; } = AddTable(new Tables.FcTransTrace());
        public static Tables.FengwuGuides FengwuGuides { get; } = AddTable(new Tables.FengwuGuides());
        public static Tables.FengwuGuidesEditor FengwuGuidesEditor { get; } = AddTable(new Tables.FengwuGuidesEditor());
        public static Tables.FengwuGuidesEditor_Mobile FengwuGuidesEditor_Mobile { get; } = AddTable(new Tables.FengwuGuidesEditor_Mobile());
        public static Tables.FengwuGuides_Mobile FengwuGuides_Mobile { get; } = AddTable(new Tables.FengwuGuides_Mobile());
        public static Tables.FengwuLinks FengwuLinks { get; } = AddTable(new Tables.FengwuLinks());
        public static Tables.FengwuLinksEditor FengwuLinksEditor { get; } = AddTable(new Tables.FengwuLinksEditor());
        public static Tables.FengwuLinksEditor_Mobile FengwuLinksEditor_Mobile { get; } = AddTable(new Tables.FengwuLinksEditor_Mobile());
        public static Tables.FengwuLinks_Mobile FengwuLinks_Mobile { get; } = AddTable(new Tables.FengwuLinks_Mobile());
        public static Tables.FengwuList FengwuList { get; } = AddTable(new Tables.FengwuList());
        public static Tables.FengwuLists FengwuLists { get; } = AddTable(new Tables.FengwuLists());
        public static Tables.FengwuListsEditor FengwuListsEditor { get; } = AddTable(new Tables.FengwuListsEditor());
        public static Tables.FengwuReport FengwuReport { get; } = AddTable(new Tables.FengwuReport());
        public static Tables.FengwuShortGuides FengwuShortGuides { get; } = AddTable(new Tables.FengwuShortGuides());
        public static Tables.FengwuShortGuidesEditor FengwuShortGuidesEditor { get; } = AddTable(new Tables.FengwuShortGuidesEditor());
        public static Tables.FengwuSublinks FengwuSublinks { get; } = AddTable(new Tables.FengwuSublinks());
        public static Tables.FengwuSublinksEditor FengwuSublinksEditor { get; } = AddTable(new Tables.FengwuSublinksEditor());
        public static Tables.FengwuSublinksEditor_Mobile FengwuSublinksEditor_Mobile { get; } = AddTable(new Tables.FengwuSublinksEditor_Mobile());
        public static Tables.FengwuSublinks_Mobile FengwuSublinks_Mobile { get; } = AddTable(new Tables.FengwuSublinks_Mobile());
        public static Tables.FengwuWindow FengwuWindow { get; } = AddTable(new Tables.FengwuWindow());
        public static Tables.FengwuWindowEditor FengwuWindowEditor { get; } = AddTable(new Tables.FengwuWindowEditor());
        public static Tables.FengwuWindowEditor_Mobile FengwuWindowEditor_Mobile { get; } = AddTable(new Tables.FengwuWindowEditor_Mobile());
        public static Tables.FengwuWindow_Mobile FengwuWindow_Mobile { get; } = AddTable(new Tables.FengwuWindow_Mobile());
        public static Tables.Group Group { get; } = AddTable(new Tables.Group());
        public static Tables.GroupEditor GroupEditor { get; } = AddTable(new Tables.GroupEditor());
        public static Tables.GroupList GroupList { get; } = AddTable(new Tables.GroupList());
        public static Tables.GroupReport GroupReport { get; } = AddTable(new Tables.GroupReport());
        public static Tables.GroupReportAllConvertStatis GroupReportAllConvertStatis { get; } = AddTable(new Tables.GroupReportAllConvertStatis());
        public static Tables.GroupReportCityRegion GroupReportCityRegion { get; } = AddTable(new Tables.GroupReportCityRegion());
        public static Tables.GroupReportConvert GroupReportConvert { get; } = AddTable(new Tables.GroupReportConvert());
        public static Tables.GroupReportConvertStatis GroupReportConvertStatis { get; } = AddTable(new Tables.GroupReportConvertStatis());
        public static Tables.GroupReportProvRegion GroupReportProvRegion { get; } = AddTable(new Tables.GroupReportProvRegion());
        public static Tables.Highlight Highlight { get; } = AddTable(new Tables.Highlight());
        public static Tables.HighlightEditor HighlightEditor { get; } = AddTable(new Tables.HighlightEditor());
        public static Tables.Href Href { get; } = AddTable(new Tables.Href());
        // The creative history 029 BIdea.Paste keeps a restored creative's editor row in (TblName.L_IDEAHISTORY).
        public static Tables.HistoryIdeaList HistoryIdeaList { get; } = AddTable(new Tables.HistoryIdeaList());
        public static Tables.Idea Idea { get; } = AddTable(new Tables.Idea());
        public static Tables.IdeaDescList IdeaDescList { get; } = AddTable(new Tables.IdeaDescList());
        public static Tables.IdeaEditor IdeaEditor { get; } = AddTable(new Tables.IdeaEditor());
        public static Tables.IdeaList IdeaList { get; } = AddTable(new Tables.IdeaList());
        public static Tables.IdeaRecommend IdeaRecommend { get; } = AddTable(new Tables.IdeaRecommend());
        public static Tables.IdeaRecommendMateria IdeaRecommendMateria { get; } = AddTable(new Tables.IdeaRecommendMateria());
        public static Tables.IdeaRecommendMateriaList IdeaRecommendMateriaList { get; } = AddTable(new Tables.IdeaRecommendMateriaList());
        public static Tables.IdeaReport IdeaReport { get; } = AddTable(new Tables.IdeaReport());
        public static Tables.IdeaReportAllConvertStatis IdeaReportAllConvertStatis { get; } = AddTable(new Tables.IdeaReportAllConvertStatis());
        public static Tables.IdeaReportConvert IdeaReportConvert { get; } = AddTable(new Tables.IdeaReportConvert());
        public static Tables.IdeaReportConvertStatis IdeaReportConvertStatis { get; } = AddTable(new Tables.IdeaReportConvertStatis());
        public static Tables.Image Image { get; } = AddTable(new Tables.Image());
        public static Tables.ImageInfoList ImageInfoList { get; } = AddTable(new Tables.ImageInfoList());
        public static Tables.ImageSegment ImageSegment { get; } = AddTable(new Tables.ImageSegment());
        public static Tables.ImageSegmentEditor ImageSegmentEditor { get; } = AddTable(new Tables.ImageSegmentEditor());
        public static Tables.ImageSegmentList ImageSegmentList { get; } = AddTable(new Tables.ImageSegmentList());
        public static Tables.ImagesMd5 ImagesMd5 { get; } = AddTable(new Tables.ImagesMd5());
        public static Tables.IndustryUrl IndustryUrl { get; } = AddTable(new Tables.IndustryUrl());
        public static Tables.IndustryUrlEditor IndustryUrlEditor { get; } = AddTable(new Tables.IndustryUrlEditor());
        public static Tables.IndustryUrlList IndustryUrlList { get; } = AddTable(new Tables.IndustryUrlList());
        public static Tables.Ios Ios { get; } = AddTable(new Tables.Ios());
        public static Tables.IosEditor IosEditor { get; } = AddTable(new Tables.IosEditor());
        public static Tables.Jw_day Jw_day { get; } = AddTable(new Tables.Jw_day());
        public static Tables.Keyword Keyword { get; } = AddTable(new Tables.Keyword());
        public static Tables.KeywordArchiveList KeywordArchiveList { get; } = AddTable(new Tables.KeywordArchiveList());
        public static Tables.KeywordEditor KeywordEditor { get; } = AddTable(new Tables.KeywordEditor());
        public static Tables.KeywordEditorLogShadow KeywordEditorLogShadow { get; } = AddTable(new Tables.KeywordEditorLogShadow());
        // The keyword index columns 027 BKeyword.mAllColumn reads (Pind, IeIndex).
        public static Tables.KeywordLibrary KeywordLibrary { get; } = AddTable(new Tables.KeywordLibrary());
        public static Tables.KeywordList KeywordList { get; } = AddTable(new Tables.KeywordList());
        public static Tables.KeywordReport KeywordReport { get; } = AddTable(new Tables.KeywordReport());
        public static Tables.KeywordReportAllConvertStatis KeywordReportAllConvertStatis { get; } = AddTable(new Tables.KeywordReportAllConvertStatis());
        public static Tables.KeywordReportConvert KeywordReportConvert { get; } = AddTable(new Tables.KeywordReportConvert());
        public static Tables.KeywordReportConvertStatis KeywordReportConvertStatis { get; } = AddTable(new Tables.KeywordReportConvertStatis());
        public static Tables.KeywordReportHour KeywordReportHour { get; } = AddTable(new Tables.KeywordReportHour());
        public static Tables.KeywordUrlList KeywordUrlList { get; } = AddTable(new Tables.KeywordUrlList());
        public static Tables.LandingPageReport LandingPageReport { get; } = AddTable(new Tables.LandingPageReport());
        public static Tables.LandingPageReportPlanCityBase LandingPageReportPlanCityBase { get; } = AddTable(new Tables.LandingPageReportPlanCityBase());
        public static Tables.LandingPageReportPlanHourBase LandingPageReportPlanHourBase { get; } = AddTable(new Tables.LandingPageReportPlanHourBase());
        public static Tables.Ocpc Ocpc { get; } = AddTable(new Tables.Ocpc());
        public static Tables.OcpcEditor OcpcEditor { get; } = AddTable(new Tables.OcpcEditor());
        public static Tables.OcpcList OcpcList { get; } = AddTable(new Tables.OcpcList());
        public static Tables.OcpcReport OcpcReport { get; } = AddTable(new Tables.OcpcReport());
        public static Tables.OcpcReportStatis OcpcReportStatis { get; } = AddTable(new Tables.OcpcReportStatis());
        public static Tables.Ocpcs Ocpcs { get; } = AddTable(new Tables.Ocpcs());
        public static Tables.OcpcsEditor OcpcsEditor { get; } = AddTable(new Tables.OcpcsEditor());
        public static Tables.OcpcsList OcpcsList { get; } = AddTable(new Tables.OcpcsList());
        public static Tables.OcpcsReport OcpcsReport { get; } = AddTable(new Tables.OcpcsReport());
        public static Tables.Phone Phone { get; } = AddTable(new Tables.Phone());
        public static Tables.PhoneEditor PhoneEditor { get; } = AddTable(new Tables.PhoneEditor());
        public static Tables.Picture Picture { get; } = AddTable(new Tables.Picture());
        public static Tables.PictureList PictureList { get; } = AddTable(new Tables.PictureList());
        public static Tables.PictureTags PictureTags { get; } = AddTable(new Tables.PictureTags());
        public static Tables.PictureVelsalix PictureVelsalix { get; } = AddTable(new Tables.PictureVelsalix());
        public static Tables.Plan Plan { get; } = AddTable(new Tables.Plan());
        public static Tables.PlanEditor PlanEditor { get; } = AddTable(new Tables.PlanEditor());
        public static Tables.PlanList PlanList { get; } = AddTable(new Tables.PlanList());
        public static Tables.PlanReport PlanReport { get; } = AddTable(new Tables.PlanReport());
        public static Tables.PlanReportAllConvertStatis PlanReportAllConvertStatis { get; } = AddTable(new Tables.PlanReportAllConvertStatis());
        public static Tables.PlanReportCityRegion PlanReportCityRegion { get; } = AddTable(new Tables.PlanReportCityRegion());
        public static Tables.PlanReportConvert PlanReportConvert { get; } = AddTable(new Tables.PlanReportConvert());
        public static Tables.PlanReportConvertCityRegion PlanReportConvertCityRegion { get; } = AddTable(new Tables.PlanReportConvertCityRegion());
        public static Tables.PlanReportConvertCityRegionStatis PlanReportConvertCityRegionStatis { get; } = AddTable(new Tables.PlanReportConvertCityRegionStatis());
        public static Tables.PlanReportConvertHour PlanReportConvertHour { get; } = AddTable(new Tables.PlanReportConvertHour());
        public static Tables.PlanReportConvertHourStatis PlanReportConvertHourStatis { get; } = AddTable(new Tables.PlanReportConvertHourStatis());
        public static Tables.PlanReportConvertProvRegion PlanReportConvertProvRegion { get; } = AddTable(new Tables.PlanReportConvertProvRegion());
        public static Tables.PlanReportConvertProvRegionStatis PlanReportConvertProvRegionStatis { get; } = AddTable(new Tables.PlanReportConvertProvRegionStatis());
        public static Tables.PlanReportConvertStatis PlanReportConvertStatis { get; } = AddTable(new Tables.PlanReportConvertStatis());
        public static Tables.PlanReportHour PlanReportHour { get; } = AddTable(new Tables.PlanReportHour());
        public static Tables.PlanReportProvRegion PlanReportProvRegion { get; } = AddTable(new Tables.PlanReportProvRegion());
        public static Tables.SearchwordList SearchwordList { get; } = AddTable(new Tables.SearchwordList());
        public static Tables.SearchwordReport SearchwordReport { get; } = AddTable(new Tables.SearchwordReport());
        public static Tables.SearchwordReportAllConvertStatis SearchwordReportAllConvertStatis { get; } = AddTable(new Tables.SearchwordReportAllConvertStatis());
        public static Tables.SearchwordReportConvert SearchwordReportConvert { get; } = AddTable(new Tables.SearchwordReportConvert());
        public static Tables.SearchwordReportSup SearchwordReportSup { get; } = AddTable(new Tables.SearchwordReportSup());
        public static Tables.SeniorCss SeniorCss { get; } = AddTable(new Tables.SeniorCss());
        public static Tables.SeniorCssEditor SeniorCssEditor { get; } = AddTable(new Tables.SeniorCssEditor());
        public static Tables.SeniorHunter SeniorHunter { get; } = AddTable(new Tables.SeniorHunter());
        public static Tables.SeniorHunterEditor SeniorHunterEditor { get; } = AddTable(new Tables.SeniorHunterEditor());
        public static Tables.SeniorSubChain SeniorSubChain { get; } = AddTable(new Tables.SeniorSubChain());
        public static Tables.SeniorSubChainEditor SeniorSubChainEditor { get; } = AddTable(new Tables.SeniorSubChainEditor());
        public static Tables.SeniorTagAbstract SeniorTagAbstract { get; } = AddTable(new Tables.SeniorTagAbstract());
        public static Tables.SeniorTagAbstractEditor SeniorTagAbstractEditor { get; } = AddTable(new Tables.SeniorTagAbstractEditor());
        public static Tables.Sublink Sublink { get; } = AddTable(new Tables.Sublink());
        public static Tables.SublinkEditor SublinkEditor { get; } = AddTable(new Tables.SublinkEditor());
        public static Tables.Tabs Tabs { get; } = AddTable(new Tables.Tabs());
        public static Tables.TabsEditor TabsEditor { get; } = AddTable(new Tables.TabsEditor());
        public static Tables.TabsList TabsList { get; } = AddTable(new Tables.TabsList());
        public static Tables.Tag Tag { get; } = AddTable(new Tables.Tag());
        public static Tables.TaskDeleteEditor TaskDeleteEditor { get; } = AddTable(new Tables.TaskDeleteEditor());
        public static Tables.TemplateReport TemplateReport { get; } = AddTable(new Tables.TemplateReport());
        public static Tables.UserAccountReportIndex UserAccountReportIndex { get; } = AddTable(new Tables.UserAccountReportIndex());
        public static Tables.UUID UUID { get; } = AddTable(new Tables.UUID());

        /// <summary> The table classes; each takes its class's name as its table name. </summary>
        public static partial class Tables
        {
            public class Account : Table
            {
                public Column AccountId { get; } public Column AccountLevel { get; } public Column AccountName { get; }
                public Column AccountStatusFlags { get; } public Column Agency { get; } public Column AllowDevice { get; }
                public Column AllowMobileDomain { get; } public Column AppBudget { get; } public Column Balance { get; } public Column Budget { get; }
                public Column BudgetOfflineTime { get; } public Column BudgetType { get; } public Column Category { get; }
                public Column CompanyName { get; } public Column DynamicCreativeParam { get; } public Column Email { get; } public Column ExcludeIp { get; }
                public Column Industry1 { get; } public Column Industry2 { get; } public Column IsDynamicCreative { get; }
                public Column IsDynamicHotRedirect { get; } public Column IsDynamicTagSublink { get; } public Column IsDynamicTitle { get; }
                public Column IsMedical { get; } public Column MobileBalance { get; } public Column MvBudget { get; } public Column OpenDomains { get; }
                public Column Opt { get; } public Column Payment { get; } public Column PcBalance { get; } public Column PlatId { get; }
                public Column PlatType { get; } public Column RegDomain { get; } public Column RegionPriceFactor { get; }
                public Column RegionTarget { get; } public Column RegionType { get; } public Column Resources { get; } public Column Schema { get; }
                public Column StarLevel { get; } public Column Status { get; } public Column TotalCost { get; } public Column Type { get; }
                public Column UpdateTime { get; } public Column UserLevel { get; } public Column WeeklyBudget { get; } public Column account { get; }
            }
            public class AccountEditor : Table
            {
                public Column AccountId { get; } public Column AccountLevel { get; } public Column AccountName { get; } public Column Agency { get; }
                public Column AllowDevice { get; } public Column AllowMobileDomain { get; } public Column AppBudget { get; } public Column Balance { get; }
                public Column Budget { get; } public Column BudgetOfflineTime { get; } public Column BudgetType { get; } public Column Category { get; }
                public Column CompanyName { get; } public Column DynamicCreativeParam { get; } public Column Email { get; } public Column ExcludeIp { get; }
                public Column Industry1 { get; } public Column Industry2 { get; } public Column IsDynamicCreative { get; }
                public Column IsDynamicHotRedirect { get; } public Column IsDynamicTagSublink { get; } public Column IsDynamicTitle { get; }
                public Column IsMedical { get; } public Column MobileBalance { get; } public Column MvBudget { get; } public Column OpenDomains { get; }
                public Column Opt { get; } public Column Payment { get; } public Column PcBalance { get; } public Column PlatId { get; }
                public Column PlatType { get; } public Column RegDomain { get; } public Column RegionTarget { get; } public Column RegionType { get; }
                public Column Resources { get; } public Column StarLevel { get; } public Column Status { get; } public Column Tag { get; }
                public Column TotalCost { get; } public Column Type { get; } public Column UpdateTime { get; } public Column UserLevel { get; }
                public Column WeeklyBudget { get; }
            }
            public class AccountExtend : Table
            {
                public Column AccountDesc { get; } public Column AccountId { get; }
            }
            public class AccountReport : SEM.TableReport
            {
                public Column AccountId { get; } public Column PlatId { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class AccountReportCityRegion : SEM.TableReport
            {
                public Column AccountId { get; } public Column City { get; } public Column PlatId { get; } public Column Prov { get; }
                public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public partial class AccountReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column AccountId { get; }
            }
            public class AccountReportCityRegionStatis : SEM.TableReportStatis
            {
                public Column Prov { get; }
            }
            public class AccountReportConvert : SEM.TableReportConvert
            {
                public Column AccountId { get; } public Column PlatId { get; } public Column TotalDialogue { get; } public Column TotalDialogueCost { get; }
                public Column TotalGuest { get; } public Column TotalGuestCost { get; } public Column TotalLeave { get; } public Column TotalLeaveCost { get; }
            }
            public class AccountReportConvertCityRegion : Table
            {
                public Column AccountId { get; } public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; }
                public Column Cart { get; } public Column CartCost { get; } public Column City { get; } public Column ClickBtnWx { get; }
                public Column ClickBtnWxCost { get; } public Column ClickWx { get; } public Column ClickWxCost { get; } public Column Conv { get; }
                public Column ConvCost { get; } public Column CopyWx { get; } public Column CopyWxCost { get; } public Column Day { get; }
                public Column DeepConv { get; } public Column DeepConvCost { get; } public Column Device { get; } public Column Dialogue { get; }
                public Column DialogueCost { get; } public Column DialogueZx { get; } public Column DialogueZxCost { get; } public Column Download { get; }
                public Column DownloadCost { get; } public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; }
                public Column GuestCost { get; } public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; }
                public Column KfConv1Cost { get; } public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; }
                public Column KfConv3Cost { get; } public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; }
                public Column KfConv5Cost { get; } public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; }
                public Column LoginCost { get; } public Column Month { get; } public Column OpenWx { get; } public Column OpenWxCost { get; }
                public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; } public Column PaymentCost { get; }
                public Column Phone { get; } public Column PhoneCost { get; } public Column PlatId { get; } public Column Prov { get; }
                public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; }
                public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; }
                public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; }
                public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; } public Column Week { get; }
                public Column Year { get; }
            }
            public class AccountReportConvertCityRegionStatis : SEM.TableReportAllConvertStatis
            {
                public Column AccountId { get; } public Column City { get; } public Column Prov { get; }

                /// <summary> A region statistics table (DBKeyHelper.ReportStatis takes it by this type): rebuilt per province and city as RegionReportStatis does. </summary>
                public override SelectState ExecuteSelect(int device, System.DateTime dtStartDate, System.DateTime dtEndDate, DBIndex dBIndex)
                    => SelectState = SEM.RegionReportStatis.ExecuteSelect(this, device, dtStartDate, dtEndDate, dBIndex);
            }
            public class AccountReportConvertHour : Table
            {
                public Column AccountId { get; } public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; }
                public Column Cart { get; } public Column CartCost { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; }
                public Column ClickWx { get; } public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; }
                public Column CopyWx { get; } public Column CopyWxCost { get; } public Column Day { get; } public Column DeepConv { get; }
                public Column DeepConvCost { get; } public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; }
                public Column DialogueZx { get; } public Column DialogueZxCost { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column Hour { get; } public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; }
                public Column KfConv1Cost { get; } public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; }
                public Column KfConv3Cost { get; } public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; }
                public Column KfConv5Cost { get; } public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; }
                public Column LoginCost { get; } public Column Month { get; } public Column OpenWx { get; } public Column OpenWxCost { get; }
                public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; } public Column PaymentCost { get; }
                public Column Phone { get; } public Column PhoneCost { get; } public Column PlatId { get; } public Column Register { get; }
                public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; } public Column Signup { get; }
                public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; } public Column TConv1 { get; }
                public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; } public Column TConv3 { get; }
                public Column TConv3Cost { get; } public Column WSR { get; } public Column Week { get; } public Column Year { get; }
            }
            public class AccountReportConvertHourStatis : SEM.TableReportAllConvertStatis
            {
                public Column AccountId { get; }
            }
            public class AccountReportConvertProvRegion : SEM.TableReportConvert
            {
                public Column AccountId { get; } public Column PlatId { get; } public Column Prov { get; }
            }
            public class AccountReportConvertProvRegionStatis : Table
            {
                public Column AccountId { get; } public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; }
                public Column CPC { get; } public Column CPM { get; } public Column CTR { get; } public Column Cart { get; } public Column CartCost { get; }
                public Column Click { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Cost { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Display { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; }
                public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; }
                public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; }
                public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; }
                public Column OcpcAppConversionsDetail99 { get; } public Column OcpcConversionsDetail1 { get; }
                public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; } public Column OcpcConversionsDetail14 { get; }
                public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
                public Column OcpcConversionsDetail17Cost { get; } public Column OcpcConversionsDetail18 { get; }
                public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail19Cost { get; }
                public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; }
                public Column OcpcConversionsDetail26 { get; } public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; }
                public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; }
                public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
                public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; }
                public Column OcpcConversionsDetail3Cost { get; } public Column OcpcConversionsDetail4 { get; }
                public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; }
                public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail46 { get; } public Column OcpcConversionsDetail49 { get; }
                public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; } public Column OcpcConversionsDetail51 { get; }
                public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; } public Column OcpcConversionsDetail6 { get; }
                public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; } public Column OcpcConversionsDetail68 { get; }
                public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail78 { get; } public Column OcpcConversionsDetail8 { get; }
                public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; } public Column OpenWx { get; }
                public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; }
                public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; } public Column Register { get; }
                public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; } public Column Signup { get; }
                public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; } public Column TConv1 { get; }
                public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; } public Column TConv3 { get; }
                public Column TConv3Cost { get; } public Column WSR { get; }
            }
            public class AccountReportConvertStatis : SEM.TableReportConvertStatis
            {
                public Column AccountId { get; } public Column TotalDialogue { get; } public Column TotalDialogueCost { get; } public Column TotalGuest { get; }
                public Column TotalGuestCost { get; } public Column TotalLeave { get; } public Column TotalLeaveCost { get; }
            }
            public class AccountReportHour : SEM.TableReport
            {
                public Column AccountId { get; } public Column Hour { get; } public Column PlatId { get; } public Column ZxArticleClicks { get; }
                public Column ZxSiteClicks { get; }
            }
            public class AccountReportProvRegion : SEM.TableReport
            {
                public Column AccountId { get; } public Column PlatId { get; } public Column Prov { get; }
                public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class AdgroupList : Table
            {
                public Column DestinationUrl { get; } public Column DynamicMaxCost { get; } public Column GroupId { get; } public Column PlanId { get; }
            }
            public class AdvancedStylesList : Table
            {
                public Column ByDataSource { get; } public Column Device { get; } public Column FullTableName { get; } public Column GroupId { get; }
                public Column Id { get; } public Column MaterialIdMPara { get; } public Column MaterialIdPCPara { get; }
                public Column MobileDestinationUrl { get; } public Column MobileDisplayUrl { get; } public Column MobileJumpUrl { get; }
                public Column PcDestinationUrl { get; } public Column PcDisplayUrl { get; } public Column PcJumpUrl { get; } public Column PlanId { get; }
                public Column StatusStyle { get; } public Column TableAdvancedCreativeId { get; } public Column TableName { get; }
                public Column The { get; }
            }
            public class Android : Table
            {
                public Column AndroiddetailUrl { get; } public Column AndroiddownloadUrl { get; } public Column AppLibRelations { get; }
                public Column Appname { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; }
                public Column PackageName { get; } public Column PackageVersion { get; } public Column Pause { get; }
                public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column Status { get; }
                public Column UpdateTime { get; }
            }
            public class AndroidEditor : Table
            {
                public Column AndroiddetailUrl { get; } public Column AndroiddownloadUrl { get; } public Column AppLibRelations { get; } public Column Appname { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column PackageName { get; } public Column PackageVersion { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column Status { get; } public Column Tag { get; } public Column UpdateTime { get; }
            }
            public class BaiduProductElementElementList : Table
            {
                public Column IdeaId { get; }
            }
            public class BaiduProductOffer : Table
            {
                public Column IdeaId { get; }
            }
            public class BaiduVideoGoalListNew : Table
            {
                public Column IdeaId { get; } public Column ProductId { get; }
            }
            public class BaiduVideoInlineArray : Table
            {
                public Column IdeaId { get; }
            }
            public class BaiduVideoList : Table
            {
                public Column IdeaId { get; }
            }
            public class BrokerageKeyword : Table
            {
                public Column LocalStatus { get; } public Column RepeatStatus { get; } public Column Status { get; }
            }
            public class ConvertCustomReport : Table
            {
                public Column Day { get; } public Column DeepConv { get; } public Column Device { get; } public Column Dialogue { get; }
                public Column Fleave { get; } public Column Guest { get; } public Column IdeaId { get; } public Column InvalidConv { get; }
                public Column KeywordId { get; } public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; }
                public Column KfConv4 { get; } public Column KfConv5 { get; } public Column KfConv6 { get; } public Column Month { get; }
                public Column Searchword { get; } public Column TotalDialogue { get; } public Column TotalGuest { get; } public Column TotalLeave { get; }
                public Column Week { get; } public Column Year { get; }
                // Columns the 008 SEM report statistics (DataMethods) read; SearchWord is Searchword under the spelling they use.
                public Column CAR { get; } public Column DialogueCost { get; } public Column FleaveCost { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column TotalDialogueCost { get; } public Column TotalGuestCost { get; } public Column TotalLeaveCost { get; }
                public Column WSR { get; } public Column SearchWord => Searchword;
            }
            public class ConvertCustomReportPlanCityBase : Table
            {
                public Column City { get; } public Column Day { get; } public Column DeepConv { get; } public Column Device { get; }
                public Column Dialogue { get; } public Column Fleave { get; } public Column Guest { get; } public Column InvalidConv { get; }
                public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; } public Column KfConv4 { get; }
                public Column Month { get; } public Column PlanId { get; } public Column Prov { get; } public Column Week { get; }
                public Column Year { get; }
            }
            public class ConvertCustomReportPlanHourBase : Table
            {
                public Column Day { get; } public Column DeepConv { get; } public Column Device { get; } public Column Dialogue { get; }
                public Column Fleave { get; } public Column Guest { get; } public Column Hour { get; } public Column InvalidConv { get; }
                public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; } public Column KfConv4 { get; }
                public Column Month { get; } public Column PlanId { get; } public Column Week { get; } public Column Year { get; }
            }
            public class ConvertReport : Table
            {
                public Column Conv { get; } public Column Day { get; } public Column Device { get; } public Column IdeaId { get; }
                public Column KeywordId { get; } public Column Month { get; } public Column Searchword { get; } public Column Week { get; }
                public Column Year { get; }
                // Read by the 008 SEM report statistics (DataMethods); SearchWord is Searchword under the spelling they use.
                public Column ConvCost { get; } public Column SearchWord => Searchword;
            }
            public class ConvertReportAccountCityRegion : Table
            {
                public Column AccountId { get; } public Column Activity { get; } public Column Cart { get; } public Column City { get; }
                public Column ClickBtnWx { get; } public Column ClickWx { get; } public Column Conv { get; } public Column CopyWx { get; }
                public Column Day { get; } public Column DeepConv { get; } public Column Device { get; } public Column Dialogue { get; }
                public Column DialogueZx { get; } public Column Download { get; } public Column Fleave { get; } public Column Guest { get; }
                public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; }
                public Column KfConv4 { get; } public Column KfConv5 { get; } public Column KfConv6 { get; } public Column Login { get; }
                public Column Month { get; } public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; }
                public Column Phone { get; } public Column Prov { get; } public Column Register { get; } public Column ScanWx { get; }
                public Column Signup { get; } public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; }
                public Column TConv3 { get; } public Column Week { get; } public Column Year { get; }
            }
            public class ConvertReportAccountHour : Table
            {
                public Column AccountId { get; } public Column Activity { get; } public Column Cart { get; } public Column ClickBtnWx { get; }
                public Column ClickWx { get; } public Column Conv { get; } public Column CopyWx { get; } public Column Day { get; }
                public Column DeepConv { get; } public Column Device { get; } public Column Dialogue { get; } public Column DialogueZx { get; }
                public Column Download { get; } public Column Fleave { get; } public Column Guest { get; } public Column Hour { get; }
                public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; }
                public Column KfConv4 { get; } public Column KfConv5 { get; } public Column KfConv6 { get; } public Column Login { get; }
                public Column Month { get; } public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; }
                public Column Phone { get; } public Column Register { get; } public Column ScanWx { get; } public Column Signup { get; }
                public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; } public Column TConv3 { get; }
                public Column Week { get; } public Column Year { get; }
            }
            public class ConvertReportPlanCityBase : Table
            {
                public Column City { get; } public Column Conv { get; } public Column Day { get; } public Column Device { get; }
                public Column Month { get; } public Column PlanId { get; } public Column Prov { get; } public Column Week { get; }
                public Column Year { get; }
            }
            public class ConvertReportPlanCityRegion : Table
            {
                public Column Activity { get; } public Column Cart { get; } public Column City { get; } public Column ClickBtnWx { get; }
                public Column ClickWx { get; } public Column Conv { get; } public Column CopyWx { get; } public Column Day { get; }
                public Column DeepConv { get; } public Column Device { get; } public Column Dialogue { get; } public Column DialogueZx { get; }
                public Column Download { get; } public Column Fleave { get; } public Column Guest { get; } public Column InvalidConv { get; }
                public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; } public Column KfConv4 { get; }
                public Column KfConv5 { get; } public Column KfConv6 { get; } public Column Login { get; } public Column Month { get; }
                public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; } public Column Phone { get; }
                public Column PlanId { get; } public Column Prov { get; } public Column Register { get; } public Column ScanWx { get; }
                public Column Signup { get; } public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; }
                public Column TConv3 { get; } public Column Week { get; } public Column Year { get; }
            }
            public class ConvertReportPlanHour : Table
            {
                public Column Activity { get; } public Column Cart { get; } public Column ClickBtnWx { get; } public Column ClickWx { get; }
                public Column Conv { get; } public Column CopyWx { get; } public Column Day { get; } public Column DeepConv { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueZx { get; } public Column Download { get; }
                public Column Fleave { get; } public Column Guest { get; } public Column Hour { get; } public Column InvalidConv { get; }
                public Column KfConv1 { get; } public Column KfConv2 { get; } public Column KfConv3 { get; } public Column KfConv4 { get; }
                public Column KfConv5 { get; } public Column KfConv6 { get; } public Column Login { get; } public Column Month { get; }
                public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; } public Column Phone { get; }
                public Column PlanId { get; } public Column Register { get; } public Column ScanWx { get; } public Column Signup { get; }
                public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; } public Column TConv3 { get; }
                public Column Week { get; } public Column Year { get; }
            }
            public class ConvertReportPlanHourBase : Table
            {
                public Column Conv { get; } public Column Day { get; } public Column Device { get; } public Column Hour { get; }
                public Column Month { get; } public Column PlanId { get; } public Column Week { get; } public Column Year { get; }
            }
            public class CrownCommonKey : Table
            {
                public Column EncryptId { get; } public Column FailedReason { get; } public Column Id { get; } public Column Pause { get; }
                public Column PicOnlineUrl { get; } public Column PicUrl { get; } public Column Row1Name { get; } public Column Row1_1Text { get; }
                public Column Row1_1Url { get; } public Column Row1_2Text { get; } public Column Row1_2Url { get; } public Column Row1_3Text { get; }
                public Column Row1_3Url { get; } public Column Row1_4Text { get; } public Column Row1_4Url { get; } public Column Row1_5Text { get; }
                public Column Row1_5Url { get; } public Column Row1_6Text { get; } public Column Row1_6Url { get; } public Column Row1_7Text { get; }
                public Column Row1_7Url { get; } public Column Row1_8Text { get; } public Column Row1_8Url { get; } public Column Row2Name { get; }
                public Column Row2_1Text { get; } public Column Row2_1Url { get; } public Column Row2_2Text { get; } public Column Row2_2Url { get; }
                public Column Row2_3Text { get; } public Column Row2_3Url { get; } public Column Row2_4Text { get; } public Column Row2_4Url { get; }
                public Column Row2_5Text { get; } public Column Row2_5Url { get; } public Column Row2_6Text { get; } public Column Row2_6Url { get; }
                public Column Row2_7Text { get; } public Column Row2_7Url { get; } public Column Row2_8Text { get; } public Column Row2_8Url { get; }
                public Column Row3Name { get; } public Column Row3_1Text { get; } public Column Row3_1Url { get; } public Column Row3_2Text { get; }
                public Column Row3_2Url { get; } public Column Row3_3Text { get; } public Column Row3_3Url { get; } public Column Row3_4Text { get; }
                public Column Row3_4Url { get; } public Column Row3_5Text { get; } public Column Row3_5Url { get; } public Column Row3_6Text { get; }
                public Column Row3_6Url { get; } public Column Row3_7Text { get; } public Column Row3_7Url { get; } public Column Row3_8Text { get; }
                public Column Row3_8Url { get; } public Column Row4Name { get; } public Column Row4_1Text { get; } public Column Row4_1Url { get; }
                public Column Row4_2Text { get; } public Column Row4_2Url { get; } public Column Row4_3Text { get; } public Column Row4_3Url { get; }
                public Column Row4_4Text { get; } public Column Row4_4Url { get; } public Column Row4_5Text { get; } public Column Row4_5Url { get; }
                public Column Row4_6Text { get; } public Column Row4_6Url { get; } public Column Row4_7Text { get; } public Column Row4_7Url { get; }
                public Column Row4_8Text { get; } public Column Row4_8Url { get; } public Column Status { get; } public Column UpdateNotEffect { get; }
            }
            public class CrownCommonKeyEditor : Table
            {
                public Column A { get; } public Column AccId { get; } public Column AccountId { get; } public Column AdgroupId { get; }
                public Column CommonKeyWord { get; } public Column CommonWordValid { get; } public Column DestinationUrlType { get; }
                public Column EncryptId { get; } public Column ExtensionInfo { get; } public Column FailedReason { get; }
                public Column FeedParentGroup { get; } public Column FeedStatus { get; } public Column Id { get; } public Column IsDelete { get; }
                public Column IsUseKeyword { get; } public Column KeyWord { get; } public Column LocalStatus { get; }
                public Column MobilePageUrlStatus { get; } public Column NegativeExtensionInfo { get; } public Column PCDestinationUrl { get; }
                public Column Path { get; } public Column Pause { get; } public Column PauseStatus { get; } public Column PhonePage { get; }
                public Column PhonePageType { get; } public Column PicOnlineUrl { get; } public Column PicUrl { get; } public Column PlanId { get; }
                public Column RealTableName { get; } public Column Repeat { get; } public string Repeat0Caption { get; } = "#" + nameof(Repeat0Caption);
                public string Repeat1Caption { get; } = "#" + nameof(Repeat1Caption); public Column RepeatStatus { get; } public Column Row1Name { get; } public Column Row1_1Text { get; }
                public Column Row1_1Url { get; } public Column Row1_2Text { get; } public Column Row1_2Url { get; } public Column Row1_3Text { get; }
                public Column Row1_3Url { get; } public Column Row1_4Text { get; } public Column Row1_4Url { get; } public Column Row1_5Text { get; }
                public Column Row1_5Url { get; } public Column Row1_6Text { get; } public Column Row1_6Url { get; } public Column Row1_7Text { get; }
                public Column Row1_7Url { get; } public Column Row1_8Text { get; } public Column Row1_8Url { get; } public Column Row2Name { get; }
                public Column Row2_1Text { get; } public Column Row2_1Url { get; } public Column Row2_2Text { get; } public Column Row2_2Url { get; }
                public Column Row2_3Text { get; } public Column Row2_3Url { get; } public Column Row2_4Text { get; } public Column Row2_4Url { get; }
                public Column Row2_5Text { get; } public Column Row2_5Url { get; } public Column Row2_6Text { get; } public Column Row2_6Url { get; }
                public Column Row2_7Text { get; } public Column Row2_7Url { get; } public Column Row2_8Text { get; } public Column Row2_8Url { get; }
                public Column Row3Name { get; } public Column Row3_1Text { get; } public Column Row3_1Url { get; } public Column Row3_2Text { get; }
                public Column Row3_2Url { get; } public Column Row3_3Text { get; } public Column Row3_3Url { get; } public Column Row3_4Text { get; }
                public Column Row3_4Url { get; } public Column Row3_5Text { get; } public Column Row3_5Url { get; } public Column Row3_6Text { get; }
                public Column Row3_6Url { get; } public Column Row3_7Text { get; } public Column Row3_7Url { get; } public Column Row3_8Text { get; }
                public Column Row3_8Url { get; } public Column Row4Name { get; } public Column Row4_1Text { get; } public Column Row4_1Url { get; }
                public Column Row4_2Text { get; } public Column Row4_2Url { get; } public Column Row4_3Text { get; } public Column Row4_3Url { get; }
                public Column Row4_4Text { get; } public Column Row4_4Url { get; } public Column Row4_5Text { get; } public Column Row4_5Url { get; }
                public Column Row4_6Text { get; } public Column Row4_6Url { get; } public Column Row4_7Text { get; } public Column Row4_7Url { get; }
                public Column Row4_8Text { get; } public Column Row4_8Url { get; } public Column Source { get; } public Column Status { get; }
                public Column TableGroupId { get; } public Column TableName { get; } public Column TablePlanId { get; } public Column Tag { get; }
                public Column The { get; } public Column Title { get; } public Column UpdateNotEffect { get; } public Column Url { get; }
                public Column Wap_PhonePage { get; } public Column WordValid { get; }
            }
            public class CrownList : Table
            {
                public Column EncryptId { get; } public Column FailedReason { get; } public Column Id { get; } public Column Pause { get; }
                public Column Row1_1Text { get; } public Column Row1_1Url { get; } public Column Row1_2Text { get; } public Column Row1_2Url { get; }
                public Column Row1_3Text { get; } public Column Row1_3Url { get; } public Column Row1_4Text { get; } public Column Row1_4Url { get; }
                public Column Row1_5Text { get; } public Column Row1_5Url { get; } public Column Row1_6Text { get; } public Column Row1_6Url { get; }
                public Column Row2_1Text { get; } public Column Row2_1Url { get; } public Column Row2_2Text { get; } public Column Row2_2Url { get; }
                public Column Row2_3Text { get; } public Column Row2_3Url { get; } public Column Row2_4Text { get; } public Column Row2_4Url { get; }
                public Column Row2_5Text { get; } public Column Row2_5Url { get; } public Column Row2_6Text { get; } public Column Row2_6Url { get; }
                public Column Row3_1Text { get; } public Column Row3_1Url { get; } public Column Row3_2Text { get; } public Column Row3_2Url { get; }
                public Column Row3_3Text { get; } public Column Row3_3Url { get; } public Column Row3_4Text { get; } public Column Row3_4Url { get; }
                public Column Row3_5Text { get; } public Column Row3_5Url { get; } public Column Row3_6Text { get; } public Column Row3_6Url { get; }
                public Column Row4_1Text { get; } public Column Row4_1Url { get; } public Column Row4_2Text { get; } public Column Row4_2Url { get; }
                public Column Row4_3Text { get; } public Column Row4_3Url { get; } public Column Row4_4Text { get; } public Column Row4_4Url { get; }
                public Column Row4_5Text { get; } public Column Row4_5Url { get; } public Column Row4_6Text { get; } public Column Row4_6Url { get; }
                public Column Row5_1Text { get; } public Column Row5_1Url { get; } public Column Row5_2Text { get; } public Column Row5_2Url { get; }
                public Column Row5_3Text { get; } public Column Row5_3Url { get; } public Column Row5_4Text { get; } public Column Row5_4Url { get; }
                public Column Row5_5Text { get; } public Column Row5_5Url { get; } public Column Row5_6Text { get; } public Column Row5_6Url { get; }
                public Column Row6_1Text { get; } public Column Row6_1Url { get; } public Column Row6_2Text { get; } public Column Row6_2Url { get; }
                public Column Row6_3Text { get; } public Column Row6_3Url { get; } public Column Row6_4Text { get; } public Column Row6_4Url { get; }
                public Column Row6_5Text { get; } public Column Row6_5Url { get; } public Column Row6_6Text { get; } public Column Row6_6Url { get; }
                public Column Status { get; } public Column UpdateNotEffect { get; }
            }
            public class CrownListEditor : Table
            {
                public Column AccountFeed { get; } public Column AccountId { get; } public Column AdgroupId { get; } public Column Bid { get; }
                public Column Cost { get; } public Column CreativeFeed { get; } public Column CreativeStatus { get; } public Column Description1 { get; }
                public Column Description2 { get; } public Column DisplayUrl { get; } public Column EncryptId { get; }
                public Column ExpandedFinallyUrl { get; } public Column ExpandedTrackUrl { get; } public Column FailedReason { get; }
                public Column FinallyUrl { get; } public Column GlobalId { get; } public Column GroupId { get; } public Column GroupName { get; }
                public Column Headline { get; } public Column Id { get; } public Column IdeaName { get; } public Column LocalStatus { get; }
                public Column MediaName { get; } public Column MobileFinallyUrl { get; } public Column MobileInitUrl { get; }
                public Column Operator { get; } public Column Pause { get; } public Column PauseType { get; } public Column PlanId { get; }
                public Column PlanName { get; } public Column PlatformType { get; } public Column RegistrationInformation { get; }
                public Column RejectReason { get; } public Column Repeat { get; } public Column RepeatStatus { get; } public Column Row1_1Text { get; }
                public Column Row1_1Url { get; } public Column Row1_2Text { get; } public Column Row1_2Url { get; } public Column Row1_3Text { get; }
                public Column Row1_3Url { get; } public Column Row1_4Text { get; } public Column Row1_4Url { get; } public Column Row1_5Text { get; }
                public Column Row1_5Url { get; } public Column Row1_6Text { get; } public Column Row1_6Url { get; } public Column Row2_1Text { get; }
                public Column Row2_1Url { get; } public Column Row2_2Text { get; } public Column Row2_2Url { get; } public Column Row2_3Text { get; }
                public Column Row2_3Url { get; } public Column Row2_4Text { get; } public Column Row2_4Url { get; } public Column Row2_5Text { get; }
                public Column Row2_5Url { get; } public Column Row2_6Text { get; } public Column Row2_6Url { get; } public Column Row3_1Text { get; }
                public Column Row3_1Url { get; } public Column Row3_2Text { get; } public Column Row3_2Url { get; } public Column Row3_3Text { get; }
                public Column Row3_3Url { get; } public Column Row3_4Text { get; } public Column Row3_4Url { get; } public Column Row3_5Text { get; }
                public Column Row3_5Url { get; } public Column Row3_6Text { get; } public Column Row3_6Url { get; } public Column Row4_1Text { get; }
                public Column Row4_1Url { get; } public Column Row4_2Text { get; } public Column Row4_2Url { get; } public Column Row4_3Text { get; }
                public Column Row4_3Url { get; } public Column Row4_4Text { get; } public Column Row4_4Url { get; } public Column Row4_5Text { get; }
                public Column Row4_5Url { get; } public Column Row4_6Text { get; } public Column Row4_6Url { get; } public Column Row5_1Text { get; }
                public Column Row5_1Url { get; } public Column Row5_2Text { get; } public Column Row5_2Url { get; } public Column Row5_3Text { get; }
                public Column Row5_3Url { get; } public Column Row5_4Text { get; } public Column Row5_4Url { get; } public Column Row5_5Text { get; }
                public Column Row5_5Url { get; } public Column Row5_6Text { get; } public Column Row5_6Url { get; } public Column Row6_1Text { get; }
                public Column Row6_1Url { get; } public Column Row6_2Text { get; } public Column Row6_2Url { get; } public Column Row6_3Text { get; }
                public Column Row6_3Url { get; } public Column Row6_4Text { get; } public Column Row6_4Url { get; } public Column Row6_5Text { get; }
                public Column Row6_5Url { get; } public Column Row6_6Text { get; } public Column Row6_6Url { get; } public Column Status { get; }
                public Column SubLevel { get; } public Column Subtitle { get; } public Column Tag { get; } public Column Title { get; }
                public Column TrackUrl { get; } public Column UpdateNotEffect { get; } public Column WapFinallyUrl { get; }
                public Column WapTrackUrl { get; } public Column Word1 { get; } public Column Word2 { get; } public Column Word3 { get; }
                public Column Word4 { get; } public Column Word5 { get; } public Column Word6 { get; }
            }
            public class CrownStyle : Table
            {
                public Column AccountId { get; } public Column AdgroupId { get; } public Column Id { get; } public Column Pause { get; }
                public Column PicOnlineUrl { get; } public Column PicStatus { get; } public Column PicUrl { get; } public Column SubChain1Name { get; }
                public Column SubChain1Url { get; } public Column SubChain2Name { get; } public Column SubChain2Url { get; }
                public Column SubChain3Name { get; } public Column SubChain3Url { get; } public Column SubChain4Name { get; }
                public Column SubChain4Url { get; } public Column SubChain5Name { get; } public Column SubChain5Url { get; }
                public Column SubChainStatus { get; } public Column UnitId { get; }
            }
            public class CrownStyleEditor : Table
            {
                public Column AccountId { get; } public Column AdMaterialId { get; } public Column CampaignId { get; } public Column ConvertUrl { get; }
                public Column Creative { get; } public Column CreativeSwitch { get; } public Column DynamicAd { get; } public Column EncryptId { get; }
                public Column GroupId { get; } public Column Id { get; } public Column ImageId { get; } public Column KeywordSwitch { get; }
                public Column Label { get; } public Column LandingPage { get; } public Column LocalStatus { get; } public Column MacroEnd { get; }
                public Column MacroFailReason { get; } public Column MacroReplaceProgress { get; } public Column MacroReplaceStatus { get; }
                public Column MacroStart { get; } public Column MacroSwitch { get; } public Column MatchType { get; } public Column MaterialIdMPara { get; }
                public Column MaterialIdPCPara { get; } public Column MobileDestinationUrlIsCopyPc { get; } public Column MobileDisplayUrl { get; }
                public Column MobileUrl { get; } public Column OldPrice { get; } public Column OldPriceSwitch { get; } public Column OperationType { get; }
                public Column PatchDesc { get; } public Column Pause { get; } public Column PcDisplayUrl { get; } public Column PcUrl { get; }
                public Column PicFailedReason { get; } public Column PicOnlineUrl { get; } public Column PicStatus { get; } public Column PicUrl { get; }
                public Column Price { get; } public Column PriceSwitch { get; } public Column PromoText { get; } public Column PromoTextSwitch { get; }
                public Column RebackData { get; } public Column RecordTime { get; } public Column Repeat { get; } public Column RepeatStatus { get; }
                public Column ScreenPause { get; } public Column SogouId { get; } public Column StyleTwo { get; } public Column SubChain1Name { get; }
                public Column SubChain1Url { get; } public Column SubChain2Name { get; } public Column SubChain2Url { get; }
                public Column SubChain3Name { get; } public Column SubChain3Url { get; } public Column SubChain4Name { get; }
                public Column SubChain4Url { get; } public Column SubChain5Name { get; } public Column SubChain5Url { get; }
                public Column SubChainFailedReason { get; } public Column SubChainStatus { get; } public Column Tag { get; }
                public Column TitleMask { get; } public Column TitleMaskSwitch { get; } public Column TwoLineKeywordSwitch { get; }
                public Column Type { get; } public Column UpdateNotEffect { get; } public Column Url { get; } public Column Version { get; }
            }
            public class DisplayProductElementElementList : Table
            {
                public Column IdeaId { get; }
            }
            public class DisplayVideoList : Table
            {
                public Column IdeaId { get; }
            }
            public class FcTransTrace : Table
            {
                public Column TransMode { get; } public Column TransType { get; }
            }
            public class FengwuGuides : Table
            {
                public Column AdType { get; } public Column DeviceType { get; } public Column Guides1link10text { get; }
                public Column Guides1link10url { get; } public Column Guides1link1text { get; } public Column Guides1link1url { get; }
                public Column Guides1link2text { get; } public Column Guides1link2url { get; } public Column Guides1link3text { get; }
                public Column Guides1link3url { get; } public Column Guides1link4text { get; } public Column Guides1link4url { get; }
                public Column Guides1link5text { get; } public Column Guides1link5url { get; } public Column Guides1link6text { get; }
                public Column Guides1link6url { get; } public Column Guides1link7text { get; } public Column Guides1link7url { get; }
                public Column Guides1link8text { get; } public Column Guides1link8url { get; } public Column Guides1link9text { get; }
                public Column Guides1link9url { get; } public Column Guides1title { get; } public Column Guides2link10text { get; }
                public Column Guides2link10url { get; } public Column Guides2link1text { get; } public Column Guides2link1url { get; }
                public Column Guides2link2text { get; } public Column Guides2link2url { get; } public Column Guides2link3text { get; }
                public Column Guides2link3url { get; } public Column Guides2link4text { get; } public Column Guides2link4url { get; }
                public Column Guides2link5text { get; } public Column Guides2link5url { get; } public Column Guides2link6text { get; }
                public Column Guides2link6url { get; } public Column Guides2link7text { get; } public Column Guides2link7url { get; }
                public Column Guides2link8text { get; } public Column Guides2link8url { get; } public Column Guides2link9text { get; }
                public Column Guides2link9url { get; } public Column Guides2title { get; } public Column Guides3link10text { get; }
                public Column Guides3link10url { get; } public Column Guides3link1text { get; } public Column Guides3link1url { get; }
                public Column Guides3link2text { get; } public Column Guides3link2url { get; } public Column Guides3link3text { get; }
                public Column Guides3link3url { get; } public Column Guides3link4text { get; } public Column Guides3link4url { get; }
                public Column Guides3link5text { get; } public Column Guides3link5url { get; } public Column Guides3link6text { get; }
                public Column Guides3link6url { get; } public Column Guides3link7text { get; } public Column Guides3link7url { get; }
                public Column Guides3link8text { get; } public Column Guides3link8url { get; } public Column Guides3link9text { get; }
                public Column Guides3link9url { get; } public Column Guides3title { get; } public Column Id { get; } public Column OptStatus { get; }
                public Column Status { get; } public Column tag { get; }
                public Column CampaignId { get; } public Column GroupId { get; } public Column repeat { get; }
            }
            public class FengwuGuidesEditor : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Guides1link10text { get; } public Column Guides1link10url { get; } public Column Guides1link1text { get; }
                public Column Guides1link1url { get; } public Column Guides1link2text { get; } public Column Guides1link2url { get; }
                public Column Guides1link3text { get; } public Column Guides1link3url { get; } public Column Guides1link4text { get; }
                public Column Guides1link4url { get; } public Column Guides1link5text { get; } public Column Guides1link5url { get; }
                public Column Guides1link6text { get; } public Column Guides1link6url { get; } public Column Guides1link7text { get; }
                public Column Guides1link7url { get; } public Column Guides1link8text { get; } public Column Guides1link8url { get; }
                public Column Guides1link9text { get; } public Column Guides1link9url { get; } public Column Guides1title { get; }
                public Column Guides2link10text { get; } public Column Guides2link10url { get; } public Column Guides2link1text { get; }
                public Column Guides2link1url { get; } public Column Guides2link2text { get; } public Column Guides2link2url { get; }
                public Column Guides2link3text { get; } public Column Guides2link3url { get; } public Column Guides2link4text { get; }
                public Column Guides2link4url { get; } public Column Guides2link5text { get; } public Column Guides2link5url { get; }
                public Column Guides2link6text { get; } public Column Guides2link6url { get; } public Column Guides2link7text { get; }
                public Column Guides2link7url { get; } public Column Guides2link8text { get; } public Column Guides2link8url { get; }
                public Column Guides2link9text { get; } public Column Guides2link9url { get; } public Column Guides2title { get; }
                public Column Guides3link10text { get; } public Column Guides3link10url { get; } public Column Guides3link1text { get; }
                public Column Guides3link1url { get; } public Column Guides3link2text { get; } public Column Guides3link2url { get; }
                public Column Guides3link3text { get; } public Column Guides3link3url { get; } public Column Guides3link4text { get; }
                public Column Guides3link4url { get; } public Column Guides3link5text { get; } public Column Guides3link5url { get; }
                public Column Guides3link6text { get; } public Column Guides3link6url { get; } public Column Guides3link7text { get; }
                public Column Guides3link7url { get; } public Column Guides3link8text { get; } public Column Guides3link8url { get; }
                public Column Guides3link9text { get; } public Column Guides3link9url { get; } public Column Guides3title { get; } public Column Id { get; }
                public Column OptStatus { get; } public Column Repeat { get; } public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuGuidesEditor_Mobile : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Guides1link10text { get; } public Column Guides1link10url { get; } public Column Guides1link1text { get; }
                public Column Guides1link1url { get; } public Column Guides1link2text { get; } public Column Guides1link2url { get; }
                public Column Guides1link3text { get; } public Column Guides1link3url { get; } public Column Guides1link4text { get; }
                public Column Guides1link4url { get; } public Column Guides1link5text { get; } public Column Guides1link5url { get; }
                public Column Guides1link6text { get; } public Column Guides1link6url { get; } public Column Guides1link7text { get; }
                public Column Guides1link7url { get; } public Column Guides1link8text { get; } public Column Guides1link8url { get; }
                public Column Guides1link9text { get; } public Column Guides1link9url { get; } public Column Guides1title { get; }
                public Column Guides2link10text { get; } public Column Guides2link10url { get; } public Column Guides2link1text { get; }
                public Column Guides2link1url { get; } public Column Guides2link2text { get; } public Column Guides2link2url { get; }
                public Column Guides2link3text { get; } public Column Guides2link3url { get; } public Column Guides2link4text { get; }
                public Column Guides2link4url { get; } public Column Guides2link5text { get; } public Column Guides2link5url { get; }
                public Column Guides2link6text { get; } public Column Guides2link6url { get; } public Column Guides2link7text { get; }
                public Column Guides2link7url { get; } public Column Guides2link8text { get; } public Column Guides2link8url { get; }
                public Column Guides2link9text { get; } public Column Guides2link9url { get; } public Column Guides2title { get; }
                public Column Guides3link10text { get; } public Column Guides3link10url { get; } public Column Guides3link1text { get; }
                public Column Guides3link1url { get; } public Column Guides3link2text { get; } public Column Guides3link2url { get; }
                public Column Guides3link3text { get; } public Column Guides3link3url { get; } public Column Guides3link4text { get; }
                public Column Guides3link4url { get; } public Column Guides3link5text { get; } public Column Guides3link5url { get; }
                public Column Guides3link6text { get; } public Column Guides3link6url { get; } public Column Guides3link7text { get; }
                public Column Guides3link7url { get; } public Column Guides3link8text { get; } public Column Guides3link8url { get; }
                public Column Guides3link9text { get; } public Column Guides3link9url { get; } public Column Guides3title { get; }
                public Column Guides4link10text { get; } public Column Guides4link10url { get; } public Column Guides4link1text { get; }
                public Column Guides4link1url { get; } public Column Guides4link2text { get; } public Column Guides4link2url { get; }
                public Column Guides4link3text { get; } public Column Guides4link3url { get; } public Column Guides4link4text { get; }
                public Column Guides4link4url { get; } public Column Guides4link5text { get; } public Column Guides4link5url { get; }
                public Column Guides4link6text { get; } public Column Guides4link6url { get; } public Column Guides4link7text { get; }
                public Column Guides4link7url { get; } public Column Guides4link8text { get; } public Column Guides4link8url { get; }
                public Column Guides4link9text { get; } public Column Guides4link9url { get; } public Column Guides4title { get; }
                public Column Guides5link10text { get; } public Column Guides5link10url { get; } public Column Guides5link1text { get; }
                public Column Guides5link1url { get; } public Column Guides5link2text { get; } public Column Guides5link2url { get; }
                public Column Guides5link3text { get; } public Column Guides5link3url { get; } public Column Guides5link4text { get; }
                public Column Guides5link4url { get; } public Column Guides5link5text { get; } public Column Guides5link5url { get; }
                public Column Guides5link6text { get; } public Column Guides5link6url { get; } public Column Guides5link7text { get; }
                public Column Guides5link7url { get; } public Column Guides5link8text { get; } public Column Guides5link8url { get; }
                public Column Guides5link9text { get; } public Column Guides5link9url { get; } public Column Guides5title { get; }
                public Column Guides6link10text { get; } public Column Guides6link10url { get; } public Column Guides6link1text { get; }
                public Column Guides6link1url { get; } public Column Guides6link2text { get; } public Column Guides6link2url { get; }
                public Column Guides6link3text { get; } public Column Guides6link3url { get; } public Column Guides6link4text { get; }
                public Column Guides6link4url { get; } public Column Guides6link5text { get; } public Column Guides6link5url { get; }
                public Column Guides6link6text { get; } public Column Guides6link6url { get; } public Column Guides6link7text { get; }
                public Column Guides6link7url { get; } public Column Guides6link8text { get; } public Column Guides6link8url { get; }
                public Column Guides6link9text { get; } public Column Guides6link9url { get; } public Column Guides6title { get; } public Column Id { get; }
                public Column OptStatus { get; } public Column Repeat { get; } public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuGuides_Mobile : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Guides1link10text { get; } public Column Guides1link10url { get; } public Column Guides1link1text { get; }
                public Column Guides1link1url { get; } public Column Guides1link2text { get; } public Column Guides1link2url { get; }
                public Column Guides1link3text { get; } public Column Guides1link3url { get; } public Column Guides1link4text { get; }
                public Column Guides1link4url { get; } public Column Guides1link5text { get; } public Column Guides1link5url { get; }
                public Column Guides1link6text { get; } public Column Guides1link6url { get; } public Column Guides1link7text { get; }
                public Column Guides1link7url { get; } public Column Guides1link8text { get; } public Column Guides1link8url { get; }
                public Column Guides1link9text { get; } public Column Guides1link9url { get; } public Column Guides1title { get; }
                public Column Guides2link10text { get; } public Column Guides2link10url { get; } public Column Guides2link1text { get; }
                public Column Guides2link1url { get; } public Column Guides2link2text { get; } public Column Guides2link2url { get; }
                public Column Guides2link3text { get; } public Column Guides2link3url { get; } public Column Guides2link4text { get; }
                public Column Guides2link4url { get; } public Column Guides2link5text { get; } public Column Guides2link5url { get; }
                public Column Guides2link6text { get; } public Column Guides2link6url { get; } public Column Guides2link7text { get; }
                public Column Guides2link7url { get; } public Column Guides2link8text { get; } public Column Guides2link8url { get; }
                public Column Guides2link9text { get; } public Column Guides2link9url { get; } public Column Guides2title { get; }
                public Column Guides3link10text { get; } public Column Guides3link10url { get; } public Column Guides3link1text { get; }
                public Column Guides3link1url { get; } public Column Guides3link2text { get; } public Column Guides3link2url { get; }
                public Column Guides3link3text { get; } public Column Guides3link3url { get; } public Column Guides3link4text { get; }
                public Column Guides3link4url { get; } public Column Guides3link5text { get; } public Column Guides3link5url { get; }
                public Column Guides3link6text { get; } public Column Guides3link6url { get; } public Column Guides3link7text { get; }
                public Column Guides3link7url { get; } public Column Guides3link8text { get; } public Column Guides3link8url { get; }
                public Column Guides3link9text { get; } public Column Guides3link9url { get; } public Column Guides3title { get; }
                public Column Guides4link10text { get; } public Column Guides4link10url { get; } public Column Guides4link1text { get; }
                public Column Guides4link1url { get; } public Column Guides4link2text { get; } public Column Guides4link2url { get; }
                public Column Guides4link3text { get; } public Column Guides4link3url { get; } public Column Guides4link4text { get; }
                public Column Guides4link4url { get; } public Column Guides4link5text { get; } public Column Guides4link5url { get; }
                public Column Guides4link6text { get; } public Column Guides4link6url { get; } public Column Guides4link7text { get; }
                public Column Guides4link7url { get; } public Column Guides4link8text { get; } public Column Guides4link8url { get; }
                public Column Guides4link9text { get; } public Column Guides4link9url { get; } public Column Guides4title { get; }
                public Column Guides5link10text { get; } public Column Guides5link10url { get; } public Column Guides5link1text { get; }
                public Column Guides5link1url { get; } public Column Guides5link2text { get; } public Column Guides5link2url { get; }
                public Column Guides5link3text { get; } public Column Guides5link3url { get; } public Column Guides5link4text { get; }
                public Column Guides5link4url { get; } public Column Guides5link5text { get; } public Column Guides5link5url { get; }
                public Column Guides5link6text { get; } public Column Guides5link6url { get; } public Column Guides5link7text { get; }
                public Column Guides5link7url { get; } public Column Guides5link8text { get; } public Column Guides5link8url { get; }
                public Column Guides5link9text { get; } public Column Guides5link9url { get; } public Column Guides5title { get; }
                public Column Guides6link10text { get; } public Column Guides6link10url { get; } public Column Guides6link1text { get; }
                public Column Guides6link1url { get; } public Column Guides6link2text { get; } public Column Guides6link2url { get; }
                public Column Guides6link3text { get; } public Column Guides6link3url { get; } public Column Guides6link4text { get; }
                public Column Guides6link4url { get; } public Column Guides6link5text { get; } public Column Guides6link5url { get; }
                public Column Guides6link6text { get; } public Column Guides6link6url { get; } public Column Guides6link7text { get; }
                public Column Guides6link7url { get; } public Column Guides6link8text { get; } public Column Guides6link8url { get; }
                public Column Guides6link9text { get; } public Column Guides6link9url { get; } public Column Guides6title { get; } public Column Id { get; }
                public Column OptStatus { get; } public Column Status { get; } public Column repeat { get; } public Column tag { get; }
            }
            public class FengwuLinks : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Link10Text { get; } public Column Link10Title { get; } public Column Link10Url { get; }
                public Column Link1Text { get; } public Column Link1Title { get; } public Column Link1Url { get; } public Column Link2Text { get; }
                public Column Link2Title { get; } public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Title { get; }
                public Column Link3Url { get; } public Column Link4Text { get; } public Column Link4Title { get; } public Column Link4Url { get; }
                public Column Link5Text { get; } public Column Link5Title { get; } public Column Link5Url { get; } public Column Link6Text { get; }
                public Column Link6Title { get; } public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Title { get; }
                public Column Link7Url { get; } public Column Link8Text { get; } public Column Link8Title { get; } public Column Link8Url { get; }
                public Column Link9Text { get; } public Column Link9Title { get; } public Column Link9Url { get; } public Column OptStatus { get; }
                public Column Status { get; } public Column repeat { get; } public Column tag { get; }
            }
            public class FengwuLinksEditor : Table
            {
                public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; } public Column Id { get; }
                public Column Link10Text { get; } public Column Link10Title { get; } public Column Link10Url { get; } public Column Link1Text { get; }
                public Column Link1Title { get; } public Column Link1Url { get; } public Column Link2Text { get; } public Column Link2Title { get; }
                public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Title { get; } public Column Link3Url { get; }
                public Column Link4Text { get; } public Column Link4Title { get; } public Column Link4Url { get; } public Column Link5Text { get; }
                public Column Link5Title { get; } public Column Link5Url { get; } public Column Link6Text { get; } public Column Link6Title { get; }
                public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Title { get; } public Column Link7Url { get; }
                public Column Link8Text { get; } public Column Link8Title { get; } public Column Link8Url { get; } public Column Link9Text { get; }
                public Column Link9Title { get; } public Column Link9Url { get; } public Column OptStatus { get; } public Column Repeat { get; }
                public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuLinksEditor_Mobile : Table
            {
                public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; } public Column Id { get; }
                public Column Link10Text { get; } public Column Link10Title { get; } public Column Link10Url { get; } public Column Link1Text { get; }
                public Column Link1Title { get; } public Column Link1Url { get; } public Column Link2Text { get; } public Column Link2Title { get; }
                public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Title { get; } public Column Link3Url { get; }
                public Column Link4Text { get; } public Column Link4Title { get; } public Column Link4Url { get; } public Column Link5Text { get; }
                public Column Link5Title { get; } public Column Link5Url { get; } public Column Link6Text { get; } public Column Link6Title { get; }
                public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Title { get; } public Column Link7Url { get; }
                public Column Link8Text { get; } public Column Link8Title { get; } public Column Link8Url { get; } public Column Link9Text { get; }
                public Column Link9Title { get; } public Column Link9Url { get; } public Column OptStatus { get; } public Column Repeat { get; }
                public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuLinks_Mobile : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Link10Text { get; } public Column Link10Title { get; } public Column Link10Url { get; }
                public Column Link1Text { get; } public Column Link1Title { get; } public Column Link1Url { get; } public Column Link2Text { get; }
                public Column Link2Title { get; } public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Title { get; }
                public Column Link3Url { get; } public Column Link4Text { get; } public Column Link4Title { get; } public Column Link4Url { get; }
                public Column Link5Text { get; } public Column Link5Title { get; } public Column Link5Url { get; } public Column Link6Text { get; }
                public Column Link6Title { get; } public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Title { get; }
                public Column Link7Url { get; } public Column Link8Text { get; } public Column Link8Title { get; } public Column Link8Url { get; }
                public Column Link9Text { get; } public Column Link9Title { get; } public Column Link9Url { get; } public Column OptStatus { get; }
                public Column Status { get; } public Column repeat { get; } public Column tag { get; }
            }
            public class FengwuList : Table
            {
                public Column CampaignId { get; } public Column GroupId { get; } public Column Id { get; }
            }
            public class FengwuLists : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column Description4 { get; } public Column Description5 { get; }
                public Column Description6 { get; } public Column GoodsDes1 { get; } public Column GoodsDes2 { get; } public Column GoodsDes3 { get; }
                public Column GoodsDes4 { get; } public Column GoodsDes5 { get; } public Column GoodsDes6 { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Name1 { get; } public Column Name2 { get; } public Column Name3 { get; }
                public Column Name4 { get; } public Column Name5 { get; } public Column Name6 { get; } public Column OptStatus { get; }
                public Column Status { get; } public Column Title1 { get; } public Column Title2 { get; } public Column Title3 { get; }
                public Column Title4 { get; } public Column Title5 { get; } public Column Title6 { get; } public Column Url1 { get; }
                public Column Url2 { get; } public Column Url3 { get; } public Column Url4 { get; } public Column Url5 { get; } public Column Url6 { get; }
                public Column repeat { get; } public Column tag { get; }
            }
            public class FengwuListsEditor : Table
            {
                public Column CampaignId { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column Description4 { get; } public Column Description5 { get; }
                public Column Description6 { get; } public Column GoodsDes1 { get; } public Column GoodsDes2 { get; } public Column GoodsDes3 { get; }
                public Column GoodsDes4 { get; } public Column GoodsDes5 { get; } public Column GoodsDes6 { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Name1 { get; } public Column Name2 { get; } public Column Name3 { get; }
                public Column Name4 { get; } public Column Name5 { get; } public Column Name6 { get; } public Column OptStatus { get; }
                public Column Repeat { get; } public Column Status { get; } public Column Tag { get; } public Column Title1 { get; }
                public Column Title2 { get; } public Column Title3 { get; } public Column Title4 { get; } public Column Title5 { get; }
                public Column Title6 { get; } public Column Url1 { get; } public Column Url2 { get; } public Column Url3 { get; }
                public Column Url4 { get; } public Column Url5 { get; } public Column Url6 { get; }
            }
            public class FengwuReport : Table
            {
                public Column Atype { get; } public Column CPC { get; } public Column CPM { get; } public Column CTR { get; } public Column Click { get; }
                public Column Cost { get; } public Column Day { get; } public Column Device { get; } public Column Display { get; }
                public Column FengwuId { get; } public Column GroupId { get; } public Column Month { get; } public Column PlanId { get; }
                public Column Week { get; } public Column Year { get; }
            }
            public class FengwuShortGuides : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column GroupId { get; } public Column GuidesAlink1text { get; }
                public Column GuidesAlink1url { get; } public Column GuidesAlink2text { get; } public Column GuidesAlink2url { get; }
                public Column GuidesAlink3text { get; } public Column GuidesAlink3url { get; } public Column GuidesAlink4text { get; }
                public Column GuidesAlink4url { get; } public Column GuidesAtitle { get; } public Column GuidesBlink1text { get; }
                public Column GuidesBlink1url { get; } public Column GuidesBlink2text { get; } public Column GuidesBlink2url { get; }
                public Column GuidesBlink3text { get; } public Column GuidesBlink3url { get; } public Column GuidesBlink4text { get; }
                public Column GuidesBlink4url { get; } public Column GuidesBtitle { get; } public Column GuidesClink1text { get; }
                public Column GuidesClink1url { get; } public Column GuidesClink2text { get; } public Column GuidesClink2url { get; }
                public Column GuidesClink3text { get; } public Column GuidesClink3url { get; } public Column GuidesClink4text { get; }
                public Column GuidesClink4url { get; } public Column GuidesCtitle { get; } public Column GuidesDlink1text { get; }
                public Column GuidesDlink1url { get; } public Column GuidesDlink2text { get; } public Column GuidesDlink2url { get; }
                public Column GuidesDlink3text { get; } public Column GuidesDlink3url { get; } public Column GuidesDlink4text { get; }
                public Column GuidesDlink4url { get; } public Column GuidesDtitle { get; } public Column Id { get; } public Column OptStatus { get; }
                public Column Status { get; } public Column tag { get; }
                public Column repeat { get; }
            }
            public class FengwuShortGuidesEditor : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column GroupId { get; } public Column GuidesAlink1text { get; }
                public Column GuidesAlink1url { get; } public Column GuidesAlink2text { get; } public Column GuidesAlink2url { get; }
                public Column GuidesAlink3text { get; } public Column GuidesAlink3url { get; } public Column GuidesAlink4text { get; }
                public Column GuidesAlink4url { get; } public Column GuidesAtitle { get; } public Column GuidesBlink1text { get; }
                public Column GuidesBlink1url { get; } public Column GuidesBlink2text { get; } public Column GuidesBlink2url { get; }
                public Column GuidesBlink3text { get; } public Column GuidesBlink3url { get; } public Column GuidesBlink4text { get; }
                public Column GuidesBlink4url { get; } public Column GuidesBtitle { get; } public Column GuidesClink1text { get; }
                public Column GuidesClink1url { get; } public Column GuidesClink2text { get; } public Column GuidesClink2url { get; }
                public Column GuidesClink3text { get; } public Column GuidesClink3url { get; } public Column GuidesClink4text { get; }
                public Column GuidesClink4url { get; } public Column GuidesCtitle { get; } public Column GuidesDlink1text { get; }
                public Column GuidesDlink1url { get; } public Column GuidesDlink2text { get; } public Column GuidesDlink2url { get; }
                public Column GuidesDlink3text { get; } public Column GuidesDlink3url { get; } public Column GuidesDlink4text { get; }
                public Column GuidesDlink4url { get; } public Column GuidesDtitle { get; } public Column Id { get; } public Column OptStatus { get; }
                public Column Repeat { get; } public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuSublinks : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Link10Text { get; } public Column Link10Url { get; } public Column Link1Text { get; }
                public Column Link1Url { get; } public Column Link2Text { get; } public Column Link2Url { get; } public Column Link3Text { get; }
                public Column Link3Url { get; } public Column Link4Text { get; } public Column Link4Url { get; } public Column Link5Text { get; }
                public Column Link5Url { get; } public Column Link6Text { get; } public Column Link6Url { get; } public Column Link7Text { get; }
                public Column Link7Url { get; } public Column Link8Text { get; } public Column Link8Url { get; } public Column Link9Text { get; }
                public Column Link9Url { get; } public Column OptStatus { get; } public Column Status { get; } public Column tag { get; }
                public Column repeat { get; }
            }
            public class FengwuSublinksEditor : Table
            {
                public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; } public Column Id { get; }
                public Column Link10Text { get; } public Column Link10Url { get; } public Column Link1Text { get; } public Column Link1Url { get; }
                public Column Link2Text { get; } public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Url { get; }
                public Column Link4Text { get; } public Column Link4Url { get; } public Column Link5Text { get; } public Column Link5Url { get; }
                public Column Link6Text { get; } public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Url { get; }
                public Column Link8Text { get; } public Column Link8Url { get; } public Column Link9Text { get; } public Column Link9Url { get; }
                public Column OptStatus { get; } public Column Repeat { get; } public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuSublinksEditor_Mobile : Table
            {
                public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; } public Column Id { get; }
                public Column Link10Text { get; } public Column Link10Url { get; } public Column Link1Text { get; } public Column Link1Url { get; }
                public Column Link2Text { get; } public Column Link2Url { get; } public Column Link3Text { get; } public Column Link3Url { get; }
                public Column Link4Text { get; } public Column Link4Url { get; } public Column Link5Text { get; } public Column Link5Url { get; }
                public Column Link6Text { get; } public Column Link6Url { get; } public Column Link7Text { get; } public Column Link7Url { get; }
                public Column Link8Text { get; } public Column Link8Url { get; } public Column Link9Text { get; } public Column Link9Url { get; }
                public Column OptStatus { get; } public Column Repeat { get; } public Column Status { get; } public Column Tag { get; }
            }
            public class FengwuSublinks_Mobile : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Link10Text { get; } public Column Link10Url { get; } public Column Link1Text { get; }
                public Column Link1Url { get; } public Column Link2Text { get; } public Column Link2Url { get; } public Column Link3Text { get; }
                public Column Link3Url { get; } public Column Link4Text { get; } public Column Link4Url { get; } public Column Link5Text { get; }
                public Column Link5Url { get; } public Column Link6Text { get; } public Column Link6Url { get; } public Column Link7Text { get; }
                public Column Link7Url { get; } public Column Link8Text { get; } public Column Link8Url { get; } public Column Link9Text { get; }
                public Column Link9Url { get; } public Column OptStatus { get; } public Column Status { get; } public Column tag { get; }
                public Column repeat { get; }
            }
            public class FengwuWindow : Table
            {
                public Column AdType { get; } public Column CampaignId { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column Description4 { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Image1 { get; } public Column Image2 { get; } public Column Image3 { get; }
                public Column Image4 { get; } public Column OptStatus { get; } public Column Status { get; } public Column Title1 { get; }
                public Column Title2 { get; } public Column Title3 { get; } public Column Title4 { get; } public Column Url1 { get; }
                public Column Url2 { get; } public Column Url3 { get; } public Column Url4 { get; } public Column repeat { get; } public Column tag { get; }
            }
            public class FengwuWindowEditor : Table
            {
                public Column CampaignId { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column Description4 { get; } public Column DeviceType { get; } public Column GroupId { get; }
                public Column Id { get; } public Column Image1 { get; } public Column Image2 { get; } public Column Image3 { get; }
                public Column Image4 { get; } public Column OptStatus { get; } public Column Repeat { get; } public Column Status { get; }
                public Column Tag { get; } public Column Title1 { get; } public Column Title2 { get; } public Column Title3 { get; }
                public Column Title4 { get; } public Column Url1 { get; } public Column Url2 { get; } public Column Url3 { get; }
                public Column Url4 { get; }
            }
            public class FengwuWindowEditor_Mobile : Table
            {
                public Column CampaignId { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column Description4 { get; } public Column Description5 { get; }
                public Column Description6 { get; } public Column Description7 { get; } public Column Description8 { get; }
                public Column DeviceType { get; } public Column GroupId { get; } public Column Id { get; } public Column Image1 { get; }
                public Column Image2 { get; } public Column Image3 { get; } public Column Image4 { get; } public Column Image5 { get; }
                public Column Image6 { get; } public Column Image7 { get; } public Column Image8 { get; } public Column OptStatus { get; }
                public Column Repeat { get; } public Column Status { get; } public Column Tag { get; } public Column Title1 { get; }
                public Column Title2 { get; } public Column Title3 { get; } public Column Title4 { get; } public Column Title5 { get; }
                public Column Title6 { get; } public Column Title7 { get; } public Column Title8 { get; } public Column Url1 { get; }
                public Column Url2 { get; } public Column Url3 { get; } public Column Url4 { get; } public Column Url5 { get; } public Column Url6 { get; }
                public Column Url7 { get; } public Column Url8 { get; }
            }
            public class FengwuWindow_Mobile : Table
            {
                public Column Description1 { get; } public Column Description2 { get; } public Column Description3 { get; }
                public Column Description4 { get; } public Column Description5 { get; } public Column Description6 { get; }
                public Column Description7 { get; } public Column Description8 { get; } public Column DeviceType { get; } public Column Id { get; }
                public Column Image1 { get; } public Column Image2 { get; } public Column Image3 { get; } public Column Image4 { get; }
                public Column Image5 { get; } public Column Image6 { get; } public Column Image7 { get; } public Column Image8 { get; }
                public Column OptStatus { get; } public Column Status { get; } public Column Title1 { get; } public Column Title2 { get; }
                public Column Title3 { get; } public Column Title4 { get; } public Column Title5 { get; } public Column Title6 { get; }
                public Column Title7 { get; } public Column Title8 { get; } public Column Url1 { get; } public Column Url2 { get; }
                public Column Url3 { get; } public Column Url4 { get; } public Column Url5 { get; } public Column Url6 { get; } public Column Url7 { get; }
                public Column Url8 { get; } public Column tag { get; }
                public Column AdType { get; } public Column CampaignId { get; } public Column GroupId { get; } public Column repeat { get; }
            }
            public class Group : Table
            {
                public Column AbroadRotio { get; } public Column AccuPriceFactor { get; } public Column AdPlatformOS { get; } public Column AddTime { get; }
                public Column ExactNegativeWords { get; } public Column ExactNegativeWordsCount { get; } public Column ExactRotio { get; }
                public Column GroupId { get; } public Column Id { get; } public Column ImageCount { get; } public Column ImageIds { get; }
                public Column ImageMobileCount { get; } public Column ImagePCCount { get; } public Column MatchPriceStatus { get; }
                public Column MaxPrice { get; } public Column MobileFinalUrl { get; } public Column MobileTrackParam { get; }
                public Column NegativeWords { get; } public Column NegativeWordsCount { get; } public Column Opt { get; } public Column Pause { get; }
                public Column PcFinalUrl { get; } public Column PcPriceRatio { get; } public Column PcTrackParam { get; } public Column PhraseRotio { get; }
                public Column PlanId { get; } public Column PriceRatio { get; } public Column Repeat { get; } public Column SegmentRecommendStatus { get; }
                public Column Status { get; } public Column UpdateTime { get; } public Column WidePriceFactor { get; }
                public Column WordPriceFactor { get; }
                public Column AdType { get; }
            }
            public class GroupEditor : Table
            {
                // 030 GroupControl switches on column names through these *_Name constants; no file shows their values, so each is the name of its column (a choice).
                public Column AbroadRotio { get; } public Column AccId { get; } public Column AccountId { get; } public Column AccuPriceFactor { get; }
                public Column AdPlatformOS { get; } public Column AddTime { get; } public Column AdgroupId { get; } public Column AttachBinder { get; }
                public Column CpmMax { get; } public const string DataUploadStatus_Name = "DataUploadStatus"; public Column ExactNegativeWords { get; }
                public Column ExactNegativeWordsCount { get; } public Column ExactRotio { get; } public Column GroupId { get; }
                public Column GroupName { get; } public Column HttpsUrl { get; } public Column IdeaList { get; } public Column ImageCount { get; }
                public Column ImageIds { get; } public Column ImageMobileCount { get; } public Column ImagePCCount { get; }
                public const string IsMobileDelay_Name = "IsMobileDelay"; public const string IsPcDelay_Name = "IsPcDelay"; public Column KeepUUID { get; }
                public Column KwList { get; } public Column LocalState { get; } public Column LocalStatus { get; } public const string LocalStatus_Name = "LocalStatus";
                public Column MatchPriceStatus { get; } public Column MaxPrice { get; } public Column MobileBidRatio { get; }
                public Column MobileFinalUrl { get; } public Column MobileTrackParam { get; } public Column MobileUrl { get; }
                public Column NKwList { get; } public Column NegativeWords { get; } public Column NegativeWordsCount { get; }
                public Column OfflineHttpsUrl { get; } public const string OfflineIsMobile_Name = "OfflineIsMobile"; public const string OfflineReason_Name = "OfflineReason";
                public const string Offline_Name = "Offline"; public Column OnUrlChanged_LastVisitUrl出现异常 { get; }
                public Column OnUrlChanged_MobileLastVisitUrl出现异常 { get; } public Column Online { get; } public const string Online_Name = "Online";
                public Column Opt { get; } public Column PCUrl { get; } public Column PageLanding { get; } public Column Pause { get; }
                public Column PauseFlag { get; } public const string Pause_Name = "Pause"; public Column PcBidRatio { get; } public Column PcFinalUrl { get; }
                public Column PcPriceRatio { get; } public Column PcTrackParam { get; } public Column PcUrl { get; } public Column PhraseRotio { get; }
                public Column PlanId { get; } public Column PriceRatio { get; } public Column ReachCap { get; } public Column RemoveKeyWords { get; }
                public Column Repeat { get; } public Column RepeatTag { get; } public Column SegmentRecommendStatus { get; }
                public Column SpecialProtectionPrice { get; } public Column Status { get; } public Column StatusValue { get; }
                public const string Status_Name = "Status"; public Column StuffingState { get; } public Column Tag { get; }
                public Column TextBox_MobileParam_LostFocus出现异常 { get; } public Column This { get; } public Column UnionHttpsUrl { get; }
                public Column UpdateTime { get; } public Column VideoIdeaList { get; } public Column WidePriceFactor { get; }
                public Column WordPriceFactor { get; }
                // 029 CsvImportHelper checks the import file's header for these two columns' names.
                public Column OuterGroupId { get; } public Column VedioId { get; }
            }
            public class GroupList : Table
            {
                // 030 GroupControl switches on column names through these *_Name constants; no file shows their values, so each is the name of its column
                // in lower case, as GetColumnValue and the status filter compare them with column.Name.ToLower() (a choice).
                public Column AccountId { get; } public Column AddTime { get; } public Column BidPrefer { get; } public Column Click { get; }
                public Column Cost { get; } public Column Effect { get; } public Column Global { get; } public Column GroupId { get; }
                public Column GroupName { get; } public Column Groupid { get; } public Column Groupname { get; } public Column Id { get; }
                public Column Impression { get; } public Column Income { get; } public Column KeywordCount { get; } public const string MaxPrice_Name = "maxprice";
                public Column NegativeSchemaCount { get; } public Column Online { get; } public const string Pause_Name = "pause";
                public Column Performance { get; } public Column PlanId { get; } public Column PlanName { get; } public const string Platform_Name = "platform";
                public Column Repeat { get; } public const string RepeatTag_Name = "repeattag"; public Column SchemaCount { get; } public Column Status { get; }
                public const string Status_Name = "status"; public Column The { get; } public Column UnitId { get; }
                // 028 UploadManager.Keywords compares the edited group with these listed values.
                public Column MaxPrice { get; } public Column NegativeWords { get; } public Column ExactNegativeWords { get; } public Column Pause { get; }
            }
            public class GroupReport : SEM.TableReport
            {
                public Column GroupId { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class GroupReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column A { get; } public Column Every { get; } public Column GroupId { get; } public Column They { get; }
            }
            public class GroupReportCityRegion : SEM.TableReport
            {
                public Column City { get; } public Column GroupId { get; } public Column Prov { get; } public Column ZxArticleClicks { get; }
                public Column ZxSiteClicks { get; }
            }
            public class GroupReportConvert : SEM.TableReportConvert
            {
                public Column Any { get; } public Column GroupId { get; } public Column The { get; }
            }
            public class GroupReportConvertStatis : SEM.TableReportConvertStatis
            {
                // 030 GroupControl switches on column names through these *_Name constants; no file shows their values, so each is the name of its column (a choice).
                public const string ACP_Name = "ACP"; public const string ART_Name = "ART"; public const string Avg_Name = "Avg"; public const string CAR_Name = "CAR";
                public const string CTR_Name = "CTR"; public Column DisplayColumn { get; } public const string FER_Name = "FER"; public Column GroupId { get; }
                public const string ITR_Name = "ITR"; public const string WSR_Name = "WSR";
            }
            public class GroupReportProvRegion : Table
            {
                public Column BzFormSubmits { get; } public Column BzHighqualityNum { get; } public Column BzMsgClicks { get; }
                public Column BzTelClicks { get; } public Column BzValidConsultNum { get; } public Column CPC { get; } public Column CPM { get; }
                public Column CTR { get; } public Column Click { get; } public Column Cost { get; } public Column Day { get; } public Column Device { get; }
                public Column Display { get; } public Column GroupId { get; } public Column Month { get; } public Column OcpcAppConversionsDetail99 { get; }
                public Column OcpcConversionsDetail1 { get; } public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; }
                public Column OcpcConversionsDetail14 { get; } public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; }
                public Column OcpcConversionsDetail17 { get; } public Column OcpcConversionsDetail18 { get; } public Column OcpcConversionsDetail19 { get; }
                public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; }
                public Column OcpcConversionsDetail26 { get; } public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; }
                public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; }
                public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
                public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; } public Column OcpcConversionsDetail4 { get; }
                public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; }
                public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail49 { get; } public Column OcpcConversionsDetail5 { get; }
                public Column OcpcConversionsDetail50 { get; } public Column OcpcConversionsDetail51 { get; } public Column OcpcConversionsDetail52 { get; }
                public Column OcpcConversionsDetail6 { get; } public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail8 { get; }
                public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; } public Column Prov { get; }
                public Column Week { get; } public Column Year { get; } public Column ZxArticleClicks { get; } public Column ZxHighqualityNum { get; }
                public Column ZxPhoneNum { get; } public Column ZxServiceOnlineNum { get; } public Column ZxSiteClicks { get; }
                public Column ZxValidConsultNum { get; }
            }
            public class Highlight : Table
            {
                public Column AppLibRelations { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column LogoImg { get; }
                public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; }
                public Column UpdateTime { get; }
            }
            public class HighlightEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column ImageLibRelations { get; } public Column LogoImg { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; } public Column Tag { get; } public Column UpdateTime { get; }
            }
            public class Href : Table
            {
                public Column HrefId { get; }
            }
            public class HistoryIdeaList : Table
            {
                public Column AccountId { get; } public Column Adaptation { get; } public Column Addtime { get; } public Column BackupJumpTitle { get; }
                public Column BackupJumpTitle2 { get; } public Column BackupJumpTitle2Order { get; } public Column BackupJumpTitle3 { get; }
                public Column BackupJumpTitle3Order { get; } public Column BackupJumpTitleOrder { get; } public Column BackupNegative { get; }
                public Column BackupNegative2 { get; } public Column BackupNegative2Order { get; } public Column BackupNegativeOrder { get; }
                public Column BackupPositive { get; } public Column BackupPositive2 { get; } public Column BackupPositive2Order { get; }
                public Column BackupPositiveOrder { get; } public Column BackupTitle { get; } public Column BackupTitle2 { get; }
                public Column BackupTitle2Order { get; } public Column BackupTitle3 { get; } public Column BackupTitle3Order { get; }
                public Column BackupTitleOrder { get; } public Column Creativeid { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column EditorSrc { get; } public Column Editorid { get; } public Column GroupId { get; }
                public Column IdeaId { get; } public Column IsDel { get; } public Column IsUnionMark { get; } public Column JumpTitle { get; }
                public Column JumpTitle2 { get; } public Column JumpTitle3 { get; } public Column LocalStatus { get; } public Column MobilePreviewStatus { get; }
                public Column MobileRejection { get; } public Column MobileUrl { get; } public Column MonitorUrl { get; } public Column MultiplePlatformIdea { get; }
                public Column Negative { get; } public Column Negative2 { get; } public Column PcPreviewStatus { get; } public Column PlanId { get; }
                public Column Positive { get; } public Column Positive2 { get; } public Column ReferrerUrl { get; } public Column Rejection { get; }
                public Column Status { get; } public Column Tag { get; } public Column Title { get; } public Column Title2 { get; } public Column Title3 { get; }
                public Column UnionMark { get; } public Column UnionMarkCountAdd { get; } public Column Url { get; }
            }
            public class Idea : Table
            {
                public Column AccountId { get; } public Column AppLibRelations { get; } public Column Both { get; } public Column DeeplinkUrl { get; }
                public Column Description1Cut { get; } public Column DevicePreference { get; } public Column GroupId { get; } public Column IdeaId { get; }
                public Column IdeaTemplateId { get; } public Column ImageLibRelations { get; } public Column LocalMessage { get; }
                public Column MiniProgramUrl { get; } public Column MobileDestinationUrl { get; } public Column MobileDisplayUrl { get; }
                public Column MobileStatus { get; } public Column NegativeReason { get; } public Column Opt { get; } public Column Pause { get; }
                public Column PcDestinationUrl { get; } public Column PcDisplayUrl { get; } public Column PhoneLibRelation { get; }
                public Column PlanId { get; } public Column Repeat { get; } public Column SourceIdeaId { get; } public Column Status { get; }
                public Column Tabs { get; } public Column Tag { get; } public Column UpdateTime { get; } public Column View { get; }
                public Column PicImg { get; }
            }
            public class IdeaDescList : Table
            {
                public Column IdeaId { get; } public Column TitleDesc { get; }
            }
            public class IdeaEditor : Table
            {
                public Column AccountId { get; } public Column AdGroupId { get; } public Column Adaptation { get; } public Column Addtime { get; }
                public Column AdgroupId { get; } public Column BackupJumpTitle { get; } public Column BackupJumpTitle2 { get; }
                public Column BackupJumpTitle2Order { get; } public Column BackupJumpTitle3 { get; } public Column BackupJumpTitle3Order { get; }
                public Column BackupJumpTitleOrder { get; } public Column BackupNegative { get; } public Column BackupNegative2 { get; }
                public Column BackupNegative2Order { get; } public Column BackupNegativeOrder { get; } public Column BackupPositive { get; }
                public Column BackupPositive2 { get; } public Column BackupPositive2Order { get; } public Column BackupPositiveOrder { get; }
                public Column BackupTitle { get; } public Column BackupTitle2 { get; } public Column BackupTitle2Order { get; }
                public Column BackupTitle3 { get; } public Column BackupTitle3Order { get; } public Column BackupTitleOrder { get; }
                public Column Creativeid { get; } public Column Description1 { get; } public Column Description2 { get; }
                public Column Description3 { get; } public Column DestinationType { get; } public Column DevicePreference { get; }
                public Column EditorSrc { get; } public Column Editorid { get; } public Column ExclusiveKeywords { get; }
                public Column FailedReason { get; } public Column GroupId { get; } public Column HasBaiduHtml { get; } public Column IdeaId { get; }
                public Column IdeaTemplateId { get; } public Column Index { get; } public Column IsDel { get; } public Column IsLocalModify { get; }
                public Column IsTabView { get; } public Column IsUnionMark { get; } public Column JumpTitle { get; } public Column JumpTitle2 { get; }
                public Column JumpTitle3 { get; } public Column Keyword { get; } public Column LocalStatus { get; } public Column MiniProgramUrl { get; }
                public Column MobileBackupUrl { get; } public Column MobileDestinationUrl { get; } public Column MobileDisplayUrl { get; }
                public Column MobilePreviewStatus { get; } public Column MobileRejection { get; } public Column MobileUrl { get; }
                public Column MonitorUrl { get; } public Column MultiplePlatformIdea { get; } public Column Negative { get; }
                public Column Negative2 { get; } public Column NegativeReason { get; } public Column OldMiniProgramUrl { get; }
                public Column OldPause { get; } public Column OldTabs { get; } public Column Pause { get; } public Column PcBackupUrl { get; }
                public Column PcDestinationUrl { get; } public Column PcDisplayUrl { get; } public Column PcPreviewStatus { get; }
                public Column PlanId { get; } public Column Positive { get; } public Column Positive2 { get; } public Column ProductType { get; }
                public Column ReferrerUrl { get; } public Column Rejection { get; } public Column Repeat { get; } public Column RepeatTag { get; }
                public Column SelectView { get; } public Column SetType { get; } public Column SlotJson { get; } public Column Status { get; }
                public Column SystemStatus { get; } public Column TableSchema { get; } public Column Tabs { get; } public Column Tag { get; }
                public Column Title { get; } public Column Title2 { get; } public Column Title3 { get; } public Column UnionMark { get; }
                public Column UnionMarkCountAdd { get; } public Column Unlink { get; } public Column UpdateTime { get; } public Column Url { get; }
                public Column AppLibRelations { get; } public Column DeeplinkUrl { get; } public Column Description1Cut { get; } public Column ImageLibRelations { get; } public Column MobileStatus { get; } public Column Opt { get; } public Column PhoneLibRelation { get; } public Column PicImg { get; }
            }
            public class IdeaList : Table
            {
                public Column AccountId { get; } public Column AreYouOk { get; } public Column ChangeStatus { get; } public Column Command { get; }
                public Column Description1 { get; } public Column Description2 { get; } public Column GroupId { get; } public Column IdeaId { get; }
                public Column IsDisPlay { get; } public Column IsExperiment { get; } public Column IsPause { get; } public Column IsUrl { get; }
                public Column PlanId { get; } public Column PlanName { get; } public Column Status { get; } public Column Tag { get; }
                public Column TemplateId { get; } public Column Title { get; } public Column ideaname { get; }
            }
            public class IdeaRecommend : Table
            {
                public Column AdviceId { get; } public Column AdviceKey { get; } public Column AdviceName { get; } public Column AdviceOutLine { get; }
                public Column AdviceType { get; } public Column Attributes { get; } public Column Effect { get; } public Column HaveDetailPage { get; }
                public Column LogicDesc { get; } public Column Repeat { get; }
            }
            public class IdeaRecommendMateria : Table
            {
                public Column Click { get; } public Column CreativeMd5 { get; } public Column CrowdAttentionSellPoint { get; } public Column Ctr { get; }
                public Column Description1 { get; } public Column Description2 { get; } public Column DevicePreference { get; }
                public Column IdeaId { get; } public Column McId { get; } public Column MobileDestinationUrl { get; }
                public Column MobileDisplayUrl { get; } public Column PcDestinationUrl { get; } public Column PcDisplayUrl { get; }
                public Column Title { get; }
            }
            public class IdeaRecommendMateriaList : Table
            {
                public Column CreativeMd5 { get; } public Column GroupId { get; } public Column IdeaId { get; } public Column PlanId { get; }
            }
            public class IdeaReport : SEM.TableReport
            {
                public Column Command { get; } public Column IdeaId { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class IdeaReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column IdeaId { get; }
            }
            public class IdeaReportConvert : SEM.TableReportConvert
            {
                public Column IdeaId { get; }
            }
            public class IdeaReportConvertStatis : SEM.TableReportConvertStatis
            {
                public Column IdeaId { get; }
            }
            public class Image : Table
            {
                public Column AccountId { get; } public Column AddTime { get; } public Column Format { get; } public Column Height { get; }
                public Column ImageId { get; } public Column ImageLocalpath { get; } public Column ImageName { get; } public Column IsCollected { get; }
                public Column ModTime { get; } public Column Repeat { get; } public Column Signature { get; } public Column Size { get; }
                public Column SourceType { get; } public Column Url { get; } public Column Width { get; }
            }
            public class ImageInfoList : Table
            {
                public Column ExecuteScalar { get; } public Column LocalPath { get; } public Column OnLineUrl { get; }
            }
            public class ImageSegment : Table
            {
                public Column AddTime { get; } public Column AuditStatus { get; } public Column Desc { get; } public Column Description { get; }
                public Column ImageLocalpath { get; } public Column LameStatus { get; } public Column ModTime { get; } public Column OcpcVersion { get; }
                public Column PlanId { get; } public Column ReasonText { get; } public Column Repeat { get; } public Column SegmentId { get; }
                public Column SegmentSign { get; } public Column SegmentStatus { get; } public Column SegmentType { get; } public Column Status { get; }
                public Column Url { get; }
            }
            public class ImageSegmentEditor : Table
            {
                public Column AuditStatus { get; } public Column Desc { get; } public Column ImageLocalpath { get; } public Column ReasonText { get; }
                public Column SegmentId { get; } public Column SegmentSign { get; } public Column SegmentType { get; } public Column Status { get; }
                public Column Tag { get; } public Column Url { get; }
            }
            public class ImageSegmentList : Table
            {
                public Column AccountId { get; } public Column AdgroupId { get; } public Column BindId { get; } public Column CampaignFeedId { get; }
                public Column SegmentId { get; } public Column SegmentName { get; } public Column Tag { get; }
            }
            public class ImagesMd5 : Table
            {
                public Column Extension { get; } public Column Id { get; } public Column MD5 { get; }
            }
            public class IndustryUrl : Table
            {
                public Column If { get; } public Column IndustryTarGetUrl { get; } public Column IsDelete { get; } public Column MaxPrice { get; }
                public Column MobileTargetUrl { get; } public Column Pause { get; } public Column ReasonId { get; } public Column ReasonText { get; }
                public Column Repeat { get; } public Column Status { get; } public Column SubmitStatus { get; } public Column Url { get; }
                public Column UrlId { get; } public Column UrlInfoId { get; } public Column UrlPrice { get; }
                public Column AccountId { get; } public Column PlanId { get; } public Column PlanName { get; } public Column GroupId { get; } public Column GroupName { get; }
            }
            public class IndustryUrlEditor : Table
            {
                public Column IndustryTarGetUrl { get; } public Column IsDelete { get; } public Column LocalStatus { get; } public Column MaxPrice { get; }
                public Column MobileTarGetUrl { get; } public Column Pause { get; } public Column ReasonId { get; } public Column ReasonText { get; }
                public Column Repeat { get; } public Column RepeatTag { get; } public Column Status { get; } public Column SubmitStatus { get; }
                public Column Tag { get; } public Column Url { get; } public Column UrlId { get; } public Column UrlInfoId { get; }
                public Column UrlPrice { get; }
            }
            public class IndustryUrlList : Table
            {
                public Column Both { get; } public Column GroupId { get; } public Column PlanId { get; } public Column Url { get; }
                public Column UrlInfoId { get; }
            }
            public class Ios : Table
            {
                public Column AppLibRelations { get; } public Column Appname { get; } public Column Id { get; } public Column ImageLibRelations { get; }
                public Column IosdownloadUrl { get; } public Column NegativeReason { get; } public Column Pause { get; }
                public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column Status { get; }
                public Column UpdateTime { get; }
            }
            public class IosEditor : Table
            {
                public Column AppLibRelations { get; } public Column Appname { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column IosdownloadUrl { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column Status { get; } public Column Tag { get; } public Column UpdateTime { get; }
            }
            public class Jw_day : Table
            {
                public Column access_times { get; } public Column average_click_price { get; } public Column click_pv { get; }
                public Column click_rate { get; } public Column cost { get; } public Column date { get; } public Column show_pv { get; }
            }
            public class Keyword : Table
            {
                public Column BackInsertReason { get; } public Column CantShowReason { get; } public Column Cause { get; }
                public Column DeeplinkUrl { get; } public Column IsBackInsert { get; } public Column IsShow { get; } public Column KeyWordCount { get; }
                public Column KeywordId { get; } public Column Left3PriceGuide { get; } public Column LeftPriceGuide { get; }
                public Column MPriceGuide { get; } public Column MatchType { get; } public Column MiniProgramUrl { get; }
                public Column MobileDestinationUrl { get; } public Column MobileLowestPrice { get; } public Column MobileQuality { get; }
                public Column MobileReason { get; } public Column MobileReliable { get; } public Column MobileScale { get; }
                public Column MobileStatus { get; } public Column NegativeReason { get; } public Column Opt { get; } public Column Pause { get; }
                public Column PcDestinationUrl { get; } public Column PcLowestPrice { get; } public Column PcQuality { get; }
                public Column PcReason { get; } public Column PcReliable { get; } public Column PcScale { get; } public Column PhraseType { get; }
                public Column Price { get; } public Column PriceType { get; } public Column Repeat { get; } public Column SEMParameter { get; }
                public Column Status { get; } public Column Tabs { get; } public Column TagCause { get; } public Column They { get; }
                public Column UpdateTime { get; } public Column WildcardTag { get; } public Column With { get; } public Column WmatchPrefer { get; }
                public Column Word { get; }
                public Column Quality { get; }
            }
            public class KeywordArchiveList : Table
            {
                public Column All { get; }
            }
            public class KeywordEditor : Table
            {
                public Column Acc { get; } public Column AccountId { get; } public Column AdGroupId { get; } public Column AddDate { get; }
                public Column AlertInfoId { get; } public Column All { get; } public Column AppTag { get; } public Column BackInsertReason { get; }
                public Column CampaignId { get; } public Column CantShowReason { get; } public Column Cause { get; } public Column CreativeId { get; }
                public Column CreativeTitle { get; } public Column Database { get; } public Column DeeplinkUrl { get; } public Column Description { get; }
                public Column DestinationUrlState { get; } public Column DirectTag { get; } public Column FailedReason { get; }
                public Column GroupId { get; } public Column Id { get; } public Column IncHPC { get; } public Column IsBackInsert { get; }
                public Column IsLocal { get; } public Column IsShow { get; } public Column KeyWordCount { get; } public Column Keyword { get; }
                public Column KeywordId { get; } public Column LastModifyDate { get; } public Column Left3PriceGuide { get; }
                public Column LeftPriceGuide { get; } public Column LocalBindStatus { get; } public Column LocalStatus { get; }
                public Column MPriceGuide { get; } public Column Mark { get; } public Column MatchType { get; } public Column MaxPrice { get; }
                public Column MiniProgramUrl { get; } public Column MobileDestinationUrl { get; } public Column MobileLowestPrice { get; }
                public Column MobileQuality { get; } public Column MobileQualityNumber { get; } public Column MobileReason { get; }
                public Column MobileReliable { get; } public Column MobileScale { get; } public Column MobileStatus { get; }
                public Column ModifiedTime { get; } public Column NegativeReason { get; } public Column OfflineId { get; } public Column Opt { get; }
                public Column ParentId { get; } public Column ParentTag { get; } public Column Pause { get; } public Column PauseFromMaterial { get; }
                public Column PauseFromUrl { get; } public Column PcDestinationUrl { get; } public Column PcLowestPrice { get; }
                public Column PcQuality { get; } public Column PcReason { get; } public Column PcReliable { get; } public Column PcScale { get; }
                public Column PhonePrice { get; } public Column PhoneTag { get; } public Column PhraseType { get; } public Column PlanId { get; }
                public Column Price { get; } public Column PriceType { get; } public Column PromoteTagType { get; } public Column Remark { get; }
                public Column Repeat { get; } public Column RepeatTag { get; } public Column SkinId { get; } public Column SourceTag { get; }
                public Column SourceValue { get; } public Column Status { get; } public Column Tabs { get; } public Column Tag { get; }
                public Column TagCause { get; } public Column The { get; } public Column UpdateTime { get; } public Column UserId { get; }
                public Column ValidStatus { get; } public Column WildcardTag { get; } public Column WmatchPrefer { get; }
            }
            public class KeywordEditorLogShadow : Table
            {
            }
            public class KeywordLibrary : Table
            {
                public Column IeIndex { get; } public Column Pind { get; }
            }
            public class KeywordList : Table
            {
                public Column AccountId { get; } public Column AlertInfoId { get; } public Column All { get; } public Column CampaignId { get; }
                public Column GroupId { get; } public Column GroupName { get; } public Column Id { get; } public Column Keyword { get; }
                public Column KeywordId { get; } public Column Of { get; } public Column ParentId { get; } public Column PhonePrice { get; }
                public Column PlanId { get; } public Column PlanName { get; } public Column Price { get; } public Column UnitType { get; }
                public Column condition { get; }
            }
            public class KeywordReport : SEM.TableReport
            {
                public Column AvgRank { get; } public Column Command { get; } public Column KeywordId { get; } public Column The { get; }
                public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class KeywordReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column KeywordId { get; }
            }
            public class KeywordReportConvert : SEM.TableReportConvert
            {
                public Column KeywordId { get; } public Column Returns { get; }
            }
            public class KeywordReportConvertStatis : SEM.TableReportConvertStatis
            {
                public Column KeywordId { get; } public Column Plan { get; }
            }
            public class KeywordReportHour : SEM.TableReport
            {
                public Column Hour { get; } public Column KeywordId { get; }
            }
            public class KeywordUrlList : Table
            {
                public Column KeywordId { get; } public Column MobileDestinationUrl { get; } public Column PcDestinationUrl { get; }
            }
            public class LandingPageReport : Table
            {
                public Column Activity { get; } public Column Cart { get; } public Column ClickBtnWx { get; } public Column ClickWx { get; }
                public Column CopyWx { get; } public Column Day { get; } public Column Device { get; } public Column DialogueZx { get; }
                public Column Download { get; } public Column IdeaId { get; } public Column KeywordId { get; } public Column Login { get; }
                public Column Month { get; } public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; }
                public Column Phone { get; } public Column Register { get; } public Column ScanWx { get; } public Column Searchword { get; }
                public Column Signup { get; } public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; }
                public Column TConv3 { get; } public Column Week { get; } public Column Year { get; }
            }
            public class LandingPageReportPlanCityBase : Table
            {
                public Column Activity { get; } public Column Cart { get; } public Column City { get; } public Column ClickBtnWx { get; }
                public Column ClickWx { get; } public Column CopyWx { get; } public Column Day { get; } public Column Device { get; }
                public Column DialogueZx { get; } public Column Download { get; } public Column Login { get; } public Column Month { get; }
                public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; } public Column Phone { get; }
                public Column PlanId { get; } public Column Prov { get; } public Column Register { get; } public Column ScanWx { get; }
                public Column Signup { get; } public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; }
                public Column TConv3 { get; } public Column Week { get; } public Column Year { get; }
            }
            public class LandingPageReportPlanHourBase : Table
            {
                public Column Activity { get; } public Column Cart { get; } public Column ClickBtnWx { get; } public Column ClickWx { get; }
                public Column CopyWx { get; } public Column Day { get; } public Column Device { get; } public Column DialogueZx { get; }
                public Column Download { get; } public Column Hour { get; } public Column Login { get; } public Column Month { get; }
                public Column OpenWx { get; } public Column Order { get; } public Column Payment { get; } public Column Phone { get; }
                public Column PlanId { get; } public Column Register { get; } public Column ScanWx { get; } public Column Signup { get; }
                public Column Submit { get; } public Column TConv1 { get; } public Column TConv2 { get; } public Column TConv3 { get; }
                public Column Week { get; } public Column Year { get; }
            }
            public class Ocpc : Table
            {
                public Column AdoptNoThreshold { get; } public Column AssistTransTypes { get; } public Column Astat { get; } public Column DataFlow { get; }
                public Column DataFlowData { get; } public Column DeepTransTypeMode { get; } public Column DeepTypeStat { get; }
                public Column EcpcMaxBidRatio { get; } public Column EcpcMinBidRatio { get; } public Column EquipmentType { get; }
                public Column OcpcBid { get; } public Column OcpcBidType { get; } public Column OcpcDeepCpa { get; } public Column OcpcStage { get; }
                public Column PackageStatus { get; } public Column Repeat { get; } public Column Scope { get; } public Column TargetPackageId { get; }
                public Column TransType { get; } public Column WiseAuditTime { get; }
            }
            public class OcpcEditor : Table
            {
                public Column AdoptNoThreshold { get; } public Column AssistTransTypes { get; } public Column Astat { get; } public Column DataFlow { get; }
                public Column DataFlowData { get; } public Column DeepTransTypeMode { get; } public Column DeepTypeStat { get; }
                public Column EcpcMaxBidRatio { get; } public Column EcpcMinBidRatio { get; } public Column EquipmentType { get; }
                public Column LocalStatus { get; } public Column OcpcBid { get; } public Column OcpcBidType { get; } public Column OcpcDeepCpa { get; }
                public Column OcpcStage { get; } public Column PackageStatus { get; } public Column Repeat { get; } public Column RepeatTag { get; }
                public Column Scope { get; } public Column Tag { get; } public Column TargetPackageId { get; } public Column TargetPackageName { get; }
                public Column TransType { get; } public Column WiseAuditTime { get; }
            }
            public class OcpcList : Table
            {
                public Column AccountId { get; } public Column TargetPackageId { get; } public Column TargetPackageName { get; }
            }
            public class OcpcReport : Table
            {
                public Column CPC { get; } public Column CPM { get; } public Column CTR { get; } public Column Click { get; }
                public Column ConvertType { get; } public Column Cost { get; } public Column Day { get; } public Column Device { get; }
                public Column Display { get; } public Column FilteredConversionsSum { get; } public Column Month { get; } public Column OCPCBidType { get; }
                public Column OCPCConf { get; } public Column OCPCLevel { get; } public Column OcpcConversionsDetail1 { get; }
                public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; } public Column OcpcConversionsDetail14 { get; }
                public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
                public Column OcpcConversionsDetail18 { get; } public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail2 { get; }
                public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; } public Column OcpcConversionsDetail26 { get; }
                public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; } public Column OcpcConversionsDetail3 { get; }
                public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; } public Column OcpcConversionsDetail32 { get; }
                public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; } public Column OcpcConversionsDetail35 { get; }
                public Column OcpcConversionsDetail36 { get; } public Column OcpcConversionsDetail4 { get; } public Column OcpcConversionsDetail40 { get; }
                public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; } public Column OcpcConversionsDetail43 { get; }
                public Column OcpcConversionsDetail49 { get; } public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; }
                public Column OcpcConversionsDetail51 { get; } public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail6 { get; }
                public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail8 { get; } public Column OcpcConversionsDetail9 { get; }
                public Column PackPlanNameStatus { get; } public Column TargetPackageId { get; } public Column TransPrice { get; }
                public Column Week { get; } public Column Year { get; }
                public Column ConvCost { get; } public Column ConvRatio { get; }
            }
            public class OcpcReportStatis : Table
            {
                public Column CPC { get; } public Column CTR { get; } public Column Click { get; } public Column Cost { get; }
                public Column Display { get; } public Column TargetPackageId { get; }
            }
            public class Ocpcs : Table
            {
                public Column ad_user_id { get; } public Column conversion_bind { get; } public Column create_time { get; } public Column device { get; }
                public Column exp_amt { get; } public Column ocpc_ext_info { get; } public Column operate_status { get; } public Column plan_bind { get; }
                public Column repeat { get; } public Column stage { get; } public Column status { get; } public Column tag { get; }
                public Column title { get; } public Column type { get; } public Column update_time { get; }
            }
            public class OcpcsEditor : Table
            {
                public Column Repeat { get; } public Column RepeatTag { get; } public Column Tag { get; } public Column ad_user_id { get; }
                public Column conversion_bind { get; } public Column device { get; } public Column exp_amt { get; } public Column operate_status { get; }
                public Column plan_bind { get; } public Column stage { get; } public Column status { get; } public Column title { get; }
                public Column type { get; }
            }
            public class OcpcsList : Table
            {
                public Column accountid { get; } public Column ad_user_id { get; } public Column title { get; }
            }
            public class OcpcsReport : Table
            {
                public Column CPC { get; } public Column CPM { get; } public Column CTR { get; } public Column Click { get; }
                public Column Converts { get; } public Column Cost { get; } public Column Day { get; } public Column Device { get; }
                public Column Display { get; } public Column FactConverts { get; } public Column Month { get; } public Column OcpcDataSource { get; }
                public Column OcpcDataSourceName { get; } public Column OcpcExtUrl { get; } public Column OcpcId { get; } public Column OcpcRemark { get; }
                public Column OcpcRemarkName { get; } public Column OcpcStage { get; } public Column OcpcStageName { get; } public Column PlanId { get; }
                public Column TruePrice { get; } public Column TruePrices { get; } public Column Type { get; } public Column Week { get; }
                public Column Year { get; }
            }
            public class Phone : Table
            {
                public Column AppLibRelations { get; } public Column Id { get; } public Column ImageLibRelations { get; }
                public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; }
                public Column TelPhone { get; }
                public Column UpdateTime { get; }
            }
            public class PhoneEditor : Table
            {
                public Column AppLibRelations { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; } public Column Tag { get; } public Column TelPhone { get; } public Column UpdateTime { get; }
            }
            public class Picture : Table
            {
                public Column addTime { get; } public Column height { get; } public Column picId { get; } public Column source { get; }
                public Column tags { get; } public Column updateTime { get; } public Column url { get; } public Column width { get; }
            }
            public class PictureList : Table
            {
                public Column Tag { get; } public Column addTime { get; } public Column groupId { get; } public Column picId { get; }
                public Column status { get; } public Column type { get; } public Column updateTime { get; }
            }
            public class PictureTags : Table
            {
                public Column picId { get; } public Column tags { get; }
            }
            public class PictureVelsalix : Table
            {
                public Column AuditState { get; } public Column CreateTime { get; } public Column Height { get; } public Column Hot { get; }
                public Column HotRadio { get; } public Column ImageLocalpath { get; } public Column Md5 { get; } public Column PicId { get; }
                public Column RefuseReason { get; } public Column StyleTypes { get; } public Column TemplateId { get; } public Column Url { get; }
                public Column UserId { get; } public Column Width { get; }
            }
            public class Plan : Table
            {
                public Column A { get; } public Column AccountBalance { get; } public Column AccountId { get; } public Column AccountSolution { get; }
                public Column AccountStatus { get; } public Column Acknowledgement { get; } public Column AdType { get; } public Column AreaType { get; }
                public Column BidPrefer { get; } public Column Blue { get; } public Column Budget { get; } public Column BudgetOfflineTime { get; }
                public Column BusinessSubtype { get; } public Column BusinessType { get; } public Column Click { get; } public Column DataFlag { get; }
                public Column DeliveryMode { get; } public Column Device { get; } public Column DySolution { get; }
                public Column DynCreativeExclusion { get; } public Column DynamicData { get; } public Column EndDate { get; }
                public Column ExactNegativeWords { get; } public Column ExactNegativeWordsCount { get; } public Column ExcludeIp { get; }
                public Column ExtendAdType { get; } public Column FilterFreq { get; } public Column FilterFreqType { get; } public Column Floor { get; }
                public Column Green { get; } public Column GroupId { get; } public Column HasFilterIdea { get; } public Column HasMakeidea { get; }
                public Column HasParam { get; } public Column Id { get; } public Column Impression { get; } public Column IsDynamicCreative { get; }
                public Column IsDynamicHotRedirect { get; } public Column IsDynamicTagSublink { get; } public Column IsDynamicTitle { get; }
                public Column JoinUnion { get; } public Column LocalStatus { get; } public Column MobileSeparate { get; }
                public Column NegativeWord { get; } public Column NegativeWords { get; } public Column NegativeWordsCount { get; }
                public Column Opt { get; } public Column Pause { get; } public Column PcPriceRatio { get; } public Column PlanCategory { get; }
                public Column PlanId { get; } public Column PlanName { get; } public Column PlanStatusFlags { get; } public Column PlanType { get; }
                public Column PriceRatio { get; } public Column Product { get; } public Column Red { get; } public Column RegionPriceFactor { get; }
                public Column RegionTarget { get; } public Column RegionType { get; } public Column Repeat { get; } public Column RepeatTag { get; }
                public Column Schedule { get; } public Column ScheduleType { get; } public Column SearchIntention { get; } public Column ShowProb { get; }
                public Column SiterUrl { get; } public Column Solution { get; } public Column SourcePlanId { get; } public Column StartDate { get; }
                public Column Status { get; } public Column Tag { get; } public Column TeleflowTemplate { get; } public Column TemplateId { get; }
                public Column UnionPrice { get; } public Column UpdateTime { get; } public Column Version { get; } public Column WireMord { get; }
                public Column WireMordSwitch { get; }
                public Column IsPrecise { get; }
            }
            public class PlanEditor : Table
            {
                public Column AccountId { get; } public Column AccountStatus { get; } public Column AdType { get; } public Column Addition { get; }
                public Column AreaType { get; } public Column BidIrockwidthPriority_Name { get; } public Column BidPrefer { get; }
                public Column BiddingStrategy { get; } public Column Budget { get; } public Column BudgetOfflineTime { get; }
                public Column BudgetOffline_Name { get; } public Column Budget_Name { get; } public Column Click { get; } public Column CpaBid { get; }
                public Column CreateTime { get; } public Column Creator { get; } public Column Device { get; } public Column DyLevel { get; }
                public Column DynCreativeExclusion { get; } public Column EndDate { get; } public Column ExactNegativeWords { get; }
                public Column ExactNegativeWordsCount { get; } public Column ExcludeIp { get; } public Column ExcludeIp_Name { get; }
                public Column ExtendAdType { get; } public Column HolidayBudget_Name { get; } public Column HolidayEndTime_Name { get; }
                public Column HolidayPlanId_Name { get; } public Column HolidayPlanStatus_Name { get; } public Column HolidaySchedulePrice_Name { get; }
                public Column HolidayStartTime_Name { get; } public Column HolidayTimeList_Name { get; } public Column Id { get; }
                public Column IsDynamicCreative { get; } public Column IsDynamicHotRedirect { get; } public Column IsDynamicTagSublink { get; }
                public Column IsDynamicTitle { get; } public Column IsOuterChain { get; } public Column JoinUnion { get; } public Column LocalState { get; }
                public Column LocalStatus { get; } public Column MarketingType { get; } public Column MaxCpc_Name { get; }
                public Column MobileDiscount { get; } public Column Modifier { get; } public Column ModifyTime { get; } public Column NegativeWords { get; }
                public Column NegativeWordsCount { get; } public Column Opt { get; } public Column Pause { get; } public Column PcLocationFlag { get; }
                public Column PcPriceRatio { get; } public Column PcPriceRatio_Name { get; } public Column PeerPrice { get; }
                public Column PhoneDiscount_Name { get; } public Column PhoneFilter_Name { get; } public Column PlanId { get; }
                public Column PlanName { get; } public Column PlanState { get; } public Column PlanType { get; } public Column PositionType { get; }
                public Column PriceRatio { get; } public Column PriceRatio_Name { get; } public Column PurePhone_Name { get; }
                public Column ReginPrio_Name { get; } public Column RegionName_Name { get; } public Column RegionPriceFactor { get; }
                public Column RegionTarget { get; } public Column RegionTarget_Name { get; } public Column RegionType { get; } public Column Repeat { get; }
                public Column RepeatTag { get; } public Column SPos { get; } public Column Schedule { get; } public Column SchedulePrice_Name { get; }
                public Column Schedule_Name { get; } public Column Schema { get; } public Column SearchIntention { get; } public Column ShowMode { get; }
                public Column ShowProb { get; } public Column Source { get; } public Column SpeedPlan_Name { get; } public Column StartDate { get; }
                public Column StartTime_Name { get; } public Column Status { get; } public Column Status_Name { get; } public Column StoryName_Name { get; }
                public Column StoryUrl_Name { get; } public Column Tag { get; } public Column TargetId { get; }
                public Column TemporarySchedule_Name { get; } public Column TimeList_Name { get; } public Column UnionPrice { get; }
                public Column UnitPrice { get; } public Column UpdateTime { get; }
                public Column IsPrecise { get; }
            }
            public class PlanList : Table
            {
                public Column AccountId { get; } public Column CreateTime { get; } public Column Creator { get; } public Column ExcludeCity { get; }
                public Column HasDelete { get; } public Column IsDelete { get; } public Column Modifier { get; } public Column ModifyTime { get; }
                public Column PlanId { get; } public Column PlanName { get; } public Column PlanState { get; } public Column Schema { get; }
                public Column SearchType { get; } public Column planname { get; }
            }
            public class PlanReport : SEM.TableReport
            {
                public Column PlanId { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
                public Column PlatId { get; } public Column AccountId { get; }
            }
            public class PlanReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column PlanId { get; }
            }
            public class PlanReportCityRegion : SEM.TableReport
            {
                public Column City { get; } public Column PauseDesc { get; } public Column PlanId { get; } public Column Prov { get; }
                public Column Region { get; } public Column The { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class PlanReportConvert : SEM.TableReportConvert
            {
                public Column PlanId { get; }
            }
            public class PlanReportConvertCityRegion : Table
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column Cart { get; }
                public Column CartCost { get; } public Column City { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; }
                public Column ClickWx { get; } public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; }
                public Column CopyWx { get; } public Column CopyWxCost { get; } public Column Day { get; } public Column DeepConv { get; }
                public Column DeepConvCost { get; } public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; }
                public Column DialogueZx { get; } public Column DialogueZxCost { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column Keep { get; } public Column KfConv1 { get; }
                public Column KfConv1Cost { get; } public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; }
                public Column KfConv3Cost { get; } public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; }
                public Column KfConv5Cost { get; } public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; }
                public Column LoginCost { get; } public Column Month { get; } public Column OpenWx { get; } public Column OpenWxCost { get; }
                public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; } public Column PaymentCost { get; }
                public Column Phone { get; } public Column PhoneCost { get; } public Column PlanId { get; } public Column Prov { get; }
                public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; }
                public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; }
                public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; }
                public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; } public Column Week { get; }
                public Column Year { get; }
            }
            public class PlanReportConvertCityRegionStatis : Table
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column CPC { get; }
                public Column CPM { get; } public Column CTR { get; } public Column Cart { get; } public Column CartCost { get; }
                public Column Click { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Cost { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Display { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; }
                public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; }
                public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; }
                public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; }
                public Column OcpcAppConversionsDetail99 { get; } public Column OcpcConversionsDetail1 { get; }
                public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; } public Column OcpcConversionsDetail14 { get; }
                public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
                public Column OcpcConversionsDetail17Cost { get; } public Column OcpcConversionsDetail18 { get; }
                public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail19Cost { get; }
                public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; }
                public Column OcpcConversionsDetail26 { get; } public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; }
                public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; }
                public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
                public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; }
                public Column OcpcConversionsDetail3Cost { get; } public Column OcpcConversionsDetail4 { get; }
                public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; }
                public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail46 { get; } public Column OcpcConversionsDetail49 { get; }
                public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; } public Column OcpcConversionsDetail51 { get; }
                public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; } public Column OcpcConversionsDetail6 { get; }
                public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; } public Column OcpcConversionsDetail68 { get; }
                public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail78 { get; } public Column OcpcConversionsDetail8 { get; }
                public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; } public Column OpenWx { get; }
                public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; }
                public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; } public Column PlanId { get; }
                public Column Prov { get; } public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; }
                public Column ScanWxCost { get; } public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; }
                public Column SubmitCost { get; } public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; }
                public Column TConv2Cost { get; } public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; }
            }
            public class PlanReportConvertHour : Table
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column Cart { get; }
                public Column CartCost { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Day { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Download { get; } public Column DownloadCost { get; } public Column Fleave { get; }
                public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; } public Column Hour { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; }
                public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; }
                public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; }
                public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; }
                public Column Month { get; } public Column OpenWx { get; } public Column OpenWxCost { get; } public Column Order { get; }
                public Column OrderCost { get; } public Column Payment { get; } public Column PaymentCost { get; } public Column Phone { get; }
                public Column PhoneCost { get; } public Column PlanId { get; } public Column Register { get; } public Column RegisterCost { get; }
                public Column ScanWx { get; } public Column ScanWxCost { get; } public Column Signup { get; } public Column SignupCost { get; }
                public Column Submit { get; } public Column SubmitCost { get; } public Column TConv1 { get; } public Column TConv1Cost { get; }
                public Column TConv2 { get; } public Column TConv2Cost { get; } public Column TConv3 { get; } public Column TConv3Cost { get; }
                public Column WSR { get; } public Column Week { get; } public Column Year { get; }
            }
            public class PlanReportConvertHourStatis : SEM.TableReportAllConvertStatis
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column CPC { get; }
                public Column CPM { get; } public Column CTR { get; } public Column Cart { get; } public Column CartCost { get; }
                public Column Click { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Cost { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Display { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; }
                public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; }
                public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; }
                public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; }
                public Column OcpcAppConversionsDetail99 { get; } public Column OcpcConversionsDetail1 { get; }
                public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; } public Column OcpcConversionsDetail14 { get; }
                public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
                public Column OcpcConversionsDetail17Cost { get; } public Column OcpcConversionsDetail18 { get; }
                public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail19Cost { get; }
                public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; }
                public Column OcpcConversionsDetail26 { get; } public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; }
                public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; }
                public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
                public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; }
                public Column OcpcConversionsDetail3Cost { get; } public Column OcpcConversionsDetail4 { get; }
                public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; }
                public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail46 { get; } public Column OcpcConversionsDetail49 { get; }
                public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; } public Column OcpcConversionsDetail51 { get; }
                public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; } public Column OcpcConversionsDetail6 { get; }
                public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; } public Column OcpcConversionsDetail68 { get; }
                public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail78 { get; } public Column OcpcConversionsDetail8 { get; }
                public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; } public Column OpenWx { get; }
                public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; }
                public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; } public Column PlanId { get; }
                public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; }
                public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; }
                public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; }
                public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; }
            }
            public class PlanReportConvertProvRegion : Table
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column Cart { get; }
                public Column CartCost { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Day { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Download { get; } public Column DownloadCost { get; } public Column Fleave { get; }
                public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; } public Column ITR { get; }
                public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; } public Column KfConv2 { get; }
                public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; } public Column KfConv4 { get; }
                public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; } public Column KfConv6 { get; }
                public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; } public Column Month { get; }
                public Column OpenWx { get; } public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; }
                public Column Payment { get; } public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; }
                public Column PlanId { get; } public Column Prov { get; } public Column Register { get; } public Column RegisterCost { get; }
                public Column ScanWx { get; } public Column ScanWxCost { get; } public Column Signup { get; } public Column SignupCost { get; }
                public Column Submit { get; } public Column SubmitCost { get; } public Column TConv1 { get; } public Column TConv1Cost { get; }
                public Column TConv2 { get; } public Column TConv2Cost { get; } public Column TConv3 { get; } public Column TConv3Cost { get; }
                public Column WSR { get; } public Column Week { get; } public Column Year { get; }
            }
            public class PlanReportConvertProvRegionStatis : Table
            {
                public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column CPC { get; }
                public Column CPM { get; } public Column CTR { get; } public Column Cart { get; } public Column CartCost { get; }
                public Column Click { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
                public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
                public Column CopyWxCost { get; } public Column Cost { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
                public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
                public Column DialogueZxCost { get; } public Column Display { get; } public Column Download { get; } public Column DownloadCost { get; }
                public Column Fleave { get; } public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; }
                public Column ITR { get; } public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; }
                public Column KfConv2 { get; } public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; }
                public Column KfConv4 { get; } public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; }
                public Column KfConv6 { get; } public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; }
                public Column OcpcAppConversionsDetail99 { get; } public Column OcpcConversionsDetail1 { get; }
                public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; } public Column OcpcConversionsDetail14 { get; }
                public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
                public Column OcpcConversionsDetail17Cost { get; } public Column OcpcConversionsDetail18 { get; }
                public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail19Cost { get; }
                public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; }
                public Column OcpcConversionsDetail26 { get; } public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; }
                public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; }
                public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
                public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; }
                public Column OcpcConversionsDetail3Cost { get; } public Column OcpcConversionsDetail4 { get; }
                public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; }
                public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail46 { get; } public Column OcpcConversionsDetail49 { get; }
                public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; } public Column OcpcConversionsDetail51 { get; }
                public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; } public Column OcpcConversionsDetail6 { get; }
                public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; } public Column OcpcConversionsDetail68 { get; }
                public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail78 { get; } public Column OcpcConversionsDetail8 { get; }
                public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; } public Column OpenWx { get; }
                public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; } public Column Payment { get; }
                public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; } public Column PlanId { get; }
                public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; }
                public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; }
                public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; }
                public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; }
            }
            public class PlanReportConvertStatis : SEM.TableReportConvertStatis
            {
                public Column PlanId { get; } public Column Schema { get; }
            }
            public class PlanReportHour : SEM.TableReport
            {
                public Column Hour { get; } public Column PlanId { get; } public Column ZxArticleClicks { get; } public Column ZxSiteClicks { get; }
            }
            public class PlanReportProvRegion : Table
            {
                public Column BzFormSubmits { get; } public Column BzHighqualityNum { get; } public Column BzMsgClicks { get; }
                public Column BzTelClicks { get; } public Column BzValidConsultNum { get; } public Column CPC { get; } public Column CPM { get; }
                public Column CTR { get; } public Column Click { get; } public Column Cost { get; } public Column Day { get; } public Column Device { get; }
                public Column Display { get; } public Column Month { get; } public Column OcpcAppConversionsDetail99 { get; }
                public Column OcpcConversionsDetail1 { get; } public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; }
                public Column OcpcConversionsDetail14 { get; } public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; }
                public Column OcpcConversionsDetail17 { get; } public Column OcpcConversionsDetail17Cost { get; }
                public Column OcpcConversionsDetail18 { get; } public Column OcpcConversionsDetail19 { get; }
                public Column OcpcConversionsDetail19Cost { get; } public Column OcpcConversionsDetail2 { get; }
                public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; } public Column OcpcConversionsDetail26 { get; }
                public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; } public Column OcpcConversionsDetail3 { get; }
                public Column OcpcConversionsDetail30 { get; } public Column OcpcConversionsDetail31 { get; } public Column OcpcConversionsDetail32 { get; }
                public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; } public Column OcpcConversionsDetail35 { get; }
                public Column OcpcConversionsDetail36 { get; } public Column OcpcConversionsDetail3Cost { get; }
                public Column OcpcConversionsDetail4 { get; } public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; }
                public Column OcpcConversionsDetail42 { get; } public Column OcpcConversionsDetail43 { get; } public Column OcpcConversionsDetail46 { get; }
                public Column OcpcConversionsDetail49 { get; } public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; }
                public Column OcpcConversionsDetail51 { get; } public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; }
                public Column OcpcConversionsDetail6 { get; } public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; }
                public Column OcpcConversionsDetail68 { get; } public Column OcpcConversionsDetail7 { get; } public Column OcpcConversionsDetail78 { get; }
                public Column OcpcConversionsDetail8 { get; } public Column OcpcConversionsDetail9 { get; }
                public Column OcpcLandingPageConversionsDetail99 { get; } public Column PlanId { get; } public Column Prov { get; }
                public Column Week { get; } public Column Year { get; } public Column ZxArticleClicks { get; } public Column ZxHighqualityNum { get; }
                public Column ZxPhoneNum { get; } public Column ZxServiceOnlineNum { get; } public Column ZxSiteClicks { get; }
                public Column ZxValidConsultNum { get; }
            }
            public class SearchwordList : Table
            {
                public Column Day { get; } public Column Device { get; } public Column GroupId { get; } public Column IdeaId { get; }
                public Column KeywordId { get; } public Column Only { get; } public Column PlanId { get; } public Column Searchword { get; }
                // Read by the 008 SEM report statistics (DataMethods); SearchWord is Searchword under the spelling they use.
                public Column Year { get; } public Column Month { get; } public Column Week { get; } public Column SearchWord => Searchword;
            }
            public class SearchwordReport : SEM.TableReport
            {
                public Column IdeaId { get; } public Column KeywordId { get; } public Column MatchType { get; } public Column MobileDestinationUrl { get; } public Column PcDestinationUrl { get; } public Column Searchword { get; }
            }
            public class SearchwordReportAllConvertStatis : SEM.TableReportAllConvertStatis
            {
                public Column IdeaId { get; } public Column KeywordId { get; } public Column MatchType { get; } public Column Searchword { get; }
            }
            public class SearchwordReportConvert : SEM.TableReportConvert
            {
                public Column IdeaId { get; } public Column KeywordId { get; } public Column Searchword { get; }
            }
            public class SearchwordReportSup : SEM.TableReport
            {
                public Column IdeaId { get; } public Column KeywordId { get; } public Column MatchType { get; } public Column MobileDestinationUrl { get; }
                public Column PcDestinationUrl { get; } public Column Searchword { get; }
            }
            public class SeniorCss : Table
            {
                public Column AppLibRelations { get; } public Column Desc1Text { get; } public Column Desc2Text { get; } public Column Desc3Text { get; }
                public Column Id { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; }
                public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column ShowUrl { get; } public Column Status { get; }
                public Column TargetUrl { get; } public Column Title { get; }
                public Column UpdateTime { get; }
            }
            public class SeniorCssEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column Desc1Text { get; } public Column Desc2Text { get; } public Column Desc3Text { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column PicImg { get; } public Column ShowUrl { get; } public Column Status { get; } public Column Tag { get; } public Column TargetUrl { get; } public Column Title { get; } public Column UpdateTime { get; }
            }
            public class SeniorHunter : Table
            {
                public Column AppLibRelations { get; } public Column DescText { get; } public Column H11 { get; } public Column Id { get; }
                public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; }
                public Column PhoneLibRelation { get; } public Column ShowUrl { get; } public Column Status { get; } public Column TargetUrl { get; }
                public Column Title { get; }
                public Column UpdateTime { get; }
            }
            public class SeniorHunterEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column DescText { get; } public Column H11 { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column ShowUrl { get; } public Column Status { get; } public Column Tag { get; } public Column TargetUrl { get; } public Column Title { get; } public Column UpdateTime { get; }
            }
            public class SeniorSubChain : Table
            {
                public Column AppLibRelations { get; } public Column DescText { get; } public Column H11 { get; } public Column H21 { get; }
                public Column H31 { get; } public Column Id { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; }
                public Column Pause { get; } public Column PhoneLibRelation { get; } public Column ShowUrl { get; } public Column Status { get; }
                public Column Target1 { get; } public Column Target2 { get; } public Column Target3 { get; } public Column TargetUrl { get; }
                public Column Text1 { get; } public Column Text2 { get; } public Column Text3 { get; } public Column Title { get; }
                public Column UpdateTime { get; }
            }
            public class SeniorSubChainEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column DescText { get; } public Column H11 { get; } public Column H21 { get; } public Column H31 { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column ShowUrl { get; } public Column Status { get; } public Column Tag { get; } public Column Target1 { get; } public Column Target2 { get; } public Column Target3 { get; } public Column TargetUrl { get; } public Column Text1 { get; } public Column Text2 { get; } public Column Text3 { get; } public Column Title { get; } public Column UpdateTime { get; }
            }
            public class SeniorTagAbstract : Table
            {
                public Column AppLibRelations { get; } public Column DescText { get; } public Column Id { get; } public Column ImageLibRelations { get; }
                public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column ShowUrl { get; }
                public Column Status { get; } public Column Tag1H1 { get; } public Column Tag2H1 { get; } public Column TargetUrl { get; }
                public Column TargetUrl1 { get; } public Column TargetUrl2 { get; } public Column Text1 { get; } public Column Text2 { get; }
                public Column Title { get; }
                public Column UpdateTime { get; }
            }
            public class SeniorTagAbstractEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column DescText { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column ShowUrl { get; } public Column Status { get; } public Column Tag { get; } public Column Tag1H1 { get; } public Column Tag2H1 { get; } public Column TargetUrl { get; } public Column TargetUrl1 { get; } public Column TargetUrl2 { get; } public Column Text1 { get; } public Column Text2 { get; } public Column Title { get; } public Column UpdateTime { get; }
            }
            public class Sublink : Table
            {
                public Column AppLibRelations { get; } public Column Id { get; } public Column ImageLibRelations { get; }
                public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; }
                public Column SubpathText1 { get; } public Column SubpathText2 { get; } public Column SubpathText3 { get; }
                public Column SubpathText4 { get; } public Column SubpathUrl1 { get; } public Column SubpathUrl2 { get; } public Column SubpathUrl3 { get; }
                public Column SubpathUrl4 { get; }
                public Column UpdateTime { get; }
            }
            public class SublinkEditor : Table
            {
                public Column Id { get; }
                public Column AppLibRelations { get; } public Column ImageLibRelations { get; } public Column NegativeReason { get; } public Column Pause { get; } public Column PhoneLibRelation { get; } public Column Status { get; } public Column SubpathText1 { get; } public Column SubpathText2 { get; } public Column SubpathText3 { get; } public Column SubpathText4 { get; } public Column SubpathUrl1 { get; } public Column SubpathUrl2 { get; } public Column SubpathUrl3 { get; } public Column SubpathUrl4 { get; } public Column Tag { get; } public Column UpdateTime { get; }
            }
            public class Tabs : Table
            {
                public Column Both { get; } public Column IdType { get; } public Column TabId { get; } public Column TabName { get; }
                public Column tabColor { get; }
            }
            public class TabsEditor : Table
            {
                public Column IdType { get; } public Column TabId { get; } public Column TabName { get; } public Column Tag { get; }
                public Column tabColor { get; }
            }
            public class TabsList : Table
            {
                public Column IdType { get; } public Column IdeaId { get; } public Column KeywordId { get; } public Column TabId { get; }
                public Column TabName { get; }
            }
            public class Tag : Table
            {
                /// <summary> The table itself, as UploadCheckManager reaches its columns through it (Tag._.DataTypes). </summary>
                public Tag _ => this;
                public Column AccountId { get; } public Column BEditor { get; } public Column CreativeTag { get; } public Column DataTypes { get; }
                public Column ETagData { get; } public Column ETagType { get; } public Column EnumEditor { get; } public Column GroupID { get; }
                public Column GroupId { get; } public Column ID { get; } public Column Id { get; } public Column KeywordTag { get; }
                public Column LocalStatus { get; } public Column MaterialType { get; } public Column NextId { get; } public Column PlanID { get; }
                public Column PlanId { get; } public Column RepeatID { get; } public Column RepeatStatus { get; } public Column RepeatTag { get; }
                public Column Source { get; } public Column Status { get; } public Column TagColumn { get; } public Column TagType { get; }
                public Column Tags { get; } public Column Version { get; }
            }
            public class TaskDeleteEditor : Table
            {
                public Column KeywordId { get; } public Column LocalStatus { get; }
            }
            public class TemplateReport : SEM.TableReport
            {
                public Column IdeaId { get; }
            }
            /// <summary> The account's next free local IDs (AddMaterialID): one row, one counter per level. </summary>
            public class UUID : Table
            {
                public Column GroupUUID { get; } public Column IdeaUUID { get; } public Column KeywordUUID { get; } public Column PlanUUID { get; }
            }
            public class UserAccountReportIndex : Table
            {
                public Column AccountId { get; } public Column CreateTime { get; } public Column PlatId { get; } public Column ReportEnd { get; }
                public Column ReportStart { get; } public Column Rtype { get; } public Column UpdateTime { get; }
            }
        }
    }

    /// <summary> The SEM tables under the name the Bll parts use (using static imports no inherited members). </summary>
    public static class ReportTables
    {
        /// <summary>Sem.GetDBIndex, as the BllSEM data methods call it through this facade.</summary>
        public static DBIndex GetDBIndex(long userId, long groupId, int plat, long accId) => Sem.GetDBIndex(userId, groupId, plat, accId);
        public static Sem.Tables.Account Account => Sem.Account;
        public static Sem.Tables.AccountEditor AccountEditor => Sem.AccountEditor;
        public static Sem.Tables.AccountReport AccountReport => Sem.AccountReport;
        public static Sem.Tables.AccountReportCityRegion AccountReportCityRegion => Sem.AccountReportCityRegion;
        public static Sem.Tables.AccountReportConvert AccountReportConvert => Sem.AccountReportConvert;
        public static Sem.Tables.AccountReportConvertCityRegion AccountReportConvertCityRegion => Sem.AccountReportConvertCityRegion;
        public static Sem.Tables.AccountReportConvertHour AccountReportConvertHour => Sem.AccountReportConvertHour;
        public static Sem.Tables.AccountReportConvertProvRegion AccountReportConvertProvRegion => Sem.AccountReportConvertProvRegion;
        public static Sem.Tables.AccountReportHour AccountReportHour => Sem.AccountReportHour;
        public static Sem.Tables.AccountReportProvRegion AccountReportProvRegion => Sem.AccountReportProvRegion;
        public static Sem.Tables.Android Android => Sem.Android;
        public static Sem.Tables.AndroidEditor AndroidEditor => Sem.AndroidEditor;
        public static Sem.Tables.ConvertCustomReport ConvertCustomReport => Sem.ConvertCustomReport;
        public static Sem.Tables.ConvertCustomReportPlanCityBase ConvertCustomReportPlanCityBase => Sem.ConvertCustomReportPlanCityBase;
        public static Sem.Tables.ConvertCustomReportPlanHourBase ConvertCustomReportPlanHourBase => Sem.ConvertCustomReportPlanHourBase;
        public static Sem.Tables.ConvertReport ConvertReport => Sem.ConvertReport;
        public static Sem.Tables.ConvertReportAccountCityRegion ConvertReportAccountCityRegion => Sem.ConvertReportAccountCityRegion;
        public static Sem.Tables.ConvertReportAccountHour ConvertReportAccountHour => Sem.ConvertReportAccountHour;
        public static Sem.Tables.ConvertReportPlanCityBase ConvertReportPlanCityBase => Sem.ConvertReportPlanCityBase;
        public static Sem.Tables.ConvertReportPlanCityRegion ConvertReportPlanCityRegion => Sem.ConvertReportPlanCityRegion;
        public static Sem.Tables.ConvertReportPlanHour ConvertReportPlanHour => Sem.ConvertReportPlanHour;
        public static Sem.Tables.ConvertReportPlanHourBase ConvertReportPlanHourBase => Sem.ConvertReportPlanHourBase;
        public static Sem.Tables.FengwuGuides FengwuGuides => Sem.FengwuGuides;
        public static Sem.Tables.FengwuGuidesEditor FengwuGuidesEditor => Sem.FengwuGuidesEditor;
        public static Sem.Tables.FengwuGuidesEditor_Mobile FengwuGuidesEditor_Mobile => Sem.FengwuGuidesEditor_Mobile;
        public static Sem.Tables.FengwuGuides_Mobile FengwuGuides_Mobile => Sem.FengwuGuides_Mobile;
        public static Sem.Tables.FengwuLinks FengwuLinks => Sem.FengwuLinks;
        public static Sem.Tables.FengwuLinksEditor FengwuLinksEditor => Sem.FengwuLinksEditor;
        public static Sem.Tables.FengwuLinksEditor_Mobile FengwuLinksEditor_Mobile => Sem.FengwuLinksEditor_Mobile;
        public static Sem.Tables.FengwuLinks_Mobile FengwuLinks_Mobile => Sem.FengwuLinks_Mobile;
        public static Sem.Tables.FengwuList FengwuList => Sem.FengwuList;
        public static Sem.Tables.FengwuLists FengwuLists => Sem.FengwuLists;
        public static Sem.Tables.FengwuListsEditor FengwuListsEditor => Sem.FengwuListsEditor;
        public static Sem.Tables.FengwuReport FengwuReport => Sem.FengwuReport;
        public static Sem.Tables.FengwuShortGuides FengwuShortGuides => Sem.FengwuShortGuides;
        public static Sem.Tables.FengwuShortGuidesEditor FengwuShortGuidesEditor => Sem.FengwuShortGuidesEditor;
        public static Sem.Tables.FengwuSublinks FengwuSublinks => Sem.FengwuSublinks;
        public static Sem.Tables.FengwuSublinksEditor FengwuSublinksEditor => Sem.FengwuSublinksEditor;
        public static Sem.Tables.FengwuSublinksEditor_Mobile FengwuSublinksEditor_Mobile => Sem.FengwuSublinksEditor_Mobile;
        public static Sem.Tables.FengwuSublinks_Mobile FengwuSublinks_Mobile => Sem.FengwuSublinks_Mobile;
        public static Sem.Tables.FengwuWindow FengwuWindow => Sem.FengwuWindow;
        public static Sem.Tables.FengwuWindowEditor FengwuWindowEditor => Sem.FengwuWindowEditor;
        public static Sem.Tables.FengwuWindowEditor_Mobile FengwuWindowEditor_Mobile => Sem.FengwuWindowEditor_Mobile;
        public static Sem.Tables.FengwuWindow_Mobile FengwuWindow_Mobile => Sem.FengwuWindow_Mobile;
        public static Sem.Tables.Group Group => Sem.Group;
        public static Sem.Tables.GroupEditor GroupEditor => Sem.GroupEditor;
        public static Sem.Tables.GroupList GroupList => Sem.GroupList;
        public static Sem.Tables.GroupReport GroupReport => Sem.GroupReport;
        public static Sem.Tables.GroupReportCityRegion GroupReportCityRegion => Sem.GroupReportCityRegion;
        public static Sem.Tables.GroupReportConvert GroupReportConvert => Sem.GroupReportConvert;
        public static Sem.Tables.GroupReportProvRegion GroupReportProvRegion => Sem.GroupReportProvRegion;
        public static Sem.Tables.Highlight Highlight => Sem.Highlight;
        public static Sem.Tables.HighlightEditor HighlightEditor => Sem.HighlightEditor;
        public static Sem.Tables.Idea Idea => Sem.Idea;
        public static Sem.Tables.IdeaDescList IdeaDescList => Sem.IdeaDescList;
        public static Sem.Tables.IdeaEditor IdeaEditor => Sem.IdeaEditor;
        public static Sem.Tables.IdeaList IdeaList => Sem.IdeaList;
        public static Sem.Tables.IdeaRecommend IdeaRecommend => Sem.IdeaRecommend;
        public static Sem.Tables.IdeaRecommendMateria IdeaRecommendMateria => Sem.IdeaRecommendMateria;
        public static Sem.Tables.IdeaRecommendMateriaList IdeaRecommendMateriaList => Sem.IdeaRecommendMateriaList;
        public static Sem.Tables.IdeaReport IdeaReport => Sem.IdeaReport;
        public static Sem.Tables.IdeaReportConvert IdeaReportConvert => Sem.IdeaReportConvert;
        public static Sem.Tables.Image Image => Sem.Image;
        public static Sem.Tables.ImageSegment ImageSegment => Sem.ImageSegment;
        public static Sem.Tables.ImageSegmentEditor ImageSegmentEditor => Sem.ImageSegmentEditor;
        public static Sem.Tables.ImageSegmentList ImageSegmentList => Sem.ImageSegmentList;
        public static Sem.Tables.ImagesMd5 ImagesMd5 => Sem.ImagesMd5;
        public static Sem.Tables.IndustryUrl IndustryUrl => Sem.IndustryUrl;
        public static Sem.Tables.IndustryUrlEditor IndustryUrlEditor => Sem.IndustryUrlEditor;
        public static Sem.Tables.IndustryUrlList IndustryUrlList => Sem.IndustryUrlList;
        public static Sem.Tables.Ios Ios => Sem.Ios;
        public static Sem.Tables.IosEditor IosEditor => Sem.IosEditor;
        public static Sem.Tables.KeywordEditor KeywordEditor => Sem.KeywordEditor;
        public static Sem.Tables.KeywordList KeywordList => Sem.KeywordList;
        public static Sem.Tables.KeywordReport KeywordReport => Sem.KeywordReport;
        public static Sem.Tables.KeywordReportConvert KeywordReportConvert => Sem.KeywordReportConvert;
        public static Sem.Tables.KeywordReportHour KeywordReportHour => Sem.KeywordReportHour;
        public static Sem.Tables.KeywordUrlList KeywordUrlList => Sem.KeywordUrlList;
        public static Sem.Tables.LandingPageReport LandingPageReport => Sem.LandingPageReport;
        public static Sem.Tables.LandingPageReportPlanCityBase LandingPageReportPlanCityBase => Sem.LandingPageReportPlanCityBase;
        public static Sem.Tables.LandingPageReportPlanHourBase LandingPageReportPlanHourBase => Sem.LandingPageReportPlanHourBase;
        public static Sem.Tables.Ocpc Ocpc => Sem.Ocpc;
        public static Sem.Tables.OcpcEditor OcpcEditor => Sem.OcpcEditor;
        public static Sem.Tables.OcpcList OcpcList => Sem.OcpcList;
        public static Sem.Tables.OcpcReport OcpcReport => Sem.OcpcReport;
        public static Sem.Tables.Ocpcs Ocpcs => Sem.Ocpcs;
        public static Sem.Tables.OcpcsEditor OcpcsEditor => Sem.OcpcsEditor;
        public static Sem.Tables.OcpcsList OcpcsList => Sem.OcpcsList;
        public static Sem.Tables.OcpcsReport OcpcsReport => Sem.OcpcsReport;
        public static Sem.Tables.Phone Phone => Sem.Phone;
        public static Sem.Tables.PhoneEditor PhoneEditor => Sem.PhoneEditor;
        public static Sem.Tables.Picture Picture => Sem.Picture;
        public static Sem.Tables.PictureList PictureList => Sem.PictureList;
        public static Sem.Tables.PictureTags PictureTags => Sem.PictureTags;
        public static Sem.Tables.PictureVelsalix PictureVelsalix => Sem.PictureVelsalix;
        public static Sem.Tables.Plan Plan => Sem.Plan;
        public static Sem.Tables.PlanEditor PlanEditor => Sem.PlanEditor;
        public static Sem.Tables.PlanList PlanList => Sem.PlanList;
        public static Sem.Tables.PlanReport PlanReport => Sem.PlanReport;
        public static Sem.Tables.PlanReportCityRegion PlanReportCityRegion => Sem.PlanReportCityRegion;
        public static Sem.Tables.PlanReportConvert PlanReportConvert => Sem.PlanReportConvert;
        public static Sem.Tables.PlanReportConvertCityRegion PlanReportConvertCityRegion => Sem.PlanReportConvertCityRegion;
        public static Sem.Tables.PlanReportConvertHour PlanReportConvertHour => Sem.PlanReportConvertHour;
        public static Sem.Tables.PlanReportConvertProvRegion PlanReportConvertProvRegion => Sem.PlanReportConvertProvRegion;
        public static Sem.Tables.PlanReportHour PlanReportHour => Sem.PlanReportHour;
        public static Sem.Tables.PlanReportProvRegion PlanReportProvRegion => Sem.PlanReportProvRegion;
        public static Sem.Tables.SearchwordList SearchwordList => Sem.SearchwordList;
        public static Sem.Tables.SearchwordReport SearchwordReport => Sem.SearchwordReport;
        public static Sem.Tables.SearchwordReportConvert SearchwordReportConvert => Sem.SearchwordReportConvert;
        public static Sem.Tables.SearchwordReportSup SearchwordReportSup => Sem.SearchwordReportSup;
        public static Sem.Tables.SeniorCss SeniorCss => Sem.SeniorCss;
        public static Sem.Tables.SeniorCssEditor SeniorCssEditor => Sem.SeniorCssEditor;
        public static Sem.Tables.SeniorHunter SeniorHunter => Sem.SeniorHunter;
        public static Sem.Tables.SeniorHunterEditor SeniorHunterEditor => Sem.SeniorHunterEditor;
        public static Sem.Tables.SeniorSubChain SeniorSubChain => Sem.SeniorSubChain;
        public static Sem.Tables.SeniorSubChainEditor SeniorSubChainEditor => Sem.SeniorSubChainEditor;
        public static Sem.Tables.SeniorTagAbstract SeniorTagAbstract => Sem.SeniorTagAbstract;
        public static Sem.Tables.SeniorTagAbstractEditor SeniorTagAbstractEditor => Sem.SeniorTagAbstractEditor;
        public static Sem.Tables.Sublink Sublink => Sem.Sublink;
        public static Sem.Tables.SublinkEditor SublinkEditor => Sem.SublinkEditor;
        public static Sem.Tables.Tabs Tabs => Sem.Tabs;
        public static Sem.Tables.TabsEditor TabsEditor => Sem.TabsEditor;
        public static Sem.Tables.TabsList TabsList => Sem.TabsList;
        public static Sem.Tables.Tag Tag => Sem.Tag;
        public static Sem.Tables.TemplateReport TemplateReport => Sem.TemplateReport;
        public static Sem.Tables.UserAccountReportIndex UserAccountReportIndex => Sem.UserAccountReportIndex;
    }
}

namespace Prilarix.Data.V3.SEM
{
    /// <summary> The SEM database under its other name. </summary>
    public class SEM : Sem { }
}
