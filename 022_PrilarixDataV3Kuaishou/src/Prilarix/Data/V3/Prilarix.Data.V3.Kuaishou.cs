/*
 * Declares the kuaishou database as one static KuaiShou instance, maps its tables to numbered
 * schema versions, and gives static accessors that read each table from that instance. Callers
 * reach a table through a static property such as KuaiShou.Plan, which returns the matching
 * private field of DataBase. They reach a per-user, per-group index through GetDBIndex, which
 * builds the key "userId_groupId". GetDBVersions is the override through which the Database base
 * class learns which tables are listed under which version number. The second namespace holds two
 * table types: Account, which exposes eight read-only columns, and AccountReport, which builds its
 * two identifier columns in its constructor.
 */
using QuaveNor.Kuaishou.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// Every public table accessor is static and reads an instance field of the single DataBase
    /// object, so all callers share the same table objects.
    /// </summary>
    public class KuaiShou : Database
    {
        /// <summary>
        /// The number 7 also appears as a literal in GetDBIndex, so the key and the index call must
        /// change together.
        /// </summary>
        public static DBKey Kuaishou = new DBKey(7);
        /// <summary>
        /// The stores that the group tables name (Tables_Group.cs): the data center (settings) and the
        /// library (name lists) both stand in this one kuaishou database, so both are its key.
        /// </summary>
        public static DBKey DataCenter = Kuaishou;
        public static DBKey Library = Kuaishou;
        /// <summary>
        /// Passed to the base constructor, so it is the name the base class keys this database by.
        /// </summary>
        public const string db_name = "kuaishou";
        /// <summary>
        /// Each private table field below is reached only through the static property of the same
        /// name, which reads it from DataBase and not from whatever instance is at hand.
        /// </summary>
        private Prilarix.Data.V3.Kuaishou.Account account;

        private Prilarix.Data.V3.Kuaishou.AccountReport accountReport;

        private Prilarix.Data.V3.Kuaishou.AccountReportStatis accountReportStatis;

        private Prilarix.Data.V3.Kuaishou.AdvProgramIdea advProgramIdea;

        private Prilarix.Data.V3.Kuaishou.AdvProgramIdeaReport advProgramIdeaReport;

        private Prilarix.Data.V3.Kuaishou.AdvProgramIdeaReportStatis advProgramIdeaReportStatis;

        private Prilarix.Data.V3.Kuaishou.Group group;

        private Prilarix.Data.V3.Kuaishou.GroupDiverseData groupDiverseData;

        private Prilarix.Data.V3.Kuaishou.GroupGiftData groupGiftData;

        private Prilarix.Data.V3.Kuaishou.GroupTarget groupTarget;

        private Prilarix.Data.V3.Kuaishou.GroupTargeting groupTargeting;

        private Prilarix.Data.V3.Kuaishou.GroupList groupList;

        private Prilarix.Data.V3.Kuaishou.GroupReport groupReport;

        private Prilarix.Data.V3.Kuaishou.GroupReportStatis groupReportStatis;

        private Prilarix.Data.V3.Kuaishou.Idea idea;

        private Prilarix.Data.V3.Kuaishou.IdeaDisplayInfo ideaDisplayInfo;

        private Prilarix.Data.V3.Kuaishou.IdeaProgrammedCreativeMaterial ideaProgrammedCreativeMaterial;

        private Prilarix.Data.V3.Kuaishou.IdeaList ideaList;

        private Prilarix.Data.V3.Kuaishou.IdeaReport ideaReport;

        private Prilarix.Data.V3.Kuaishou.IdeaReportStatis ideaReportStatis;

        private Prilarix.Data.V3.Kuaishou.ImagesMd5 imagesMd5;

        private Prilarix.Data.V3.Kuaishou.MaterialActionBarText materialActionBarText;

        private Prilarix.Data.V3.Kuaishou.MaterialApp materialApp;

        private Prilarix.Data.V3.Kuaishou.MaterialBehavior materialBehavior;

        private Prilarix.Data.V3.Kuaishou.MaterialConversionInfos materialConversionInfos;

        private Prilarix.Data.V3.Kuaishou.MaterialConvert materialConvert;

        private Prilarix.Data.V3.Kuaishou.MaterialCreativeCategory materialCreativeCategory;

        private Prilarix.Data.V3.Kuaishou.MaterialCreativeWord materialCreativeWord;

        private Prilarix.Data.V3.Kuaishou.MaterialImage materialImage;

        private Prilarix.Data.V3.Kuaishou.MaterialInterest materialInterest;

        private Prilarix.Data.V3.Kuaishou.MaterialKeyFrame materialKeyFrame;

        private Prilarix.Data.V3.Kuaishou.MaterialPage materialPage;

        private Prilarix.Data.V3.Kuaishou.MaterialPageGroup materialPageGroup;

        private Prilarix.Data.V3.Kuaishou.MaterialPopulation materialPopulation;

        private Prilarix.Data.V3.Kuaishou.MaterialRegion materialRegion;

        private Prilarix.Data.V3.Kuaishou.MaterialTargetingTags materialTargetingTags;

        private Prilarix.Data.V3.Kuaishou.MaterialTargetTemplate materialTargetTemplate;

        private Prilarix.Data.V3.Kuaishou.MaterialVideo materialVideo;

        private Prilarix.Data.V3.Kuaishou.MaterialWhiteList materialWhiteList;

        private Prilarix.Data.V3.Kuaishou.Plan plan;

        private Prilarix.Data.V3.Kuaishou.PlanList planList;

        private Prilarix.Data.V3.Kuaishou.PlanReport planReport;

        private Prilarix.Data.V3.Kuaishou.PlanReportStatis planReportStatis;

        private Prilarix.Data.V3.Kuaishou.UserAccountReportIndex userAccountReportIndex;

        private Prilarix.Data.V3.Kuaishou.VideosMd5 videosMd5;

        private Prilarix.Data.V3.Kuaishou.HostingProject hostingProject;

        /// <summary>
        /// The single shared instance behind every static accessor, GetDBIndex and TableArray. It
        /// is declared after the DBKey fields, so those keys are already set when the constructor
        /// runs.
        /// </summary>
        public static Prilarix.Data.V3.KuaiShou DataBase = new KuaiShou();

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public KuaiShou() : base(db_name) { }

        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers; every accessor and
        /// method in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            // Keys are version numbers and values are the tables listed under that version.
            // Dictionary.Add throws ArgumentException on a repeated key, so a new version needs a
            // new, unused number.
            Dictionary<int, Table[]> dictionary = new Dictionary<int, Table[]>();
            // Version 1 lists 44 tables (the array size makes the compiler check the count).
            // MaterialPageGroup and HostingProject are left out here; they first appear in
            // versions 4 and 5.
            dictionary.Add(1, new Table[44] { Account, AccountReport, AccountReportStatis, AdvProgramIdea, AdvProgramIdeaReport, AdvProgramIdeaReportStatis, Group, GroupDiverseData, GroupGiftData, GroupTarget, GroupTargeting, GroupList, GroupReport, GroupReportStatis, Idea, IdeaDisplayInfo, IdeaProgrammedCreativeMaterial, IdeaList, IdeaReport, IdeaReportStatis, ImagesMd5, MaterialActionBarText, MaterialApp, MaterialBehavior, MaterialConversionInfos, MaterialConvert, MaterialCreativeCategory, MaterialCreativeWord, MaterialImage, MaterialInterest, MaterialKeyFrame, MaterialPage, MaterialPopulation, MaterialRegion, MaterialTargetingTags, MaterialTargetTemplate, MaterialVideo, MaterialWhiteList, Plan, PlanList, PlanReport, PlanReportStatis, UserAccountReportIndex, VideosMd5 });
            // Group is listed again here and again in version 4, so one table can belong to
            // several versions.
            dictionary.Add(2, new Table[1] { Group });
            // Lists MaterialTargetTemplate, GroupTarget and MaterialConvert, all three of which
            // also stand in version 1.
            dictionary.Add(3, new Table[3] { MaterialTargetTemplate, GroupTarget, MaterialConvert });
            // MaterialPageGroup is listed for the first time here, alongside another listing of
            // Group.
            dictionary.Add(4, new Table[2] { MaterialPageGroup, Group });
            // HostingProject is listed only under this version; Plan is listed again after version
            // 1.
            dictionary.Add(5, new Table[2] { HostingProject, Plan });
            return dictionary;
        }

        /// <summary>
        /// Joins userId and groupId with an underscore into the index name. For example, userId 12
        /// and groupId 34 give "12_34", and a negative userId -5 gives "-5_34". A distinct pair of
        /// ids can still produce the same string as another pair only if the ids themselves match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            // The 7 passed here is the same number used for the Kuaishou DBKey, so change both
            // together. The last argument (readOnly) is false, as on the other platforms; accId is
            // passed through unchanged.
            return DataBase.GetDBIndex($"{userId.ToString() + "_"}{groupId.ToString()}", 7, accId, false);
        }

        /// <summary>
        /// Forwards to the shared instance, so the tables returned are the same objects the static
        /// properties hand out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Table> TableArray()
        {
            // Goes through DataBase rather than this, because the method is static and has no
            // instance of its own.
            return DataBase.GetTables();
        }

        /// <summary>
        /// Like every table property below, it has only a getter, so callers cannot replace the
        /// table object; they can only use the one held by DataBase.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.Account Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.account;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.AccountReport AccountReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.accountReport;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.AccountReportStatis AccountReportStatis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.accountReportStatis;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.AdvProgramIdea AdvProgramIdea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.advProgramIdea;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.AdvProgramIdeaReport AdvProgramIdeaReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.advProgramIdeaReport;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.AdvProgramIdeaReportStatis AdvProgramIdeaReportStatis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.advProgramIdeaReportStatis;
            }
        }

        /// <summary>
        /// Group is the table listed under the most versions in GetDBVersions: 1, 2 and 4.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.Group Group
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.group;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupDiverseData GroupDiverseData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupDiverseData;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupGiftData GroupGiftData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupGiftData;
            }
        }

        /// <summary>
        /// GroupTarget and GroupTargeting (below) are two separate fields and two separate entries
        /// in version 1, not aliases of one table.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.GroupTarget GroupTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupTarget;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupTargeting GroupTargeting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupTargeting;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupList GroupList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupList;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupReport GroupReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupReport;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.GroupReportStatis GroupReportStatis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.groupReportStatis;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.Idea Idea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.idea;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.IdeaDisplayInfo IdeaDisplayInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.ideaDisplayInfo;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.IdeaProgrammedCreativeMaterial IdeaProgrammedCreativeMaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.ideaProgrammedCreativeMaterial;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.IdeaList IdeaList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.ideaList;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.IdeaReport IdeaReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.ideaReport;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.IdeaReportStatis IdeaReportStatis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.ideaReportStatis;
            }
        }

        /// <summary>
        /// 036 IdeaControl's name for the creative rate columns: they stand in the creative statistics table.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.IdeaReportStatis IdeaReportRateStatis => IdeaReportStatis;

        public static Prilarix.Data.V3.Kuaishou.ImagesMd5 ImagesMd5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.imagesMd5;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialActionBarText MaterialActionBarText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialActionBarText;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialApp MaterialApp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialApp;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialBehavior MaterialBehavior
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialBehavior;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialConversionInfos MaterialConversionInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialConversionInfos;
            }
        }

        /// <summary>
        /// Listed under versions 1 and 3 in GetDBVersions.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.MaterialConvert MaterialConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialConvert;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeCategory MaterialCreativeCategory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialCreativeCategory;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeWord MaterialCreativeWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialCreativeWord;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialImage MaterialImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialImage;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialInterest MaterialInterest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialInterest;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialKeyFrame MaterialKeyFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialKeyFrame;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialPage MaterialPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialPage;
            }
        }

        /// <summary>
        /// Of all the tables, only MaterialPageGroup and HostingProject are absent from version 1.
        /// This one is listed from version 4 on.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.MaterialPageGroup MaterialPageGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialPageGroup;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialPopulation MaterialPopulation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialPopulation;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialRegion MaterialRegion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialRegion;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialTargetingTags MaterialTargetingTags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialTargetingTags;
            }
        }

        /// <summary>
        /// Listed under versions 1 and 3, together with GroupTarget and MaterialConvert.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.MaterialTargetTemplate MaterialTargetTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialTargetTemplate;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialVideo MaterialVideo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialVideo;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.MaterialWhiteList MaterialWhiteList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.materialWhiteList;
            }
        }

        /// <summary>
        /// Listed under versions 1 and 5; in version 5 it sits next to HostingProject.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.Plan Plan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.plan;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.PlanList PlanList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.planList;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.PlanReport PlanReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.planReport;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.PlanReportStatis PlanReportStatis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.planReportStatis;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.UserAccountReportIndex UserAccountReportIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.userAccountReportIndex;
            }
        }

        public static Prilarix.Data.V3.Kuaishou.VideosMd5 VideosMd5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.videosMd5;
            }
        }

        /// <summary>
        /// Listed only under version 5 in GetDBVersions.
        /// </summary>
        public static Prilarix.Data.V3.Kuaishou.HostingProject HostingProject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DataBase.hostingProject;
            }
        }
    }
}

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// Exposes eight column handles through getters. The backing fields are readonly, so they can
    /// be assigned only in a declaration or a constructor of this class.
    /// </summary>
    public class Account : Table
    {
        /// <summary>
        /// Each readonly field below backs the public getter of the same name and has no setter, so
        /// callers cannot swap a column.
        /// </summary>
        private readonly Column platId;

        private readonly Column accountId;

        private readonly Column userId;

        private readonly Column accountName;

        private readonly Column balance;

        private readonly Column dayBudget;

        private readonly Column dayBudgetSchedule;

        private readonly Column companyName;

        /// <summary>
        /// Like the other getters of this class, it returns the field as it stands and does no
        /// lookup or creation.
        /// </summary>
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platId;
            }
        }

        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
        }

        public Column UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return userId;
            }
        }

        public Column AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountName;
            }
        }

        public Column Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return balance;
            }
        }

        public Column DayBudget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dayBudget;
            }
        }

        public Column DayBudgetSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dayBudgetSchedule;
            }
        }

        public Column CompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return companyName;
            }
        }
    }

    /// <summary>
    /// Derives from TableReportBase rather than Table, and it alone of the two classes here creates
    /// its columns itself in its constructor.
    /// </summary>
    public class AccountReport : TableReportBase
    {
        // As GroupReport: the table's name and title (a choice; no file shows them), the metric columns, then the account's identifiers.
        public AccountReport()
            : base("kwai_account_report", "快手账户报表数据表")
        {
            // Runs before the two Create calls, so the identifier columns are added after whatever
            // this base call sets up.
            InitializeAttribute();
            // Stored through the private setter; plat_id is an Int32 column.
            PlatId = Create("plat_id", "平台", DataType.Int32);
            // account_id is an Int64 column, matching the long accId that GetDBIndex takes.
            AccountId = Create("account_id", "账户ID", DataType.Int64);
        }

        /// <summary>
        /// Not readonly, since it is filled through the private property setter rather than
        /// assigned directly in the constructor.
        /// </summary>
        private Column platId;

        private Column accountId;

        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platId;
            }
            // The setter is private, so only code in this class, in practice the constructor, can
            // replace the column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                platId = value;
            }
        }

        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
            // Same pattern as PlatId: the constructor assigns it once, and callers can only read
            // it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                accountId = value;
            }
        }
    }
}
