/*
 * Defines the fixed column sets that plan queries select from the Sem tables, a string-to-column
 * map covering plan settings, account fields and report conversion statistics, and one lookup that
 * finds a local plan row by its Repeat value. All of this state is static: it is built once, when
 * BPlan is first used, and is shared by every caller and thread. GetPlanByName builds a fresh
 * column list of PlanId, LocalStatus and Tag followed by the caller's columns, filters PlanEditor
 * on Repeat, and returns the first row it reads or null. Eight one-line methods route to that
 * lookup, and IsExist alone passes no extra columns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Sixteen columns for listing plans. The name comes from PlanList while every other column
        /// comes from Plan, so a query using this set draws on both tables. Unlike the PlanEditor
        /// sets below, it carries UpdateTime and Status but no PlanId. The field is readonly but
        /// the List itself is not, so an Add or Remove by any caller changes the set for every
        /// later user; copy it before altering it.
        /// </summary>
        public static readonly List<SqlColumn> mPlanListColumn = new List<SqlColumn>
        {
            Prilarix.Data.V3.Sem.PlanList.PlanName, Prilarix.Data.V3.Sem.Plan.Budget, Prilarix.Data.V3.Sem.Plan.RegionType,
            Prilarix.Data.V3.Sem.Plan.RegionTarget, Prilarix.Data.V3.Sem.Plan.ExcludeIp, Prilarix.Data.V3.Sem.Plan.NegativeWords,
            Prilarix.Data.V3.Sem.Plan.ExactNegativeWords, Prilarix.Data.V3.Sem.Plan.Schedule, Prilarix.Data.V3.Sem.Plan.JoinUnion,
            Prilarix.Data.V3.Sem.Plan.PriceRatio, Prilarix.Data.V3.Sem.Plan.Pause, Prilarix.Data.V3.Sem.Plan.Repeat,
            Prilarix.Data.V3.Sem.Plan.NegativeWordsCount, Prilarix.Data.V3.Sem.Plan.ExactNegativeWordsCount, Prilarix.Data.V3.Sem.Plan.UpdateTime,
            Prilarix.Data.V3.Sem.Plan.Status
        };

        /// <summary>
        /// Twelve PlanEditor columns, starting with PlanId and PlanName and covering budget, pause,
        /// region, both negative word lists with their counts, and both price ratios. Schedule,
        /// ExcludeIp, JoinUnion, Device, Repeat, LocalStatus, RepeatTag and Tag are not in it, so a
        /// row read through this set lacks them. As with every list here, a change to its contents
        /// is seen by all callers.
        /// </summary>
        public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanName, Prilarix.Data.V3.Sem.PlanEditor.Budget,
            Prilarix.Data.V3.Sem.PlanEditor.Pause, Prilarix.Data.V3.Sem.PlanEditor.RegionType, Prilarix.Data.V3.Sem.PlanEditor.RegionTarget,
            Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount,
            Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount,
            Prilarix.Data.V3.Sem.PlanEditor.PriceRatio, Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio
        };

        /// <summary>
        /// Twenty-one PlanEditor columns, the widest set in this file. It holds every column of the
        /// copy set plus RegionPriceFactor, ExcludeIp, Schedule, JoinUnion, Device, Repeat,
        /// LocalStatus, RepeatTag and Tag. It contains all five columns of the base set below, and
        /// therefore the three that GetPlanByName always reads.
        /// </summary>
        public static readonly List<SqlColumn> mAllSource = new List<SqlColumn>
        {
            Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanName, Prilarix.Data.V3.Sem.PlanEditor.Budget,
            Prilarix.Data.V3.Sem.PlanEditor.RegionType, Prilarix.Data.V3.Sem.PlanEditor.RegionTarget,
            Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor, Prilarix.Data.V3.Sem.PlanEditor.ExcludeIp,
            Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount,
            Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount,
            Prilarix.Data.V3.Sem.PlanEditor.Schedule, Prilarix.Data.V3.Sem.PlanEditor.JoinUnion, Prilarix.Data.V3.Sem.PlanEditor.Device,
            Prilarix.Data.V3.Sem.PlanEditor.PriceRatio, Prilarix.Data.V3.Sem.PlanEditor.Pause, Prilarix.Data.V3.Sem.PlanEditor.Repeat,
            Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, Prilarix.Data.V3.Sem.PlanEditor.RepeatTag, Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio,
            Prilarix.Data.V3.Sem.PlanEditor.Tag
        };

        /// <summary>
        /// Five PlanEditor columns: Tag, PlanId, LocalStatus, RepeatTag and PlanName. Three of them
        /// are the ones GetPlanByName always reads, and that method appends without removing
        /// duplicates. Passing this list to it therefore requests eight columns, with PlanId,
        /// LocalStatus and Tag each appearing twice.
        /// </summary>
        public static readonly List<SqlColumn> mBaseColumn = new List<SqlColumn>
        {
            Prilarix.Data.V3.Sem.PlanEditor.Tag, Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.LocalStatus,
            Prilarix.Data.V3.Sem.PlanEditor.RepeatTag, Prilarix.Data.V3.Sem.PlanEditor.PlanName
        };

        /// <summary>
        /// The cache is named with a fresh Guid, so its name differs from that of any other
        /// MemoryCache created in the process. A null config gives the library's default memory
        /// limits and polling interval. Being static, this one instance serves every caller of
        /// BPlan for the life of the process.
        /// </summary>
        private static readonly MemoryCache mCache =
            new MemoryCache(Guid.NewGuid().ToString(), null);

        /// <summary>
        /// Each of the five key strings from here down is spelled exactly like a key of
        /// DisplayColumn. For example, DisplayColumn[RegionTypeKey] yields PlanEditor.RegionType,
        /// and the same holds for RegionTarget, Schedule, NegativeWords and ExactNegativeWords.
        /// Changing one of these strings without changing the matching dictionary key makes that
        /// indexer lookup throw KeyNotFoundException.
        /// </summary>
        public static readonly string RegionTypeKey = "RegionType";

        public static readonly string RegionTargetKey = "RegionTarget";

        public static readonly string ScheduleKey = "Schedule";

        public static readonly string NegativeWordsKey = "NegativeWords";

        public static readonly string ExactNegativeWordsKey = "ExactNegativeWords";

        /// <summary>
        /// Maps names to columns from four tables. PlanEditor supplies the plan settings, Account
        /// supplies PlatId, AccountId and AccountName, PlanList supplies PlanId, and
        /// PlanReportConvertStatis supplies every report metric from Display onward. PlanId comes
        /// from PlanList while PlanName comes from PlanEditor. The collection initializer calls
        /// Add, so a repeated key throws ArgumentException during type initialization, and BPlan
        /// then fails with TypeInitializationException on first access. Keys use the default
        /// case-sensitive comparer. The ocpc keys begin in lowercase while their columns are
        /// PascalCase, so looking up "OcpcConversionsDetail1" finds nothing. The field is not
        /// readonly, so an assignment replaces the map for all callers.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {
                "RepeatTag",
                Prilarix.Data.V3.Sem.PlanEditor.RepeatTag
            },
            {
                "LocalStatus",
                Prilarix.Data.V3.Sem.PlanEditor.LocalStatus
            },
            {
                "Tag",
                Prilarix.Data.V3.Sem.PlanEditor.Tag
            },
            {
                "PlatId",
                Prilarix.Data.V3.Sem.Account.PlatId
            },
            {
                "AccountId",
                Prilarix.Data.V3.Sem.Account.AccountId
            },
            {
                "AccountName",
                Prilarix.Data.V3.Sem.Account.AccountName
            },
            {
                "Pause",
                Prilarix.Data.V3.Sem.PlanEditor.Pause
            },
            {
                "Status",
                Prilarix.Data.V3.Sem.PlanEditor.Status
            },
            {
                "PlanId",
                Prilarix.Data.V3.Sem.PlanList.PlanId
            },
            {
                "PlanName",
                Prilarix.Data.V3.Sem.PlanEditor.PlanName
            },
            {
                "Budget",
                Prilarix.Data.V3.Sem.PlanEditor.Budget
            },
            {
                "RegionType",
                Prilarix.Data.V3.Sem.PlanEditor.RegionType
            },
            {
                "RegionTarget",
                Prilarix.Data.V3.Sem.PlanEditor.RegionTarget
            },
            {
                "Schedule",
                Prilarix.Data.V3.Sem.PlanEditor.Schedule
            },
            {
                "NegativeWords",
                Prilarix.Data.V3.Sem.PlanEditor.NegativeWords
            },
            {
                "ExactNegativeWords",
                Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords
            },
            {
                "BidPrefer",
                Prilarix.Data.V3.Sem.PlanEditor.BidPrefer
            },
            {
                "PriceRatio",
                Prilarix.Data.V3.Sem.PlanEditor.PriceRatio
            },
            {
                "PcPriceRatio",
                Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio
            },
            {
                "JoinUnion",
                Prilarix.Data.V3.Sem.PlanEditor.JoinUnion
            },
            {
                "NegativeWordsCount",
                Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount
            },
            {
                "ExactNegativeWordsCount",
                Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount
            },
            {
                "ShowProb",
                Prilarix.Data.V3.Sem.PlanEditor.ShowProb
            },
            {
                "AdType",
                Prilarix.Data.V3.Sem.PlanEditor.AdType
            },
            {
                "Display",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Display
            },
            {
                "Click",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Click
            },
            {
                "Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Cost
            },
            {
                "CTR",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CTR
            },
            {
                "CPC",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CPC
            },
            {
                "Conv",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Conv
            },
            {
                "ConvCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ConvCost
            },
            {
                "Dialogue",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Dialogue
            },
            {
                "DialogueCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DialogueCost
            },
            {
                "Guest",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Guest
            },
            {
                "GuestCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.GuestCost
            },
            {
                "Fleave",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Fleave
            },
            {
                "FleaveCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.FleaveCost
            },
            {
                "ITR",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ITR
            },
            {
                "WSR",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.WSR
            },
            {
                "CAR",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CAR
            },
            {
                "DeepConv",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DeepConv
            },
            {
                "DeepConvCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DeepConvCost
            },
            {
                "InvalidConv",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.InvalidConv
            },
            {
                "KfConv1",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv1
            },
            {
                "KfConv2",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv2
            },
            {
                "KfConv3",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv3
            },
            {
                "KfConv4",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv4
            },
            {
                "KfConv5",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv5
            },
            {
                "KfConv6",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv6
            },
            {
                "KfConv1Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv1Cost
            },
            {
                "KfConv2Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv2Cost
            },
            {
                "KfConv3Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv3Cost
            },
            {
                "KfConv4Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv4Cost
            },
            {
                "KfConv5Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv5Cost
            },
            {
                "KfConv6Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.KfConv6Cost
            },
            {
                "ClickWx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ClickWx
            },
            {
                "ClickWxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ClickWxCost
            },
            {
                "ClickBtnWx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ClickBtnWx
            },
            {
                "ClickBtnWxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ClickBtnWxCost
            },
            {
                "CopyWx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CopyWx
            },
            {
                "CopyWxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CopyWxCost
            },
            {
                "OpenWx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OpenWx
            },
            {
                "OpenWxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OpenWxCost
            },
            {
                "ScanWx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ScanWx
            },
            {
                "ScanWxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ScanWxCost
            },
            {
                "Submit",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Submit
            },
            {
                "SubmitCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.SubmitCost
            },
            {
                "Phone",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Phone
            },
            {
                "PhoneCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.PhoneCost
            },
            {
                "Download",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Download
            },
            {
                "DownloadCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DownloadCost
            },
            {
                "Register",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Register
            },
            {
                "RegisterCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.RegisterCost
            },
            {
                "Login",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Login
            },
            {
                "LoginCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.LoginCost
            },
            {
                "DialogueZx",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DialogueZx
            },
            {
                "DialogueZxCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.DialogueZxCost
            },
            {
                "Cart",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Cart
            },
            {
                "CartCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.CartCost
            },
            {
                "Order",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Order
            },
            {
                "OrderCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OrderCost
            },
            {
                "Payment",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Payment
            },
            {
                "PaymentCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.PaymentCost
            },
            {
                "Signup",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Signup
            },
            {
                "SignupCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.SignupCost
            },
            {
                "Activity",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.Activity
            },
            {
                "ActivityCost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.ActivityCost
            },
            {
                "TConv1",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv1
            },
            {
                "TConv1Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv1Cost
            },
            {
                "TConv2",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv2
            },
            {
                "TConv2Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv2Cost
            },
            {
                "TConv3",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv3
            },
            {
                "TConv3Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.TConv3Cost
            },
            {
                "ocpcConversionsDetail19Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail19Cost
            },
            {
                "ocpcConversionsDetail17Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail17Cost
            },
            {
                "ocpcConversionsDetail3Cost",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail3Cost
            },
            {
                "ocpcConversionsDetail1",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail1
            },
            {
                "ocpcConversionsDetail19",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail19
            },
            {
                "ocpcConversionsDetail17",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail17
            },
            {
                "ocpcConversionsDetail18",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail18
            },
            {
                "ocpcConversionsDetail43",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail43
            },
            {
                "ocpcConversionsDetail51",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail51
            },
            {
                "ocpcConversionsDetail5",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail5
            },
            {
                "ocpcConversionsDetail16",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail16
            },
            {
                "ocpcConversionsDetail3",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail3
            },
            {
                "ocpcConversionsDetail2",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail2
            },
            {
                "ocpcConversionsDetail30",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail30
            },
            {
                "ocpcConversionsDetail35",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail35
            },
            {
                "ocpcConversionsDetail32",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail32
            },
            {
                "ocpcConversionsDetail7",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail7
            },
            {
                "ocpcConversionsDetail10",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail10
            },
            {
                "ocpcConversionsDetail20",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail20
            },
            {
                "ocpcConversionsDetail6",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail6
            },
            {
                "ocpcConversionsDetail50",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail50
            },
            {
                "ocpcConversionsDetail41",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail41
            },
            {
                "ocpcConversionsDetail42",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail42
            },
            {
                "ocpcConversionsDetail8",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail8
            },
            {
                "ocpcConversionsDetail31",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail31
            },
            {
                "ocpcConversionsDetail33",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail33
            },
            {
                "ocpcConversionsDetail12",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail12
            },
            {
                "ocpcConversionsDetail34",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail34
            },
            {
                "ocpcConversionsDetail36",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail36
            },
            {
                "ocpcConversionsDetail40",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail40
            },
            {
                "ocpcConversionsDetail15",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail15
            },
            {
                "ocpcConversionsDetail9",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail9
            },
            {
                "ocpcConversionsDetail14",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail14
            },
            {
                "ocpcConversionsDetail27",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail27
            },
            {
                "ocpcLandingPageConversionsDetail99",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcLandingPageConversionsDetail99
            },
            {
                "ocpcConversionsDetail4",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail4
            },
            {
                "ocpcConversionsDetail25",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail25
            },
            {
                "ocpcConversionsDetail26",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail26
            },
            {
                "ocpcConversionsDetail52",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail52
            },
            {
                "ocpcConversionsDetail28",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail28
            },
            {
                "ocpcConversionsDetail49",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail49
            },
            {
                "ocpcAppConversionsDetail99",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcAppConversionsDetail99
            },
            {
                "ocpcConversionsDetail57",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail57
            },
            {
                "ocpcConversionsDetail61",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail61
            },
            {
                "ocpcConversionsDetail67",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail67
            },
            {
                "ocpcConversionsDetail68",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail68
            },
            {
                "ocpcConversionsDetail78",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail78
            },
            {
                "ocpcConversionsDetail46",
                Prilarix.Data.V3.Sem.PlanReportConvertStatis.OcpcConversionsDetail46
            }
        };
    
        /// <summary>
        /// The local plan whose Repeat is the given name tag (BTag.GetRepeat of the plan name), or
        /// null. PlanId, LocalStatus and Tag are always read, then the given columns.
        /// </summary>
        public static DataReaderItem? GetPlanByName(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns)
        {
            // A fresh list is built on each call, so neither the caller's list nor the shared
            // column sets are modified here. The three fixed columns always come first, so they
            // hold the same place in every result. For example, aColumns = [PlanName, Budget]
            // selects PlanId, LocalStatus, Tag, PlanName and Budget, in that order.
            var columns = new List<SqlColumn> { Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, Prilarix.Data.V3.Sem.PlanEditor.Tag };
            // A null aColumns, which IsExist passes, leaves only the three fixed columns, and an
            // empty list has the same effect. Columns that repeat the fixed three are not filtered
            // out.
            if (aColumns != null)
            {
                // AddRange appends the caller's columns in their own order after the fixed three.
                // With aColumns = mCopyColumn the select list has 15 entries: PlanId, LocalStatus
                // and Tag, then PlanId again, PlanName, Budget and the remaining nine copy
                // columns.
                columns.AddRange(aColumns);
            }
            // Select builds the PlanEditor query with these columns in list order; the array
            // passed is taken from the list as it stands at this point.
            var command = Prilarix.Data.V3.Sem.PlanEditor.Select(columns.ToArray());
            // Equality on Repeat, the numeric tag the summary describes, is the only filter. No
            // condition on LocalStatus, Tag or anything else narrows the match, so a row in any
            // state is a candidate.
            command.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.Repeat == aRepeat;
            // The query runs against the database that aIndex selects, so the same Repeat value
            // can match in one index and not in another.
            var reader = command.ExecuteDataReader(aIndex);
            // A null reader ends the lookup with null, which is the same result as a query that
            // matches nothing. Callers cannot tell those two cases apart from the return value.
            if (reader == null)
            {
                // The caller gets null here rather than an exception, so any failure is reported
                // only as "no plan".
                return null;
            }
            // Only the first item is ever used. The command sets no ordering, so if several rows
            // share one Repeat value, the row returned is whichever the reader yields first.
            foreach (var item in reader.Read())
            {
                // Returning from inside the foreach stops the enumeration after one item, and any
                // further rows are never read.
                return item;
            }
            // Reached only when the reader yields no rows at all, meaning no PlanEditor row in
            // this index has the given Repeat value.
            return null;
        }

        // The same lookup under the names the imports and BBatchWorkData call it by.
        public static DataReaderItem? GetPlanExist(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Forwards all three arguments to GetPlanByName unchanged and returns the same row or
        /// null, with the same column order and the same null rules.
        /// </summary>
        public static DataReaderItem? SelectSingePlanByTag(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Identical forwarding. A caller that needs columns beyond PlanId, LocalStatus and Tag
        /// must list them in aColumns, because nothing else is read.
        /// </summary>
        public static DataReaderItem? GetDataByName(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Passes null for the columns, so the returned row holds only PlanId, LocalStatus and Tag.
        /// Used as an existence test, a non-null result means a plan with this Repeat exists in the
        /// index, and LocalStatus or Tag can then be read from it without a second query.
        /// </summary>
        public static DataReaderItem? IsExist(DBIndex aIndex, long aRepeat) => GetPlanByName(aIndex, aRepeat, null);
        /// <summary>
        /// Same lookup with the caller's columns appended after the fixed three. A duplicate Repeat
        /// value still yields just one row.
        /// </summary>
        public static DataReaderItem? GetImportPlan(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Despite the name, this returns the row itself or null rather than a bool, so callers
        /// must compare the result with null.
        /// </summary>
        public static DataReaderItem? ExistName(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Identical forwarding. Passing mAllSource here reads 24 entries, because PlanId,
        /// LocalStatus and Tag appear both among the fixed three and in that set.
        /// </summary>
        public static DataReaderItem? CsvImportExist(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
        /// <summary>
        /// Adds no filter of its own. A row counts as found only because it sits in PlanEditor with
        /// a matching Repeat, whatever its LocalStatus.
        /// </summary>
        public static DataReaderItem? SelectLocalPlan(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetPlanByName(aIndex, aRepeat, aColumns);
}
}
