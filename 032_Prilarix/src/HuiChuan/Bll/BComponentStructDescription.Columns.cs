/*
 * Builds, as static state shared by the whole class, the column sets and name-to-column maps for
 * component descriptions and their report metrics, plus a few texts from the string table. The
 * ordered lists hold SqlColumn values from the editor table ComponentStructDescriptionEditor, from
 * ComponentStructDescription, from the ComponentReport metric table and from Account. The
 * dictionaries map a plain field-name string to one column, taking metrics from
 * ComponentReportStatis. Every field is set by a static initializer, so all of them are built
 * once, before the class is first used, and every caller sees the same instances.
 */
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentStructDescription
    {
        //默认列
        public static List<SqlColumn> baseColumns = new List<SqlColumn>() { ComponentStructDescriptionEditor.EditorTag, ComponentStructDescriptionEditor.ComponentID, ComponentStructDescriptionEditor.LocalStatus, ComponentStructDescriptionEditor.Description1, ComponentStructDescriptionEditor.Description2, ComponentStructDescriptionEditor.Description3 };
        //复制列
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() { ComponentStructDescriptionEditor.ComponentID,
            ComponentStructDescriptionEditor.Description1,
            ComponentStructDescriptionEditor.Description2,
            ComponentStructDescriptionEditor.Description3,
            ComponentStructDescriptionEditor.LocalStatus,
            ComponentStructDescriptionEditor.ComponentBindings,
            ComponentStructDescriptionEditor.ComponentLevel,
            ComponentStructDescriptionEditor.Pause
        };
        /// <summary>
        /// Holds the same columns in the same order as mCopyColumn, minus LocalStatus. The columns
        /// come from ComponentStructDescription rather than from the editor table, so this list
        /// names that table's columns. Because the field is private, only code inside this partial
        /// class can read it or replace it, unlike the public lists around it.
        /// </summary>
        private static List<SqlColumn> reportColumnsCache = new List<SqlColumn>() { ComponentStructDescription.ComponentID,
            ComponentStructDescription.Description1,
            ComponentStructDescription.Description2,
            ComponentStructDescription.Description3,
            ComponentStructDescription.ComponentBindings,
            ComponentStructDescription.ComponentLevel,
            ComponentStructDescription.Pause
        };
        //导出报表
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() {
            ComponentReport.Day
            ,Account.AccountId
            ,Account.AccountName
            ,ComponentList.ComponentId
            ,ComponentReport.Display
            ,ComponentReport.Click
            ,ComponentReport.Cost
            ,ComponentReport.BindingConversion
            ,ComponentReport.DeepBindingConversion
            ,ComponentReport.DownloadCreate_conversion
            ,ComponentReport.Downloaded_conversion
            ,ComponentReport.Activate_conversion
            ,ComponentReport.CompleteRegistrationApi_conversion
            ,ComponentReport.AddToCartApi_conversion
            ,ComponentReport.PurchaseApi_conversion
            ,ComponentReport.Retained_conversion
            ,ComponentReport.ViewContent_conversion
            ,ComponentReport.Search_conversion
            ,ComponentReport.FormSubmit_conversion
            ,ComponentReport.Phone_conversion
            ,ComponentReport.Download_conversion
            ,ComponentReport.AddToCart_conversion
            ,ComponentReport.AddToWishlist_conversion
            ,ComponentReport.InitiateCheckout_conversion
            ,ComponentReport.Purchase_conversion
            ,ComponentReport.CompleteRegistration_conversion
            ,ComponentReport.Consult_conversion
            ,ComponentReport.Other_conversion
            ,ComponentReport.Scheme_schemeNum
            ,ComponentReport.AttachCreative_phoneClick
            ,ComponentReport.AttachCreative_formSubmit
            ,ComponentReport.SevenDayConsume
            ,ComponentReport.SevenDayConversion
            ,ComponentReport.SevenDayCostState
            ,ComponentReport.SevenDayDeepConversion
            ,ComponentReport.DayCostState
            ,ComponentReport.AcceptAmount
            ,ComponentReport.PaidState
            ,ComponentReport.Amount
            ,ComponentReport.PaidRate
            ,ComponentReport.PaidReason
            ,ComponentReport.Video_playNum
            ,ComponentReport.Video_effectPlayNum
            ,ComponentReport.Video_p25PlayNum
            ,ComponentReport.Video_p50PlayNum
            ,ComponentReport.Video_p75PlayNum
            ,ComponentReport.Video_p90PlayNum
            ,ComponentReport.Video_p100PlayNum
            ,ComponentReport.Video_viewTimeCvr
            ,ComponentReport.CTR
            ,ComponentReport.CPC
            ,ComponentReport.CPM
            ,ComponentReport.BindingCvr
            ,ComponentReport.BindingCpa
            ,ComponentReport.DeepBindingCvr
            ,ComponentReport.DeepBindingCpa
            ,ComponentReport.DownloadCreate_cvr
            ,ComponentReport.DownloadCreate_cpa
            ,ComponentReport.Downloaded_cvr
            ,ComponentReport.Downloaded_cpa
            ,ComponentReport.Activate_cvr
            ,ComponentReport.Activate_cpa
            ,ComponentReport.CompleteRegistrationApi_cvr
            ,ComponentReport.CompleteRegistrationApi_cpa
            ,ComponentReport.AddToCartApi_cvr
            ,ComponentReport.AddToCartApi_cpa
            ,ComponentReport.PurchaseApi_cvr
            ,ComponentReport.PurchaseApi_cpa
            ,ComponentReport.Retained_cvr
            ,ComponentReport.Retained_cpa
            ,ComponentReport.ViewContent_cvr
            ,ComponentReport.ViewContent_cpa
            ,ComponentReport.Search_cvr
            ,ComponentReport.Search_cpa
            ,ComponentReport.FormSubmit_cvr
            ,ComponentReport.FormSubmit_cpa
            ,ComponentReport.Phone_cvr
            ,ComponentReport.Phone_cpa
            ,ComponentReport.Download_cvr
            ,ComponentReport.Download_cpa
            ,ComponentReport.AddToCart_cvr
            ,ComponentReport.AddToCart_cpa
            ,ComponentReport.AddToWishlist_cvr
            ,ComponentReport.AddToWishlist_cpa
            ,ComponentReport.InitiateCheckout_cvr
            ,ComponentReport.InitiateCheckout_cpa
            ,ComponentReport.Purchase_cvr
            ,ComponentReport.Purchase_cpa
            ,ComponentReport.CompleteRegistration_cvr
            ,ComponentReport.CompleteRegistration_cpa
            ,ComponentReport.Consult_cvr
            ,ComponentReport.Consult_cpa
            ,ComponentReport.Other_cvr
            ,ComponentReport.Other_cpa
            ,ComponentReport.Scheme_cvr
            ,ComponentReport.Scheme_cpa
            ,ComponentReport.SevenDayCvr
            ,ComponentReport.SevenDayCpa
            ,ComponentReport.SevenDayDeepCvr
            ,ComponentReport.SevenDayDeepCpa
            ,ComponentReport.Video_effectPlayCvr
            ,ComponentReport.Video_effectPlayCpa
            ,ComponentReport.Video_finishPlayCvr
            ,ComponentReport.Video_finishPlayCpa
            ,ComponentReport.AttachCreative_phoneCtr
            ,ComponentReport.AttachCreative_formCtr
        };
        /// <summary>
        /// Holds ten editor-table columns: every column of baseColumns plus ComponentBindings,
        /// ComponentLevel, Pause and Repeat, with ComponentID moved to the front. Compared with
        /// mCopyColumn it adds EditorTag and Repeat, and Repeat appears in no other list or map
        /// here. The field is public, static and not readonly, so any caller can change both the
        /// list contents and the reference itself, and every other user of the class sees that
        /// change.
        /// </summary>
        public static List<SqlColumn> selectColumns = new List<SqlColumn>() { ComponentStructDescriptionEditor.ComponentID, ComponentStructDescriptionEditor.EditorTag, ComponentStructDescriptionEditor.Description1, ComponentStructDescriptionEditor.Description2, ComponentStructDescriptionEditor.Description3, ComponentStructDescriptionEditor.ComponentBindings, ComponentStructDescriptionEditor.ComponentLevel, ComponentStructDescriptionEditor.Pause, ComponentStructDescriptionEditor.Repeat, ComponentStructDescriptionEditor.LocalStatus };
        /// <summary>
        /// The seven texts from here on are fetched from the string table by numeric message id
        /// while the type initializes. Each keeps whatever the lookup returned at that moment for
        /// as long as the type stays loaded, so later changes in what GetMessage would return are
        /// not picked up. If GetMessage throws for any of these ids, the static initializer fails.
        /// Every later use of BComponentStructDescription then throws TypeInitializationException,
        /// not just use of these fields.
        /// </summary>
        private static string emptyValueText = StringResources.StringLookup.GetMessage(135490);
        /// <summary>
        /// Like its neighbours, this field is private and fetched by a bare integer id. Nothing
        /// here checks that the id exists in the string table or that the result is non-empty, so a
        /// wrong id shows up only through whatever GetMessage does or returns.
        /// </summary>
        private static string progressLock = StringResources.StringLookup.GetMessage(129230);
        /// <summary>
        /// yesText and noText are two independent lookups: nothing ties their ids together or makes
        /// sure the two texts differ.
        /// </summary>
        private static string yesText = StringResources.StringLookup.GetMessage(126206);
        private static string noText = StringResources.StringLookup.GetMessage(126248);
        /// <summary>
        /// zeroText is fetched the same way; the value it holds depends entirely on the string
        /// table at type initialization.
        /// </summary>
        private static string zeroText = StringResources.StringLookup.GetMessage(129250);
        /// <summary>
        /// lockStatusText and deletedStatusText are plain static strings, so any reassignment from
        /// inside the class changes them for every caller at once.
        /// </summary>
        private static string lockStatusText = StringResources.StringLookup.GetMessage(126342);
        private static string deletedStatusText = StringResources.StringLookup.GetMessage(130816);
        //显示
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "LocalStatus",ComponentStructDescriptionEditor.LocalStatus},
            { "EditorTag",ComponentStructDescriptionEditor.EditorTag},
            { "AccountId",Account.AccountId},
            { "AccountName",Account.AccountName},
            { "Pause",ComponentStructDescriptionEditor.Pause},
            { "Status",ComponentStructDescriptionEditor.Status},
            { "ComponentLevel",ComponentStructDescriptionEditor.ComponentLevel},
            { "ComponentBindings",ComponentStructDescriptionEditor.ComponentBindings},
            { "Description1",ComponentStructDescriptionEditor.Description1},
            { "Description2",ComponentStructDescriptionEditor.Description2},
            { "Description3",ComponentStructDescriptionEditor.Description3},
            { "Display",ComponentReportStatis.Display},
            { "Click",ComponentReportStatis.Click},
            { "Cost",ComponentReportStatis.Cost},
            { "DeepBindingConversion",ComponentReportStatis.DeepBindingConversion},
            { "BindingConversion",ComponentReportStatis.BindingConversion},

            { "DownloadCreate_conversion",ComponentReportStatis.DownloadCreate_conversion},
            { "Downloaded_conversion",ComponentReportStatis.Downloaded_conversion},
            { "Activate_conversion",ComponentReportStatis.Activate_conversion},
            { "CompleteRegistrationApi_conversion",ComponentReportStatis.CompleteRegistrationApi_conversion},
            { "AddToCartApi_conversion",ComponentReportStatis.AddToCartApi_conversion},
            { "PurchaseApi_conversion",ComponentReportStatis.PurchaseApi_conversion},
            { "Retained_conversion",ComponentReportStatis.Retained_conversion},
            { "ViewContent_conversion",ComponentReportStatis.ViewContent_conversion},
            { "Search_conversion",ComponentReportStatis.Search_conversion},
            { "FormSubmit_conversion",ComponentReportStatis.FormSubmit_conversion},
            { "Phone_conversion",ComponentReportStatis.Phone_conversion},
            { "Download_conversion",ComponentReportStatis.Download_conversion},
            { "AddToCart_conversion",ComponentReportStatis.AddToCart_conversion},
            { "AddToWishlist_conversion",ComponentReportStatis.AddToWishlist_conversion},
            { "InitiateCheckout_conversion",ComponentReportStatis.InitiateCheckout_conversion},
            { "Purchase_conversion",ComponentReportStatis.Purchase_conversion},
            { "CompleteRegistration_conversion",ComponentReportStatis.CompleteRegistration_conversion},
            { "Consult_conversion",ComponentReportStatis.Consult_conversion},
            { "Other_conversion",ComponentReportStatis.Other_conversion},
            { "Scheme_schemeNum",ComponentReportStatis.Scheme_schemeNum},
            { "AttachCreative_phoneClick",ComponentReportStatis.AttachCreative_phoneClick},
            { "AttachCreative_formSubmit",ComponentReportStatis.AttachCreative_formSubmit},
            { "SevenDayConsume",ComponentReportStatis.SevenDayConsume},
            { "SevenDayConversion",ComponentReportStatis.SevenDayConversion},
            { "SevenDayCostState",ComponentReportStatis.SevenDayCostState},
            { "SevenDayDeepConversion",ComponentReportStatis.SevenDayDeepConversion},
            { "DayCostState",ComponentReportStatis.DayCostState},
            { "AcceptAmount",ComponentReportStatis.AcceptAmount},
            { "PaidState",ComponentReportStatis.PaidState},
            { "Amount",ComponentReportStatis.Amount},
            { "Video_playNum",ComponentReportStatis.Video_playNum},
            { "Video_effectPlayNum",ComponentReportStatis.Video_effectPlayNum},
            { "Video_p25PlayNum",ComponentReportStatis.Video_p25PlayNum},
            { "Video_p50PlayNum",ComponentReportStatis.Video_p50PlayNum},
            { "Video_p75PlayNum",ComponentReportStatis.Video_p75PlayNum},
            { "Video_p90PlayNum",ComponentReportStatis.Video_p90PlayNum},
            { "Video_p100PlayNum",ComponentReportStatis.Video_p100PlayNum},
            { "Video_viewTimeCvr",ComponentReportStatis.Video_viewTimeCvr},
            { "CTR",ComponentReportStatis.CTR},
            { "CPC",ComponentReportStatis.CPC},
            { "CPM",ComponentReportStatis.CPM},
            { "BindingCvr",ComponentReportStatis.BindingCvr},
            { "BindingCpa",ComponentReportStatis.BindingCpa},
            { "DeepBindingCvr",ComponentReportStatis.DeepBindingCvr},
            { "DeepBindingCpa",ComponentReportStatis.DeepBindingCpa},
            { "DownloadCreate_cvr",ComponentReportStatis.DownloadCreate_cvr},
            { "DownloadCreate_cpa",ComponentReportStatis.DownloadCreate_cpa},
            { "Downloaded_cvr",ComponentReportStatis.Downloaded_cvr},
            { "Downloaded_cpa",ComponentReportStatis.Downloaded_cpa},
            { "Activate_cvr",ComponentReportStatis.Activate_cvr},
            { "Activate_cpa",ComponentReportStatis.Activate_cpa},
            { "CompleteRegistrationApi_cvr",ComponentReportStatis.CompleteRegistrationApi_cvr},
            { "CompleteRegistrationApi_cpa",ComponentReportStatis.CompleteRegistrationApi_cpa},
            { "AddToCartApi_cvr",ComponentReportStatis.AddToCartApi_cvr},
            { "AddToCartApi_cpa",ComponentReportStatis.AddToCartApi_cpa},
            { "PurchaseApi_cvr",ComponentReportStatis.PurchaseApi_cvr},
            { "PurchaseApi_cpa",ComponentReportStatis.PurchaseApi_cpa},
            { "Retained_cvr",ComponentReportStatis.Retained_cvr},
            { "Retained_cpa",ComponentReportStatis.Retained_cpa},
            { "ViewContent_cvr",ComponentReportStatis.ViewContent_cvr},
            { "ViewContent_cpa",ComponentReportStatis.ViewContent_cpa},
            { "Search_cvr",ComponentReportStatis.Search_cvr},
            { "Search_cpa",ComponentReportStatis.Search_cpa},
            { "FormSubmit_cvr",ComponentReportStatis.FormSubmit_cvr},
            { "FormSubmit_cpa",ComponentReportStatis.FormSubmit_cpa},
            { "Phone_cvr",ComponentReportStatis.Phone_cvr},
            { "Phone_cpa",ComponentReportStatis.Phone_cpa},
            { "Download_cvr",ComponentReportStatis.Download_cvr},
            { "Download_cpa",ComponentReportStatis.Download_cpa},
            { "AddToCart_cvr",ComponentReportStatis.AddToCart_cvr},
            { "AddToCart_cpa",ComponentReportStatis.AddToCart_cpa},
            { "AddToWishlist_cvr",ComponentReportStatis.AddToWishlist_cvr},
            { "AddToWishlist_cpa",ComponentReportStatis.AddToWishlist_cpa},
            { "InitiateCheckout_cvr",ComponentReportStatis.InitiateCheckout_cvr},
            { "InitiateCheckout_cpa",ComponentReportStatis.InitiateCheckout_cpa},
            { "Purchase_cvr",ComponentReportStatis.Purchase_cvr},
            { "Purchase_cpa",ComponentReportStatis.Purchase_cpa},
            { "CompleteRegistration_cvr",ComponentReportStatis.CompleteRegistration_cvr},
            { "CompleteRegistration_cpa",ComponentReportStatis.CompleteRegistration_cpa},
            { "Consult_cvr",ComponentReportStatis.Consult_cvr},
            { "Consult_cpa",ComponentReportStatis.Consult_cpa},
            { "Other_cvr",ComponentReportStatis.Other_cvr},
            { "Other_cpa",ComponentReportStatis.Other_cpa},
            { "Scheme_cvr",ComponentReportStatis.Scheme_cvr},
            { "Scheme_cpa",ComponentReportStatis.Scheme_cpa},
            { "SevenDayCvr",ComponentReportStatis.SevenDayCvr},
            { "SevenDayCpa",ComponentReportStatis.SevenDayCpa},
            { "SevenDayDeepCvr",ComponentReportStatis.SevenDayDeepCvr},
            { "SevenDayDeepCpa",ComponentReportStatis.SevenDayDeepCpa},
            { "Video_effectPlayCvr",ComponentReportStatis.Video_effectPlayCvr},
            { "Video_effectPlayCpa",ComponentReportStatis.Video_effectPlayCpa},
            { "Video_finishPlayCvr",ComponentReportStatis.Video_finishPlayCvr},
            { "Video_finishPlayCpa",ComponentReportStatis.Video_finishPlayCpa},
            { "AttachCreative_phoneCtr",ComponentReportStatis.AttachCreative_phoneCtr},
            { "AttachCreative_formCtr",ComponentReportStatis.AttachCreative_formCtr},
        };
        /// <summary>
        /// Maps six field names to export columns: AccountId and AccountName come from Account, and
        /// the rest come from ComponentStructDescription. DisplayColumn takes the same three
        /// descriptions and Pause from the editor table, and its metrics from ComponentReportStatis
        /// rather than ComponentReport. Keys of ColumnsReportDetails such as Day, PaidRate and
        /// PaidReason are absent from DisplayColumn, so DisplayColumn["PaidRate"] throws
        /// KeyNotFoundException while TryGetValue returns false. Both maps are filled through Add,
        /// so a duplicate key makes the type initializer throw. They use the default case-sensitive
        /// string comparer, so "pause" misses "Pause".
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { "AccountId",Account.AccountId},
            { "AccountName",Account.AccountName},
            { "Pause",ComponentStructDescription.Pause},
            { "Description1",ComponentStructDescription.Description1},
            { "Description2",ComponentStructDescription.Description2},
            { "Description3",ComponentStructDescription.Description3},
        };
    }
}
