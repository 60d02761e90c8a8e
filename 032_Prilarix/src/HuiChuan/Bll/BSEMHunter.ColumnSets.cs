/*
 * Defines, as shared static data, the SqlColumn sets and the label-to-column maps for BSEMHunter:
 * columns of idea rows, of the SEMSeniorHunterEditor and SEMSeniorHunter tables, and of idea
 * report metrics. Each member is a static field filled once by a collection initializer when the
 * class's static fields are initialized, and no code here runs per call. The List fields are
 * ordered sequences. DisplayColumn and ExportColumn key columns by text that
 * StringResources.StringLookup.GetMessage returns for numeric ids. The sets are written out in
 * full rather than built from one another, so editing one set never changes another.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMHunter
    {
        /// <summary>
        /// Mixes IdeaList columns (IdeaId, Title, TemplateId) with the editor-table columns, so
        /// both IdeaList.IdeaId and SEMSeniorHunterEditor.IdeaId are read. The field is a single
        /// public, non-readonly static instance, so any caller that adds, removes or reorders
        /// entries changes the set for every later user in the process. The same holds for every
        /// other list and dictionary in this file.
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>()
        {
            IdeaList.IdeaId,
            SEMSeniorHunterEditor.IdeaId,
            IdeaList.Title,
            SEMSeniorHunterEditor.State,
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.H11,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            SEMSeniorHunterEditor.Pause,
            SEMSeniorHunterEditor.ShowMode,
            SEMSeniorHunterEditor.UpdateTime,
            SEMSeniorHunterEditor.RepeatTag,
            SEMSeniorHunterEditor.ImageLibRelations,
            SEMSeniorHunterEditor.AppLibRelations,
            SEMSeniorHunterEditor.PhoneLibRelation,
            SEMSeniorHunterEditor.NegativeReason,
            SEMSeniorHunterEditor.EditorTag,
            SEMSeniorHunterEditor.LocalStatus,
            SEMSeniorHunterEditor.Repeat,
            SEMSeniorHunterEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Consists of IdeaList.GroupId and IdeaList.PlanId followed by the same entries, in the
        /// same order, as BaseColumns. Because it is a separate literal, a column added to
        /// BaseColumns must also be added here by hand, or the two sets will differ by more than
        /// the group and plan ids. Code that relies on those two columns sitting at positions 0 and
        /// 1 would break if anything were inserted ahead of them.
        /// </summary>
        public static List<SqlColumn> ExtraColumns = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId,

            IdeaList.IdeaId,
            SEMSeniorHunterEditor.IdeaId,
            IdeaList.Title,
            SEMSeniorHunterEditor.State,
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.H11,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            SEMSeniorHunterEditor.Pause,
            SEMSeniorHunterEditor.ShowMode,
            SEMSeniorHunterEditor.UpdateTime,
            SEMSeniorHunterEditor.RepeatTag,
            SEMSeniorHunterEditor.ImageLibRelations,
            SEMSeniorHunterEditor.AppLibRelations,
            SEMSeniorHunterEditor.PhoneLibRelation,
            SEMSeniorHunterEditor.NegativeReason,
            SEMSeniorHunterEditor.EditorTag,
            SEMSeniorHunterEditor.LocalStatus,
            SEMSeniorHunterEditor.Repeat,
            SEMSeniorHunterEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Reads from SEMSeniorHunter rather than SEMSeniorHunterEditor. IdeaList.TemplateId is its
        /// only IdeaList column. It has 13 entries and lacks the library relation columns,
        /// EditorTag, LocalStatus and Repeat that BaseColumns carries. Any row read with this set
        /// therefore has no values for those fields.
        /// </summary>
        public static List<SqlColumn> LeftJoinIdeaColumns = new List<SqlColumn>()
        {
            SEMSeniorHunter.IdeaId,
            SEMSeniorHunter.Title,
            SEMSeniorHunter.H11,
            SEMSeniorHunter.DescText,
            SEMSeniorHunter.ShowUrl,
            SEMSeniorHunter.TargetUrl,
            SEMSeniorHunter.Pause,
            SEMSeniorHunter.ShowMode,
            SEMSeniorHunter.State,
            SEMSeniorHunter.UpdateTime,
            SEMSeniorHunter.RepeatTag,
            SEMSeniorHunter.NegativeReason,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Holds exactly the two columns that ExtraColumns places ahead of the BaseColumns entries,
        /// GroupId then PlanId. Keep it in step with the head of ExtraColumns if either list
        /// changes, since the two are separate literals.
        /// </summary>
        public static List<SqlColumn> CutExtraColumns = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId,
        };
        /// <summary>
        /// Compared with BaseColumns, it starts with IdeaList.Title and adds GroupList.GroupId and
        /// GroupEditor.GroupName. It drops SEMSeniorHunterEditor.IdeaId and EditorTag, so only
        /// IdeaList.IdeaId identifies the idea. The remaining editor columns keep the BaseColumns
        /// order, from State through TemplateId.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            IdeaList.Title,
            GroupList.GroupId,
            GroupEditor.GroupName,
            IdeaList.IdeaId,
            SEMSeniorHunterEditor.State,
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.H11,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            SEMSeniorHunterEditor.Pause,
            SEMSeniorHunterEditor.ShowMode,
            SEMSeniorHunterEditor.UpdateTime,
            SEMSeniorHunterEditor.RepeatTag,
            SEMSeniorHunterEditor.ImageLibRelations,
            SEMSeniorHunterEditor.AppLibRelations,
            SEMSeniorHunterEditor.PhoneLibRelation,
            SEMSeniorHunterEditor.NegativeReason,
            SEMSeniorHunterEditor.LocalStatus,
            SEMSeniorHunterEditor.Repeat,
            SEMSeniorHunterEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// A shorter set of 13 columns. It takes Title, PlanId, GroupId and TemplateId from
        /// IdeaList and the idea id from SEMSeniorHunterEditor, plus the editor's EditorTag,
        /// LocalStatus, RepeatTag, Title, DescText, H11, ShowUrl and TargetUrl. State, Pause,
        /// ShowMode, UpdateTime, the relation columns and NegativeReason are not included.
        /// </summary>
        public static List<SqlColumn> BaseColumns2 = new List<SqlColumn>()
        {
            IdeaList.Title,
            SEMSeniorHunterEditor.EditorTag,
            SEMSeniorHunterEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            SEMSeniorHunterEditor.LocalStatus,
            SEMSeniorHunterEditor.RepeatTag,
            SEMSeniorHunterEditor.Title,
            SEMSeniorHunterEditor.DescText,
            SEMSeniorHunterEditor.H11,
            SEMSeniorHunterEditor.ShowUrl,
            SEMSeniorHunterEditor.TargetUrl,
            IdeaList.TemplateId
        };
        /// <summary>
        /// This and the five fields below keep one GetMessage result each. The lookup happens once,
        /// while the static fields are initialized, so the stored text stays as returned then.
        /// These fields never repeat the lookup afterwards. They are private to BSEMHunter, so only
        /// code in this class's parts can read them.
        /// </summary>
        static string AddProgressMessage = StringResources.StringLookup.GetMessage(134346);
        static string CopyProgressMessage = StringResources.StringLookup.GetMessage(183204);
        static string ReportTitle = StringResources.StringLookup.GetMessage(183036);
        static string AddTaskTitle = StringResources.StringLookup.GetMessage(183240);
        static string ReportStatisName = StringResources.StringLookup.GetMessage(183126);
        static string CopyTaskTitle = StringResources.StringLookup.GetMessage(183278);
        /// <summary>
        /// Maps display text to the column it stands for. Entity columns come first (account,
        /// group, plan and SEMSeniorHunterEditor fields), then IdeaReportStatis metrics. The
        /// dictionary is filled through Add, so if two ids yield equal text, or a lookup yields
        /// null, Add throws during static initialization. The whole type then fails to initialize
        /// with a TypeInitializationException. Many ids here are also used in ExportColumn but map
        /// to other tables: for example, 113800 gives PlanList.PlanId here and Plan.PlanId there.
        /// The same label can therefore resolve to different columns depending on the map
        /// consulted.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(120696), Prilarix.Data.V3.HuiChuan.GroupList.GroupId },
            { StringResources.StringLookup.GetMessage(3866), Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName },
            { StringResources.StringLookup.GetMessage(113800), PlanList.PlanId },
            { StringResources.StringLookup.GetMessage(4594), PlanEditor.PlanName },
            { StringResources.StringLookup.GetMessage(134504), SEMSeniorHunterEditor.RepeatTag },
            { StringResources.StringLookup.GetMessage(26284), SEMSeniorHunterEditor.LocalStatus },
            { StringResources.StringLookup.GetMessage(25712), SEMSeniorHunterEditor.EditorTag },
            { StringResources.StringLookup.GetMessage(25758), SEMSeniorHunterEditor.State },
            { StringResources.StringLookup.GetMessage(25744), SEMSeniorHunterEditor.Pause },
            { StringResources.StringLookup.GetMessage(134526), SEMSeniorHunterEditor.AppLibRelations },
            { StringResources.StringLookup.GetMessage(26268), SEMSeniorHunterEditor.IdeaId },
            { StringResources.StringLookup.GetMessage(134560), SEMSeniorHunterEditor.UpdateTime },
            { StringResources.StringLookup.GetMessage(134584), SEMSeniorHunterEditor.ImageLibRelations },
            { StringResources.StringLookup.GetMessage(7298), SEMSeniorHunterEditor.PhoneLibRelation },
            { StringResources.StringLookup.GetMessage(134622), SEMSeniorHunterEditor.NegativeReason },
            { StringResources.StringLookup.GetMessage(25922), SEMSeniorHunterEditor.ShowMode },
            { StringResources.StringLookup.GetMessage(4434), SEMSeniorHunterEditor.Title },
            { StringResources.StringLookup.GetMessage(4486), SEMSeniorHunterEditor.DescText },
            { StringResources.StringLookup.GetMessage(3716), SEMSeniorHunterEditor.TargetUrl },
            { StringResources.StringLookup.GetMessage(4506), SEMSeniorHunterEditor.ShowUrl },
            { StringResources.StringLookup.GetMessage(8518), SEMSeniorHunterEditor.H11 },
            { StringResources.StringLookup.GetMessage(114314), IdeaReportStatis.Display },
            { StringResources.StringLookup.GetMessage(114332), IdeaReportStatis.Click } ,
            { StringResources.StringLookup.GetMessage(114346), IdeaReportStatis.Cost },
            { StringResources.StringLookup.GetMessage(115894), IdeaReportStatis.CTR },
            { StringResources.StringLookup.GetMessage(115904), IdeaReportStatis.CPC },
            { StringResources.StringLookup.GetMessage(115914), IdeaReportStatis.CPM },
            { StringResources.StringLookup.GetMessage(114358), IdeaReportStatis.DeepBindingConversion },
            { StringResources.StringLookup.GetMessage(114404), IdeaReportStatis.BindingConversion },
            { StringResources.StringLookup.GetMessage(114442), IdeaReportStatis.DownloadCreate_conversion },
            { StringResources.StringLookup.GetMessage(114496), IdeaReportStatis.Downloaded_conversion },
            { StringResources.StringLookup.GetMessage(114542), IdeaReportStatis.Activate_conversion },
            { StringResources.StringLookup.GetMessage(114584), IdeaReportStatis.CompleteRegistrationApi_conversion },
            { StringResources.StringLookup.GetMessage(114656), IdeaReportStatis.AddToCartApi_conversion },
            { StringResources.StringLookup.GetMessage(114706), IdeaReportStatis.PurchaseApi_conversion },
            { StringResources.StringLookup.GetMessage(114754), IdeaReportStatis.Retained_conversion },
            { StringResources.StringLookup.GetMessage(114796), IdeaReportStatis.ViewContent_conversion },
            { StringResources.StringLookup.GetMessage(114844), IdeaReportStatis.Search_conversion },
            { StringResources.StringLookup.GetMessage(114882), IdeaReportStatis.FormSubmit_conversion },
            { StringResources.StringLookup.GetMessage(114928), IdeaReportStatis.Phone_conversion },
            { StringResources.StringLookup.GetMessage(114964), IdeaReportStatis.Download_conversion },
            { StringResources.StringLookup.GetMessage(115006), IdeaReportStatis.AddToCart_conversion },
            { StringResources.StringLookup.GetMessage(115050), IdeaReportStatis.AddToWishlist_conversion },
            { StringResources.StringLookup.GetMessage(115102), IdeaReportStatis.InitiateCheckout_conversion },
            { StringResources.StringLookup.GetMessage(115160), IdeaReportStatis.Purchase_conversion },
            { StringResources.StringLookup.GetMessage(115202), IdeaReportStatis.CompleteRegistration_conversion },
            { StringResources.StringLookup.GetMessage(115268), IdeaReportStatis.Consult_conversion },
            { StringResources.StringLookup.GetMessage(115308), IdeaReportStatis.Other_conversion },
            { StringResources.StringLookup.GetMessage(115344), IdeaReportStatis.Scheme_schemeNum },
            { StringResources.StringLookup.GetMessage(115380), IdeaReportStatis.AttachCreative_phoneClick },
            { StringResources.StringLookup.GetMessage(115434), IdeaReportStatis.AttachCreative_formSubmit },
            { StringResources.StringLookup.GetMessage(113846), IdeaReportStatis.SevenDayConsume },
            { StringResources.StringLookup.GetMessage(113880), IdeaReportStatis.SevenDayConversion },
            { StringResources.StringLookup.GetMessage(115488), IdeaReportStatis.SevenDayCostState },
            { StringResources.StringLookup.GetMessage(115526), IdeaReportStatis.SevenDayDeepConversion },
            { StringResources.StringLookup.GetMessage(115574), IdeaReportStatis.DayCostState },
            { StringResources.StringLookup.GetMessage(113998), IdeaReportStatis.AcceptAmount },
            { StringResources.StringLookup.GetMessage(114026), IdeaReportStatis.PaidState },
            { StringResources.StringLookup.GetMessage(114048), IdeaReportStatis.Amount },
            { StringResources.StringLookup.GetMessage(115602), IdeaReportStatis.Video_playNum },
            { StringResources.StringLookup.GetMessage(115632), IdeaReportStatis.Video_effectPlayNum },
            { StringResources.StringLookup.GetMessage(115674), IdeaReportStatis.Video_p25PlayNum },
            { StringResources.StringLookup.GetMessage(115710), IdeaReportStatis.Video_p50PlayNum },
            { StringResources.StringLookup.GetMessage(115746), IdeaReportStatis.Video_p75PlayNum },
            { StringResources.StringLookup.GetMessage(115782), IdeaReportStatis.Video_p90PlayNum },
            { StringResources.StringLookup.GetMessage(115818), IdeaReportStatis.Video_p100PlayNum },
            { StringResources.StringLookup.GetMessage(115856), IdeaReportStatis.Video_viewTimeCvr },
            { StringResources.StringLookup.GetMessage(115924), IdeaReportStatis.BindingCvr },
            { StringResources.StringLookup.GetMessage(115948), IdeaReportStatis.BindingCpa },
            { StringResources.StringLookup.GetMessage(115972), IdeaReportStatis.DeepBindingCvr },
            { StringResources.StringLookup.GetMessage(116004), IdeaReportStatis.DeepBindingCpa },
            { StringResources.StringLookup.GetMessage(116036), IdeaReportStatis.DownloadCreate_cvr },
            { StringResources.StringLookup.GetMessage(116076), IdeaReportStatis.DownloadCreate_cpa },
            { StringResources.StringLookup.GetMessage(116116), IdeaReportStatis.Downloaded_cvr },
            { StringResources.StringLookup.GetMessage(116148), IdeaReportStatis.Downloaded_cpa },
            { StringResources.StringLookup.GetMessage(116180), IdeaReportStatis.Activate_cvr },
            { StringResources.StringLookup.GetMessage(116208), IdeaReportStatis.Activate_cpa },
            { StringResources.StringLookup.GetMessage(116236), IdeaReportStatis.CompleteRegistrationApi_cvr },
            { StringResources.StringLookup.GetMessage(116294), IdeaReportStatis.CompleteRegistrationApi_cpa },
            { StringResources.StringLookup.GetMessage(116352), IdeaReportStatis.AddToCartApi_cvr },
            { StringResources.StringLookup.GetMessage(116388), IdeaReportStatis.AddToCartApi_cpa },
            { StringResources.StringLookup.GetMessage(116424), IdeaReportStatis.PurchaseApi_cvr },
            { StringResources.StringLookup.GetMessage(116458), IdeaReportStatis.PurchaseApi_cpa },
            { StringResources.StringLookup.GetMessage(116492), IdeaReportStatis.Retained_cvr },
            { StringResources.StringLookup.GetMessage(116520), IdeaReportStatis.Retained_cpa },
            { StringResources.StringLookup.GetMessage(116548), IdeaReportStatis.ViewContent_cvr },
            { StringResources.StringLookup.GetMessage(116582), IdeaReportStatis.ViewContent_cpa },
            { StringResources.StringLookup.GetMessage(116616), IdeaReportStatis.Search_cvr },
            { StringResources.StringLookup.GetMessage(116640), IdeaReportStatis.Search_cpa },
            { StringResources.StringLookup.GetMessage(116664), IdeaReportStatis.FormSubmit_cvr },
            { StringResources.StringLookup.GetMessage(116696), IdeaReportStatis.FormSubmit_cpa },
            { StringResources.StringLookup.GetMessage(116728), IdeaReportStatis.Phone_cvr },
            { StringResources.StringLookup.GetMessage(116750), IdeaReportStatis.Phone_cpa },
            { StringResources.StringLookup.GetMessage(116772), IdeaReportStatis.Download_cvr },
            { StringResources.StringLookup.GetMessage(116800), IdeaReportStatis.Download_cpa },
            { StringResources.StringLookup.GetMessage(116828), IdeaReportStatis.AddToCart_cvr },
            { StringResources.StringLookup.GetMessage(116858), IdeaReportStatis.AddToCart_cpa },
            { StringResources.StringLookup.GetMessage(116888), IdeaReportStatis.AddToWishlist_cvr },
            { StringResources.StringLookup.GetMessage(116926), IdeaReportStatis.AddToWishlist_cpa },
            { StringResources.StringLookup.GetMessage(116964), IdeaReportStatis.InitiateCheckout_cvr },
            { StringResources.StringLookup.GetMessage(117008), IdeaReportStatis.InitiateCheckout_cpa },
            { StringResources.StringLookup.GetMessage(117052), IdeaReportStatis.Purchase_cvr },
            { StringResources.StringLookup.GetMessage(117080), IdeaReportStatis.Purchase_cpa },
            { StringResources.StringLookup.GetMessage(117108), IdeaReportStatis.CompleteRegistration_cvr },
            { StringResources.StringLookup.GetMessage(117160), IdeaReportStatis.CompleteRegistration_cpa },
            { StringResources.StringLookup.GetMessage(117212), IdeaReportStatis.Consult_cvr },
            { StringResources.StringLookup.GetMessage(117238), IdeaReportStatis.Consult_cpa },
            { StringResources.StringLookup.GetMessage(117264), IdeaReportStatis.Other_cvr },
            { StringResources.StringLookup.GetMessage(117286), IdeaReportStatis.Other_cpa },
            { StringResources.StringLookup.GetMessage(117308), IdeaReportStatis.Scheme_cvr },
            { StringResources.StringLookup.GetMessage(117332), IdeaReportStatis.Scheme_cpa },
            { StringResources.StringLookup.GetMessage(117356), IdeaReportStatis.SevenDayCvr },
            { StringResources.StringLookup.GetMessage(117382), IdeaReportStatis.SevenDayCpa },
            { StringResources.StringLookup.GetMessage(117408), IdeaReportStatis.SevenDayDeepCvr },
            { StringResources.StringLookup.GetMessage(117442), IdeaReportStatis.SevenDayDeepCpa },
            { StringResources.StringLookup.GetMessage(117476), IdeaReportStatis.Video_effectPlayCvr },
            { StringResources.StringLookup.GetMessage(117518), IdeaReportStatis.Video_effectPlayCpa },
            { StringResources.StringLookup.GetMessage(117560), IdeaReportStatis.Video_finishPlayCvr },
            { StringResources.StringLookup.GetMessage(117602), IdeaReportStatis.Video_finishPlayCpa },
            { StringResources.StringLookup.GetMessage(117644), IdeaReportStatis.AttachCreative_phoneCtr },
            { StringResources.StringLookup.GetMessage(117694), IdeaReportStatis.AttachCreative_formCtr }
        };
        /// <summary>
        /// Lists report detail columns. IdeaReport.Day comes first, then the account, group and
        /// plan ids and names from the list tables, IdeaList.IdeaId and Title, and then the
        /// metrics. All metric columns here come from IdeaReport, while DisplayColumn uses
        /// IdeaReportStatis. This list also carries PaidRate and PaidReason, which DisplayColumn
        /// has no entry for, so these two can't be reached by label through DisplayColumn. The
        /// metric order differs from DisplayColumn too: CTR, CPC and CPM follow the video columns,
        /// and BindingConversion precedes DeepBindingConversion.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            Prilarix.Data.V3.HuiChuan.IdeaReport.Day,
            Prilarix.Data.V3.HuiChuan.Account.AccountId,
            Prilarix.Data.V3.HuiChuan.Account.AccountName,
            Prilarix.Data.V3.HuiChuan.GroupList.GroupId,
            Prilarix.Data.V3.HuiChuan.GroupList.GroupName,
            Prilarix.Data.V3.HuiChuan.PlanList.PlanId,
            Prilarix.Data.V3.HuiChuan.PlanList.PlanName,
            IdeaList.IdeaId,
            IdeaList.Title,
            IdeaReport.Display,
            IdeaReport.Click,
            IdeaReport.Cost,
            IdeaReport.BindingConversion,
            IdeaReport.DeepBindingConversion,
            IdeaReport.DownloadCreate_conversion,
            IdeaReport.Downloaded_conversion,
            IdeaReport.Activate_conversion,
            IdeaReport.CompleteRegistrationApi_conversion,
            IdeaReport.AddToCartApi_conversion,
            IdeaReport.PurchaseApi_conversion,
            IdeaReport.Retained_conversion,
            IdeaReport.ViewContent_conversion,
            IdeaReport.Search_conversion,
            IdeaReport.FormSubmit_conversion,
            IdeaReport.Phone_conversion,
            IdeaReport.Download_conversion,
            IdeaReport.AddToCart_conversion,
            IdeaReport.AddToWishlist_conversion,
            IdeaReport.InitiateCheckout_conversion,
            IdeaReport.Purchase_conversion,
            IdeaReport.CompleteRegistration_conversion,
            IdeaReport.Consult_conversion,
            IdeaReport.Other_conversion,
            IdeaReport.Scheme_schemeNum,
            IdeaReport.AttachCreative_phoneClick,
            IdeaReport.AttachCreative_formSubmit,
            IdeaReport.SevenDayConsume,
            IdeaReport.SevenDayConversion,
            IdeaReport.SevenDayCostState,
            IdeaReport.SevenDayDeepConversion,
            IdeaReport.DayCostState,
            IdeaReport.AcceptAmount,
            IdeaReport.PaidState,
            IdeaReport.Amount,
            IdeaReport.PaidRate,
            IdeaReport.PaidReason,
            IdeaReport.Video_playNum,
            IdeaReport.Video_effectPlayNum,
            IdeaReport.Video_p25PlayNum,
            IdeaReport.Video_p50PlayNum,
            IdeaReport.Video_p75PlayNum,
            IdeaReport.Video_p90PlayNum,
            IdeaReport.Video_p100PlayNum,
            IdeaReport.Video_viewTimeCvr,
            IdeaReport.CTR,
            IdeaReport.CPC,
            IdeaReport.CPM,
            IdeaReport.BindingCvr,
            IdeaReport.BindingCpa,
            IdeaReport.DeepBindingCvr,
            IdeaReport.DeepBindingCpa,
            IdeaReport.DownloadCreate_cvr,
            IdeaReport.DownloadCreate_cpa,
            IdeaReport.Downloaded_cvr,
            IdeaReport.Downloaded_cpa,
            IdeaReport.Activate_cvr,
            IdeaReport.Activate_cpa,
            IdeaReport.CompleteRegistrationApi_cvr,
            IdeaReport.CompleteRegistrationApi_cpa,
            IdeaReport.AddToCartApi_cvr,
            IdeaReport.AddToCartApi_cpa,
            IdeaReport.PurchaseApi_cvr,
            IdeaReport.PurchaseApi_cpa,
            IdeaReport.Retained_cvr,
            IdeaReport.Retained_cpa,
            IdeaReport.ViewContent_cvr,
            IdeaReport.ViewContent_cpa,
            IdeaReport.Search_cvr,
            IdeaReport.Search_cpa,
            IdeaReport.FormSubmit_cvr,
            IdeaReport.FormSubmit_cpa,
            IdeaReport.Phone_cvr,
            IdeaReport.Phone_cpa,
            IdeaReport.Download_cvr,
            IdeaReport.Download_cpa,
            IdeaReport.AddToCart_cvr,
            IdeaReport.AddToCart_cpa,
            IdeaReport.AddToWishlist_cvr,
            IdeaReport.AddToWishlist_cpa,
            IdeaReport.InitiateCheckout_cvr,
            IdeaReport.InitiateCheckout_cpa,
            IdeaReport.Purchase_cvr,
            IdeaReport.Purchase_cpa,
            IdeaReport.CompleteRegistration_cvr,
            IdeaReport.CompleteRegistration_cpa,
            IdeaReport.Consult_cvr,
            IdeaReport.Consult_cpa,
            IdeaReport.Other_cvr,
            IdeaReport.Other_cpa,
            IdeaReport.Scheme_cvr,
            IdeaReport.Scheme_cpa,
            IdeaReport.SevenDayCvr,
            IdeaReport.SevenDayCpa,
            IdeaReport.SevenDayDeepCvr,
            IdeaReport.SevenDayDeepCpa,
            IdeaReport.Video_effectPlayCvr,
            IdeaReport.Video_effectPlayCpa,
            IdeaReport.Video_finishPlayCvr,
            IdeaReport.Video_finishPlayCpa,
            IdeaReport.AttachCreative_phoneCtr,
            IdeaReport.AttachCreative_formCtr
        };
        /// <summary>
        /// Maps text to export columns and has no report metrics. It starts with Account.PlatId,
        /// which DisplayColumn lacks. It pairs Plan.PlanId with PlanList.PlanName and Group.GroupId
        /// with GroupList.GroupName, so ids and names come from different tables. The idea fields
        /// are read from SEMSeniorHunter, not the editor table. As with DisplayColumn, duplicate or
        /// null text from GetMessage makes Add throw while the type initializes.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { StringResources.StringLookup.GetMessage(134654), Account.PlatId },
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(113800), Plan.PlanId },
            { StringResources.StringLookup.GetMessage(4594), PlanList.PlanName },
            { StringResources.StringLookup.GetMessage(120696), Group.GroupId },
            { StringResources.StringLookup.GetMessage(3866), GroupList.GroupName },
            { StringResources.StringLookup.GetMessage(25744), SEMSeniorHunter.Pause },
            { StringResources.StringLookup.GetMessage(25758), SEMSeniorHunter.State },
            { StringResources.StringLookup.GetMessage(26268), SEMSeniorHunter.IdeaId },
            { StringResources.StringLookup.GetMessage(4434), SEMSeniorHunter.Title },
            { StringResources.StringLookup.GetMessage(4486), SEMSeniorHunter.DescText },
            { StringResources.StringLookup.GetMessage(4506), SEMSeniorHunter.ShowUrl },
            { StringResources.StringLookup.GetMessage(3716), SEMSeniorHunter.TargetUrl },
            { StringResources.StringLookup.GetMessage(8518), SEMSeniorHunter.H11 },
        };

    }
}
