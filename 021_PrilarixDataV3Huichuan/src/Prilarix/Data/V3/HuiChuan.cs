/*
 * Holds the table objects of the huichuan database in one class. Each table sits in a private
 * instance field and is exposed through a static property that reads it from the single static
 * DataBase instance. The static constructor creates the DBKey first and then that instance, so any
 * static member access finds both ready. GetDBVersions maps schema version numbers 1 to 61 to the
 * tables each version lists, as an override the Database base class can call. GetDBIndex builds a
 * userId_groupId key and resolves a shard index through the base class, and TableArray hands back
 * the base class's table list.
 */
using Prilarix.Common;
using System.Collections;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 回传数据库
    /// </summary>
    public partial class HuiChuan : Database
    {
        /// <summary>
        /// 回传库名称
        /// </summary>
        public const string db_name = "huichuan";

        /// <summary>
        /// Set once in the static constructor to new DBKey(8) and handed to the base constructor.
        /// GetDBIndex passes the same number 8 to both base lookups, so the two places must change
        /// together.
        /// </summary>
        public static DBKey Huichuan;

        /// <summary>
        /// Every table field is typed by its full name under the Prilarix.Data.V3.Huichuan
        /// namespace. Inside this class a bare Huichuan would bind to the static DBKey field of
        /// that name, because C# looks up class members before namespaces, so the full path is what
        /// selects the namespace. The namespace differs from the class name HuiChuan only in letter
        /// case, which C# treats as distinct. Version numbers in these field comments are keys of
        /// GetDBVersions. The account table is listed in versions 1 and 10.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Account account;
        /// <summary>
        /// Listed in versions 1 and 58. Unlike account it is not in version 10, so this pair's
        /// version histories differ.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountEditor accountEditor;
        /// <summary>
        /// Listed in versions 1 and 43. Version 43 re-lists it with the other account, group, plan,
        /// idea and searchword report tables.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReport accountReport;
        /// <summary>
        /// Listed in versions 1 and 43, directly after accountReport in both arrays.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportStatis accountReportStatis;
        /// <summary>
        /// Listed only in version 1; no later version names it again.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GoodsOrder goodsOrder;
        /// <summary>
        /// Listed in versions 1, 10, 12, 29, 33 and 48, and each of those versions also lists
        /// groupEditor.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Group group;
        /// <summary>
        /// Listed in the same versions as group plus version 17, where it sits with the other
        /// Editor tables at the end of that array.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupEditor groupEditor;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupList groupList;
        /// <summary>
        /// Listed in versions 1, 19, 43 and 50. Version 50 groups it with groupReportHour,
        /// groupReportStatis and the three GroupReportConvert tables of matching shape.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReport groupReport;
        /// <summary>
        /// Same version list as groupReport: 1, 19, 43 and 50.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportStatis groupReportStatis;
        /// <summary>
        /// Listed in versions 1 and 41. Version 41 places it last, after seven Idea…Editor tables,
        /// IdeaPub and IdeaPubEdit.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Idea idea;
        /// <summary>
        /// Absent from version 1. First listed in version 7 and again, on its own, in version 16.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMIdea semIdea;
        /// <summary>
        /// First listed in version 9, two versions after semIdea, and again in 12 and 17. semIdea
        /// itself appears in neither 12 nor 17.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMIdeaEditor semIdeaEditor;
        /// <summary>
        /// Listed in versions 1 and 17.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaEditor ideaEditor;
        /// <summary>
        /// Listed in versions 1, 7, 17 and 56. Version 56 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaList ideaList;
        /// <summary>
        /// Listed in versions 1, 18 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaReport ideaReport;
        /// <summary>
        /// Listed in versions 1, 18 and 43, directly after ideaReport each time.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaReportStatis ideaReportStatis;
        /// <summary>
        /// Absent from version 1. Listed in versions 7, 10, 12 and 60.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Keyword keyword;
        /// <summary>
        /// Listed in versions 7, 10, 12, 17 and 60, which is keyword's list plus 17.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordEditor keywordEditor;
        /// <summary>
        /// Listed in versions 7 and 28. Version 28 pairs it with planList.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordList keywordList;
        /// <summary>
        /// Listed in versions 7, 18 and 45. Version 43 re-lists the idea, plan and searchword
        /// report tables but not this one; version 45 lists it with keywordReportStatis.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordReport keywordReport;
        /// <summary>
        /// Listed in versions 7, 13, 18 and 45. Version 13 lists it alone, without keywordReport.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordReportStatis keywordReportStatis;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ImagesMd5 imagesMd5;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.LogosMd5 logosMd5;
        /// <summary>
        /// Listed in versions 1, 3, 54 and 61. Version 61, the highest key, contains only this
        /// table.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialAdConvert materialAdConvert;
        /// <summary>
        /// Listed in versions 1 and 5. Version 5 holds nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialAndroidApp materialAndroidApp;
        /// <summary>
        /// Listed in versions 1, 6, 17, 35, 37 and 59. Versions 35 and 37 place it among the
        /// Component tables rather than beside materialAndroidApp.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialAndroidAppChannelPackage materialAndroidAppChannelPackage;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialAppCategory materialAppCategory;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialAudience materialAudience;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialConvertMonitor materialConvertMonitor;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialCreativeIndustryTree materialCreativeIndustryTree;
        /// <summary>
        /// Listed only in version 1. The separate materialUmInterest table first appears in version
        /// 29.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialInterest materialInterest;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialIosApp materialIosApp;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialMcLogo materialMcLogo;
        /// <summary>
        /// Listed in versions 1, 2 and 15. Version 2 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialMcVideo materialMcVideo;
        /// <summary>
        /// Listed only in version 1. materialRecommendConvert first appears much later, in version
        /// 54.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialRecommend materialRecommend;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialRegion materialRegion;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialReportImage materialReportImage;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialReportVideo materialReportVideo;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialSitePage materialSitePage;
        /// <summary>
        /// Listed in versions 1, 24 and 29. Version 24 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialTargeting materialTargeting;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialTargetingPackage materialTargetingPackage;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialUploadImage materialUploadImage;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialWordPackage materialWordPackage;
        /// <summary>
        /// First listed in version 29, together with materialTargeting, group and groupEditor.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialUmInterest materialUmInterest;
        /// <summary>
        /// Listed only in version 38, which contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialPhoneLib materialPhoneLib;
        /// <summary>
        /// Listed only in version 54, with materialAdConvert, plan and planEditor.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialRecommendConvert materialRecommendConvert;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.OcpcPaidReport ocpcPaidReport;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.OcpcPayCostReport ocpcPayCostReport;
        /// <summary>
        /// Listed in versions 1, 7, 12, 20, 25, 33 and 54, and each of those versions also lists
        /// planEditor.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Plan plan;
        /// <summary>
        /// Listed only in version 4, which contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SdkInfo sdkInfo;
        /// <summary>
        /// Listed in versions 1 and 46. Version 46 pairs it with planEditorBidType.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanBidType planBidType;
        /// <summary>
        /// Listed in versions 1, 15 and 23. Version 23 also lists planEditorObjective; version 15
        /// does not.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanObjective planObjective;
        /// <summary>
        /// Listed only in version 1, while planEditorTargeting also appears in version 11.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanTargeting planTargeting;
        /// <summary>
        /// Listed in ten versions: 1, 7, 10, 11, 12, 17, 20, 25, 33 and 54, more than any other
        /// table here. Versions 10, 11 and 17 list it without plan.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanEditor planEditor;
        /// <summary>
        /// Listed in versions 1, 11, 14 and 46.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanEditorBidType planEditorBidType;
        /// <summary>
        /// Listed in versions 1, 11, 14 and 23. In version 14 its only companion is
        /// planEditorBidType.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanEditorObjective planEditorObjective;
        /// <summary>
        /// Listed in versions 1 and 11.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanEditorTargeting planEditorTargeting;
        /// <summary>
        /// Listed in versions 1 and 28.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanList planList;
        /// <summary>
        /// Listed in versions 1, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanReport planReport;
        /// <summary>
        /// Listed in versions 1, 19 and 43, next to planReport each time.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanReportStatis planReportStatis;
        /// <summary>
        /// Listed only in version 1.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.UserAccountReportIndex userAccountReportIndex;
        /// <summary>
        /// Listed in versions 1 and 11. Version 11 lists it with the four PlanEditor tables.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.VideosMd5 videosMd5;
        /// <summary>
        /// Listed only in version 3, beside materialAdConvert.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.MaterialDeletedImage materialDeletedImage;
        /// <summary>
        /// Listed in versions 8 and 57. Version 57 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Tag tag;
        /// <summary>
        /// Listed in versions 8 and 31. Version 31 lists it after the Component tables.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.UUID uuid;
        /// <summary>
        /// Listed only in version 17, the first entry of that array.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordList searchwordList;
        /// <summary>
        /// Listed in versions 17, 18 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordReport searchwordReport;
        /// <summary>
        /// Listed in versions 17, 18 and 43, next to searchwordReport in each.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordReportStatis searchwordReportStatis;
        /// <summary>
        /// Listed in versions 17, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportCityRegion accountReportCityRegion;
        /// <summary>
        /// Listed in versions 17, 19 and 43, right after accountReportCityRegion each time.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportCityRegionStatis accountReportCityRegionStatis;
        /// <summary>
        /// Listed in versions 17, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportProvRegion accountReportProvRegion;
        /// <summary>
        /// Listed in versions 17, 19 and 43, paired with accountReportProvRegion.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportProvRegionStatis accountReportProvRegionStatis;
        /// <summary>
        /// Listed in versions 17, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportCityRegion groupReportCityRegion;
        /// <summary>
        /// Listed in versions 17, 19 and 43, paired with groupReportCityRegion.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportCityRegionStatis groupReportCityRegionStatis;
        /// <summary>
        /// Listed in versions 17, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportProvRegion groupReportProvRegion;
        /// <summary>
        /// Listed in versions 17, 19 and 43, paired with groupReportProvRegion.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportProvRegionStatis groupReportProvRegionStatis;
        /// <summary>
        /// Listed in versions 17 and 43. Unlike the region tables it is not in version 19.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportHour accountReportHour;
        /// <summary>
        /// Listed in versions 17 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportHourStatis accountReportHourStatis;
        /// <summary>
        /// Listed in versions 17, 19, 43 and 50.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportHour groupReportHour;
        /// <summary>
        /// Listed only in versions 17 and 43. It is absent from 19 and 50, both of which list
        /// groupReportHour.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportHourStatis groupReportHourStatis;
        /// <summary>
        /// Listed in versions 17, 19 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanReportHour planReportHour;
        /// <summary>
        /// Listed in versions 17, 18 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaReportHour ideaReportHour;
        /// <summary>
        /// Listed in versions 17, 18 and 43, so version 43 holds it even though keywordReport is
        /// not there.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordReportHour keywordReportHour;
        /// <summary>
        /// Listed in versions 17, 18 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordReportHour searchwordReportHour;
        /// <summary>
        /// Listed in versions 42 and 43. In version 43 it sits in the first region, with the plain
        /// report tables, not with the other convert tables.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertCustomReport convertCustomReport;
        /// <summary>
        /// Listed in versions 42 and 43, beside convertCustomReport.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertCustomReportGroupCityBase convertCustomReportGroupCityBase;
        /// <summary>
        /// Listed in versions 42 and 43, beside convertCustomReport.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertCustomReportGroupHourBase convertCustomReportGroupHourBase;
        /// <summary>
        /// Listed in versions 42 and 43. It opens the second region of version 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReport convertReport;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportAccountCityRegion convertReportAccountCityRegion;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportAccountHour convertReportAccountHour;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportGroupCityBase convertReportGroupCityBase;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportGroupCityRegion convertReportGroupCityRegion;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportGroupHour convertReportGroupHour;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ConvertReportGroupHourBase convertReportGroupHourBase;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.LandingPageReport landingPageReport;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.LandingPageReportGroupCityBase landingPageReportGroupCityBase;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.LandingPageReportGroupHourBase landingPageReportGroupHourBase;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvert accountReportConvert;
        /// <summary>
        /// Listed in versions 42, 43 and 44. Version 44 holds only the eight convert region tables.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertCityRegion accountReportConvertCityRegion;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertHour accountReportConvertHour;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertProvRegion accountReportConvertProvRegion;
        /// <summary>
        /// Listed in versions 42, 43 and 50.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvert groupReportConvert;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertCityRegion groupReportConvertCityRegion;
        /// <summary>
        /// Listed in versions 42, 43 and 50.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertHour groupReportConvertHour;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertProvRegion groupReportConvertProvRegion;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaReportConvert ideaReportConvert;
        /// <summary>
        /// Listed in versions 42 and 43. Unlike searchwordReportConvert it is not re-listed in
        /// version 45.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordReportConvert keywordReportConvert;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanReportConvert planReportConvert;
        /// <summary>
        /// Listed in versions 42, 43 and 45.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordReportConvert searchwordReportConvert;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertCityRegionStatis accountReportConvertCityRegionStatis;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertHourStatis accountReportConvertHourStatis;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertProvRegionStatis accountReportConvertProvRegionStatis;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.AccountReportConvertStatis accountReportConvertStatis;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertCityRegionStatis groupReportConvertCityRegionStatis;
        /// <summary>
        /// Listed in versions 42 and 43. Version 50 lists groupReportConvertHour but not this
        /// table.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertHourStatis groupReportConvertHourStatis;
        /// <summary>
        /// Listed in versions 42, 43 and 44.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertProvRegionStatis groupReportConvertProvRegionStatis;
        /// <summary>
        /// Listed in versions 42, 43 and 50.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.GroupReportConvertStatis groupReportConvertStatis;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaReportConvertStatis ideaReportConvertStatis;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.KeywordReportConvertStatis keywordReportConvertStatis;
        /// <summary>
        /// Listed in versions 42 and 43.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.PlanReportConvertStatis planReportConvertStatis;
        /// <summary>
        /// Listed in versions 42, 43 and 45.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SearchwordReportConvertStatis searchwordReportConvertStatis;
        /// <summary>
        /// Listed only in version 20, as the first entry of that version's SEM region.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorHunter semSeniorHunter;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorHunterEditor semSeniorHunterEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorSubChain semSeniorSubChain;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorSubChainEditor semSeniorSubChainEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMTagAbstract semTagAbstract;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMTagAbstractEditor semTagAbstractEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorArticleDetails semSeniorArticleDetails;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorArticleDetailsEditor semSeniorArticleDetailsEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAtlas semSeniorAtlas;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAtlasEditor semSeniorAtlasEditor;
        /// <summary>
        /// Listed in versions 20 and 39.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorCard semSeniorCard;
        /// <summary>
        /// Listed in versions 20 and 39, next to semSeniorCard each time.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorCardEditor semSeniorCardEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGeminichain semSeniorGeminichain;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGeminichainEditor semSeniorGeminichainEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGoldenzone semSeniorGoldenzone;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGoldenzoneEditor semSeniorGoldenzoneEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGoodsHologram semSeniorGoodsHologram;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorGoodsHologramEditor semSeniorGoodsHologramEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorHotspot semSeniorHotspot;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorHotspotEditor semSeniorHotspotEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIndustrySenior semSeniorIndustrySenior;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIndustrySeniorEditor semSeniorIndustrySeniorEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorNavigationSupreme semSeniorNavigationSupreme;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorNavigationSupremeEditor semSeniorNavigationSupremeEditor;
        /// <summary>
        /// Listed only in version 27, where the editor table comes before this one.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorNebulaBanner semSeniorNebulaBanner;
        /// <summary>
        /// Listed only in version 27.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorNebulaBannerEditor semSeniorNebulaBannerEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPanorama semSeniorPanorama;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPanoramaEditor semSeniorPanoramaEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPopularBooth semSeniorPopularBooth;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPopularBoothEditor semSeniorPopularBoothEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorProductDetails semSeniorProductDetails;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorProductDetailsEditor semSeniorProductDetailsEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPTMixed semSeniorPTMixed;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorPTMixedEditor semSeniorPTMixedEditor;
        /// <summary>
        /// Listed only in version 20, though its editor table is also in version 32.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorServerBook semSeniorServerBook;
        /// <summary>
        /// Listed in versions 20 and 32.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorServerBookEditor semSeniorServerBookEditor;
        /// <summary>
        /// Listed in versions 20, 36 and 39.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorSupreme semSeniorSupreme;
        /// <summary>
        /// Listed in versions 20, 36 and 39, matching semSeniorSupreme.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorSupremeEditor semSeniorSupremeEditor;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorTitleAtlas semSeniorTitleAtlas;
        /// <summary>
        /// Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorTitleAtlasEditor semSeniorTitleAtlasEditor;
        /// <summary>
        /// Listed only in version 20, while its editor table also appears in version 36.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorWindow semSeniorWindow;
        /// <summary>
        /// Listed in versions 20 and 36.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorWindowEditor semSeniorWindowEditor;
        /// <summary>
        /// The type and its property are spelled Senitor, and version 20 refers to them by that
        /// spelling. Listed only in version 20.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSenitorLabeltext semSenitorLabeltext;
        /// <summary>
        /// Listed only in version 20, with the same Senitor spelling.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSenitorLabeltextEditor semSenitorLabeltextEditor;
        /// <summary>
        /// Listed in versions 22, 26, 33, 36 and 55, more often than any other SEM table.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAndroid semSeniorAndroid;
        /// <summary>
        /// Listed in versions 22, 26, 36 and 55; unlike semSeniorAndroid it is not in version 33.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAndroidEditor semSeniorAndroidEditor;
        /// <summary>
        /// Listed in versions 22, 26 and 36.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAndroidDetail semSeniorAndroidDetail;
        /// <summary>
        /// Listed in versions 22, 26 and 36.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorAndroidDetailEditor semSeniorAndroidDetailEditor;
        /// <summary>
        /// Listed only in version 23.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorImgLink semSeniorImgLink;
        /// <summary>
        /// Listed only in version 23.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorImgLinkEditor semSeniorImgLinkEditor;
        /// <summary>
        /// Listed only in version 30.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIosApp semSeniorIosApp;
        /// <summary>
        /// Listed only in version 30.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIosAppEditor semSeniorIosAppEditor;
        /// <summary>
        /// Listed only in version 30.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIosDetail semSeniorIosDetail;
        /// <summary>
        /// Listed only in version 30.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorIosDetailEditor semSeniorIosDetailEditor;
        /// <summary>
        /// Listed in versions 32 and 39.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorCardSubChain semSeniorCardSubChain;
        /// <summary>
        /// Listed in versions 32 and 39.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.SEMSeniorCardSubChainEditor semSeniorCardSubChainEditor;
        /// <summary>
        /// Listed only in version 31, together with componentReportStatis.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentReport componentReport;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentReportStatis componentReportStatis;
        /// <summary>
        /// Listed only in version 31, as that array's first entry.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentList componentList;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentStructDescription componentStructDescription;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentStructDescriptionEditor componentStructDescriptionEditor;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSubTitle componentSubTitle;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSubTitleEditor componentSubTitleEditor;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentTitle componentTitle;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentTitleEditor componentTitleEditor;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongLabel componentLongLabel;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongLabelEditor componentLongLabelEditor;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortLabel componentShortLabel;
        /// <summary>
        /// Listed only in version 31.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortLabelEditor componentShortLabelEditor;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentHighlights componentHighlights;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentHighlightsEditor componentHighlightsEditor;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSinglePic componentSinglePic;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSinglePicEditor componentSinglePicEditor;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSearchBigPic componentSearchBigPic;
        /// <summary>
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSearchBigPicEditor componentSearchBigPicEditor;
        /// <summary>
        /// Exposed as the property ComponentSeacherThreePic, whose spelling differs from this
        /// field's. Version 37 refers to the table by that property name, so a rename must touch
        /// both places. Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSearchThreePic componentSearchThreePic;
        /// <summary>
        /// Exposed as ComponentSeacherThreePicEditor, spelled the same way as its base property.
        /// Listed only in version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentSearchThreePicEditor componentSearchThreePicEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongChain componentLongChain;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortChain componentShortChain;
        /// <summary>
        /// Listed in versions 35 and 37. Its lowercase label and chain spelling is the one the
        /// property and both versions use.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortlabelchain componentShortlabelchain;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentHotGuide componentHotGuide;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongLabelChain componentLongLabelChain;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsCard componentGoodsCard;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsContentDetails componentGoodsContentDetails;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsWindow componentGoodsWindow;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsHologram componentGoodsHologram;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentServiceBooking componentServiceBooking;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongChainEditor componentLongChainEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortChainEditor componentShortChainEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentShortlabelchainEditor componentShortlabelchainEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentHotGuideEditor componentHotGuideEditor;
        /// <summary>
        /// Listed in versions 35, 37 and 40. Version 40 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentLongLabelChainEditor componentLongLabelChainEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsCardEditor componentGoodsCardEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsContentDetailsEditor componentGoodsContentDetailsEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsWindowEditor componentGoodsWindowEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentGoodsHologramEditor componentGoodsHologramEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentServiceBookingEditor componentServiceBookingEditor;
        /// <summary>
        /// Listed in versions 35 and 37. Version 37 names it twice in the same array.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentAndroidApp componentAndroidApp;
        /// <summary>
        /// Listed in versions 35 and 37, and twice within version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentAndroidAppEditor componentAndroidAppEditor;
        /// <summary>
        /// Listed in versions 35 and 37, and twice within version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentAndroidAppDetail componentAndroidAppDetail;
        /// <summary>
        /// Listed in versions 35 and 37, and twice within version 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentAndroidAppDetailEditor componentAndroidAppDetailEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentIosApp componentIosApp;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentIosAppEditor componentIosAppEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentIosAppDetail componentIosAppDetail;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentIosAppDetailEditor componentIosAppDetailEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentPhone componentPhone;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentPhoneEditor componentPhoneEditor;
        /// <summary>
        /// Listed in versions 35 and 37.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentForm componentForm;
        /// <summary>
        /// Listed in versions 35 and 37, as the last component entry of version 35.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.ComponentFormEditor componentFormEditor;
        /// <summary>
        /// Listed in versions 21 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaBigPicEditor ideaBigPicEditor;
        /// <summary>
        /// Listed in versions 21 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaSmallPicEditor ideaSmallPicEditor;
        /// <summary>
        /// Listed in versions 25 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaVerPicEditor ideaVerPicEditor;
        /// <summary>
        /// Listed in versions 25 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaThreePicEditor ideaThreePicEditor;
        /// <summary>
        /// Listed in versions 21, 41, 47 and 49. Version 49 contains nothing else.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaPubEdit ideaPubEdit;
        /// <summary>
        /// Listed in versions 21, 41 and 47.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaPub ideaPub;
        /// <summary>
        /// Listed in versions 34 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaVerVideoEditor ideaVerVideoEditor;
        /// <summary>
        /// Listed in versions 34 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaHorVideoEditor ideaHorVideoEditor;
        /// <summary>
        /// Listed in versions 39 and 41.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.IdeaTopViewVerVideoEditor ideaTopViewVerVideoEditor;
        /// <summary>
        /// This field and the next are typed from the nested Prilarix.Data.V3.Huichuan.Huichuan
        /// namespace, unlike every other table field. Versions 51, 52 and 53 each list it.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Huichuan.ProceduralIdea proceduralIdea;
        /// <summary>
        /// Listed in versions 51, 52 and 53, each time directly after proceduralIdea.
        /// </summary>
        private Prilarix.Data.V3.Huichuan.Huichuan.ProceduralIdeaEditor proceduralIdeaEditor;

        /// <summary>
        /// 按user_id和group_id和accid来分表（user_id和group_id通过groupdb来分库，具体逻辑参考#373）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.Account Account { get { return DataBase.account; } }

        /// <summary>
        /// Like every property here, it returns a field of DataBase. C# runs the static constructor
        /// before the first static member access, so DataBase is assigned by the time this getter
        /// reads it.
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountEditor AccountEditor { get { return DataBase.accountEditor; } }

        /// <summary>
        /// 请求时间已经格式化为整点
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReport AccountReport { get { return DataBase.accountReport; } }

        public static Prilarix.Data.V3.Huichuan.AccountReportStatis AccountReportStatis { get { return DataBase.accountReportStatis; } }

        /// <summary>
        /// 汇传货架销售数据:转化数、交易额等
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GoodsOrder GoodsOrder { get { return DataBase.goodsOrder; } }

        public static Prilarix.Data.V3.Huichuan.Group Group { get { return DataBase.group; } }

        public static Prilarix.Data.V3.Huichuan.GroupEditor GroupEditor { get { return DataBase.groupEditor; } }

        public static Prilarix.Data.V3.Huichuan.GroupList GroupList { get { return DataBase.groupList; } }

        /// <summary>
        /// 请求时间已经格式化为整点
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReport GroupReport { get { return DataBase.groupReport; } }

        public static Prilarix.Data.V3.Huichuan.GroupReportStatis GroupReportStatis { get { return DataBase.groupReportStatis; } }

        /// <summary>
        /// 创意模版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.Idea Idea { get { return DataBase.idea; } }

        /// <summary>
        /// 创意推广类型和修改时间记录表
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaPub IdeaPub { get { return DataBase.ideaPub; } }

        /// <summary>
        /// 创意推广类型和修改时间记录表-编辑版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaPubEdit IdeaPubEdit { get { return DataBase.ideaPubEdit; } }

        /// <summary>
        /// 表名：MaterialCreativeBigEditor 创意大图创建、编辑
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaBigPicEditor IdeaBigPicEditor { get { return DataBase.ideaBigPicEditor; } }

        /// <summary>
        /// 表名：MaterialCreativeSmallEditor 创意小图创建、编辑
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaSmallPicEditor IdeaSmallPicEditor { get { return DataBase.ideaSmallPicEditor; } }

        /// <summary>
        /// 表名：IdeaVerPicEditor 竖版大图广告
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaVerPicEditor IdeaVerPicEditor { get { return DataBase.ideaVerPicEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaThreePicEditor IdeaThreePicEditor { get { return DataBase.ideaThreePicEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaVerVideoEditor IdeaVerVideoEditor { get { return DataBase.ideaVerVideoEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaTopViewVerVideoEditor IdeaTopViewVerVideoEditor { get { return DataBase.ideaTopViewVerVideoEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaHorVideoEditor IdeaHorVideoEditor { get { return DataBase.ideaHorVideoEditor; } }

        public static Prilarix.Data.V3.Huichuan.SEMIdea SEMIdea { get { return DataBase.semIdea; } }

        public static Prilarix.Data.V3.Huichuan.SEMIdeaEditor SEMIdeaEditor { get { return DataBase.semIdeaEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaEditor IdeaEditor { get { return DataBase.ideaEditor; } }

        public static Prilarix.Data.V3.Huichuan.IdeaList IdeaList { get { return DataBase.ideaList; } }

        public static Prilarix.Data.V3.Huichuan.Keyword Keyword { get { return DataBase.keyword; } }

        public static Prilarix.Data.V3.Huichuan.KeywordEditor KeywordEditor { get { return DataBase.keywordEditor; } }

        public static Prilarix.Data.V3.Huichuan.KeywordList KeywordList { get { return DataBase.keywordList; } }

        public static Prilarix.Data.V3.Huichuan.IdeaReport IdeaReport { get { return DataBase.ideaReport; } }

        public static Prilarix.Data.V3.Huichuan.IdeaReportStatis IdeaReportStatis { get { return DataBase.ideaReportStatis; } }

        public static Prilarix.Data.V3.Huichuan.KeywordReport KeywordReport { get { return DataBase.keywordReport; } }

        public static Prilarix.Data.V3.Huichuan.KeywordReportStatis KeywordReportStatis { get { return DataBase.keywordReportStatis; } }

        /// <summary>
        /// 图片素材目录
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ImagesMd5 ImagesMd5 { get { return DataBase.imagesMd5; } }

        /// <summary>
        /// logo素材目录
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.LogosMd5 LogosMd5 { get { return DataBase.logosMd5; } }

        /// <summary>
        /// 表名：MaterialAdConvert
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialAdConvert MaterialAdConvert { get { return DataBase.materialAdConvert; } }

        public static Prilarix.Data.V3.Huichuan.SdkInfo SdkInfo { get { return DataBase.sdkInfo; } }

        /// <summary>
        /// 表名：MaterialAndroidApp
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialAndroidApp MaterialAndroidApp { get { return DataBase.materialAndroidApp; } }

        /// <summary>
        /// 表名：MaterialAndroidAppChannelPackage
        /// 配置应用包的渠道包表（va、os等）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialAndroidAppChannelPackage MaterialAndroidAppChannelPackage { get { return DataBase.materialAndroidAppChannelPackage; } }

        public static Prilarix.Data.V3.Huichuan.MaterialAppCategory MaterialAppCategory { get { return DataBase.materialAppCategory; } }

        /// <summary>
        /// 表名：MaterialAudience
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialAudience MaterialAudience { get { return DataBase.materialAudience; } }

        /// <summary>
        /// 表名：MaterialConvertMonitor
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialConvertMonitor MaterialConvertMonitor { get { return DataBase.materialConvertMonitor; } }

        /// <summary>
        /// 表名：MaterialCreativeIndustryTree
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialCreativeIndustryTree MaterialCreativeIndustryTree { get { return DataBase.materialCreativeIndustryTree; } }

        /// <summary>
        /// 表名：MaterialInterest
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialInterest MaterialInterest { get { return DataBase.materialInterest; } }

        /// <summary>
        /// 表名：MaterialIosApp
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialIosApp MaterialIosApp { get { return DataBase.materialIosApp; } }

        /// <summary>
        /// 表名：MaterialMcLogo
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialMcLogo MaterialMcLogo { get { return DataBase.materialMcLogo; } }

        /// <summary>
        /// 表名：MaterialMcVideo
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialMcVideo MaterialMcVideo { get { return DataBase.materialMcVideo; } }

        /// <summary>
        /// 表名：MaterialRecommend
        /// 直投定制视频达人表
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialRecommend MaterialRecommend { get { return DataBase.materialRecommend; } }

        /// <summary>
        /// 表名：MaterialRegion
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialRegion MaterialRegion { get { return DataBase.materialRegion; } }

        /// <summary>
        /// 表名：MaterialReportImage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialReportImage MaterialReportImage { get { return DataBase.materialReportImage; } }

        /// <summary>
        /// 表名：MaterialReportVideo
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialReportVideo MaterialReportVideo { get { return DataBase.materialReportVideo; } }

        /// <summary>
        /// 表名：MaterialSitePage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialSitePage MaterialSitePage { get { return DataBase.materialSitePage; } }

        /// <summary>
        /// 表名：MaterialTargeting
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialTargeting MaterialTargeting { get { return DataBase.materialTargeting; } }

        /// <summary>
        /// 表名：MaterialTargetingPackage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialTargetingPackage MaterialTargetingPackage { get { return DataBase.materialTargetingPackage; } }

        /// <summary>
        /// 表名：MaterialUploadImage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialUploadImage MaterialUploadImage { get { return DataBase.materialUploadImage; } }

        /// <summary>
        /// 表名：MaterialWordPackage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialWordPackage MaterialWordPackage { get { return DataBase.materialWordPackage; } }

        /// <summary>
        /// 表名：MaterialUmInterest
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialUmInterest MaterialUmInterest { get { return DataBase.materialUmInterest; } }

        /// <summary>
        /// 表名：MaterialPhoneLib
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialPhoneLib MaterialPhoneLib { get { return DataBase.materialPhoneLib; } }

        /// <summary>
        /// 表名：MaterialRecommendConvert
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialRecommendConvert MaterialRecommendConvert { get { return DataBase.materialRecommendConvert; } }

        public static Prilarix.Data.V3.Huichuan.OcpcPaidReport OcpcPaidReport { get { return DataBase.ocpcPaidReport; } }

        public static Prilarix.Data.V3.Huichuan.OcpcPayCostReport OcpcPayCostReport { get { return DataBase.ocpcPayCostReport; } }

        public static Prilarix.Data.V3.Huichuan.Plan Plan { get { return DataBase.plan; } }

        public static Prilarix.Data.V3.Huichuan.PlanBidType PlanBidType { get { return DataBase.planBidType; } }

        public static Prilarix.Data.V3.Huichuan.PlanObjective PlanObjective { get { return DataBase.planObjective; } }

        public static Prilarix.Data.V3.Huichuan.PlanTargeting PlanTargeting { get { return DataBase.planTargeting; } }

        public static Prilarix.Data.V3.Huichuan.PlanEditor PlanEditor { get { return DataBase.planEditor; } }

        public static Prilarix.Data.V3.Huichuan.PlanEditorBidType PlanEditorBidType { get { return DataBase.planEditorBidType; } }

        public static Prilarix.Data.V3.Huichuan.PlanEditorObjective PlanEditorObjective { get { return DataBase.planEditorObjective; } }

        public static Prilarix.Data.V3.Huichuan.PlanEditorTargeting PlanEditorTargeting { get { return DataBase.planEditorTargeting; } }

        public static Prilarix.Data.V3.Huichuan.PlanList PlanList { get { return DataBase.planList; } }

        public static Prilarix.Data.V3.Huichuan.PlanReport PlanReport { get { return DataBase.planReport; } }

        public static Prilarix.Data.V3.Huichuan.PlanReportStatis PlanReportStatis { get { return DataBase.planReportStatis; } }

        public static Prilarix.Data.V3.Huichuan.UserAccountReportIndex UserAccountReportIndex { get { return DataBase.userAccountReportIndex; } }

        /// <summary>
        /// 广告视频素材关系目录
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.VideosMd5 VideosMd5 { get { return DataBase.videosMd5; } }

        /// <summary>
        /// 表名：MaterialDeletedImage
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.MaterialDeletedImage MaterialDeletedImage { get { return DataBase.materialDeletedImage; } }

        public static Prilarix.Data.V3.Huichuan.Tag Tag { get { return DataBase.tag; } }

        public static Prilarix.Data.V3.Huichuan.UUID UUID { get { return DataBase.uuid; } }

        /// <summary>
        /// sem创意服务器-猎手服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorHunter SEMSeniorHunter { get { return DataBase.semSeniorHunter; } }

        /// <summary>
        /// sem创意服务器-跳转链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorSubChain SEMSeniorSubChain { get { return DataBase.semSeniorSubChain; } }

        /// <summary>
        /// sem创意服务器-广点通资讯详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorArticleDetails SEMSeniorArticleDetails { get { return DataBase.semSeniorArticleDetails; } }

        /// <summary>
        /// sem创意服务器-广点通图集服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAtlas SEMSeniorAtlas { get { return DataBase.semSeniorAtlas; } }

        /// <summary>
        /// sem创意服务器-广点通卡片服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorCard SEMSeniorCard { get { return DataBase.semSeniorCard; } }

        /// <summary>
        /// sem创意服务器-广点通gem链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGeminichain SEMSeniorGeminichain { get { return DataBase.semSeniorGeminichain; } }

        /// <summary>
        /// sem创意服务器-广点通黄金展位服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGoldenzone SEMSeniorGoldenzone { get { return DataBase.semSeniorGoldenzone; } }

        /// <summary>
        /// sem创意服务器-广点通货架全息服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGoodsHologram SEMSeniorGoodsHologram { get { return DataBase.semSeniorGoodsHologram; } }

        /// <summary>
        /// sem创意服务器-广点通圈覆盖服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorHotspot SEMSeniorHotspot { get { return DataBase.semSeniorHotspot; } }

        /// <summary>
        /// sem创意服务器-广点通行业尊享服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIndustrySenior SEMSeniorIndustrySenior { get { return DataBase.semSeniorIndustrySenior; } }

        /// <summary>
        /// sem创意服务器-广点通文字链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSenitorLabeltext SEMSenitorLabeltext { get { return DataBase.semSenitorLabeltext; } }

        /// <summary>
        /// sem创意服务器-广点通橱窗式服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorWindow SEMSeniorWindow { get { return DataBase.semSeniorWindow; } }

        /// <summary>
        /// sem创意服务器-广点通标题图集服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorTitleAtlas SEMSeniorTitleAtlas { get { return DataBase.semSeniorTitleAtlas; } }

        /// <summary>
        /// sem创意服务器-广点通初代服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorSupreme SEMSeniorSupreme { get { return DataBase.semSeniorSupreme; } }

        /// <summary>
        /// sem创意服务器-广点通产品书服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorServerBook SEMSeniorServerBook { get { return DataBase.semSeniorServerBook; } }

        /// <summary>
        /// sem创意服务器-广点通普通图文服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPTMixed SEMSeniorPTMixed { get { return DataBase.semSeniorPTMixed; } }

        /// <summary>
        /// sem创意服务器-广点通产品详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorProductDetails SEMSeniorProductDetails { get { return DataBase.semSeniorProductDetails; } }

        /// <summary>
        /// sem创意服务器-广点通VR全景服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPanorama SEMSeniorPanorama { get { return DataBase.semSeniorPanorama; } }

        /// <summary>
        /// sem创意服务器-广点通热门橱窗服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPopularBooth SEMSeniorPopularBooth { get { return DataBase.semSeniorPopularBooth; } }

        /// <summary>
        /// sem创意服务器-广点通星云banner服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorNebulaBanner SEMSeniorNebulaBanner { get { return DataBase.semSeniorNebulaBanner; } }

        /// <summary>
        /// sem创意服务器-广点通导购至尊服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorNavigationSupreme SEMSeniorNavigationSupreme { get { return DataBase.semSeniorNavigationSupreme; } }

        /// <summary>
        /// sem创意服务器-广点通标签摘要
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMTagAbstract SEMTagAbstract { get { return DataBase.semTagAbstract; } }

        /// <summary>
        /// sem创意服务器-广点通猎手服务器编辑版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorHunterEditor SEMSeniorHunterEditor { get { return DataBase.semSeniorHunterEditor; } }

        /// <summary>
        /// sem创意服务器-跳转链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorSubChainEditor SEMSeniorSubChainEditor { get { return DataBase.semSeniorSubChainEditor; } }

        /// <summary>
        /// sem创意服务器-广点通标签摘要
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMTagAbstractEditor SEMTagAbstractEditor { get { return DataBase.semTagAbstractEditor; } }

        /// <summary>
        /// sem创意服务器-广点通导购至尊服务器编辑版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorNavigationSupremeEditor SEMSeniorNavigationSupremeEditor { get { return DataBase.semSeniorNavigationSupremeEditor; } }

        /// <summary>
        /// sem创意服务器-广点通星云banner服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorNebulaBannerEditor SEMSeniorNebulaBannerEditor { get { return DataBase.semSeniorNebulaBannerEditor; } }

        /// <summary>
        /// sem创意服务器-广点通热门橱窗服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPopularBoothEditor SEMSeniorPopularBoothEditor { get { return DataBase.semSeniorPopularBoothEditor; } }

        /// <summary>
        /// sem创意服务器-广点通VR全景服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPanoramaEditor SEMSeniorPanoramaEditor { get { return DataBase.semSeniorPanoramaEditor; } }

        /// <summary>
        /// sem创意服务器-广点通产品详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorProductDetailsEditor SEMSeniorProductDetailsEditor { get { return DataBase.semSeniorProductDetailsEditor; } }

        /// <summary>
        /// sem创意服务器-广点通普通图文服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorPTMixedEditor SEMSeniorPTMixedEditor { get { return DataBase.semSeniorPTMixedEditor; } }

        /// <summary>
        /// sem创意服务器-广点通产品书服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorServerBookEditor SEMSeniorServerBookEditor { get { return DataBase.semSeniorServerBookEditor; } }

        /// <summary>
        /// sem创意服务器-广点通初代服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorSupremeEditor SEMSeniorSupremeEditor { get { return DataBase.semSeniorSupremeEditor; } }

        /// <summary>
        /// sem创意服务器-广点通标题图集服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorTitleAtlasEditor SEMSeniorTitleAtlasEditor { get { return DataBase.semSeniorTitleAtlasEditor; } }

        /// <summary>
        /// sem创意服务器-广点通橱窗式服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorWindowEditor SEMSeniorWindowEditor { get { return DataBase.semSeniorWindowEditor; } }

        /// <summary>
        /// sem创意服务器-广点通货架全息服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGoodsHologramEditor SEMSeniorGoodsHologramEditor { get { return DataBase.semSeniorGoodsHologramEditor; } }

        /// <summary>
        /// sem创意服务器-广点通文字链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSenitorLabeltextEditor SEMSenitorLabeltextEditor { get { return DataBase.semSenitorLabeltextEditor; } }

        /// <summary>
        /// sem创意服务器-广点通行业尊享服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIndustrySeniorEditor SEMSeniorIndustrySeniorEditor { get { return DataBase.semSeniorIndustrySeniorEditor; } }

        /// <summary>
        /// sem创意服务器-广点通资讯详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorArticleDetailsEditor SEMSeniorArticleDetailsEditor { get { return DataBase.semSeniorArticleDetailsEditor; } }

        /// <summary>
        /// sem创意服务器-广点通黄金展位服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGoldenzoneEditor SEMSeniorGoldenzoneEditor { get { return DataBase.semSeniorGoldenzoneEditor; } }

        /// <summary>
        /// sem创意服务器-广点通gem链服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorGeminichainEditor SEMSeniorGeminichainEditor { get { return DataBase.semSeniorGeminichainEditor; } }

        /// <summary>
        /// sem创意服务器-广点通卡片服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorCardEditor SEMSeniorCardEditor { get { return DataBase.semSeniorCardEditor; } }

        /// <summary>
        /// sem创意服务器-广点通图集服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAtlasEditor SEMSeniorAtlasEditor { get { return DataBase.semSeniorAtlasEditor; } }

        /// <summary>
        /// sem创意服务器-广点通圈覆盖服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorHotspotEditor SEMSeniorHotspotEditor { get { return DataBase.semSeniorHotspotEditor; } }

        /// <summary>
        /// sem创意服务器-广点通安卓应用包服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAndroid SEMSeniorAndroid { get { return DataBase.semSeniorAndroid; } }

        /// <summary>
        /// sem创意服务器-广点通安卓应用包服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAndroidEditor SEMSeniorAndroidEditor { get { return DataBase.semSeniorAndroidEditor; } }

        /// <summary>
        /// sem创意服务器-广点通安卓应用包详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAndroidDetail SEMSeniorAndroidDetail { get { return DataBase.semSeniorAndroidDetail; } }

        /// <summary>
        /// sem创意服务器-广点通安卓应用包详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorAndroidDetailEditor SEMSeniorAndroidDetailEditor { get { return DataBase.semSeniorAndroidDetailEditor; } }

        /// <summary>
        /// sem创意服务器-广点通图文砖块服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorImgLink SEMSeniorImgLink { get { return DataBase.semSeniorImgLink; } }

        /// <summary>
        /// sem创意服务器-广点通图文砖块服务器编辑版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorImgLinkEditor SEMSeniorImgLinkEditor { get { return DataBase.semSeniorImgLinkEditor; } }

        /// <summary>
        /// sem创意服务器-广点通苹果应用包服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIosApp SEMSeniorIosApp { get { return DataBase.semSeniorIosApp; } }

        /// <summary>
        /// sem创意服务器-广点通苹果应用包服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIosAppEditor SEMSeniorIosAppEditor { get { return DataBase.semSeniorIosAppEditor; } }

        /// <summary>
        /// sem创意服务器-广点通苹果应用包详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIosDetail SEMSeniorIosDetail { get { return DataBase.semSeniorIosDetail; } }

        /// <summary>
        /// sem创意服务器-广点通苹果应用包详情服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorIosDetailEditor SEMSeniorIosDetailEditor { get { return DataBase.semSeniorIosDetailEditor; } }

        /// <summary>
        /// sem创意服务器-广点通卡片服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorCardSubChain SEMSeniorCardSubChain { get { return DataBase.semSeniorCardSubChain; } }

        /// <summary>
        /// sem创意服务器-广点通卡片服务器
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SEMSeniorCardSubChainEditor SEMSeniorCardSubChainEditor { get { return DataBase.semSeniorCardSubChainEditor; } }

        public static Prilarix.Data.V3.Huichuan.SearchwordList SearchwordList { get { return DataBase.searchwordList; } }

        /// <summary>
        /// 请求时间已经格式化为整点
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SearchwordReport SearchwordReport { get { return DataBase.searchwordReport; } }

        public static Prilarix.Data.V3.Huichuan.SearchwordReportStatis SearchwordReportStatis { get { return DataBase.searchwordReportStatis; } }

        /// <summary>
        /// 账户报表-地域统计(scan=city_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportCityRegion AccountReportCityRegion { get { return DataBase.accountReportCityRegion; } }

        /// <summary>
        /// 账户报表-地域总量统计(scan=city_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportCityRegionStatis AccountReportCityRegionStatis { get { return DataBase.accountReportCityRegionStatis; } }

        /// <summary>
        /// 账户报表-省份统计(scan=prov_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportProvRegion AccountReportProvRegion { get { return DataBase.accountReportProvRegion; } }

        /// <summary>
        /// 账户报表-省份总量统计(scan=prov_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportProvRegionStatis AccountReportProvRegionStatis { get { return DataBase.accountReportProvRegionStatis; } }

        /// <summary>
        /// 组报表-地域统计(scan=city_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportCityRegion GroupReportCityRegion { get { return DataBase.groupReportCityRegion; } }

        /// <summary>
        /// 组报表-地域总量统计(scan=city_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportCityRegionStatis GroupReportCityRegionStatis { get { return DataBase.groupReportCityRegionStatis; } }

        /// <summary>
        /// 组报表-省份统计(scan=prov_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportProvRegion GroupReportProvRegion { get { return DataBase.groupReportProvRegion; } }

        /// <summary>
        /// 组报表-省份总量统计(scan=prov_region)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportProvRegionStatis GroupReportProvRegionStatis { get { return DataBase.groupReportProvRegionStatis; } }

        /// <summary>
        /// 账户报表-分时统计(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportHour AccountReportHour { get { return DataBase.accountReportHour; } }

        /// <summary>
        /// 账户报表-分时总量统计(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportHourStatis AccountReportHourStatis { get { return DataBase.accountReportHourStatis; } }

        /// <summary>
        /// 组报表-分时统计(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportHour GroupReportHour { get { return DataBase.groupReportHour; } }

        /// <summary>
        /// 组报表-分时总量统计(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportHourStatis GroupReportHourStatis { get { return DataBase.groupReportHourStatis; } }

        /// <summary>
        /// Plan报表-分时总量统计(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.PlanReportHour PlanReportHour { get { return DataBase.planReportHour; } }

        /// <summary>
        /// 创意报表-分时(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaReportHour IdeaReportHour { get { return DataBase.ideaReportHour; } }

        /// <summary>
        /// 关键词报表-分时(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.KeywordReportHour KeywordReportHour { get { return DataBase.keywordReportHour; } }

        /// <summary>
        /// 搜索词报表-分时(scan=hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SearchwordReportHour SearchwordReportHour { get { return DataBase.searchwordReportHour; } }

        /// <summary>
        /// 程序化创意-统计表
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.Huichuan.ProceduralIdea ProceduralIdea { get { return DataBase.proceduralIdea; } }

        /// <summary>
        /// 程序化创意-统计表编辑版
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.Huichuan.ProceduralIdeaEditor ProceduralIdeaEditor { get { return DataBase.proceduralIdeaEditor; } }

        /// <summary>
        /// 转化报表-程序化(scan=custom)（这个表主要解决搜索页没有推广组和地域时无法关联转化报表的问题）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertCustomReport ConvertCustomReport { get { return DataBase.convertCustomReport; } }

        /// <summary>
        /// 转化报表-程序化(scan=custom_group_city)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertCustomReportGroupCityBase ConvertCustomReportGroupCityBase { get { return DataBase.convertCustomReportGroupCityBase; } }

        /// <summary>
        /// 转化报表-程序化(scan=custom_group_hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertCustomReportGroupHourBase ConvertCustomReportGroupHourBase { get { return DataBase.convertCustomReportGroupHourBase; } }

        /// <summary>
        /// 转化报表-详情(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReport ConvertReport { get { return DataBase.convertReport; } }

        /// <summary>
        /// 转化报表-账户地域统计-detail明细表(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportAccountCityRegion ConvertReportAccountCityRegion { get { return DataBase.convertReportAccountCityRegion; } }

        /// <summary>
        /// 转化报表-账户分时统计-detail明细表(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportAccountHour ConvertReportAccountHour { get { return DataBase.convertReportAccountHour; } }

        /// <summary>
        /// 转化报表-单元地域统计(scan=convert_group_city)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportGroupCityBase ConvertReportGroupCityBase { get { return DataBase.convertReportGroupCityBase; } }

        /// <summary>
        /// 转化报表-单元地域统计-detail明细表(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportGroupCityRegion ConvertReportGroupCityRegion { get { return DataBase.convertReportGroupCityRegion; } }

        /// <summary>
        /// 转化报表-单元分时统计-detail明细表(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportGroupHour ConvertReportGroupHour { get { return DataBase.convertReportGroupHour; } }

        /// <summary>
        /// 转化报表-单元分时统计(scan=convert_group_hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ConvertReportGroupHourBase ConvertReportGroupHourBase { get { return DataBase.convertReportGroupHourBase; } }

        /// <summary>
        /// 转化报表-落地页(scan=landing_page)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.LandingPageReport LandingPageReport { get { return DataBase.landingPageReport; } }

        /// <summary>
        /// 转化报表-落地页地域统计(scan=landing_page_group_city)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.LandingPageReportGroupCityBase LandingPageReportGroupCityBase { get { return DataBase.landingPageReportGroupCityBase; } }

        /// <summary>
        /// 转化报表-落地页分时统计(scan=landing_page_group_hour)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.LandingPageReportGroupHourBase LandingPageReportGroupHourBase { get { return DataBase.landingPageReportGroupHourBase; } }

        /// <summary>
        /// 账户级转化报表-转化统计(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvert AccountReportConvert { get { return DataBase.accountReportConvert; } }

        /// <summary>
        /// 账户级报表-地域转化统计（对应数据摘要账户报表-地域统计）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertCityRegion AccountReportConvertCityRegion { get { return DataBase.accountReportConvertCityRegion; } }

        /// <summary>
        /// 账户级 分时转化统计(creat_time = 0 time_sep=0 scan=hour action=stats icps 类型 sdate 账户id （推广计划... 精确到小时，和数据转化表hour保持一致）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertHour AccountReportConvertHour { get { return DataBase.accountReportConvertHour; } }

        /// <summary>
        /// 账户级报表-转化省份统计（对应数据摘要账户报表-省份统计）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertProvRegion AccountReportConvertProvRegion { get { return DataBase.accountReportConvertProvRegion; } }

        /// <summary>
        /// 推广组级报表-转化统计(scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvert GroupReportConvert { get { return DataBase.groupReportConvert; } }

        /// <summary>
        /// 推广组级报表-地域转化统计（对应数据摘要推广组报表-地域统计）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertCityRegion GroupReportConvertCityRegion { get { return DataBase.groupReportConvertCityRegion; } }

        /// <summary>
        /// 推广组级分时转化统计(creat_time = 0 time_sep=0 scan=hour action=stats icps 类型 sdate 账户id、推广计划、推广组... 精确到小时，和数据转化表hour保持一致）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertHour GroupReportConvertHour { get { return DataBase.groupReportConvertHour; } }

        /// <summary>
        /// 推广组级报表-转化省份统计（对应数据摘要推广组报表-省份统计）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertProvRegion GroupReportConvertProvRegion { get { return DataBase.groupReportConvertProvRegion; } }

        /// <summary>
        /// Idea级报表-转化统计(creat_time = 0 time_sep=1 scan=convert)
        /// Table est
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaReportConvert IdeaReportConvert { get { return DataBase.ideaReportConvert; } }

        /// <summary>
        /// Keyword级报表-转化统计(creat_time = 0 time_sep=1 scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.KeywordReportConvert KeywordReportConvert { get { return DataBase.keywordReportConvert; } }

        /// <summary>
        /// 计划级报表-转化统计(creat_time = 0 time_sep=0 scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.PlanReportConvert PlanReportConvert { get { return DataBase.planReportConvert; } }

        /// <summary>
        /// Searchword级报表-转化统计(creat_time = 0 time_sep=1 scan=convert)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SearchwordReportConvert SearchwordReportConvert { get { return DataBase.searchwordReportConvert; } }

        /// <summary>
        /// 账户级转化总量报表-转化统计
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertCityRegionStatis AccountReportConvertCityRegionStatis { get { return DataBase.accountReportConvertCityRegionStatis; } }

        /// <summary>
        /// 账户级报表-分时转化总量统计(creat_time = 0 time_sep=0 scan=hour action=stats icps 类型 sdate）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertHourStatis AccountReportConvertHourStatis { get { return DataBase.accountReportConvertHourStatis; } }

        /// <summary>
        /// 账户级转化总量报表-转化统计
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertProvRegionStatis AccountReportConvertProvRegionStatis { get { return DataBase.accountReportConvertProvRegionStatis; } }

        /// <summary>
        /// 账户级报表-转化统计(scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.AccountReportConvertStatis AccountReportConvertStatis { get { return DataBase.accountReportConvertStatis; } }

        /// <summary>
        /// 推广组级转化总量报表-转化统计
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertCityRegionStatis GroupReportConvertCityRegionStatis { get { return DataBase.groupReportConvertCityRegionStatis; } }

        /// <summary>
        /// 推广组级报表-分时转化总量统计(creat_time = 0 time_sep=0 scan=hour action=stats icps 类型 sdate 账户id、推广计划、推广组...）
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertHourStatis GroupReportConvertHourStatis { get { return DataBase.groupReportConvertHourStatis; } }

        /// <summary>
        /// 推广组级转化总量报表-转化统计
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertProvRegionStatis GroupReportConvertProvRegionStatis { get { return DataBase.groupReportConvertProvRegionStatis; } }

        /// <summary>
        /// 推广组级报表-转化统计(creat_time = 0 time_sep=0 scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.GroupReportConvertStatis GroupReportConvertStatis { get { return DataBase.groupReportConvertStatis; } }

        /// <summary>
        /// Idea级报表-转化总量统计(creat_time = 0 time_sep=1 scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.IdeaReportConvertStatis IdeaReportConvertStatis { get { return DataBase.ideaReportConvertStatis; } }

        /// <summary>
        /// Keyword级报表-转化总量统计(creat_time = 0 time_sep=1 scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.KeywordReportConvertStatis KeywordReportConvertStatis { get { return DataBase.keywordReportConvertStatis; } }

        /// <summary>
        /// 计划级报表-转化总量统计(creat_time = 0 time_sep=0 scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.PlanReportConvertStatis PlanReportConvertStatis { get { return DataBase.planReportConvertStatis; } }

        /// <summary>
        /// Searchword级报表-转化总量统计(creat_time = 0 time_sep=1 scan=convert action=stats)
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.SearchwordReportConvertStatis SearchwordReportConvertStatis { get { return DataBase.searchwordReportConvertStatis; } }

        /// <summary>
        /// ComponentReport and ComponentReportStatis are listed only together, in version 31.
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentReport ComponentReport { get { return DataBase.componentReport; } }
        /// <summary>
        /// 头组件 log组件 编辑临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentReportStatis ComponentReportStatis { get { return DataBase.componentReportStatis; } }

        public static Prilarix.Data.V3.Huichuan.ComponentList ComponentList { get { return DataBase.componentList; } }

        public static Prilarix.Data.V3.Huichuan.ComponentLongLabel ComponentLongLabel { get { return DataBase.componentLongLabel; } }

        /// <summary>
        /// 素材组件-长标签临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentLongLabelEditor ComponentLongLabelEditor { get { return DataBase.componentLongLabelEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentTitle ComponentTitle { get { return DataBase.componentTitle; } }

        /// <summary>
        /// 素材组件-素材标题编辑
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentTitleEditor ComponentTitleEditor { get { return DataBase.componentTitleEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentShortLabel ComponentShortLabel { get { return DataBase.componentShortLabel; } }

        /// <summary>
        /// 素材组件-短标签临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentShortLabelEditor ComponentShortLabelEditor { get { return DataBase.componentShortLabelEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentHighlights ComponentHighlights { get { return DataBase.componentHighlights; } }

        /// <summary>
        /// 素材组件-亮点组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentHighlightsEditor ComponentHighlightsEditor { get { return DataBase.componentHighlightsEditor; } }

        /// <summary>
        /// 素材组件-单图组件
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSinglePic ComponentSinglePic { get { return DataBase.componentSinglePic; } }

        /// <summary>
        /// 素材组件-单图组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSinglePicEditor ComponentSinglePicEditor { get { return DataBase.componentSinglePicEditor; } }

        /// <summary>
        /// 素材组件-搜索三图组件
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSearchThreePic ComponentSeacherThreePic { get { return DataBase.componentSearchThreePic; } }

        /// <summary>
        /// 素材组件-搜索三图组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSearchThreePicEditor ComponentSeacherThreePicEditor { get { return DataBase.componentSearchThreePicEditor; } }

        /// <summary>
        /// 素材组件-搜索大图组件
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSearchBigPic ComponentSearchBigPic { get { return DataBase.componentSearchBigPic; } }

        /// <summary>
        /// 素材组件-搜索大图组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSearchBigPicEditor ComponentSearchBigPicEditor { get { return DataBase.componentSearchBigPicEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentSubTitle ComponentSubTitle { get { return DataBase.componentSubTitle; } }

        /// <summary>
        /// 素材组件-副标题临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentSubTitleEditor ComponentSubTitleEditor { get { return DataBase.componentSubTitleEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentStructDescription ComponentStructDescription { get { return DataBase.componentStructDescription; } }

        /// <summary>
        /// 结构组件-结构描述组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentStructDescriptionEditor ComponentStructDescriptionEditor { get { return DataBase.componentStructDescriptionEditor; } }

        /// <summary>
        /// 跳转链组件
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentLongChain ComponentLongChain { get { return DataBase.componentLongChain; } }

        public static Prilarix.Data.V3.Huichuan.ComponentShortChain ComponentShortChain { get { return DataBase.componentShortChain; } }

        public static Prilarix.Data.V3.Huichuan.ComponentShortlabelchain ComponentShortlabelchain { get { return DataBase.componentShortlabelchain; } }

        public static Prilarix.Data.V3.Huichuan.ComponentHotGuide ComponentHotGuide { get { return DataBase.componentHotGuide; } }

        public static Prilarix.Data.V3.Huichuan.ComponentLongLabelChain ComponentLongLabelChain { get { return DataBase.componentLongLabelChain; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsCard ComponentGoodsCard { get { return DataBase.componentGoodsCard; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsContentDetails ComponentGoodsContentDetails { get { return DataBase.componentGoodsContentDetails; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsWindow ComponentGoodsWindow { get { return DataBase.componentGoodsWindow; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsHologram ComponentGoodsHologram { get { return DataBase.componentGoodsHologram; } }

        public static Prilarix.Data.V3.Huichuan.ComponentServiceBooking ComponentServiceBooking { get { return DataBase.componentServiceBooking; } }

        /// <summary>
        /// 跳转链组件临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentLongChainEditor ComponentLongChainEditor { get { return DataBase.componentLongChainEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentShortChainEditor ComponentShortChainEditor { get { return DataBase.componentShortChainEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentShortlabelchainEditor ComponentShortlabelchainEditor { get { return DataBase.componentShortlabelchainEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentHotGuideEditor ComponentHotGuideEditor { get { return DataBase.componentHotGuideEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentLongLabelChainEditor ComponentLongLabelChainEditor { get { return DataBase.componentLongLabelChainEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsCardEditor ComponentGoodsCardEditor { get { return DataBase.componentGoodsCardEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsContentDetailsEditor ComponentGoodsContentDetailsEditor { get { return DataBase.componentGoodsContentDetailsEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsWindowEditor ComponentGoodsWindowEditor { get { return DataBase.componentGoodsWindowEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentGoodsHologramEditor ComponentGoodsHologramEditor { get { return DataBase.componentGoodsHologramEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentServiceBookingEditor ComponentServiceBookingEditor { get { return DataBase.componentServiceBookingEditor; } }

        /// <summary>
        /// 素材组件-安卓应用包临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentAndroidApp ComponentAndroidApp { get { return DataBase.componentAndroidApp; } }

        /// <summary>
        /// 素材组件-安卓应用包临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentAndroidAppEditor ComponentAndroidAppEditor { get { return DataBase.componentAndroidAppEditor; } }

        /// <summary>
        /// 素材组件-安卓应用包详情临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentAndroidAppDetail ComponentAndroidAppDetail { get { return DataBase.componentAndroidAppDetail; } }

        /// <summary>
        /// 素材组件-安卓应用包详情临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentAndroidAppDetailEditor ComponentAndroidAppDetailEditor { get { return DataBase.componentAndroidAppDetailEditor; } }

        /// <summary>
        /// 素材组件-苹果应用包临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentIosApp ComponentIosApp { get { return DataBase.componentIosApp; } }

        /// <summary>
        /// 素材组件-苹果应用包临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentIosAppEditor ComponentIosAppEditor { get { return DataBase.componentIosAppEditor; } }

        /// <summary>
        /// 素材组件-苹果应用包详情临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentIosAppDetail ComponentIosAppDetail { get { return DataBase.componentIosAppDetail; } }

        /// <summary>
        /// 素材组件-苹果应用包详情临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentIosAppDetailEditor ComponentIosAppDetailEditor { get { return DataBase.componentIosAppDetailEditor; } }

        public static Prilarix.Data.V3.Huichuan.ComponentPhone ComponentPhone { get { return DataBase.componentPhone; } }

        public static Prilarix.Data.V3.Huichuan.ComponentPhoneEditor ComponentPhoneEditor { get { return DataBase.componentPhoneEditor; } }

        /// <summary>
        /// 素材组件-表单
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentForm ComponentForm { get { return DataBase.componentForm; } }

        /// <summary>
        /// 素材组件-表单临时数据
        /// </summary>
        public static Prilarix.Data.V3.Huichuan.ComponentFormEditor ComponentFormEditor { get { return DataBase.componentFormEditor; } }

        #region 公共函数

        /// <summary>
        /// 超级账户方案
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            // Each Add uses a new integer key, and Dictionary.Add throws ArgumentException when a
            // key repeats. A new version must therefore take the next unused number, which is 62
            // after the current last key 61.
            Dictionary<int, Table[]> db_version = new Dictionary<int, Table[]>();
            // Version 1 lists 52 tables: every field from account through videosMd5 except
            // semIdea, semIdeaEditor, keyword, keywordEditor, keywordList, keywordReport,
            // keywordReportStatis, materialUmInterest, materialPhoneLib, materialRecommendConvert
            // and sdkInfo.
            db_version.Add(1, new Table[] { // 1 初始化版本,表生成顺序参照old的时间顺序，尽量保证表ID的连续性
                HuiChuan.Account,
                HuiChuan.AccountEditor,
                HuiChuan.AccountReport,
                HuiChuan.AccountReportStatis,
                HuiChuan.GoodsOrder,
                HuiChuan.Group,
                HuiChuan.GroupEditor,
                HuiChuan.GroupList,
                HuiChuan.GroupReport,
                HuiChuan.GroupReportStatis,
                HuiChuan.Idea,
                HuiChuan.IdeaEditor,
                HuiChuan.IdeaList,
                HuiChuan.IdeaReport,
                HuiChuan.IdeaReportStatis,
                HuiChuan.ImagesMd5,
                HuiChuan.LogosMd5,
                HuiChuan.MaterialAdConvert,
                HuiChuan.MaterialAndroidApp,
                HuiChuan.MaterialAndroidAppChannelPackage,
                HuiChuan.MaterialAppCategory,
                HuiChuan.MaterialAudience,
                HuiChuan.MaterialConvertMonitor,
                HuiChuan.MaterialCreativeIndustryTree,
                HuiChuan.MaterialInterest,
                HuiChuan.MaterialIosApp,
                HuiChuan.MaterialMcLogo,
                HuiChuan.MaterialMcVideo,
                HuiChuan.MaterialRecommend,
                HuiChuan.MaterialRegion,
                HuiChuan.MaterialReportImage,
                HuiChuan.MaterialReportVideo,
                HuiChuan.MaterialSitePage,
                HuiChuan.MaterialTargeting,
                HuiChuan.MaterialTargetingPackage,
                HuiChuan.MaterialUploadImage,
                HuiChuan.MaterialWordPackage,
                HuiChuan.OcpcPaidReport,
                HuiChuan.OcpcPayCostReport,
                HuiChuan.Plan,
                HuiChuan.PlanBidType,
                HuiChuan.PlanObjective,
                HuiChuan.PlanTargeting,
                HuiChuan.PlanEditor,
                HuiChuan.PlanEditorBidType,
                HuiChuan.PlanEditorObjective,
                HuiChuan.PlanEditorTargeting,
                HuiChuan.PlanList,
                HuiChuan.PlanReport,
                HuiChuan.PlanReportStatis,
                HuiChuan.UserAccountReportIndex,
                HuiChuan.VideosMd5,
            });
            // A version may list a table that an earlier version already holds. MaterialMcVideo
            // was in version 1 and comes back here on its own.
            db_version.Add(2, new Table[] { // 2 新增回传视频表
                HuiChuan.MaterialMcVideo,
            });
            // MaterialAdConvert returns from version 1, while MaterialDeletedImage appears for the
            // first and only time.
            db_version.Add(3, new Table[] { // 3 改 Editor表 加 Delete表
                HuiChuan.MaterialAdConvert,
                HuiChuan.MaterialDeletedImage,//不可删除,添加表！
            });
            // The only listing of SdkInfo.
            db_version.Add(4, new Table[] { // 4 加 Sdk表 
                HuiChuan.SdkInfo,
            });
            // The second and last listing of MaterialAndroidApp.
            db_version.Add(5, new Table[] { // 5 加 AndroidApp表 
                HuiChuan.MaterialAndroidApp,
            });
            // The second of six listings of MaterialAndroidAppChannelPackage.
            db_version.Add(6, new Table[] { // 6 加 MaterialAndroidAppChannelPackage表 
                HuiChuan.MaterialAndroidAppChannelPackage,
            });

            // Nine tables. Plan and PlanEditor come back from version 1, the five Keyword tables
            // make their first appearance, IdeaList returns, and SEMIdea is listed for the first
            // time.
            db_version.Add(7, new Table[] { // 7 加  素材离线宝箱表  
                HuiChuan.Plan, HuiChuan.PlanEditor,

                HuiChuan.KeywordList, HuiChuan.Keyword, HuiChuan.KeywordEditor,
                HuiChuan.KeywordReport, HuiChuan.KeywordReportStatis,
                HuiChuan.IdeaList, HuiChuan.SEMIdea,
            });
            // The first listings of both Tag and UUID.
            db_version.Add(8, new Table[] { // 8 加  素材离线宝箱标签表和uuid表  
                HuiChuan.Tag, HuiChuan.UUID,
            });
            // Only SEMIdeaEditor, first listed here, two versions after SEMIdea.
            db_version.Add(9, new Table[] {
                HuiChuan.SEMIdeaEditor,
            });
            // Six tables: the Group and Keyword base/editor pairs, plus PlanEditor and Account
            // without their counterparts.
            db_version.Add(10, new Table[] {
                HuiChuan.Group, HuiChuan.PlanEditor, HuiChuan.Account,HuiChuan.Keyword,HuiChuan.KeywordEditor, HuiChuan.GroupEditor
            });
            // VideosMd5 together with the four PlanEditor tables: PlanEditor and its BidType,
            // Objective and Targeting tables.
            db_version.Add(11, new Table[] { // 11 新增 视频素材推广类型存储方案
                HuiChuan.VideosMd5, HuiChuan.PlanEditor, HuiChuan.PlanEditorBidType, HuiChuan.PlanEditorObjective, HuiChuan.PlanEditorTargeting
            });
            // Seven tables: the Plan, Group and Keyword base/editor pairs plus SEMIdeaEditor.
            db_version.Add(12, new Table[] {
                HuiChuan.PlanEditor, HuiChuan.Plan, HuiChuan.Group, HuiChuan.GroupEditor, HuiChuan.SEMIdeaEditor, HuiChuan.Keyword, HuiChuan.KeywordEditor
            });
            // KeywordReportStatis alone, without KeywordReport.
            db_version.Add(13, new Table[] {
                HuiChuan.KeywordReportStatis
            });
            // Only the two editor tables. PlanBidType and PlanObjective are not listed here.
            db_version.Add(14, new Table[] {
                HuiChuan.PlanEditorBidType, HuiChuan.PlanEditorObjective
            });
            // The third listing of MaterialMcVideo and the second of PlanObjective.
            db_version.Add(15, new Table[] { // 15 新增 回传视频、兴趣、推广复制到推广方案
                HuiChuan.MaterialMcVideo, HuiChuan.PlanObjective
            });
            #region sem创意月方案
            // SEMIdea alone, in its second listing. The region directives around it only group
            // source lines and do not change the array.
            db_version.Add(16, new Table[] { // 16 新增 sem创意月方案 
                HuiChuan.SEMIdea
            });
            #endregion
            // 26 entries. Nineteen are first listings: the three Searchword tables, eight region
            // tables, four account and group hour tables, and the plan, idea, keyword and
            // searchword hour tables. IdeaList, five Editor tables and
            // MaterialAndroidAppChannelPackage follow. The region directives inside the
            // initializer do not affect its contents.
            db_version.Add(17, new Table[] {// 17 转化新增地域和小时方案
#region 创意转化方案
                    // 创意转化方案
                    HuiChuan.SearchwordList,
                    HuiChuan.SearchwordReport,
                    HuiChuan.SearchwordReportStatis,
                    HuiChuan.IdeaList,
#region 地域
                    // 账户地域
                    HuiChuan.AccountReportCityRegion,
                    HuiChuan.AccountReportCityRegionStatis,

                    HuiChuan.AccountReportProvRegion,
                    HuiChuan.AccountReportProvRegionStatis,

                    // 单元地域
                    HuiChuan.GroupReportCityRegion,
                    HuiChuan.GroupReportCityRegionStatis,

                    HuiChuan.GroupReportProvRegion,
                    HuiChuan.GroupReportProvRegionStatis,
                    #endregion

                    #region 小时
                    // 账户小时
                    HuiChuan.AccountReportHour,
                    HuiChuan.AccountReportHourStatis,
                    // 单元小时
                    HuiChuan.GroupReportHour,
                    HuiChuan.GroupReportHourStatis,

                    // 计划
                    HuiChuan.PlanReportHour,

                    // 创意
                    HuiChuan.IdeaReportHour,

                    // 关键词
                    HuiChuan.KeywordReportHour,

                    // 搜索词
                    HuiChuan.SearchwordReportHour,
                #endregion

                // 创意转化方案
                HuiChuan.KeywordEditor,
                HuiChuan.IdeaEditor,
                HuiChuan.PlanEditor,
                HuiChuan.GroupEditor,
                HuiChuan.SEMIdeaEditor,
                HuiChuan.MaterialAndroidAppChannelPackage
                #endregion
                 });

            // Nine tables: the report, statis and hour trio for each of idea, keyword and
            // searchword.
            db_version.Add(18, new Table[] {// 18 转化新增地域和小时方案
#region 创意转化方案
                    // 创意转化方案
                    HuiChuan.IdeaReport,
                    HuiChuan.IdeaReportStatis,
                    HuiChuan.IdeaReportHour,

                    HuiChuan.KeywordReport,
                    HuiChuan.KeywordReportStatis,
                    HuiChuan.KeywordReportHour,

                    HuiChuan.SearchwordReport,
                    HuiChuan.SearchwordReportStatis,
                    HuiChuan.SearchwordReportHour
                #endregion
                 });
            // Fourteen tables: the group and plan report, statis and hour trios, then the eight
            // account and group region tables again. GroupReportHourStatis and the account hour
            // tables are not included.
            db_version.Add(19, new Table[] {
#region 计划猎手事件方案
                    HuiChuan.GroupReport,
                    HuiChuan.GroupReportStatis,
                    HuiChuan.GroupReportHour,

                    HuiChuan.PlanReport,
                    HuiChuan.PlanReportStatis,
                    HuiChuan.PlanReportHour,

                    HuiChuan.GroupReportCityRegion,
                    HuiChuan.GroupReportCityRegionStatis,

                    HuiChuan.GroupReportProvRegion,
                    HuiChuan.GroupReportProvRegionStatis,

                    HuiChuan.AccountReportCityRegion,
                    HuiChuan.AccountReportCityRegionStatis,

                    HuiChuan.AccountReportProvRegion,
                    HuiChuan.AccountReportProvRegionStatis
                #endregion
             });
            // The region holds 42 SEM entries in 21 base/editor pairs, all first listings,
            // followed by PlanEditor and Plan. The other SEM tables (Android, AndroidDetail,
            // ImgLink, NebulaBanner, IosApp, IosDetail, CardSubChain and their editors) arrive
            // between versions 22 and 32.
            db_version.Add(20, new Table[] {
                #region 25个sem创意服务器
                // sem创意服务器-猎手服务器
                HuiChuan.SEMSeniorHunter, 
                // sem创意服务器-跳转链服务器
                HuiChuan.SEMSeniorSubChain,
                // sem创意服务器-广点通标签摘要
                HuiChuan.SEMTagAbstract,
                // sem创意服务器-广点通猎手服务器编辑版
                HuiChuan.SEMSeniorHunterEditor,
                // sem创意服务器-跳转链服务器
                HuiChuan.SEMSeniorSubChainEditor,
                // sem创意服务器-广点通标签摘要
                HuiChuan.SEMTagAbstractEditor,
                // sem创意服务器-广点通资讯详情服务器
                HuiChuan.SEMSeniorArticleDetails,
                // sem创意服务器-广点通资讯详情服务器
                HuiChuan.SEMSeniorArticleDetailsEditor,
                // sem创意服务器-广点通图集服务器
                HuiChuan.SEMSeniorAtlas,
                // sem创意服务器-广点通图集服务器
                HuiChuan.SEMSeniorAtlasEditor,
                // sem创意服务器-广点通卡片服务器
                HuiChuan.SEMSeniorCard,
               // sem创意服务器-广点通卡片服务器
               HuiChuan.SEMSeniorCardEditor,
               // sem创意服务器-广点通gem链服务器
               HuiChuan.SEMSeniorGeminichain,
               // sem创意服务器-广点通gem链服务器
               HuiChuan.SEMSeniorGeminichainEditor,
               // sem创意服务器-广点通黄金展位服务器
               HuiChuan.SEMSeniorGoldenzone,
               // sem创意服务器-广点通黄金展位服务器
               HuiChuan.SEMSeniorGoldenzoneEditor,
               // sem创意服务器-广点通货架全息服务器
               HuiChuan.SEMSeniorGoodsHologram,
               // sem创意服务器-广点通货架全息服务器
               HuiChuan.SEMSeniorGoodsHologramEditor,
               // sem创意服务器-广点通圈覆盖服务器
               HuiChuan.SEMSeniorHotspot ,
               // sem创意服务器-广点通圈覆盖服务器
               HuiChuan.SEMSeniorHotspotEditor ,
               // sem创意服务器-广点通行业尊享服务器
               HuiChuan.SEMSeniorIndustrySenior ,
               // sem创意服务器-广点通行业尊享服务器
               HuiChuan.SEMSeniorIndustrySeniorEditor ,
               // sem创意服务器-广点通导购至尊服务器
               HuiChuan.SEMSeniorNavigationSupreme ,
               // sem创意服务器-广点通导购至尊服务器编辑版
               HuiChuan.SEMSeniorNavigationSupremeEditor ,
              // sem创意服务器-广点通热门橱窗服务器
              HuiChuan.SEMSeniorPopularBooth,
              // sem创意服务器-广点通热门橱窗服务器
              HuiChuan.SEMSeniorPopularBoothEditor,
              // sem创意服务器-广点通VR全景服务器
              HuiChuan.SEMSeniorPanorama,
              // sem创意服务器-广点通VR全景服务器
              HuiChuan.SEMSeniorPanoramaEditor,
              // sem创意服务器-广点通普通图文服务器
              HuiChuan.SEMSeniorPTMixed,
              // sem创意服务器-广点通普通图文服务器
              HuiChuan.SEMSeniorPTMixedEditor,
              // sem创意服务器-广点通产品详情服务器
              HuiChuan.SEMSeniorProductDetails,
              // sem创意服务器-广点通产品详情服务器
              HuiChuan.SEMSeniorProductDetailsEditor,
              // sem创意服务器-广点通产品书服务器
              HuiChuan.SEMSeniorServerBook,
              // sem创意服务器-广点通产品书服务器
              HuiChuan.SEMSeniorServerBookEditor,
              // sem创意服务器-广点通初代服务器
              HuiChuan.SEMSeniorSupreme,
              // sem创意服务器-广点通初代服务器
              HuiChuan.SEMSeniorSupremeEditor,
              // sem创意服务器-广点通标题图集服务器
              HuiChuan.SEMSeniorTitleAtlas,
              // sem创意服务器-广点通标题图集服务器
              HuiChuan.SEMSeniorTitleAtlasEditor,
              // sem创意服务器-广点通橱窗式服务器
              HuiChuan.SEMSeniorWindow,
              // sem创意服务器-广点通橱窗式服务器
              HuiChuan.SEMSeniorWindowEditor,
              // sem创意服务器-广点通文字链服务器
              HuiChuan.SEMSenitorLabeltext,
              // sem创意服务器-广点通文字链服务器
              HuiChuan.SEMSenitorLabeltextEditor,
              #endregion

              HuiChuan.PlanEditor,
              HuiChuan.Plan
            });
            // First listings of IdeaBigPicEditor, IdeaSmallPicEditor, IdeaPub and IdeaPubEdit.
            db_version.Add(21, new Table[] {
                #region 新增可编辑视图的4个创意临时数据
                //大图编辑视图
                HuiChuan.IdeaBigPicEditor,
                //新增小图编辑视图
                HuiChuan.IdeaSmallPicEditor,
                //新增Pub
                HuiChuan.IdeaPub,
                //新增PubEdit
                HuiChuan.IdeaPubEdit,
                #endregion
            });
            // The first listings of the four SEMSeniorAndroid tables.
            db_version.Add(22, new Table[] { // 22 加  sem安卓应用包服务器表  
                HuiChuan.SEMSeniorAndroid, HuiChuan.SEMSeniorAndroidEditor,
                HuiChuan.SEMSeniorAndroidDetail, HuiChuan.SEMSeniorAndroidDetailEditor
            });
            // The ImgLink pair appears for the first time, alongside PlanObjective and
            // PlanEditorObjective.
            db_version.Add(23, new Table[] { // 23 加  图文砖块服务  
                HuiChuan.SEMSeniorImgLink, HuiChuan.SEMSeniorImgLinkEditor,
                 HuiChuan.PlanObjective, HuiChuan.PlanEditorObjective//添加新字段创向类型栏位
            });
            // MaterialTargeting alone, in its second listing.
            db_version.Add(24, new Table[] { // 24 加  素材定向素材定制视频素材表  
                HuiChuan.MaterialTargeting//添加新字段素材
            });
            // First listings of IdeaVerPicEditor and IdeaThreePicEditor, then PlanEditor and Plan.
            db_version.Add(25, new Table[] { // 25 加  三个图视图
                HuiChuan.IdeaVerPicEditor,
                HuiChuan.IdeaThreePicEditor,
                //新增计划编辑表
                HuiChuan.PlanEditor,
                //新增计划计划表
                HuiChuan.Plan
            });
            // The same four SEMSeniorAndroid tables as version 22, in a different order.
            db_version.Add(26, new Table[] { // 26 加  苹果应用包服务器表  
                HuiChuan.SEMSeniorAndroidDetail, HuiChuan.SEMSeniorAndroidDetailEditor,
                HuiChuan.SEMSeniorAndroid, HuiChuan.SEMSeniorAndroidEditor,
            });
            // The only listing of the NebulaBanner pair, with the editor table first.
            db_version.Add(27, new Table[] { // 27 加  星云banner服务器  
                HuiChuan.SEMSeniorNebulaBannerEditor,HuiChuan.SEMSeniorNebulaBanner,
            });
            // The second listings of KeywordList and PlanList.
            db_version.Add(28, new Table[] {
                HuiChuan.KeywordList,HuiChuan.PlanList
            });
            // The first listing of MaterialUmInterest, the third of MaterialTargeting, and the
            // Group pair.
            db_version.Add(29, new Table[] { // 29 加  素材定向素材定制视频素材表  
                HuiChuan.MaterialUmInterest,HuiChuan.MaterialTargeting,//添加新字段素材,
                HuiChuan.Group, HuiChuan.GroupEditor
            });
            // The first and only listings of the four SEMSeniorIos tables.
            db_version.Add(30, new Table[] { // 30 加  sem创意IOS应用包服务器表  
                HuiChuan.SEMSeniorIosApp,HuiChuan.SEMSeniorIosAppEditor,
                HuiChuan.SEMSeniorIosDetail,HuiChuan.SEMSeniorIosDetailEditor
            });
            // Fourteen entries: ComponentList, five Component base/editor pairs, ComponentReport
            // with its Statis table, and UUID in its second listing.
            db_version.Add(31, new Table[] {
                HuiChuan.ComponentList, 
                #region 程序化组件
                HuiChuan.ComponentStructDescription, HuiChuan.ComponentStructDescriptionEditor,
                HuiChuan.ComponentLongLabel, HuiChuan.ComponentLongLabelEditor,
                HuiChuan.ComponentShortLabel, HuiChuan.ComponentShortLabelEditor,
                HuiChuan.ComponentTitle, HuiChuan.ComponentTitleEditor,
                HuiChuan.ComponentSubTitle, HuiChuan.ComponentSubTitleEditor,
                HuiChuan.ComponentReport, HuiChuan.ComponentReportStatis,//添加新字段素材
                HuiChuan.UUID,
                #endregion
            });
            // The first listing of the CardSubChain pair, plus SEMSeniorServerBookEditor in its
            // second.
            db_version.Add(32, new Table[] {
                HuiChuan.SEMSeniorCardSubChain,HuiChuan.SEMSeniorCardSubChainEditor,HuiChuan.SEMSeniorServerBookEditor//添加新字段素材,

                 });

            // Five tables: the Plan pair, the Group pair and SEMSeniorAndroid.
            db_version.Add(33, new Table[] {
                    HuiChuan.Plan,HuiChuan.PlanEditor,HuiChuan.Group,
                    HuiChuan.GroupEditor,HuiChuan.SEMSeniorAndroid//添加新字段素材,
                 });

            // The first listings of the vertical and horizontal video editor tables.
            db_version.Add(34, new Table[] { // 34 加  竖版视频表,竖版视频临时数据表,横版视频表  
                  HuiChuan.IdeaVerVideoEditor,
                HuiChuan.IdeaHorVideoEditor//添加新字段素材,
             });

            // 33 entries. Ten component tables come first, then their ten editors in the same
            // order, then MaterialAndroidAppChannelPackage. The Android, AndroidDetail, Ios,
            // IosDetail, Phone and Form component tables and their editors close the array.
            db_version.Add(35, new Table[] {
                #region 新增程序化组件表
                HuiChuan.ComponentLongChain, HuiChuan.ComponentShortChain,
                HuiChuan.ComponentShortlabelchain,HuiChuan.ComponentHotGuide,
                HuiChuan.ComponentLongLabelChain,
                HuiChuan.ComponentGoodsCard,HuiChuan.ComponentGoodsContentDetails,
                HuiChuan.ComponentGoodsWindow,
                HuiChuan.ComponentServiceBooking,HuiChuan.ComponentGoodsHologram,
                HuiChuan.ComponentLongChainEditor,HuiChuan.ComponentShortChainEditor,
                HuiChuan.ComponentShortlabelchainEditor,HuiChuan.ComponentHotGuideEditor,
                HuiChuan.ComponentLongLabelChainEditor,
                HuiChuan.ComponentGoodsCardEditor,HuiChuan.ComponentGoodsContentDetailsEditor,
                HuiChuan.ComponentGoodsWindowEditor,
                HuiChuan.ComponentServiceBookingEditor,HuiChuan.ComponentGoodsHologramEditor,
                HuiChuan.MaterialAndroidAppChannelPackage,HuiChuan.ComponentAndroidApp,
                HuiChuan.ComponentAndroidAppEditor,HuiChuan.ComponentAndroidAppDetail,
                HuiChuan.ComponentAndroidAppDetailEditor,HuiChuan.ComponentIosApp,
                HuiChuan.ComponentIosAppEditor, HuiChuan.ComponentIosAppDetail,
                HuiChuan.ComponentIosAppDetailEditor,HuiChuan.ComponentPhone,
                HuiChuan.ComponentPhoneEditor,HuiChuan.ComponentForm,
                HuiChuan.ComponentFormEditor,
                #endregion
            });
            // Seven SEM tables: the Android, AndroidDetail and Supreme pairs, plus
            // SEMSeniorWindowEditor.
            db_version.Add(36, new Table[] {
                 HuiChuan.SEMSeniorAndroidDetail,HuiChuan.SEMSeniorSupreme,
                HuiChuan.SEMSeniorAndroid,HuiChuan.SEMSeniorWindowEditor,
                HuiChuan.SEMSeniorSupremeEditor,HuiChuan.SEMSeniorAndroidEditor,
                HuiChuan.SEMSeniorAndroidDetailEditor
            });
            // 45 entries. First come eight first listings: the SearchBigPic, SeacherThreePic,
            // SinglePic and Highlights pairs. Then the 33 entries of version 35 repeat in the same
            // order. The four ComponentAndroidApp tables follow again, so each of those four
            // appears twice in this array.
            db_version.Add(37, new Table[] {
                #region 创建程序化组件表
                HuiChuan.ComponentSearchBigPic, HuiChuan.ComponentSearchBigPicEditor,
                HuiChuan.ComponentSeacherThreePic, HuiChuan.ComponentSeacherThreePicEditor,
                HuiChuan.ComponentSinglePic, HuiChuan.ComponentSinglePicEditor,
                HuiChuan.ComponentHighlights, HuiChuan.ComponentHighlightsEditor,
                HuiChuan.ComponentLongChain, HuiChuan.ComponentShortChain,
                HuiChuan.ComponentShortlabelchain,HuiChuan.ComponentHotGuide,
                HuiChuan.ComponentLongLabelChain,
                HuiChuan.ComponentGoodsCard,HuiChuan.ComponentGoodsContentDetails,
                HuiChuan.ComponentGoodsWindow,
                HuiChuan.ComponentServiceBooking,HuiChuan.ComponentGoodsHologram,
                HuiChuan.ComponentLongChainEditor,HuiChuan.ComponentShortChainEditor,
                HuiChuan.ComponentShortlabelchainEditor,HuiChuan.ComponentHotGuideEditor,
                HuiChuan.ComponentLongLabelChainEditor,
                HuiChuan.ComponentGoodsCardEditor,HuiChuan.ComponentGoodsContentDetailsEditor,
                HuiChuan.ComponentGoodsWindowEditor,
                HuiChuan.ComponentServiceBookingEditor,HuiChuan.ComponentGoodsHologramEditor,
                HuiChuan.MaterialAndroidAppChannelPackage,HuiChuan.ComponentAndroidApp,
                HuiChuan.ComponentAndroidAppEditor,HuiChuan.ComponentAndroidAppDetail,
                HuiChuan.ComponentAndroidAppDetailEditor,HuiChuan.ComponentIosApp,
                HuiChuan.ComponentIosAppEditor, HuiChuan.ComponentIosAppDetail,
                HuiChuan.ComponentIosAppDetailEditor,HuiChuan.ComponentPhone,
                HuiChuan.ComponentPhoneEditor,HuiChuan.ComponentForm,
                HuiChuan.ComponentFormEditor,
                HuiChuan.ComponentAndroidApp,HuiChuan.ComponentAndroidAppEditor,
                HuiChuan.ComponentAndroidAppDetail,HuiChuan.ComponentAndroidAppDetailEditor,
                #endregion
            });
            // MaterialPhoneLib alone, its only listing.
            db_version.Add(38, new Table[] {
                HuiChuan.MaterialPhoneLib
            });
            // The first listing of IdeaTopViewVerVideoEditor, with the SEMSeniorCard, CardSubChain
            // and Supreme pairs.
            db_version.Add(39, new Table[] {
                HuiChuan.IdeaTopViewVerVideoEditor, HuiChuan.SEMSeniorCard,
                HuiChuan.SEMSeniorCardEditor, HuiChuan.SEMSeniorCardSubChain,
                HuiChuan.SEMSeniorCardSubChainEditor,HuiChuan.SEMSeniorSupreme,
                HuiChuan.SEMSeniorSupremeEditor
            });
            // ComponentLongLabelChainEditor alone, its third listing.
            db_version.Add(40, new Table[] {
                HuiChuan.ComponentLongLabelChainEditor
            });
            // Ten Idea tables: seven picture and video editors, IdeaPub, IdeaPubEdit and finally
            // Idea.
            db_version.Add(41, new Table[] {
                HuiChuan.IdeaVerVideoEditor,HuiChuan.IdeaHorVideoEditor,HuiChuan.IdeaTopViewVerVideoEditor,
                HuiChuan.IdeaVerPicEditor,HuiChuan.IdeaThreePicEditor,HuiChuan.IdeaBigPicEditor,
                HuiChuan.IdeaSmallPicEditor,HuiChuan.IdeaPub,HuiChuan.IdeaPubEdit,HuiChuan.Idea
            });
            // 37 entries, the first listing of every ConvertCustom, ConvertReport, LandingPage and
            // ReportConvert table.
            db_version.Add(42, new Table[] { // * scan表统一，按现有表名称，scan修改为下划线，省去转化函数
	#region 账户级转化报表
            HuiChuan.ConvertCustomReport, HuiChuan.ConvertCustomReportGroupCityBase, HuiChuan.ConvertCustomReportGroupHourBase,
            HuiChuan.ConvertReport, HuiChuan.ConvertReportAccountCityRegion, HuiChuan.ConvertReportAccountHour,
            HuiChuan.ConvertReportGroupCityBase, HuiChuan.ConvertReportGroupCityRegion, HuiChuan.ConvertReportGroupHour,
            HuiChuan.ConvertReportGroupHourBase, HuiChuan.LandingPageReport, HuiChuan.LandingPageReportGroupCityBase,
            HuiChuan.LandingPageReportGroupHourBase, HuiChuan.AccountReportConvert, HuiChuan.AccountReportConvertCityRegion,
            HuiChuan.AccountReportConvertHour, HuiChuan.AccountReportConvertProvRegion, HuiChuan.GroupReportConvert,
            HuiChuan.GroupReportConvertCityRegion, HuiChuan.GroupReportConvertHour, HuiChuan.GroupReportConvertProvRegion,
            HuiChuan.IdeaReportConvert, HuiChuan.KeywordReportConvert, HuiChuan.PlanReportConvert,
            HuiChuan.SearchwordReportConvert, HuiChuan.AccountReportConvertCityRegionStatis, HuiChuan.AccountReportConvertHourStatis,
            HuiChuan.AccountReportConvertProvRegionStatis, HuiChuan.AccountReportConvertStatis, HuiChuan.GroupReportConvertCityRegionStatis,
            HuiChuan.GroupReportConvertHourStatis, HuiChuan.GroupReportConvertProvRegionStatis, HuiChuan.GroupReportConvertStatis,
            HuiChuan.IdeaReportConvertStatis, HuiChuan.KeywordReportConvertStatis, HuiChuan.PlanReportConvertStatis,
            HuiChuan.SearchwordReportConvertStatis
        #endregion
    });
            // 63 entries: 29 in the first region and 34 in the second. The second region is
            // version 42's list without the three ConvertCustom tables, which sit at the end of
            // the first. KeywordReport and KeywordReportStatis are absent here; version 45 lists
            // them.
            db_version.Add(43, new Table[] {
        #region 账户级报表
            HuiChuan.AccountReport, HuiChuan.AccountReportStatis, HuiChuan.GroupReport,
            HuiChuan.GroupReportStatis, HuiChuan.PlanReport, HuiChuan.PlanReportStatis,
            HuiChuan.IdeaReport, HuiChuan.IdeaReportStatis, HuiChuan.SearchwordReport,
            HuiChuan.SearchwordReportStatis,  HuiChuan.AccountReportCityRegion, HuiChuan.AccountReportCityRegionStatis,
            HuiChuan.AccountReportProvRegion, HuiChuan.AccountReportProvRegionStatis, HuiChuan.GroupReportCityRegion,
            HuiChuan.GroupReportCityRegionStatis, HuiChuan.GroupReportProvRegion, HuiChuan.GroupReportProvRegionStatis,
            HuiChuan.AccountReportHour, HuiChuan.AccountReportHourStatis, HuiChuan.GroupReportHour,
            HuiChuan.GroupReportHourStatis, HuiChuan.PlanReportHour, HuiChuan.IdeaReportHour,
            HuiChuan.KeywordReportHour, HuiChuan.SearchwordReportHour,  HuiChuan.ConvertCustomReport,
            HuiChuan.ConvertCustomReportGroupCityBase, HuiChuan.ConvertCustomReportGroupHourBase,
        #endregion
        #region 转化
            HuiChuan.ConvertReport, HuiChuan.ConvertReportAccountCityRegion, HuiChuan.ConvertReportAccountHour,
            HuiChuan.ConvertReportGroupCityBase, HuiChuan.ConvertReportGroupCityRegion, HuiChuan.ConvertReportGroupHour,
            HuiChuan.ConvertReportGroupHourBase, HuiChuan.LandingPageReport, HuiChuan.LandingPageReportGroupCityBase,
            HuiChuan.LandingPageReportGroupHourBase, HuiChuan.AccountReportConvert, HuiChuan.AccountReportConvertCityRegion,
            HuiChuan.AccountReportConvertHour, HuiChuan.AccountReportConvertProvRegion, HuiChuan.GroupReportConvert,
            HuiChuan.GroupReportConvertCityRegion, HuiChuan.GroupReportConvertHour, HuiChuan.GroupReportConvertProvRegion,
            HuiChuan.IdeaReportConvert, HuiChuan.KeywordReportConvert, HuiChuan.PlanReportConvert,
            HuiChuan.SearchwordReportConvert, HuiChuan.AccountReportConvertCityRegionStatis, HuiChuan.AccountReportConvertHourStatis,
            HuiChuan.AccountReportConvertProvRegionStatis, HuiChuan.AccountReportConvertStatis, HuiChuan.GroupReportConvertCityRegionStatis,
            HuiChuan.GroupReportConvertHourStatis, HuiChuan.GroupReportConvertProvRegionStatis, HuiChuan.GroupReportConvertStatis,
            HuiChuan.IdeaReportConvertStatis, HuiChuan.KeywordReportConvertStatis, HuiChuan.PlanReportConvertStatis,
            HuiChuan.SearchwordReportConvertStatis,
        #endregion
    });
            // The eight convert region tables, city and province at account and group level, each
            // with its Statis table.
            db_version.Add(44, new Table[] {
        #region 地域
            HuiChuan.AccountReportConvertCityRegion, HuiChuan.AccountReportConvertCityRegionStatis,HuiChuan.GroupReportConvertCityRegion,
            HuiChuan.GroupReportConvertCityRegionStatis,HuiChuan.AccountReportConvertProvRegion,HuiChuan.AccountReportConvertProvRegionStatis,
            HuiChuan.GroupReportConvertProvRegion, HuiChuan.GroupReportConvertProvRegionStatis,
        #endregion
    });
            // KeywordReport and its Statis, plus SearchwordReportConvert and its Statis.
            db_version.Add(45, new Table[] { // * scan表统一，按现有表名称，scan修改为下划线，省去转化函数
	#region 关键词、搜索词
	        HuiChuan.KeywordReport,HuiChuan.KeywordReportStatis,
    	    HuiChuan.SearchwordReportConvert,HuiChuan.SearchwordReportConvertStatis,
    	#endregion
    });
            // The PlanBidType pair, the only other listing besides version 1 for PlanBidType.
            db_version.Add(46, new Table[] {
            HuiChuan.PlanBidType,HuiChuan.PlanEditorBidType
    });
            // IdeaPub and IdeaPubEdit, the third listing of each.
            db_version.Add(47, new Table[] {
                #region 新加下和下一个版本创意编辑版视图表
                HuiChuan.IdeaPub, HuiChuan.IdeaPubEdit
                #endregion
            });
            // The Group pair, its sixth listing.
            db_version.Add(48, new Table[] {
        #region 新加字段 -- 长标题
            HuiChuan.Group,HuiChuan.GroupEditor
        #endregion
    });
            // IdeaPubEdit alone, its fourth and last listing.
            db_version.Add(49, new Table[] {
        #region 新加字段 -- 长标题
            HuiChuan.IdeaPubEdit
        #endregion
    });
            // Six group tables: report, hour and statis for both the plain and the convert
            // reports.
            db_version.Add(50, new Table[] { // 50 * 迁移GroupReport*的HOUR和Statis表
            	HuiChuan.GroupReportConvert,HuiChuan.GroupReportConvertHour,HuiChuan.GroupReportConvertStatis,
	            HuiChuan.GroupReport,HuiChuan.GroupReportHour,HuiChuan.GroupReportStatis,
            });
            // The first listing of the ProceduralIdea pair.
            db_version.Add(51, new Table[] { // 51 -添加
	            HuiChuan.ProceduralIdea,HuiChuan.ProceduralIdeaEditor
            }); 
            // An array identical to version 51.
            db_version.Add(52, new Table[] { // 52 -测试用，用于为程序化Ajax接口提供数据库索引
                HuiChuan.ProceduralIdea,HuiChuan.ProceduralIdeaEditor
            });
            // An array identical to versions 51 and 52.
            db_version.Add(53, new Table[] { // 53 -测试用，用于为程序化Ajax接口提供数据库索引
                HuiChuan.ProceduralIdea,HuiChuan.ProceduralIdeaEditor
            });
            // Four tables, including the only listing of MaterialRecommendConvert.
            db_version.Add(54, new Table[] { // 54-添加达人转化页链接缓存
	            HuiChuan.MaterialAdConvert,HuiChuan.Plan, HuiChuan.PlanEditor , HuiChuan.MaterialRecommendConvert
            });
            // SEMSeniorAndroid in its fifth listing and its editor in its fourth.
            db_version.Add(55, new Table[] { // 55-补充缺失应用包字段
	            HuiChuan.SEMSeniorAndroid, HuiChuan.SEMSeniorAndroidEditor
            });
            // IdeaList alone, its fourth listing.
            db_version.Add(56, new Table[] { // 56-添加list索引
	            HuiChuan.IdeaList
            });
            // Tag alone, its second listing.
            db_version.Add(57, new Table[] { // 57-添加标签索引
	            HuiChuan.Tag
            });
            // AccountEditor alone, its second listing.
            db_version.Add(58, new Table[] { // 58-添加标签索引
	            HuiChuan.AccountEditor
            });
            // MaterialAndroidAppChannelPackage alone, its sixth listing.
            db_version.Add(59, new Table[] { // 59-添加标签索引
	            HuiChuan.MaterialAndroidAppChannelPackage
            });
            // The Keyword pair, its fourth listing for Keyword.
            db_version.Add(60, new Table[] { // 60-添加关键词指数转化信息
	            HuiChuan.Keyword, HuiChuan.KeywordEditor
            });
            // MaterialAdConvert alone, its fourth listing, under the highest key in the
            // dictionary.
            db_version.Add(61, new Table[] { // 61-回传监测增加字段
	            HuiChuan.MaterialAdConvert
            });
            //注意！数据库迁移方案中表的所有表需要添加，不然会当做垃圾表删除
            return db_version;
        }

        /// <summary>
        /// This finds the shard index for a user, group and account. The shard key string is
        /// userId, then "_", then groupId. For example, userId 1001 and groupId 7
        /// give "1001_7". accId is passed on separately and is not part of the
        /// string.
        /// </summary>
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            // The same key is first resolved as a template index with -1 in place of accId. For
            // userId 1001, groupId 7 and accId 55, this call gets ("1001_7", 8, -1, false) and the
            // next gets ("1001_7", 8, 55, false). Only the second call's index is returned.
            // Negative ids keep their minus sign in the key, giving for example "-5_-3".
            DataBase.GetDBTemplateIndex(userId.ToString() + "_" + groupId, 8, -1L, false);

            // Returns the index for the full triple. The 8 matches the DBKey(8) built in the
            // static constructor.
            return DataBase.GetDBIndex(userId.ToString() + "_" + groupId, 8, accId, false);
        }

        public static IEnumerable<Table> TableArray()
        {
            // Delegates straight to the base GetTables of the single instance, with no filtering
            // in the code shown.
            return DataBase.GetTables();
        }

        /// <summary>
        /// Runs once, before the first access to any static member, so the properties, GetDBIndex
        /// and TableArray all see both statics already set.
        /// </summary>
        static HuiChuan()
        {
            // Must run before the next line. The instance constructor passes Huichuan to the base
            // constructor, and an unassigned static field would still hold its default value.
            Huichuan = new DBKey(8);
            // Creates the single instance that every static property reads its table from.
            DataBase = new HuiChuan();
        }

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public HuiChuan() : base(db_name, Huichuan) { }


        /// <summary>
        /// 实例
        /// </summary>
        public static HuiChuan DataBase;
        #endregion
    }
}
