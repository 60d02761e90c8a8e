/*
 * Defines the Qianchuan database: one shared QianChuan instance, reached through
 * DatabaseAccessor.Qianchuan or QianChuan.DataBase, gives db_name to its Database base and holds
 * one lazily created object per table. Each static table property reads and fills a field of that
 * shared instance, so every caller gets the same table object, created on first access.
 * GetDBVersions hands the base a map from version number to tables. GetDBIndex builds an index
 * name from a user id and a group id, and TableArray returns the base's table list.
 */
using Prilarix.Data.V3.Qianchuan;
using System.Collections;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// Static entry point that returns the same shared instance as QianChuan.DataBase.
    /// </summary>
    public class DatabaseAccessor
    {
        public static QianChuan Qianchuan { get { return QianChuan.DataBase; } }
    }

    /// <summary>
    /// Derives from Database and adds three things of its own: the version map, the index name
    /// format and the table properties. The base receives the version map through GetDBVersions and
    /// the name through the constructor.
    /// </summary>
    public class QianChuan : Database
    {
        #region Fields
        /// <summary>
        /// Passed to the base constructor; as a const it is already usable there during static
        /// initialization.
        /// </summary>
        public const string db_name = "Qianchuan";
        /// <summary>
        /// A static key object, distinct from DatabaseAccessor.Qianchuan, which returns the
        /// database itself. The 11 it is built from is the same literal GetDBIndex passes to the
        /// base.
        /// </summary>
        public static DBKey Qianchuan = new DBKey(11);

        /// <summary>
        /// Backing fields for the table properties below. They are instance fields, but the
        /// properties only read and write the ones on DataBase, so on any other QianChuan instance
        /// they stay null.
        /// </summary>
        private Account accountField = null;
        private AccountReport accountReportField = null;
        private AccountReportStatis accountReportStatisField = null;
        private Group groupField = null;
        private GroupList groupListField = null;
        private GroupReport groupReportField = null;
        private GroupReportStatis groupReportStatisField = null;
        private Idea ideaField = null;
        private IdeaMetarials ideaMetarialsField = null;
        private IdeaList ideaListField = null;
        private IdeaReport ideaReportField = null;
        private IdeaReportStatis ideaReportStatisField = null;
        private Keyword keywordField = null;
        private KeywordList keywordListField = null;
        private ImagesMd5 imagesMd5Field = null;
        private MaterialCreativeWords materialCreativeWordsField = null;
        private MaterialCustomAudience materialCustomAudienceField = null;
        private MaterialImage materialImageField = null;
        private MaterialToolsIndustry materialToolsIndustryField = null;
        private MaterialVideo materialVideoField = null;
        private Plan planField = null;
        private PlanList planListField = null;
        private PlanReport planReportField = null;
        private PlanReportStatis planReportStatisField = null;
        private UserAccountReportIndex userAccountReportIndexField = null;
        private VideosMd5 videosMd5Field = null;
        #endregion
        #region 实例
        /// <summary>
        /// The one instance the static properties use. Static initializers run in textual order, so
        /// the Qianchuan key above is already assigned when this constructor runs.
        /// </summary>
        public static QianChuan DataBase = new QianChuan();

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public QianChuan() : base(db_name) { }
        #endregion
        /// <summary>
        /// Maps each version number to the tables listed for it. Building these arrays reads the
        /// static table properties, so one call creates every listed table that does not yet exist.
        /// Those tables are always stored on DataBase, even when this runs on another instance.
        /// </summary>
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            var result = new Dictionary<int, Table[]>();
            // Version 1 lists 24 of the 26 table properties; only Keyword and KeywordList are
            // missing.
            result.Add(1, new Table[] { Account, AccountReport, AccountReportStatis, Group, GroupList, GroupReport, GroupReportStatis, Idea, IdeaMetarials, IdeaList, IdeaReport, IdeaReportStatis, ImagesMd5, MaterialCreativeWords, MaterialImage, MaterialToolsIndustry, MaterialVideo, Plan, PlanList, PlanReport, PlanReportStatis, UserAccountReportIndex, VideosMd5, MaterialCustomAudience });
            // Group is listed here a second time, after version 1.
            result.Add(2, new Table[] { Group });
            result.Add(3, new Table[] { Plan });
            // Plan is listed for the third time, beside the first mention of Keyword and
            // KeywordList.
            result.Add(4, new Table[] { Plan, Keyword, KeywordList });
            return result;
        }
        /// <summary>
        /// The index name is userId and groupId joined by an underscore, so userId 42 and groupId 7
        /// give "42_7", and -1 and 7 give "-1_7". Different accId values under the same user and
        /// group share that name, with accId passed on separately. The 11 and false go to the base
        /// unchanged.
        /// </summary>
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            return DataBase.GetDBIndex(userId + "_" + groupId, 11, accId, false);
        }
        /// <summary>
        /// Returns whatever the base's GetTables yields for the shared instance; this method itself
        /// does not run any of the lazy table properties.
        /// </summary>
        public static IEnumerable<Table> TableArray()
        {
            return DataBase.GetTables();
        }

        #region Tables
        #region Account
        /// <summary>
        /// 广告主账户的一些基本信息
        /// </summary>
        public static Account Account
        {
            // Creates the table on first read and caches it in DataBase, so later reads return the
            // same object. Every property below follows this pattern with its own field.
            get 
            {
                if (DataBase.accountField == null)
                {
                    DataBase.accountField = new Account();
                }
                return DataBase.accountField;
            }
        }
        #endregion

        #region AccountReport
        public static AccountReport AccountReport
        {
            get 
            {
                if (DataBase.accountReportField == null)
                {
                    DataBase.accountReportField = new AccountReport();
                }
                return DataBase.accountReportField;
            }
        }
        #endregion
        #region AccountReportStatis
        /// <summary>
        /// 广告主账户报表的统计信息
        /// </summary>
        public static AccountReportStatis AccountReportStatis
        {
            get 
            {
                if (DataBase.accountReportStatisField == null)
                {
                    DataBase.accountReportStatisField = new AccountReportStatis();
                }
                return DataBase.accountReportStatisField;
            }
        }
        #endregion
        #region Group
        /// <summary>
        /// Listed under versions 1 and 2 in GetDBVersions; both arrays hold this same cached
        /// object.
        /// </summary>
        public static Group Group
        {
            get 
            {
                if (DataBase.groupField == null)
                {
                    DataBase.groupField = new Group();
                }
                return DataBase.groupField;
            }
        }
        #endregion
        #region GroupList
        public static GroupList GroupList
        {
            get 
            {
                if (DataBase.groupListField == null)
                {
                    DataBase.groupListField = new GroupList();
                }
                return DataBase.groupListField;
            }
        }
        #endregion
        #region GroupReport
        public static GroupReport GroupReport
        {
            get 
            {
                if (DataBase.groupReportField == null)
                {
                    DataBase.groupReportField = new GroupReport();
                }
                return DataBase.groupReportField;
            }
        }
        #endregion
        #region GroupReportStatis
        public static GroupReportStatis GroupReportStatis
        {
            get 
            {
                if (DataBase.groupReportStatisField == null)
                {
                    DataBase.groupReportStatisField = new GroupReportStatis();
                }
                return DataBase.groupReportStatisField;
            }
        }
        #endregion
        #region Idea
        public static Idea Idea
        {
            get 
            {
                if (DataBase.ideaField == null)
                {
                    DataBase.ideaField = new Idea();
                }
                return DataBase.ideaField;
            }
        }
        #endregion
        #region IdeaMetarials
        /// <summary>
        /// 创意素材列表
        /// </summary>
        public static IdeaMetarials IdeaMetarials
        {
            get 
            {
                if (DataBase.ideaMetarialsField == null)
                {
                    DataBase.ideaMetarialsField = new IdeaMetarials();
                }
                return DataBase.ideaMetarialsField;
            }
        }
        #endregion
        #region IdeaList
        public static IdeaList IdeaList
        {
            get 
            {
                if (DataBase.ideaListField == null)
                {
                    DataBase.ideaListField = new IdeaList();
                }
                return DataBase.ideaListField;
            }
        }
        #endregion
        #region IdeaReport
        public static IdeaReport IdeaReport
        {
            get 
            {
                if (DataBase.ideaReportField == null)
                {
                    DataBase.ideaReportField = new IdeaReport();
                }
                return DataBase.ideaReportField;
            }
        }
        #endregion
        #region IdeaReportStatis
        public static IdeaReportStatis IdeaReportStatis
        {
            get 
            {
                if (DataBase.ideaReportStatisField == null)
                {
                    DataBase.ideaReportStatisField = new IdeaReportStatis();
                }
                return DataBase.ideaReportStatisField;
            }
        }
        #endregion
        #region Keyword
        /// <summary>
        /// Listed only under version 4 in GetDBVersions, as is KeywordList.
        /// </summary>
        public static Keyword Keyword
        {
            get 
            {
                if (DataBase.keywordField == null)
                {
                    DataBase.keywordField = new Keyword();
                }
                return DataBase.keywordField;
            }
        }
        #endregion
        #region KeywordList
        public static KeywordList KeywordList
        {
            get 
            {
                if (DataBase.keywordListField == null)
                {
                    DataBase.keywordListField = new KeywordList();
                }
                return DataBase.keywordListField;
            }
        }
        #endregion
        #region ImagesMd5
        public static ImagesMd5 ImagesMd5
        {
            get 
            {
                if (DataBase.imagesMd5Field == null)
                {
                    DataBase.imagesMd5Field = new ImagesMd5();
                }
                return DataBase.imagesMd5Field;
            }
        }
        #endregion
        #region MaterialCreativeWords
        /// <summary>
        /// 创意词工具返回结果
        /// </summary>
        public static MaterialCreativeWords MaterialCreativeWords
        {
            get 
            {
                if (DataBase.materialCreativeWordsField == null)
                {
                    DataBase.materialCreativeWordsField = new MaterialCreativeWords();
                }
                return DataBase.materialCreativeWordsField;
            }
        }
        #endregion
        #region MaterialCustomAudience
        /// <summary>
        /// 人群包审核结果
        /// </summary>
        public static MaterialCustomAudience MaterialCustomAudience
        {
            get 
            {
                if (DataBase.materialCustomAudienceField == null)
                {
                    DataBase.materialCustomAudienceField = new MaterialCustomAudience();
                }
                return DataBase.materialCustomAudienceField;
            }
        }
        #endregion
        #region MaterialImage
        /// <summary>
        /// 图片素材列表
        /// </summary>
        public static MaterialImage MaterialImage
        {
            get 
            {
                if (DataBase.materialImageField == null)
                {
                    DataBase.materialImageField = new MaterialImage();
                }
                return DataBase.materialImageField;
            }
        }
        #endregion
        #region MaterialToolsIndustry
        /// <summary>
        /// 返回行业数据
        /// </summary>
        public static MaterialToolsIndustry MaterialToolsIndustry
        {
            get 
            {
                if (DataBase.materialToolsIndustryField == null)
                {
                    DataBase.materialToolsIndustryField = new MaterialToolsIndustry();
                }
                return DataBase.materialToolsIndustryField;
            }
        }
        #endregion
        #region MaterialVideo
        /// <summary>
        /// 视频素材列表
        /// </summary>
        public static MaterialVideo MaterialVideo
        {
            get 
            {
                if (DataBase.materialVideoField == null)
                {
                    DataBase.materialVideoField = new MaterialVideo();
                }
                return DataBase.materialVideoField;
            }
        }
        #endregion
        #region Plan
        /// <summary>
        /// Listed under versions 1, 3 and 4; each of those arrays holds this same cached object.
        /// </summary>
        public static Plan Plan
        {
            get 
            {
                if (DataBase.planField == null)
                {
                    DataBase.planField = new Plan();
                }
                return DataBase.planField;
            }
        }
        #endregion
        #region PlanList
        /// <summary>
        /// 千川计划报表列表
        /// </summary>
        public static PlanList PlanList
        {
            get 
            {
                if (DataBase.planListField == null)
                {
                    DataBase.planListField = new PlanList();
                }
                return DataBase.planListField;
            }
        }
        #endregion
        #region PlanReport
        public static PlanReport PlanReport
        {
            get 
            {
                if (DataBase.planReportField == null)
                {
                    DataBase.planReportField = new PlanReport();
                }
                return DataBase.planReportField;
            }
        }
        #endregion
        #region PlanReportStatis
        public static PlanReportStatis PlanReportStatis
        {
            get 
            {
                if (DataBase.planReportStatisField == null)
                {
                    DataBase.planReportStatisField = new PlanReportStatis();
                }
                return DataBase.planReportStatisField;
            }
        }
        #endregion
        #region UserAccountReportIndex
        public static UserAccountReportIndex UserAccountReportIndex
        {
            get 
            {
                if (DataBase.userAccountReportIndexField == null)
                {
                    DataBase.userAccountReportIndexField = new UserAccountReportIndex();
                }
                return DataBase.userAccountReportIndexField;
            }
        }
        #endregion
        #region VideosMd5
        /// <summary>
        /// Adding a table takes three steps: a backing field, a property in this shape, and an
        /// entry in GetDBVersions so that it is listed under a version.
        /// </summary>
        public static VideosMd5 VideosMd5
        {
            get 
            {
                if (DataBase.videosMd5Field == null)
                {
                    DataBase.videosMd5Field = new VideosMd5();
                }
                return DataBase.videosMd5Field;
            }
        }
        #endregion
        #endregion
    }
}
