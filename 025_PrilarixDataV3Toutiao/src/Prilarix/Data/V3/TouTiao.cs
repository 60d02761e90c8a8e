/*
 * Declares the TouTiao database as one shared Database instance, with its table objects, a
 * schema-version map and an index lookup exposed as static members. Every static accessor reads
 * through the static DataBase instance, including the table properties, TableArray and GetDBIndex.
 * As a result, per-table state lives in that one object's private fields, and any other TouTiao
 * object a caller builds is never consulted. The GetDBVersions override maps each schema version
 * number, from 1 up to 17, to the tables listed for that step. GetDBIndex turns a user id and
 * group id into a text key and passes it, with an account id, to the base index lookup on
 * DataBase.
 */
using Prilarix.Data.V3.Toutiao;
using QuaveNor;
using Account = Prilarix.Data.V3.Toutiao.Account;
using Group = Prilarix.Data.V3.Toutiao.Group;
using Idea = Prilarix.Data.V3.Toutiao.Idea;
using Keyword = Prilarix.Data.V3.Toutiao.Keyword;
using Plan = Prilarix.Data.V3.Toutiao.Plan;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// Adds no instance behavior beyond the version map and the private table slots. Callers reach
    /// tables through the static properties, which always go through DataBase. A second instance
    /// created with new would carry its own fields, but none of the static members would ever
    /// return them.
    /// </summary>
    public class TouTiao : Database
    {
        /// <summary>
        /// The base constructor receives this name, so every instance carries it, the shared
        /// DataBase included. As a const it is copied into any compiled caller that reads it, so a
        /// change reaches those callers only when they are rebuilt.
        /// </summary>
        public const string db_name = "TouTiao";

        /// <summary>
        /// A static key built from the literal 6, the same literal GetDBIndex passes as its second
        /// argument; the two are written separately, so editing one does not change the other.
        /// Static field initializers run in textual order, so this key exists before the DataBase
        /// instance further down is constructed.
        /// </summary>
        public static DBKey Toutiao = new DBKey(6);

        /// <summary>
        /// These private slots hold one object per table type. Each slot is read only by its
        /// same-named static property, and always through DataBase rather than this, so a slot on
        /// any other instance stays unreachable from the static API.
        /// </summary>
        private Account _account;
        private AccountExtend _accountExtend;
        private AccountReport _accountReport;
        private AccountReportStatis _accountReportStatis;
        private MaterialEventAssets _materialEventAssets;
        private MaterialLandingGroup _materialLandingGroup;
        /// <summary>
        /// Group, like Account, Idea, Keyword and Plan, is a using alias bound to the
        /// Prilarix.Data.V3.Toutiao namespace. Aliases are looked up before imported namespaces, so
        /// these five names resolve there even with QuaveNor imported.
        /// </summary>
        private Group _group;
        private GroupPrivativeWord _groupPrivativeWord;
        private GroupList _groupList;
        private GroupReport _groupReport;
        private GroupReportStatis _groupReportStatis;
        private Idea _idea;
        private IdeaMetarials _ideaMetarials;
        private IdeaList _ideaList;
        private IdeaReport _ideaReport;
        private IdeaReportStatis _ideaReportStatis;
        private Keyword _keyword;
        private KeywordList _keywordList;
        private KeywordReport _keywordReport;
        private KeywordReportStatis _keywordReportStatis;
        private SearchwordList _searchwordList;
        private SearchwordReport _searchwordReport;
        private SearchwordReportStatis _searchwordReportStatis;
        private ImagesMd5 _imagesMd5;
        private MaterialAppManagement _materialAppManagement;
        private MaterialAudiencePackage _materialAudiencePackage;
        private MaterialCreativeWords _materialCreativeWords;
        private MaterialCustomAudience _materialCustomAudience;
        private MaterialDataSource _materialDataSource;
        private MaterialImage _materialImage;
        private MaterialInterestTags _materialInterestTags;
        private MaterialInterestTagsWord _materialInterestTagsWord;
        private MaterialTargeting _materialTargeting;
        private MaterialTargetingPackage _materialTargetingPackage;
        private MaterialUploadImage _materialUploadImage;
        private MaterialThirdSite _materialThirdSite;
        private MaterialToolsAdConvert _materialToolsAdConvert;
        private MaterialToolsIndustry _materialToolsIndustry;
        private MaterialToolsLogSearch _materialToolsLogSearch;
        private MaterialToolsRegionList _materialToolsRegionList;
        private MaterialToolsVideoList _materialToolsVideoList;
        private MaterialUnionFlowPackage _materialUnionFlowPackage;
        private MaterialVideo _materialVideo;
        private MaterialSite _materialSite;
        private Plan _plan;
        private PlanAudience _planAudience;
        private PlanPrivativeWord _planPrivativeWord;
        private PlanAudiencePackage _planAudiencePackage;
        private PlanDpaProductTarget _planDpaProductTarget;
        private PlanGeolocation _planGeolocation;
        private PlanIdea _planIdea;
        private PlanIdeaCommerceCards _planIdeaCommerceCards;
        private PlanIdeaCreatives _planIdeaCreatives;
        private PlanIdeaImageList _planIdeaImageList;
        private PlanIdeaPromotionCard _planIdeaPromotionCard;
        private PlanIdeaTitleList _planIdeaTitleList;
        private PlanTargeting _planTargeting;
        private PlanList _planList;
        private PlanReport _planReport;
        private PlanReportStatis _planReportStatis;
        private UserAccountReportIndex _userAccountReportIndex;
        private VideosMd5 _videosMd5;
        private PlanRegionReport _planRegionReport;
        private PlanRegionReportStatis _planRegionReportStatis;
        private PlanRegionProvReport _planRegionProvReport;
        private PlanRegionProvReportStatis _planRegionProvReportStatis;
        private GroupRegionReport _groupRegionReport;
        private GroupRegionReportStatis _groupRegionReportStatis;
        private GroupRegionProvReport _groupRegionProvReport;
        private GroupRegionProvReportStatis _groupRegionProvReportStatis;
        private AccountRegionReport _accountRegionReport;
        private AccountRegionReportStatis _accountRegionReportStatis;
        private AccountRegionProvReport _accountRegionProvReport;
        private AccountRegionProvReportStatis _accountRegionProvReportStatis;
        private LiveRoomAnalysisReport _liveRoomAnalysisReport;
        private LiveRoomAnalysisReportStatis _liveRoomAnalysisReportStatis;
        private LiveRoomFlowCategoryReport _liveRoomFlowCategoryReport;
        private LiveRoomFlowCategoryReportStatis _liveRoomFlowCategoryReportStatis;
        private LiveRoomProductReport _liveRoomProductReport;
        private LiveRoomAudienceAgeReport _liveRoomAudienceAgeReport;
        private LiveRoomAudienceCityReport _liveRoomAudienceCityReport;
        private LiveRoomAudienceGenderReport _liveRoomAudienceGenderReport;
        private LiveRoomAudiencePlatformReport _liveRoomAudiencePlatformReport;
        private LiveRoomAudienceProvinceReport _liveRoomAudienceProvinceReport;

        /// <summary>
        /// NoInlining, here and on every static accessor below, keeps each method a real call that
        /// the JIT does not fold into its caller. This override builds the version map: each
        /// integer key is a schema version, and its value is the array of tables listed for that
        /// version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override System.Collections.Generic.Dictionary<int, Table[]> GetDBVersions()
        {
            // A new dictionary is built on every call, so a caller that edits the returned map
            // does not affect later calls. Dictionary.Add throws ArgumentException on a repeated
            // key, so each version number can be added only once, and a new schema step needs a
            // number not yet used here.
            var d = new System.Collections.Generic.Dictionary<int, Table[]>();

            // Version 1 is the base set of 44 tables, spanning accounts, groups, ideas, keywords'
            // predecessors in materials, plans, reports and the two md5 tables. Each element is a
            // static property read through DataBase. This method must therefore run only after
            // DataBase has been assigned; otherwise the first getter dereferences null.
            d.Add(1, new Table[]{
                Account,
                AccountReport
                , Group
                , GroupList
                , GroupReport
                , Idea
                , IdeaMetarials
                , IdeaList
                , IdeaReport
                , ImagesMd5
                , MaterialAppManagement
                , MaterialAudiencePackage
                , MaterialCreativeWords
                , MaterialCustomAudience
                , MaterialDataSource
                , MaterialImage
                , MaterialInterestTags
                , MaterialInterestTagsWord
                , MaterialTargeting
                , MaterialTargetingPackage
                , MaterialThirdSite
                , MaterialToolsAdConvert
                , MaterialToolsIndustry
                , MaterialToolsLogSearch
                , MaterialToolsRegionList
                , MaterialToolsVideoList
                , MaterialUnionFlowPackage
                , MaterialVideo
                , Plan
                , PlanAudience
                , PlanAudiencePackage
                , PlanDpaProductTarget
                , PlanGeolocation
                , PlanIdea
                , PlanIdeaCommerceCards
                , PlanIdeaCreatives
                , PlanIdeaImageList
                , PlanIdeaPromotionCard
                , PlanIdeaTitleList
                , PlanTargeting
                , PlanList
                , PlanReport
                , UserAccountReportIndex
                , VideosMd5});

            // Later versions list only a subset of tables, and a table may appear in more than one
            // version. MaterialImage is the only entry here; it was already in version 1 and is
            // listed again at version 3.
            d.Add(2, new Table[]{ MaterialImage });

            // Version 3 brings in the Statis tables for account, group, plan and idea reports. It
            // also lists Plan, Group, MaterialTargeting and MaterialImage again, all of which were
            // already in version 1.
            d.Add(3, new Table[]{
            AccountReportStatis
                , GroupReportStatis
                , PlanReportStatis
                , IdeaReportStatis
                , Plan
                , Group
                , MaterialTargeting
                , MaterialImage});

            // PlanIdea and MaterialTargeting are listed again here. MaterialTargeting is the most
            // repeated table in the map, appearing at versions 1, 3, 4, 5 and 11.
            d.Add(4, new Table[]{ PlanIdea, MaterialTargeting });

            // Version 5 pairs the account, group, plan and idea Report tables from version 1 with
            // their Statis counterparts from version 3, plus MaterialTargeting. That makes nine
            // entries, covering every Report and Statis table defined up to this point.
            d.Add(5, new Table[]{
                AccountReport
                , AccountReportStatis
                , GroupReport
                , GroupReportStatis
                , PlanReport
                , PlanReportStatis
                , IdeaReport
                , IdeaReportStatis
                , MaterialTargeting });

            // Keyword appears for the first time here. Group is listed alongside it, its third
            // appearance after versions 1 and 3.
            d.Add(6, new Table[]{
                Keyword
                , Group
            });

            // Version 7 adds the group and plan PrivativeWord tables, the keyword list, and the
            // keyword report with its Statis table. It also lists Idea, PlanIdea and Account
            // again, each of which has been in the map since version 1.
            d.Add(7, new Table[]{
                GroupPrivativeWord
                , PlanPrivativeWord
                , KeywordReport
                , KeywordReportStatis
                , Idea
                , PlanIdea
                , Account
                , KeywordList});

            // MaterialSite and MaterialEventAssets appear for the first time here. Of the two,
            // only MaterialEventAssets is listed again, at version 12.
            d.Add(8, new Table[]{ MaterialSite, MaterialEventAssets });

            // The three search-word tables, covering the list, the report and the report
            // statistics, appear for the first time here. All three are listed again at version
            // 15.
            d.Add(9, new Table[]{ SearchwordList, SearchwordReport, SearchwordReportStatis });

            // Version 10 lists the keyword list, report and statistics tables from version 7
            // again. The report and statistics pair recurs once more at version 15; the list does
            // not.
            d.Add(10, new Table[]{ KeywordList, KeywordReport, KeywordReportStatis });

            // Plan and MaterialTargeting are listed together again, as they were at version 3.
            d.Add(11, new Table[]{ Plan, MaterialTargeting });

            // MaterialEventAssets alone, its second listing after version 8.
            d.Add(12, new Table[]{ MaterialEventAssets });

            // Version 13 adds the landing-group table plus twelve region tables. For each of plan,
            // group and account there is a region report and a province report, and each of those
            // has a Statis counterpart.
            d.Add(13, new Table[]{  MaterialLandingGroup, PlanRegionReport,  PlanRegionReportStatis, PlanRegionProvReport, PlanRegionProvReportStatis, GroupRegionReport, GroupRegionReportStatis, GroupRegionProvReport, GroupRegionProvReportStatis, AccountRegionReport, AccountRegionReportStatis, AccountRegionProvReport, AccountRegionProvReportStatis });

            // The first live-room tables: the analysis and flow-category reports, each paired with
            // a Statis table.
            d.Add(14, new Table[]{  LiveRoomAnalysisReport, LiveRoomAnalysisReportStatis, LiveRoomFlowCategoryReport, LiveRoomFlowCategoryReportStatis });

            // Version 15 lists the keyword and search-word report pairs and the search-word list
            // again. AccountExtend joins the map for the first time here, as its only listing.
            d.Add(15, new Table[]{ KeywordReport, KeywordReportStatis, SearchwordReport, SearchwordReportStatis, SearchwordList, AccountExtend });

            // Version 16 adds six live-room tables, none with a Statis counterpart: the product
            // report plus audience breakdowns by age, city, gender, platform and province.
            d.Add(16, new Table[]{ LiveRoomProductReport, LiveRoomAudienceAgeReport, LiveRoomAudienceCityReport, LiveRoomAudienceGenderReport, LiveRoomAudiencePlatformReport, LiveRoomAudienceProvinceReport });

            // Plan alone, its fourth listing after versions 1, 3 and 11. This is the highest key;
            // versions 1 through 17 are all present, with no gaps.
            d.Add(17, new Table[]{ Plan });

            return d;
        }

        /// <summary>
        /// Builds a string key from userId, a hyphen and groupId. It passes that key, the literal
        /// 6, accId and false to the instance GetDBIndex on DataBase. For userId 1024, groupId 3
        /// and accId 55, the key is 1024-3, and 55 travels as a separate argument rather than being
        /// part of the string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            // The \x escape reads up to four hex digits. This literal yields a single hyphen only
            // because the string ends right after 2d; adding hex-digit characters directly after
            // it in the same literal would change the separator character.
            return DataBase.GetDBIndex(userId.ToString() + "\x2d" + groupId.ToString(), 6, accId, false);
        }

        /// <summary>
        /// Returns whatever GetTables yields for the shared DataBase instance. Being static, it
        /// reflects DataBase and never any other TouTiao object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.IEnumerable<Table> TableArray()
        {
            return DataBase.GetTables();
        }

        /// <summary>
        /// Like every property below, this is a get-only static accessor with no caching of its
        /// own: each read returns the current value of the matching field on DataBase. Account is
        /// listed at versions 1 and 7.
        /// </summary>
        public static Account Account
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._account;
            }
        }

        /// <summary>
        /// AccountExtend is listed only at version 15, the last table to join the map before the
        /// version 16 live-room set.
        /// </summary>
        public static AccountExtend AccountExtend
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountExtend;
            }
        }

        /// <summary>
        /// AccountReport is listed at versions 1 and 5; its Statis counterpart, below, first
        /// appears at version 3.
        /// </summary>
        public static AccountReport AccountReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountReport;
            }
        }

        /// <summary>
        /// AccountReportStatis is listed at versions 3 and 5, each time alongside the group, plan
        /// and idea Statis tables.
        /// </summary>
        public static AccountReportStatis AccountReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountReportStatis;
            }
        }

        /// <summary>
        /// Group is listed at versions 1, 3 and 6.
        /// </summary>
        public static Group Group
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._group;
            }
        }

        /// <summary>
        /// GroupPrivativeWord is listed only at version 7, together with its plan counterpart.
        /// </summary>
        public static GroupPrivativeWord GroupPrivativeWord
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupPrivativeWord;
            }
        }

        /// <summary>
        /// GroupList is listed only at version 1.
        /// </summary>
        public static GroupList GroupList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupList;
            }
        }

        public static GroupReport GroupReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupReport;
            }
        }

        public static GroupReportStatis GroupReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupReportStatis;
            }
        }

        /// <summary>
        /// Idea is listed at versions 1 and 7.
        /// </summary>
        public static Idea Idea
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._idea;
            }
        }

        public static IdeaMetarials IdeaMetarials
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._ideaMetarials;
            }
        }

        public static IdeaList IdeaList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._ideaList;
            }
        }

        public static IdeaReport IdeaReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._ideaReport;
            }
        }

        public static IdeaReportStatis IdeaReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._ideaReportStatis;
            }
        }

        /// <summary>
        /// Keyword is listed only at version 6, and it resolves through the using alias to the
        /// Toutiao namespace type.
        /// </summary>
        public static Keyword Keyword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._keyword;
            }
        }

        /// <summary>
        /// KeywordList is listed at versions 7 and 10 but not at version 15, where its report
        /// tables recur.
        /// </summary>
        public static KeywordList KeywordList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._keywordList;
            }
        }

        /// <summary>
        /// KeywordReport is listed at versions 7, 10 and 15, the same versions as its Statis
        /// counterpart.
        /// </summary>
        public static KeywordReport KeywordReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._keywordReport;
            }
        }

        public static KeywordReportStatis KeywordReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._keywordReportStatis;
            }
        }

        /// <summary>
        /// SearchwordList is listed at versions 9 and 15, the same versions as both search-word
        /// report tables.
        /// </summary>
        public static SearchwordList SearchwordList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._searchwordList;
            }
        }

        public static SearchwordReport SearchwordReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._searchwordReport;
            }
        }

        public static SearchwordReportStatis SearchwordReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._searchwordReportStatis;
            }
        }

        /// <summary>
        /// ImagesMd5 is listed only at version 1, as is VideosMd5.
        /// </summary>
        public static ImagesMd5 ImagesMd5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._imagesMd5;
            }
        }

        public static MaterialAppManagement MaterialAppManagement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialAppManagement;
            }
        }

        public static MaterialAudiencePackage MaterialAudiencePackage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialAudiencePackage;
            }
        }

        public static MaterialCreativeWords MaterialCreativeWords
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialCreativeWords;
            }
        }

        public static MaterialCustomAudience MaterialCustomAudience
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialCustomAudience;
            }
        }

        public static MaterialDataSource MaterialDataSource
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialDataSource;
            }
        }

        /// <summary>
        /// MaterialImage is listed at versions 1, 2 and 3, and it is the only entry in version 2.
        /// </summary>
        public static MaterialImage MaterialImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialImage;
            }
        }

        public static MaterialInterestTags MaterialInterestTags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialInterestTags;
            }
        }

        public static MaterialInterestTagsWord MaterialInterestTagsWord
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialInterestTagsWord;
            }
        }

        /// <summary>
        /// MaterialTargeting is listed at versions 1, 3, 4, 5 and 11, more often than any other
        /// table.
        /// </summary>
        public static MaterialTargeting MaterialTargeting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialTargeting;
            }
        }

        public static MaterialTargetingPackage MaterialTargetingPackage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialTargetingPackage;
            }
        }

        public static MaterialUploadImage MaterialUploadImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialUploadImage;
            }
        }

        public static MaterialThirdSite MaterialThirdSite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialThirdSite;
            }
        }

        /// <summary>
        /// MaterialEventAssets is listed at versions 8 and 12.
        /// </summary>
        public static MaterialEventAssets MaterialEventAssets
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialEventAssets;
            }
        }

        /// <summary>
        /// MaterialLandingGroup is listed only at version 13, ahead of the region report tables in
        /// that same array.
        /// </summary>
        public static MaterialLandingGroup MaterialLandingGroup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialLandingGroup;
            }
        }

        public static MaterialToolsAdConvert MaterialToolsAdConvert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialToolsAdConvert;
            }
        }

        public static MaterialToolsIndustry MaterialToolsIndustry
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialToolsIndustry;
            }
        }

        public static MaterialToolsLogSearch MaterialToolsLogSearch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialToolsLogSearch;
            }
        }

        public static MaterialToolsRegionList MaterialToolsRegionList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialToolsRegionList;
            }
        }

        public static MaterialToolsVideoList MaterialToolsVideoList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialToolsVideoList;
            }
        }

        public static MaterialUnionFlowPackage MaterialUnionFlowPackage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialUnionFlowPackage;
            }
        }

        public static MaterialVideo MaterialVideo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialVideo;
            }
        }

        /// <summary>
        /// MaterialSite is listed only at version 8.
        /// </summary>
        public static MaterialSite MaterialSite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._materialSite;
            }
        }

        /// <summary>
        /// Plan is listed at versions 1, 3, 11 and 17, and it resolves through the using alias.
        /// </summary>
        public static Plan Plan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._plan;
            }
        }

        public static PlanAudience PlanAudience
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planAudience;
            }
        }

        /// <summary>
        /// PlanPrivativeWord is listed only at version 7.
        /// </summary>
        public static PlanPrivativeWord PlanPrivativeWord
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planPrivativeWord;
            }
        }

        public static PlanAudiencePackage PlanAudiencePackage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planAudiencePackage;
            }
        }

        public static PlanDpaProductTarget PlanDpaProductTarget
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planDpaProductTarget;
            }
        }

        public static PlanGeolocation PlanGeolocation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planGeolocation;
            }
        }

        /// <summary>
        /// PlanIdea is listed at versions 1, 4 and 7.
        /// </summary>
        public static PlanIdea PlanIdea
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdea;
            }
        }

        public static PlanIdeaCommerceCards PlanIdeaCommerceCards
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdeaCommerceCards;
            }
        }

        public static PlanIdeaCreatives PlanIdeaCreatives
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdeaCreatives;
            }
        }

        public static PlanIdeaImageList PlanIdeaImageList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdeaImageList;
            }
        }

        public static PlanIdeaPromotionCard PlanIdeaPromotionCard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdeaPromotionCard;
            }
        }

        public static PlanIdeaTitleList PlanIdeaTitleList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planIdeaTitleList;
            }
        }

        public static PlanTargeting PlanTargeting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planTargeting;
            }
        }

        public static PlanList PlanList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planList;
            }
        }

        public static PlanReport PlanReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planReport;
            }
        }

        public static PlanReportStatis PlanReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planReportStatis;
            }
        }

        /// <summary>
        /// UserAccountReportIndex is listed only at version 1.
        /// </summary>
        public static UserAccountReportIndex UserAccountReportIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._userAccountReportIndex;
            }
        }

        public static VideosMd5 VideosMd5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._videosMd5;
            }
        }

        /// <summary>
        /// The twelve plan, group and account region tables from here on are all listed only at
        /// version 13.
        /// </summary>
        public static PlanRegionReport PlanRegionReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planRegionReport;
            }
        }

        public static PlanRegionReportStatis PlanRegionReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planRegionReportStatis;
            }
        }

        public static PlanRegionProvReport PlanRegionProvReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planRegionProvReport;
            }
        }

        public static PlanRegionProvReportStatis PlanRegionProvReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._planRegionProvReportStatis;
            }
        }

        public static GroupRegionReport GroupRegionReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupRegionReport;
            }
        }

        public static GroupRegionReportStatis GroupRegionReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupRegionReportStatis;
            }
        }

        public static GroupRegionProvReport GroupRegionProvReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupRegionProvReport;
            }
        }

        public static GroupRegionProvReportStatis GroupRegionProvReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._groupRegionProvReportStatis;
            }
        }

        public static AccountRegionReport AccountRegionReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountRegionReport;
            }
        }

        public static AccountRegionReportStatis AccountRegionReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountRegionReportStatis;
            }
        }

        public static AccountRegionProvReport AccountRegionProvReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountRegionProvReport;
            }
        }

        public static AccountRegionProvReportStatis AccountRegionProvReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._accountRegionProvReportStatis;
            }
        }

        /// <summary>
        /// The live-room analysis and flow-category tables, with their Statis pairs, are listed
        /// only at version 14.
        /// </summary>
        public static LiveRoomAnalysisReport LiveRoomAnalysisReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAnalysisReport;
            }
        }

        public static LiveRoomAnalysisReportStatis LiveRoomAnalysisReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAnalysisReportStatis;
            }
        }

        public static LiveRoomFlowCategoryReport LiveRoomFlowCategoryReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomFlowCategoryReport;
            }
        }

        public static LiveRoomFlowCategoryReportStatis LiveRoomFlowCategoryReportStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomFlowCategoryReportStatis;
            }
        }

        /// <summary>
        /// The live-room product and audience tables from here to the end are listed only at
        /// version 16.
        /// </summary>
        public static LiveRoomProductReport LiveRoomProductReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomProductReport;
            }
        }

        public static LiveRoomAudienceAgeReport LiveRoomAudienceAgeReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAudienceAgeReport;
            }
        }

        public static LiveRoomAudienceCityReport LiveRoomAudienceCityReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAudienceCityReport;
            }
        }

        public static LiveRoomAudienceGenderReport LiveRoomAudienceGenderReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAudienceGenderReport;
            }
        }

        public static LiveRoomAudiencePlatformReport LiveRoomAudiencePlatformReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAudiencePlatformReport;
            }
        }

        public static LiveRoomAudienceProvinceReport LiveRoomAudienceProvinceReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DataBase._liveRoomAudienceProvinceReport;
            }
        }

        /// <summary>
        /// This is the single shared instance behind every static member, created during type
        /// initialization after Toutiao. It is public and not readonly, so reassigning it makes
        /// every static accessor read the new object's fields. Until this assignment completes, the
        /// field is null, so no static property may be used from inside the constructor chain.
        /// </summary>
        public static TouTiao DataBase = new TouTiao();

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public TouTiao() : base(db_name) { }

    }
}
