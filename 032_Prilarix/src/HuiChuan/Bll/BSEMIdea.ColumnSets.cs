/*
 * Defines the fixed column sets and string settings that the creative module's queries, filters,
 * reports and exports are built from, all as static state shared by every caller and created once
 * when the class is first touched. The lists keep the column order written here and pull columns
 * from the editor, list, plan, group, account, report and statistics tables. The two dictionaries
 * translate request-side field names into columns. Their keys are matched case-sensitively by the
 * default string comparer, so "accountid" must be sent lowercase while "Click" or "CTR" keep their
 * capitals. A duplicate key added to either dictionary makes its initializer throw, which fails
 * type initialization and leaves the whole class unusable. The same key can point at different
 * tables: "title" and "planid" resolve to editor or list columns in DisplayColumn but to list or
 * base-table columns in ExportColumn.
 */
using System.Text.RegularExpressions;
namespace Prilarix.HuiChuan.Bll
{
	using System.Collections.Generic;
	using Prilarix.Data.V3;
	using static Prilarix.Data.V3.HuiChuan;
	using Prilarix.Common;

    /// <summary>
    /// 创意模块
    /// </summary>
    public partial class BSEMIdea
    {
        /// <summary>
        /// 创意列表字段
        /// </summary>
        public static List<SqlColumn> mAllColumn = new List<SqlColumn>()
        {
            SEMIdeaEditor.IdeaId,
            SEMIdeaEditor.EditorTag,
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.ShowMode,
            SEMIdeaEditor.Targeturl,
            SEMIdeaEditor.Pause,
            SEMIdeaEditor.RepeatTag,
            SEMIdeaEditor.LocalStatus,
            SEMIdeaEditor.Repeat,
            SEMIdeaEditor.ClickMonitorUrl,
            SEMIdeaEditor.Style
        };
        /// <summary>
        /// 创意报表字段
        /// </summary>
        static List<SqlColumn> EditorColumns = new List<SqlColumn>()
        {
            IdeaList.Title,
            SEMIdea.ClickMonitorUrl,
            SEMIdea.Desctext,
            SEMIdea.IdeaId,
            SEMIdea.Targeturl,
            SEMIdea.Showurl,
            SEMIdea.Style,
            SEMIdea.RefuseReason,
            SEMIdea.ShowMode,
            SEMIdea.Pause,
        };

        /// <summary>
        /// Carries only the two parent identifiers, GroupId and PlanId, both from IdeaList. Neither
        /// mAllColumn nor EditorColumns selects them, so any caller that needs a creative tied to
        /// its group and plan must add these alongside. TagColumns already includes both of them.
        /// mCopyColumn takes GroupId from PlanList and PlanName from PlanEditor instead. It also
        /// uses IdeaList.IdeaId in place of the editor's IdeaId, so the plan and group columns in
        /// these sets are not interchangeable across tables.
        /// </summary>
        static List<SqlColumn> extraColumns = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId,
        };

        /// <summary>
        /// 复制创意列表字段
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            PlanList.GroupId,
            PlanEditor.PlanName,
            IdeaList.IdeaId,
            SEMIdeaEditor.Title,
            SEMIdeaEditor.EditorTag,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.ShowMode,
            SEMIdeaEditor.Targeturl,
            SEMIdeaEditor.Pause,
            SEMIdeaEditor.RepeatTag,
            SEMIdeaEditor.LocalStatus,
            SEMIdeaEditor.Style,
            SEMIdeaEditor.Repeat,
            SEMIdeaEditor.ClickMonitorUrl,
            SEMIdeaEditor.Desctext
        };

        /// <summary>
        /// 创意模块所有tag
        /// </summary>
        static List<SqlColumn> TagColumns = new List<SqlColumn>()
        {
            SEMIdeaEditor.EditorTag,
            SEMIdeaEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            SEMIdeaEditor.LocalStatus,
            SEMIdeaEditor.RepeatTag,
            SEMIdeaEditor.Title,
            SEMIdeaEditor.Desctext,
            SEMIdeaEditor.Showurl,
            SEMIdeaEditor.Targeturl,
        };

        /// <summary>
        /// Like the other string settings below, this field is static but neither const nor
        /// readonly. Any member of the partial class can reassign it at run time, and every later
        /// reader in the process then sees the new value rather than the text written here.
        /// </summary>
        static string ProgressLock = "NAME";

        /// <summary>
        /// Holds the literal key "ClickPrice" exactly as written. Anything that matches it against
        /// dictionary keys or column names compares case-sensitively unless a comparer says
        /// otherwise.
        /// </summary>
        static string ClickPriceKey = "ClickPrice";

        /// <summary>
        /// Holds the export header text "PV" exactly as written. It is shared by all exports in the
        /// process, since the field is static.
        /// </summary>
        static string ExportHeader = "PV";

        /// <summary>
        /// Holds the export separator text "CV" exactly as written. Like the header value above, it
        /// is a plain string with no escaping applied here.
        /// </summary>
        static string ExportSeparator = "CV";

        /// <summary>
        /// Holds a raw SQL join predicate that equates GroupId between the aliases TMP and
        /// IdeaEditor. Any query that inserts it must define both aliases under exactly these
        /// names, otherwise the database rejects the statement. The text is spliced in unchanged,
        /// so renaming either alias in a query means updating this string too.
        /// </summary>
        static string JoinCondition = "TMP.GroupId=IdeaEditor.GroupId";

        /// <summary>
        /// Holds the column name "Id" exactly as written. Because it is plain text rather than an
        /// SqlColumn, nothing ties it to a table, so it resolves against whatever tables the
        /// consuming query joins.
        /// </summary>
        static string CountLock = "Id";

        /// <summary>
        /// Holds the export template name as a fixed string. It is shared by every export in the
        /// process, and changing it affects all of them at once.
        /// </summary>
        static string ExportTemplate = "Creative_Returns_RatioBase";

        /// <summary>
        /// 获取筛选条件
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "repeatTag",SEMIdeaEditor.RepeatTag},
            { "localstatus" ,SEMIdeaEditor.LocalStatus },
            { "editorTag" , SEMIdeaEditor.EditorTag },

            { "accountid" , Account.AccountId },
			{ "accountname" , Account.AccountName },
			{ "groupid" , GroupList.GroupId },
			{ "groupname" , GroupEditor.GroupName },
			{ "planid" , PlanList.PlanId },
			{ "planname" , PlanEditor.PlanName },

            { "ideaid" , SEMIdeaEditor.IdeaId },
            { "style" , SEMIdeaEditor.Style    },
            { "state" , SEMIdeaEditor.State    },
            { "showMode" , SEMIdeaEditor.ShowMode },
            { "objectiveType" , GroupEditor.ObjectiveType },
            { "title" , SEMIdeaEditor.Title },
            { "desctext" , SEMIdeaEditor.Desctext    },
            { "targeturl"  , SEMIdeaEditor.Targeturl },
            { "showurl" , (SEMIdeaEditor.Showurl)    },
            { "pause" , SEMIdeaEditor.Pause },
            {"Display",IdeaReportConvertStatis.Display },
            { "Click",IdeaReportConvertStatis.Click},
			{ "Cost" , IdeaReportConvertStatis.Cost},
			{ "CTR",IdeaReportConvertStatis.CTR},
			{ "CPC",IdeaReportConvertStatis.CPC},
			{ "CPM",IdeaReportConvertStatis.CPM},
			{ "DeepBindingConversion",IdeaReportConvertStatis.DeepBindingConversion},
			{ "BindingConversion",IdeaReportConvertStatis.BindingConversion},
			{ "DownloadCreate_conversion",IdeaReportConvertStatis.DownloadCreate_conversion},
			{ "Downloaded_conversion",IdeaReportConvertStatis.Downloaded_conversion},
			{ "Activate_conversion",IdeaReportConvertStatis.Activate_conversion},
			{ "CompleteRegistrationApi_conversion",IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
			{ "AddToCartApi_conversion",IdeaReportConvertStatis.AddToCartApi_conversion},
			{ "PurchaseApi_conversion",IdeaReportConvertStatis.PurchaseApi_conversion},
			{ "Retained_conversion",IdeaReportConvertStatis.Retained_conversion},
			{ "ViewContent_conversion",IdeaReportConvertStatis.ViewContent_conversion},
			{ "Search_conversion",IdeaReportConvertStatis.Search_conversion},
			{ "FormSubmit_conversion",IdeaReportConvertStatis.FormSubmit_conversion},
			{ "Phone_conversion",IdeaReportConvertStatis.Phone_conversion},
			{ "Download_conversion",IdeaReportConvertStatis.Download_conversion},
			{ "AddToCart_conversion",IdeaReportConvertStatis.AddToCart_conversion},
			{ "AddToWishlist_conversion",IdeaReportConvertStatis.AddToWishlist_conversion},
			{ "InitiateCheckout_conversion",IdeaReportConvertStatis.InitiateCheckout_conversion},
			{ "Purchase_conversion",IdeaReportConvertStatis.Purchase_conversion},
			{ "CompleteRegistration_conversion",IdeaReportConvertStatis.CompleteRegistration_conversion},
			{ "Consult_conversion",IdeaReportConvertStatis.Consult_conversion},
			{ "Other_conversion",IdeaReportConvertStatis.Other_conversion},
			{ "Scheme_schemeNum",IdeaReportConvertStatis.Scheme_schemeNum},
			{ "AttachCreative_phoneClick",IdeaReportConvertStatis.AttachCreative_phoneClick},
			{ "AttachCreative_formSubmit",IdeaReportConvertStatis.AttachCreative_formSubmit},
			{ "SevenDayConsume",IdeaReportConvertStatis.SevenDayConsume},
			{ "SevenDayConversion",IdeaReportConvertStatis.SevenDayConversion},
			{ "SevenDayCostState",IdeaReportConvertStatis.SevenDayCostState},
			{ "SevenDayDeepConversion",IdeaReportConvertStatis.SevenDayDeepConversion},
			{ "DayCostState",IdeaReportConvertStatis.DayCostState},
			{ "AcceptAmount",IdeaReportConvertStatis.AcceptAmount},
			{ "PaidState",IdeaReportConvertStatis.PaidState},
			{ "Amount",IdeaReportConvertStatis.Amount},
			{ "Video_playNum",IdeaReportConvertStatis.Video_playNum},
			{ "Video_effectPlayNum",IdeaReportConvertStatis.Video_effectPlayNum},
			{ "Video_p25PlayNum",IdeaReportConvertStatis.Video_p25PlayNum},
			{ "Video_p50PlayNum",IdeaReportConvertStatis.Video_p50PlayNum},
			{ "Video_p75PlayNum",IdeaReportConvertStatis.Video_p75PlayNum},
			{ "Video_p90PlayNum",IdeaReportConvertStatis.Video_p90PlayNum},
			{ "Video_p100PlayNum",IdeaReportConvertStatis.Video_p100PlayNum},
			{ "Video_viewTimeCvr",IdeaReportConvertStatis.Video_viewTimeCvr},
			{ "BindingCvr",IdeaReportConvertStatis.BindingCvr},
			{ "BindingCpa",IdeaReportConvertStatis.BindingCpa},
			{ "DeepBindingCvr",IdeaReportConvertStatis.DeepBindingCvr},
			{ "DeepBindingCpa",IdeaReportConvertStatis.DeepBindingCpa},
			{ "DownloadCreate_cvr",IdeaReportConvertStatis.DownloadCreate_cvr},
			{ "DownloadCreate_cpa",IdeaReportConvertStatis.DownloadCreate_cpa},
			{ "Downloaded_cvr",IdeaReportConvertStatis.Downloaded_cvr},
			{ "Downloaded_cpa",IdeaReportConvertStatis.Downloaded_cpa},
			{ "Activate_cvr",IdeaReportConvertStatis.Activate_cvr},
			{ "Activate_cpa",IdeaReportConvertStatis.Activate_cpa},
			{ "CompleteRegistrationApi_cvr",IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
			{ "CompleteRegistrationApi_cpa",IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
			{ "AddToCartApi_cvr",IdeaReportConvertStatis.AddToCartApi_cvr},
			{ "AddToCartApi_cpa",IdeaReportConvertStatis.AddToCartApi_cpa},
			{ "PurchaseApi_cvr",IdeaReportConvertStatis.PurchaseApi_cvr},
			{ "PurchaseApi_cpa",IdeaReportConvertStatis.PurchaseApi_cpa},
			{ "Retained_cvr",IdeaReportConvertStatis.Retained_cvr},
			{ "Retained_cpa",IdeaReportConvertStatis.Retained_cpa},
			{ "ViewContent_cvr",IdeaReportConvertStatis.ViewContent_cvr},
			{ "ViewContent_cpa",IdeaReportConvertStatis.ViewContent_cpa},
			{ "Search_cvr",IdeaReportConvertStatis.Search_cvr},
			{ "Search_cpa",IdeaReportConvertStatis.Search_cpa},
			{ "FormSubmit_cvr",IdeaReportConvertStatis.FormSubmit_cvr},
			{ "FormSubmit_cpa",IdeaReportConvertStatis.FormSubmit_cpa},
			{ "Phone_cvr",IdeaReportConvertStatis.Phone_cvr},
			{ "Phone_cpa",IdeaReportConvertStatis.Phone_cpa},
			{ "Download_cvr",IdeaReportConvertStatis.Download_cvr},
			{ "Download_cpa",IdeaReportConvertStatis.Download_cpa},
			{ "AddToCart_cvr",IdeaReportConvertStatis.AddToCart_cvr},
			{ "AddToCart_cpa",IdeaReportConvertStatis.AddToCart_cpa},
			{ "AddToWishlist_cvr",IdeaReportConvertStatis.AddToWishlist_cvr},
			{ "AddToWishlist_cpa",IdeaReportConvertStatis.AddToWishlist_cpa},
			{ "InitiateCheckout_cvr",IdeaReportConvertStatis.InitiateCheckout_cvr},
			{ "InitiateCheckout_cpa",IdeaReportConvertStatis.InitiateCheckout_cpa},
			{ "Purchase_cvr",IdeaReportConvertStatis.Purchase_cvr},
			{ "Purchase_cpa",IdeaReportConvertStatis.Purchase_cpa},
			{ "CompleteRegistration_cvr",IdeaReportConvertStatis.CompleteRegistration_cvr},
			{ "CompleteRegistration_cpa",IdeaReportConvertStatis.CompleteRegistration_cpa},
			{ "Consult_cvr",IdeaReportConvertStatis.Consult_cvr},
			{ "Consult_cpa",IdeaReportConvertStatis.Consult_cpa},
			{ "Other_cvr",IdeaReportConvertStatis.Other_cvr},
			{ "Other_cpa",IdeaReportConvertStatis.Other_cpa},
			{ "Scheme_cvr",IdeaReportConvertStatis.Scheme_cvr},
			{ "Scheme_cpa",IdeaReportConvertStatis.Scheme_cpa},
			{ "SevenDayCvr",IdeaReportConvertStatis.SevenDayCvr},
			{ "SevenDayCpa",IdeaReportConvertStatis.SevenDayCpa},
			{ "SevenDayDeepCvr",IdeaReportConvertStatis.SevenDayDeepCvr},
			{ "SevenDayDeepCpa",IdeaReportConvertStatis.SevenDayDeepCpa},
			{ "Video_effectPlayCvr",IdeaReportConvertStatis.Video_effectPlayCvr},
			{ "Video_effectPlayCpa",IdeaReportConvertStatis.Video_effectPlayCpa},
			{ "Video_finishPlayCvr",IdeaReportConvertStatis.Video_finishPlayCvr},
			{ "Video_finishPlayCpa",IdeaReportConvertStatis.Video_finishPlayCpa},
			{ "AttachCreative_phoneCtr",IdeaReportConvertStatis.AttachCreative_phoneCtr},
			{ "AttachCreative_formCtr",IdeaReportConvertStatis.AttachCreative_formCtr},
			{ "Conv",IdeaReportConvertStatis.Conv},
			{ "ConvCost",IdeaReportConvertStatis.ConvCost},
			{ "Dialogue",IdeaReportConvertStatis.Dialogue},
			{ "DialogueCost",IdeaReportConvertStatis.DialogueCost},
			{ "Guest",IdeaReportConvertStatis.Guest},
			{ "GuestCost",IdeaReportConvertStatis.GuestCost},
			{ "Fleave",IdeaReportConvertStatis.Fleave},
			{ "FleaveCost",IdeaReportConvertStatis.FleaveCost},
			{ "ITR",IdeaReportConvertStatis.ITR},
			{ "WSR",IdeaReportConvertStatis.WSR},
			{ "CAR",IdeaReportConvertStatis.CAR},
			{ "DeepConv",IdeaReportConvertStatis.DeepConv},
			{ "DeepConvCost",IdeaReportConvertStatis.DeepConvCost},
			{ "InvalidConv",IdeaReportConvertStatis.InvalidConv},
			{ "KfConv1",IdeaReportConvertStatis.KfConv1},
			{ "KfConv2",IdeaReportConvertStatis.KfConv2},
			{ "KfConv3",IdeaReportConvertStatis.KfConv3},
			{ "KfConv4",IdeaReportConvertStatis.KfConv4},
			{ "KfConv5",IdeaReportConvertStatis.KfConv5},
			{ "KfConv6",IdeaReportConvertStatis.KfConv6},
			{ "KfConv1Cost",IdeaReportConvertStatis.KfConv1Cost},
			{ "KfConv2Cost",IdeaReportConvertStatis.KfConv2Cost},
			{ "KfConv3Cost",IdeaReportConvertStatis.KfConv3Cost},
			{ "KfConv4Cost",IdeaReportConvertStatis.KfConv4Cost},
			{ "KfConv5Cost",IdeaReportConvertStatis.KfConv5Cost},
			{ "KfConv6Cost",IdeaReportConvertStatis.KfConv6Cost},
			{ "ClickWx",IdeaReportConvertStatis.ClickWx},
			{ "ClickWxCost",IdeaReportConvertStatis.ClickWxCost},
			{ "ClickBtnWx",IdeaReportConvertStatis.ClickBtnWx},
			{ "ClickBtnWxCost",IdeaReportConvertStatis.ClickBtnWxCost},
			{ "CopyWx",IdeaReportConvertStatis.CopyWx},
			{ "CopyWxCost",IdeaReportConvertStatis.CopyWxCost},
			{ "OpenWx",IdeaReportConvertStatis.OpenWx},
			{ "OpenWxCost",IdeaReportConvertStatis.OpenWxCost},
			{ "ScanWx",IdeaReportConvertStatis.ScanWx},
			{ "ScanWxCost",IdeaReportConvertStatis.ScanWxCost},
			{ "Submit",IdeaReportConvertStatis.Submit},
			{ "SubmitCost",IdeaReportConvertStatis.SubmitCost},
			{ "Phone",IdeaReportConvertStatis.Phone},
			{ "PhoneCost",IdeaReportConvertStatis.PhoneCost},
			{ "Download",IdeaReportConvertStatis.Download},
			{ "DownloadCost",IdeaReportConvertStatis.DownloadCost},
			{ "Register",IdeaReportConvertStatis.Register},
			{ "RegisterCost",IdeaReportConvertStatis.RegisterCost},
			{ "Login",IdeaReportConvertStatis.Login},
			{ "LoginCost",IdeaReportConvertStatis.LoginCost},
			{ "DialogueZx",IdeaReportConvertStatis.DialogueZx},
			{ "DialogueZxCost",IdeaReportConvertStatis.DialogueZxCost},
			{ "Cart",IdeaReportConvertStatis.Cart},
			{ "CartCost",IdeaReportConvertStatis.CartCost},
			{ "Order",IdeaReportConvertStatis.Order},
			{ "OrderCost",IdeaReportConvertStatis.OrderCost},
			{ "Payment",IdeaReportConvertStatis.Payment},
			{ "PaymentCost",IdeaReportConvertStatis.PaymentCost},
			{ "Signup",IdeaReportConvertStatis.Signup},
			{ "SignupCost",IdeaReportConvertStatis.SignupCost},
			{ "Activity",IdeaReportConvertStatis.Activity},
			{ "ActivityCost",IdeaReportConvertStatis.ActivityCost},
			{ "TConv1",IdeaReportConvertStatis.TConv1},
			{ "TConv1Cost",IdeaReportConvertStatis.TConv1Cost},
			{ "TConv2",IdeaReportConvertStatis.TConv2},
			{ "TConv2Cost",IdeaReportConvertStatis.TConv2Cost},
			{ "TConv3",IdeaReportConvertStatis.TConv3},
			{ "TConv3Cost",IdeaReportConvertStatis.TConv3Cost},
        };

        /// <summary>
        /// 获取报表业务过滤条件
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            IdeaReport.Day,
            Account.AccountId,
            Account.AccountName,
            GroupList.GroupId,
            GroupList.GroupName,
            PlanList.PlanId,
            PlanList.PlanName,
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
			IdeaReport.AttachCreative_formCtr,
        };

        /// <summary>
        /// 报表导出
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { "platId" , Account.PlatId },
			{ "accountid" , Account.AccountId },
			{ "accountname" , Account.AccountName },
			{ "planid" , Plan.PlanId },
			{ "planname" , PlanList.PlanName },
			{ "groupid" , Group.GroupId },
			{ "groupname" , GroupList.GroupName },
			{ "pause" , Idea.Pause },
			{ "state" , Idea.State },
			{ "ideaid" , Idea.IdeaId },
			{ "title" , IdeaList.Title },
			{ "style" , Idea.Style },
			{ "showMode" , Idea.ShowMode },
			{ "clickMonitorUrl" , Idea.ClickMonitorUrl },
			{ "label" , Idea.Label },
			{ "enterdesc" , Idea.Industry },
			{ "subtitle" , Idea.SubTitle },
			{ "description" , Idea.Description },
			{ "source" , Idea.Source },
			{ "pic1img" , Idea.Pic1Img },
			{ "pic2img" , Idea.Pic2Img },
			{ "pic3img" , Idea.Pic3Img },
			{ "video" , MaterialMcVideo.VideoUrl },
			{ "logo" , MaterialMcLogo.LogoName },
        };
    }
}
