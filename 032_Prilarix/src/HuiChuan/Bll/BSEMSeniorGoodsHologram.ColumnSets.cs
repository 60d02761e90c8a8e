/*
 * Defines the fixed column sets and captions that the rest of the partial class works with when it
 * reads, copies, lists, reports on and exports goods hologram creatives. Each set is a static
 * field built once, when the class is first initialized, so every caller shares the same list or
 * dictionary instance. The editor-side sets take creative content from
 * SEMSeniorGoodsHologramEditor and identity from IdeaList. IdeaOnlyColumns and parts of
 * ExportColumn read the non-editor SEMSeniorGoodsHologram table instead. The two dictionaries map
 * string keys to columns, and ColumnsReportDetails lists day-level report columns from IdeaReport
 * in a fixed order.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 商品全息
    /// </summary>
    public partial class BSEMSeniorGoodsHologram
    {
        /// <summary>
        /// Mixes identity columns from IdeaList (IdeaId, Title and, at the end, TemplateId) with
        /// content, status and library-relation columns from the editor table, so a read with this
        /// set returns the idea-level title beside the editor's own Title. Unlike IdeaOnlyColumns,
        /// it also carries ImageLibRelations, AppLibRelations, PhoneLibRelation, EditorTag,
        /// LocalStatus and Repeat, which appear only on the editor side in this file.
        /// </summary>
        private static List<SqlColumn> BaseColumns = new List<SqlColumn>() { IdeaList.IdeaId, IdeaList.Title, SEMSeniorGoodsHologramEditor.Title, SEMSeniorGoodsHologramEditor.Showurl, SEMSeniorGoodsHologramEditor.Targeturl, SEMSeniorGoodsHologramEditor.Priceh1, SEMSeniorGoodsHologramEditor.Attribute2h1, SEMSeniorGoodsHologramEditor.Attribute2subpathtext, SEMSeniorGoodsHologramEditor.Attribute3h1, SEMSeniorGoodsHologramEditor.Attribute3subpathtext, SEMSeniorGoodsHologramEditor.Subpathurl_1, SEMSeniorGoodsHologramEditor.Picimg, SEMSeniorGoodsHologramEditor.State, SEMSeniorGoodsHologramEditor.Pause, SEMSeniorGoodsHologramEditor.ShowMode, SEMSeniorGoodsHologramEditor.UpdateTime, SEMSeniorGoodsHologramEditor.RepeatTag, SEMSeniorGoodsHologramEditor.ImageLibRelations, SEMSeniorGoodsHologramEditor.AppLibRelations, SEMSeniorGoodsHologramEditor.PhoneLibRelation, SEMSeniorGoodsHologramEditor.NegativeReason, SEMSeniorGoodsHologramEditor.EditorTag, SEMSeniorGoodsHologramEditor.LocalStatus, SEMSeniorGoodsHologramEditor.Repeat, SEMSeniorGoodsHologramEditor.RepeatTag, IdeaList.TemplateId };
        /// <summary>
        /// The parent columns read after BaseColumns by the edit, copy and sync paths (as the other
        /// senior creatives do), so each changed row can name its plan and group.
        /// </summary>
        private static List<SqlColumn> StatusColumns = new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };
        /// <summary>
        /// Holds the same content fields as BaseColumns, read from SEMSeniorGoodsHologram rather
        /// than its editor table, with only TemplateId still taken from IdeaList. It has no
        /// library-relation, editor tag, local status or Repeat columns, so code that switches from
        /// BaseColumns to this set can't expect those values in its result.
        /// </summary>
        private static List<SqlColumn> IdeaOnlyColumns = new List<SqlColumn>() { SEMSeniorGoodsHologram.IdeaId, SEMSeniorGoodsHologram.Title, SEMSeniorGoodsHologram.Showurl, SEMSeniorGoodsHologram.Targeturl, SEMSeniorGoodsHologram.Priceh1, SEMSeniorGoodsHologram.Attribute2h1, SEMSeniorGoodsHologram.Attribute2subpathtext, SEMSeniorGoodsHologram.Attribute3h1, SEMSeniorGoodsHologram.Attribute3subpathtext, SEMSeniorGoodsHologram.Subpathurl_1, SEMSeniorGoodsHologram.Picimg, SEMSeniorGoodsHologram.Pause, SEMSeniorGoodsHologram.ShowMode, SEMSeniorGoodsHologram.State, SEMSeniorGoodsHologram.UpdateTime, SEMSeniorGoodsHologram.RepeatTag, SEMSeniorGoodsHologram.NegativeReason, IdeaList.TemplateId };
        /// <summary>
        /// Holds the same two IdeaList columns as StatusColumns, GroupId then PlanId, but as a
        /// separate list instance, so a change made to one list doesn't reach the other.
        /// </summary>
        private static List<SqlColumn> ColumnCount = new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };
        /// <summary>
        /// Public and mutable, this set repeats the content, status and relation columns of
        /// BaseColumns except EditorTag. It adds GroupList.GroupId and GroupEditor.GroupName so
        /// each copied row carries its group's id and name, and it takes IdeaId and Title from
        /// IdeaList. Callers reach it either directly or through CopyColumn.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn> { IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName, IdeaList.IdeaId, SEMSeniorGoodsHologramEditor.State, SEMSeniorGoodsHologramEditor.Title, SEMSeniorGoodsHologramEditor.Showurl, SEMSeniorGoodsHologramEditor.Targeturl, SEMSeniorGoodsHologramEditor.Priceh1, SEMSeniorGoodsHologramEditor.Attribute2h1, SEMSeniorGoodsHologramEditor.Attribute2subpathtext, SEMSeniorGoodsHologramEditor.Attribute3h1, SEMSeniorGoodsHologramEditor.Attribute3subpathtext, SEMSeniorGoodsHologramEditor.Subpathurl_1
            , SEMSeniorGoodsHologramEditor.Picimg, SEMSeniorGoodsHologramEditor.Pause, SEMSeniorGoodsHologramEditor.ShowMode, SEMSeniorGoodsHologramEditor.UpdateTime, SEMSeniorGoodsHologramEditor.RepeatTag, SEMSeniorGoodsHologramEditor.ImageLibRelations, SEMSeniorGoodsHologramEditor.AppLibRelations, SEMSeniorGoodsHologramEditor.PhoneLibRelation, SEMSeniorGoodsHologramEditor.NegativeReason, SEMSeniorGoodsHologramEditor.LocalStatus, SEMSeniorGoodsHologramEditor.Repeat, SEMSeniorGoodsHologramEditor.RepeatTag,IdeaList.TemplateId };
        /// <summary>
        /// Returns the shared mCopyColumn instance itself, not a copy, so adding or removing
        /// columns on the returned list changes the set for every later caller in the process.
        /// </summary>
        public static List<SqlColumn> CopyColumn()
        {
            return mCopyColumn;
        }
        /// <summary>
        /// Selects the editor's EditorTag, IdeaId, LocalStatus and RepeatTag, the parent PlanId and
        /// GroupId from IdeaList, the creative's content fields and TemplateId. State, Pause,
        /// ShowMode and UpdateTime are left out, and the title is read twice, once from IdeaList
        /// and once from the editor table.
        /// </summary>
        private static List<SqlColumn> PendingColumns = new List<SqlColumn> { IdeaList.Title, SEMSeniorGoodsHologramEditor.EditorTag, SEMSeniorGoodsHologramEditor.IdeaId, IdeaList.PlanId, IdeaList.GroupId, SEMSeniorGoodsHologramEditor.LocalStatus, SEMSeniorGoodsHologramEditor.RepeatTag, SEMSeniorGoodsHologramEditor.Title, SEMSeniorGoodsHologramEditor.Showurl, SEMSeniorGoodsHologramEditor.Targeturl, SEMSeniorGoodsHologramEditor.Priceh1, SEMSeniorGoodsHologramEditor.Attribute2h1, SEMSeniorGoodsHologramEditor.Attribute2subpathtext, SEMSeniorGoodsHologramEditor.Attribute3h1, SEMSeniorGoodsHologramEditor.Attribute3subpathtext, SEMSeniorGoodsHologramEditor.Subpathurl_1, SEMSeniorGoodsHologramEditor.Picimg,IdeaList.TemplateId };
        /// <summary>
        /// These captions are looked up once, during type initialization, and kept for the life of
        /// the process. If a lookup throws here, the failure surfaces as a
        /// TypeInitializationException on first use of the class, not at the call that needs the
        /// text.
        /// </summary>
        private static string HologramCaption = StringResources.StringLookup.GetMessage(134346);
        private static string ProgressText = StringResources.StringLookup.GetMessage(136806);
        private static string LocalStatusValue = StringResources.StringLookup.GetMessage(136558);
        private static string RepeatTagValue = StringResources.StringLookup.GetMessage(136862);
        private static string EditorTagValue = StringResources.StringLookup.GetMessage(136920);
        private static string CommandTitle = StringResources.StringLookup.GetMessage(120674);
        /// <summary>
        /// Keys use the default case-sensitive ordinal comparer, so callers must pass them exactly
        /// as written, for example "UpdateTime" and "CTR" but "ideaid" and "click". A missing key
        /// makes the indexer throw KeyNotFoundException, while TryGetValue returns false. Adding an
        /// entry whose key is already present throws ArgumentException during type initialization.
        /// Identity comes from Account, GroupList/GroupEditor and PlanList/PlanEditor, content from
        /// the editor table, and metrics from IdeaReportStatis.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
            { "account_id",Prilarix.Data.V3.HuiChuan.Account.AccountId },
            { "account_name",Prilarix.Data.V3.HuiChuan.Account.AccountName },
            { "groupid",Prilarix.Data.V3.HuiChuan.GroupList.GroupId },
            { "groupname",Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName },
            { "planid",Prilarix.Data.V3.HuiChuan.PlanList.PlanId },
            { "planname",Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName },
            { "repeat_tag",SEMSeniorGoodsHologramEditor.RepeatTag },
            { "local_status",SEMSeniorGoodsHologramEditor.LocalStatus },
            { "editor_tag",SEMSeniorGoodsHologramEditor.EditorTag },
            { "state",SEMSeniorGoodsHologramEditor.State },
            { "pause",SEMSeniorGoodsHologramEditor.Pause },
            { "appLibRelations",SEMSeniorGoodsHologramEditor.AppLibRelations },
            { "ideaid",SEMSeniorGoodsHologramEditor.IdeaId },
            { "UpdateTime",SEMSeniorGoodsHologramEditor.UpdateTime },
            { "ImageLibRelations",SEMSeniorGoodsHologramEditor.ImageLibRelations },
            { "Phone_lib_relation",SEMSeniorGoodsHologramEditor.PhoneLibRelation },
            { "negative_reason",SEMSeniorGoodsHologramEditor.NegativeReason },
            { "ShowMode",SEMSeniorGoodsHologramEditor.ShowMode },
	        { "title",SEMSeniorGoodsHologramEditor.Title },
	        { "showurl",SEMSeniorGoodsHologramEditor.Showurl },
	        { "targeturl",SEMSeniorGoodsHologramEditor.Targeturl },
	        { "priceh1",SEMSeniorGoodsHologramEditor.Priceh1 },
	        { "attribute2h1",SEMSeniorGoodsHologramEditor.Attribute2h1 },
	        { "attribute2subpathtext",SEMSeniorGoodsHologramEditor.Attribute2subpathtext },
	        { "attribute3h1",SEMSeniorGoodsHologramEditor.Attribute3h1 },
	        { "attribute3subpathtext",SEMSeniorGoodsHologramEditor.Attribute3subpathtext },
	        { "subpathurl_1",SEMSeniorGoodsHologramEditor.Subpathurl_1  },
	        { "picimg",SEMSeniorGoodsHologramEditor.Picimg },
            {"display",IdeaReportStatis.Display },
            {"click",IdeaReportStatis.Click },
            {"cost",IdeaReportStatis.Cost },
            {"CTR",IdeaReportStatis.CTR },
            {"CPC",IdeaReportStatis.CPC },
            {"CPM",IdeaReportStatis.CPM },
            {"deepBindingConversion",IdeaReportStatis.DeepBindingConversion },
            {"bindingConversion",IdeaReportStatis.BindingConversion },
            {"downloadCreate_conversion",IdeaReportStatis.DownloadCreate_conversion },
            {"downloaded_conversion",IdeaReportStatis.Downloaded_conversion },
            {"activate_conversion",IdeaReportStatis.Activate_conversion },
            {"completeRegistrationApi_conversion",IdeaReportStatis.CompleteRegistrationApi_conversion },
            {"addToCartApi_conversion",IdeaReportStatis.AddToCartApi_conversion },
            {"purchaseApi_conversion",IdeaReportStatis.PurchaseApi_conversion },
            {"retained_conversion",IdeaReportStatis.Retained_conversion },
            {"viewContent_conversion",IdeaReportStatis.ViewContent_conversion },
            {"search_conversion",IdeaReportStatis.Search_conversion },
            {"formSubmit_conversion",IdeaReportStatis.FormSubmit_conversion },
            {"phone_conversion",IdeaReportStatis.Phone_conversion },
            {"download_conversion",IdeaReportStatis.Download_conversion },
            {"addToCart_conversion",IdeaReportStatis.AddToCart_conversion },
            {"addToWishlist_conversion",IdeaReportStatis.AddToWishlist_conversion },
            {"initiateCheckout_conversion",IdeaReportStatis.InitiateCheckout_conversion },
            {"purchase_conversion",IdeaReportStatis.Purchase_conversion },
            {"completeRegistration_conversion",IdeaReportStatis.CompleteRegistration_conversion },
            {"consult_conversion",IdeaReportStatis.Consult_conversion },
            {"other_conversion",IdeaReportStatis.Other_conversion },
            {"scheme_schemeNum",IdeaReportStatis.Scheme_schemeNum },
            {"attachCreative_phoneClick",IdeaReportStatis.AttachCreative_phoneClick },
            {"attachCreative_formSubmit",IdeaReportStatis.AttachCreative_formSubmit },
            {"sevenDayConsume",IdeaReportStatis.SevenDayConsume},
            {"sevenDayConversion",IdeaReportStatis.SevenDayConversion},
            {"sevenDayCostState",IdeaReportStatis.SevenDayCostState},
            {"sevenDayDeepConversion",IdeaReportStatis.SevenDayDeepConversion},
            {"dayCostState",IdeaReportStatis.DayCostState},
            {"acceptAmount",IdeaReportStatis.AcceptAmount},
            {"paidState",IdeaReportStatis.PaidState},
            {"Amount",IdeaReportStatis.Amount},
            {"video_playNum",IdeaReportStatis.Video_playNum},
            {"video_effectPlayNum",IdeaReportStatis.Video_effectPlayNum},
            {"video_p25PlayNum",IdeaReportStatis.Video_p25PlayNum},
            {"video_p50PlayNum",IdeaReportStatis.Video_p50PlayNum},
            {"video_p75PlayNum",IdeaReportStatis.Video_p75PlayNum},
            {"video_p90PlayNum",IdeaReportStatis.Video_p90PlayNum},
            {"video_p100PlayNum",IdeaReportStatis.Video_p100PlayNum},
            {"video_viewTimeCvr",IdeaReportStatis.Video_viewTimeCvr},
            {"bingingCvr",IdeaReportStatis.BindingCvr},
            {"bingingCpa",IdeaReportStatis.BindingCpa},
            {"deepBindingCvr",IdeaReportStatis.DeepBindingCvr},
            {"deepBindingCpa",IdeaReportStatis.DeepBindingCpa},
            {"downloadCreate_cvr",IdeaReportStatis.DownloadCreate_cvr},
            {"downloadCreate_cpa",IdeaReportStatis.DownloadCreate_cpa},
            {"downloaded_cvr",IdeaReportStatis.Downloaded_cvr},
            {"downloaded_cpa",IdeaReportStatis.Downloaded_cpa},
            {"activate_cvr",IdeaReportStatis.Activate_cvr},
            {"activate_cpa",IdeaReportStatis.Activate_cpa},
            {"completeRegistrationApi_cvr",IdeaReportStatis.CompleteRegistrationApi_cvr},
            {"completeRegistrationApi_cpa",IdeaReportStatis.CompleteRegistrationApi_cpa},
            {"addToCartApi_cvr",IdeaReportStatis.AddToCartApi_cvr},
            {"addToCartApi_cpa",IdeaReportStatis.AddToCartApi_cpa},
            {"purchaseApi_cvr",IdeaReportStatis.PurchaseApi_cvr},
            {"purchaseApi_cpa",IdeaReportStatis.PurchaseApi_cpa},
            {"retained_cvr",IdeaReportStatis.Retained_cvr},
            {"retained_cpa",IdeaReportStatis.Retained_cpa},
            {"viewContent_cvr",IdeaReportStatis.ViewContent_cvr},
            {"viewContent_cpa",IdeaReportStatis.ViewContent_cpa},
            {"search_cvr",IdeaReportStatis.Search_cvr},
            {"search_cpa",IdeaReportStatis.Search_cpa},
            {"formSubmit_cvr",IdeaReportStatis.FormSubmit_cvr},
            {"formSubmit_cpa",IdeaReportStatis.FormSubmit_cpa},
            {"phone_cvr",IdeaReportStatis.Phone_cvr},
            {"phone_cpa",IdeaReportStatis.Phone_cpa},
            {"download_cvr",IdeaReportStatis.Download_cvr},
            {"download_cpa",IdeaReportStatis.Download_cpa},
            {"addToCart_cvr",IdeaReportStatis.AddToCart_cvr},
            {"addToCart_cpa",IdeaReportStatis.AddToCart_cpa},
            {"addToWishlist_cvr",IdeaReportStatis.AddToWishlist_cvr},
            {"addToWishlist_cpa",IdeaReportStatis.AddToWishlist_cpa},
            {"initiateCheckout_cvr",IdeaReportStatis.InitiateCheckout_cvr},
            {"initiateCheckout_cpa",IdeaReportStatis.InitiateCheckout_cpa},
            {"purchase_cvr",IdeaReportStatis.Purchase_cvr},
            {"purchase_cpa",IdeaReportStatis.Purchase_cpa},
            {"completeRegistration_cvr",IdeaReportStatis.CompleteRegistration_cvr},
            {"completeRegistration_cpa",IdeaReportStatis.CompleteRegistration_cpa},
            {"consult_cvr",IdeaReportStatis.Consult_cvr},
            {"consult_cpa",IdeaReportStatis.Consult_cpa},
            {"other_cvr",IdeaReportStatis.Other_cvr},
            {"other_cpa",IdeaReportStatis.Other_cpa},
            {"scheme_cvr",IdeaReportStatis.Scheme_cvr},
            { "scheme_cpa",IdeaReportStatis.Scheme_cpa },
            {"sevenDayCvr",IdeaReportStatis.SevenDayCvr},
            {"sevenDayCpa",IdeaReportStatis.SevenDayCpa},
            {"sevenDayDeepCvr",IdeaReportStatis.SevenDayDeepCvr},
            {"sevenDeepDayCpa",IdeaReportStatis.SevenDayDeepCpa},
            {"video_effectPlayCvr",IdeaReportStatis.Video_effectPlayCvr},
            {"video_effectPlaycpa",IdeaReportStatis.Video_effectPlayCpa},
            {"video_finishPlayCvr",IdeaReportStatis.Video_finishPlayCvr},
            {"video_finishPlayCpa",IdeaReportStatis.Video_finishPlayCpa},
            {"attachCreative_phoneCtr",IdeaReportStatis.AttachCreative_phoneCtr},
            {"attachCreative_formCtr",IdeaReportStatis.AttachCreative_formCtr},
        };
        /// <summary>
        /// Ordered list that opens with IdeaReport.Day, then account, group, plan and idea
        /// identity. Group and plan names come from GroupList.GroupName and PlanList.PlanName, not
        /// from the editor names used in DisplayColumn. After those come counts, costs,
        /// conversions, video plays and derived rates from IdeaReport. It includes PaidRate and
        /// PaidReason, for which DisplayColumn has no keys, and any code that reads results by
        /// position depends on this order.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() { IdeaReport.Day, Prilarix.Data.V3.HuiChuan.Account.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountName, Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupName, Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanName, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.Title
            , IdeaReport.Display, IdeaReport.Click, IdeaReport.Cost,IdeaReport.BindingConversion,IdeaReport.DeepBindingConversion,IdeaReport.DownloadCreate_conversion
            ,IdeaReport.Downloaded_conversion,IdeaReport.Activate_conversion,IdeaReport.CompleteRegistrationApi_conversion,IdeaReport.AddToCartApi_conversion,IdeaReport.PurchaseApi_conversion
            ,IdeaReport.Retained_conversion,IdeaReport.ViewContent_conversion,IdeaReport.Search_conversion,IdeaReport.FormSubmit_conversion,IdeaReport.Phone_conversion
            ,IdeaReport.Download_conversion,IdeaReport.AddToCart_conversion,IdeaReport.AddToWishlist_conversion,IdeaReport.InitiateCheckout_conversion,IdeaReport.Purchase_conversion
            ,IdeaReport.CompleteRegistration_conversion,IdeaReport.Consult_conversion,IdeaReport.Other_conversion,IdeaReport.Scheme_schemeNum,IdeaReport.AttachCreative_phoneClick,IdeaReport.AttachCreative_formSubmit,
            IdeaReport.SevenDayConsume,IdeaReport.SevenDayConversion,IdeaReport.SevenDayCostState,IdeaReport.SevenDayDeepConversion,IdeaReport.DayCostState,IdeaReport.AcceptAmount,
            IdeaReport.PaidState,IdeaReport.Amount,IdeaReport.PaidRate,IdeaReport.PaidReason,
            IdeaReport.Video_playNum,IdeaReport.Video_effectPlayNum,IdeaReport.Video_p25PlayNum,IdeaReport.Video_p50PlayNum,IdeaReport.Video_p75PlayNum,IdeaReport.Video_p90PlayNum,IdeaReport.Video_p100PlayNum,IdeaReport.Video_viewTimeCvr,IdeaReport.CTR,IdeaReport.CPC,IdeaReport.CPM,IdeaReport.BindingCvr,IdeaReport.BindingCpa,IdeaReport.DeepBindingCvr,IdeaReport.DeepBindingCpa,
            IdeaReport.DownloadCreate_cvr,IdeaReport.DownloadCreate_cpa,IdeaReport.Downloaded_cvr,IdeaReport.Downloaded_cpa,IdeaReport.Activate_cvr,IdeaReport.Activate_cpa,IdeaReport.CompleteRegistrationApi_cvr,IdeaReport.CompleteRegistrationApi_cpa,IdeaReport.AddToCartApi_cvr,IdeaReport.AddToCartApi_cpa,IdeaReport.PurchaseApi_cvr,IdeaReport.PurchaseApi_cpa,IdeaReport.Retained_cvr,IdeaReport.Retained_cpa,IdeaReport.ViewContent_cvr,IdeaReport.ViewContent_cpa,IdeaReport.Search_cvr,IdeaReport.Search_cpa,IdeaReport.FormSubmit_cvr,IdeaReport.FormSubmit_cpa,
            IdeaReport.Phone_cvr,IdeaReport.Phone_cpa,IdeaReport.Download_cvr,IdeaReport.Download_cpa,IdeaReport.AddToCart_cvr,IdeaReport.AddToCart_cpa,IdeaReport.AddToWishlist_cvr,IdeaReport.AddToWishlist_cpa,
            IdeaReport.InitiateCheckout_cvr,IdeaReport.InitiateCheckout_cpa,IdeaReport.Purchase_cvr,IdeaReport.Purchase_cpa,IdeaReport.CompleteRegistration_cvr,IdeaReport.CompleteRegistration_cpa,IdeaReport.Consult_cvr,IdeaReport.Consult_cpa,IdeaReport.Other_cvr,IdeaReport.Other_cpa,IdeaReport.Scheme_cvr,
            IdeaReport.Scheme_cpa,IdeaReport.SevenDayCvr,IdeaReport.SevenDayCpa,IdeaReport.SevenDayDeepCvr,IdeaReport.SevenDayDeepCpa,IdeaReport.Video_effectPlayCvr,IdeaReport.Video_effectPlayCpa,IdeaReport.Video_finishPlayCvr,
            IdeaReport.Video_finishPlayCpa,IdeaReport.AttachCreative_phoneCtr,IdeaReport.AttachCreative_formCtr};
        /// <summary>
        /// Maps export keys to columns drawn from several tables. Plan and group ids come from Plan
        /// and Group, with names from PlanList and GroupList. Pause, state and IdeaId come from the
        /// non-editor SEMSeniorGoodsHologram table, and content comes from the editor table under
        /// keys such as "editor_title". It has no metric columns. Its "IdeaId" key differs in case
        /// from DisplayColumn's "ideaid", so with the default comparer one key string can't look up
        /// both.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>() {
            {"plat_id",Prilarix.Data.V3.HuiChuan.Account.PlatId },
            { "account_id",Prilarix.Data.V3.HuiChuan.Account.AccountId },
            { "account_name",Prilarix.Data.V3.HuiChuan.Account.AccountName },
            { "planid",Prilarix.Data.V3.HuiChuan.Plan.PlanId },
            { "planname",Prilarix.Data.V3.HuiChuan.PlanList.PlanName },
            { "groupid",Prilarix.Data.V3.HuiChuan.Group.GroupId },
            { "groupname",Prilarix.Data.V3.HuiChuan.GroupList.GroupName },
	        { "pause",SEMSeniorGoodsHologram.Pause  },
            { "state",SEMSeniorGoodsHologram.State  },
	        { "IdeaId",SEMSeniorGoodsHologram.IdeaId  },
            { "editor_title",SEMSeniorGoodsHologramEditor.Title  },
	        { "showurl",SEMSeniorGoodsHologramEditor.Showurl },
	        { "targeturl",SEMSeniorGoodsHologramEditor.Targeturl },
            { "priceh1",SEMSeniorGoodsHologramEditor.Priceh1 },
            { "attribute2h1",SEMSeniorGoodsHologramEditor.Attribute2h1 },
            {"attribute2subpathtext",SEMSeniorGoodsHologramEditor.Attribute2subpathtext },
            { "attribute3h1",SEMSeniorGoodsHologramEditor.Attribute3h1 },
            { "attribute3subpathtext",SEMSeniorGoodsHologramEditor.Attribute3subpathtext },
            { "subpathurl_1",SEMSeniorGoodsHologramEditor.Subpathurl_1  },
            { "picimg",SEMSeniorGoodsHologramEditor.Picimg },
            };
    }
}
