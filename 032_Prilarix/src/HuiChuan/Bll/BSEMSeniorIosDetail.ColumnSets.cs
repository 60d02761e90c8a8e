/*
 * Holds the fixed sets of SqlColumn that the BSEMSeniorIosDetail partial class uses to build its
 * queries for this iOS creative type. Ordered lists pick which columns a read, copy or report
 * pulls from IdeaList, the editor table and the detail table, and string-keyed dictionaries map a
 * field name to the column that serves it for display or export. Every member is a static field,
 * set once when the class's static fields are initialized and then shared by all callers in the
 * process, so an Add, Remove or assignment on any of them changes every later query. The same
 * field name can point at different tables in different sets, so changing one set leaves the
 * others as they are.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// Pairs IdeaList.IdeaId and IdeaList.Title with the editor table's own IdeaId and Title,
        /// so one row carries both the list's copy and the editor's copy of those two values side
        /// by side. After them come the editor's creative fields: the URLs, the six picture slots,
        /// the app description, tags, id, name, picture and download link, then
        /// MaterialLibRelations, Pause and ShowMode. IdeaList.TemplateId closes the list. The list
        /// has 24 entries and no status, time or plan and group columns; DetailColumns supplies the
        /// last two when needed.
        /// </summary>
        internal static List<SqlColumn> BaseColumns = new List<SqlColumn>() {
            IdeaList.IdeaId,
            IdeaList.Title,
            SEMSeniorIosDetailEditor.IdeaId,
            SEMSeniorIosDetailEditor.Title,
            SEMSeniorIosDetailEditor.Showurl,
            SEMSeniorIosDetailEditor.Targeturl,
            SEMSeniorIosDetailEditor.Pic1img,
            SEMSeniorIosDetailEditor.Pic2img,
            SEMSeniorIosDetailEditor.Pic3img,
            SEMSeniorIosDetailEditor.Pic4img,
            SEMSeniorIosDetailEditor.Pic5img,
            SEMSeniorIosDetailEditor.Pic6img,
            SEMSeniorIosDetailEditor.Appdesc,
            SEMSeniorIosDetailEditor.Apptag1,
            SEMSeniorIosDetailEditor.Apptag2,
            SEMSeniorIosDetailEditor.Applongdesc,
            SEMSeniorIosDetailEditor.Appid,
            SEMSeniorIosDetailEditor.Appname,
            SEMSeniorIosDetailEditor.Apppic,
            SEMSeniorIosDetailEditor.Appdownloadurl,
            SEMSeniorIosDetailEditor.MaterialLibRelations,
            SEMSeniorIosDetailEditor.Pause,
            SEMSeniorIosDetailEditor.ShowMode,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Reads the same creative fields as BaseColumns, but from the SEMSeniorIosDetail table
        /// instead of the editor table. It adds State, UpdateTime, RepeatTag and NegativeReason,
        /// which BaseColumns has none of. Unlike BaseColumns it has no IdeaList.IdeaId or
        /// IdeaList.Title, so the idea id here comes only from the detail table itself. Like
        /// BaseColumns it ends with IdeaList.TemplateId.
        /// </summary>
        internal static List<SqlColumn> ExtraColumns = new List<SqlColumn>() {
            SEMSeniorIosDetail.IdeaId,
            SEMSeniorIosDetail.Title,
            SEMSeniorIosDetail.Showurl,
            SEMSeniorIosDetail.Targeturl,
            SEMSeniorIosDetail.Pic1img,
            SEMSeniorIosDetail.Pic2img,
            SEMSeniorIosDetail.Pic3img,
            SEMSeniorIosDetail.Pic4img,
            SEMSeniorIosDetail.Pic5img,
            SEMSeniorIosDetail.Pic6img,
            SEMSeniorIosDetail.Appdesc,
            SEMSeniorIosDetail.Apptag1,
            SEMSeniorIosDetail.Apptag2,
            SEMSeniorIosDetail.Applongdesc,
            SEMSeniorIosDetail.Appid,
            SEMSeniorIosDetail.Appname,
            SEMSeniorIosDetail.Apppic,
            SEMSeniorIosDetail.Appdownloadurl,
            SEMSeniorIosDetail.MaterialLibRelations,
            SEMSeniorIosDetail.Pause,
            SEMSeniorIosDetail.ShowMode,
            SEMSeniorIosDetail.State,
            SEMSeniorIosDetail.UpdateTime,
            SEMSeniorIosDetail.RepeatTag,
            SEMSeniorIosDetail.NegativeReason,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Only the two hierarchy keys from IdeaList, GroupId and PlanId, kept apart from the field
        /// lists so a caller can add the plan and group placement to a read that needs it.
        /// DefaultColumns already includes the same two columns.
        /// </summary>
        internal static List<SqlColumn> DetailColumns = new List<SqlColumn>() {
            IdeaList.GroupId,
            IdeaList.PlanId
        };
        /// <summary>
        /// The widest of the lists and the only public one. Group identity comes from two tables
        /// here, the id from GroupList and the name from GroupEditor, while the idea id comes from
        /// IdeaList and not from the editor. Beyond the creative fields it carries the editor's
        /// state and bookkeeping columns: State, UpdateTime, RepeatTag, Repeat, LocalStatus,
        /// NegativeReason, and the image, app and phone library relations. It has no plan columns,
        /// so a copy built from it keeps the group but not the plan.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {
            IdeaList.Title,
            GroupList.GroupId,
            GroupEditor.GroupName,
            IdeaList.IdeaId,
            SEMSeniorIosDetailEditor.State,
            SEMSeniorIosDetailEditor.Title,
            SEMSeniorIosDetailEditor.Showurl,
            SEMSeniorIosDetailEditor.Targeturl,
            SEMSeniorIosDetailEditor.Pic1img,
            SEMSeniorIosDetailEditor.Pic2img,
            SEMSeniorIosDetailEditor.Pic3img,
            SEMSeniorIosDetailEditor.Pic4img,
            SEMSeniorIosDetailEditor.Pic5img,
            SEMSeniorIosDetailEditor.Pic6img,
            SEMSeniorIosDetailEditor.Appdesc,
            SEMSeniorIosDetailEditor.Apptag1,
            SEMSeniorIosDetailEditor.Apptag2,
            SEMSeniorIosDetailEditor.Applongdesc,
            SEMSeniorIosDetailEditor.Appid,
            SEMSeniorIosDetailEditor.Appname,
            SEMSeniorIosDetailEditor.Apppic,
            SEMSeniorIosDetailEditor.Appdownloadurl,
            SEMSeniorIosDetailEditor.MaterialLibRelations,
            SEMSeniorIosDetailEditor.Pause,
            SEMSeniorIosDetailEditor.ShowMode,
            SEMSeniorIosDetailEditor.UpdateTime,
            SEMSeniorIosDetailEditor.RepeatTag,
            SEMSeniorIosDetailEditor.ImageLibRelations,
            SEMSeniorIosDetailEditor.AppLibRelations,
            SEMSeniorIosDetailEditor.PhoneLibRelation,
            SEMSeniorIosDetailEditor.NegativeReason,
            SEMSeniorIosDetailEditor.LocalStatus,
            SEMSeniorIosDetailEditor.Repeat,
            SEMSeniorIosDetailEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Starts with the identity and placement columns (IdeaList.Title, EditorTag, the editor
        /// IdeaId, IdeaList PlanId and GroupId) and then the editor's LocalStatus and RepeatTag,
        /// followed by the editor creative fields and IdeaList.TemplateId. Unlike BaseColumns it
        /// leaves out Pause and ShowMode. Unlike mCopyColumn it leaves out State, UpdateTime and
        /// the library relations other than MaterialLibRelations.
        /// </summary>
        internal static List<SqlColumn> DefaultColumns = new List<SqlColumn>() {
            IdeaList.Title,
            SEMSeniorIosDetailEditor.EditorTag,
            SEMSeniorIosDetailEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            SEMSeniorIosDetailEditor.LocalStatus,
            SEMSeniorIosDetailEditor.RepeatTag,
            SEMSeniorIosDetailEditor.Title,
            SEMSeniorIosDetailEditor.Showurl,
            SEMSeniorIosDetailEditor.Targeturl,
            SEMSeniorIosDetailEditor.Pic1img,
            SEMSeniorIosDetailEditor.Pic2img,
            SEMSeniorIosDetailEditor.Pic3img,
            SEMSeniorIosDetailEditor.Pic4img,
            SEMSeniorIosDetailEditor.Pic5img,
            SEMSeniorIosDetailEditor.Pic6img,
            SEMSeniorIosDetailEditor.Appdesc,
            SEMSeniorIosDetailEditor.Apptag1,
            SEMSeniorIosDetailEditor.Apptag2,
            SEMSeniorIosDetailEditor.Applongdesc,
            SEMSeniorIosDetailEditor.Appid,
            SEMSeniorIosDetailEditor.Appname,
            SEMSeniorIosDetailEditor.Apppic,
            SEMSeniorIosDetailEditor.Appdownloadurl,
            SEMSeniorIosDetailEditor.MaterialLibRelations,
            IdeaList.TemplateId
        };
        /// <summary>
        /// These six labels are looked up from StringResources by numeric id as part of static
        /// initialization, and each field then holds the string that was returned at that moment;
        /// nothing calls GetMessage again later. A throw from any of these lookups happens inside
        /// the static initializer, so the runtime reports it as a TypeInitializationException.
        /// After that, every static member of the class, the column sets included, becomes unusable
        /// for the rest of the process.
        /// </summary>
        internal static string CommandTitle = StringResources.StringLookup.GetMessage(134346);
        internal static string ProgressMessage = StringResources.StringLookup.GetMessage(139000);
        internal static string PromptText = StringResources.StringLookup.GetMessage(138784);
        internal static string ExecCommandLabel = StringResources.StringLookup.GetMessage(139048);
        internal static string TargetTag = StringResources.StringLookup.GetMessage(139098);
        internal static string AppendCommandLabel = StringResources.StringLookup.GetMessage(120674);
        /// <summary>
        /// Maps a field name to the column to show for it, in three blocks: placement, base data
        /// and report metrics (the Chinese markers read delivery info, basic data and detail report
        /// data). Keys are matched case-sensitively with the default string comparer, so
        /// DisplayColumn["CTR"] yields IdeaReportStatis.CTR, while ["ctr"] throws
        /// KeyNotFoundException through the indexer and returns false through TryGetValue. The
        /// initializer uses indexer assignment, so a repeated key would overwrite the earlier entry
        /// without throwing, unlike the Add form. Base fields, State and Pause included, all come
        /// from the editor table, and the metrics come from IdeaReportStatis.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
            //投放信息
            ["AccountId"] = Account.AccountId,
            ["AccountName"] = Account.AccountName,
            ["GroupId"] = GroupList.GroupId,
            ["GroupName"] = GroupEditor.GroupName,
            ["PlanId"] = PlanList.PlanId,
            ["PlanName"] = PlanEditor.PlanName,
            //基础数据
            ["RepeatTag"]          = SEMSeniorIosDetailEditor.RepeatTag,
            ["LocalStatus"]    = SEMSeniorIosDetailEditor.LocalStatus,
            ["EditorTag"]    = SEMSeniorIosDetailEditor.EditorTag,
            ["State"] = SEMSeniorIosDetailEditor.State,
            ["Pause"]        = SEMSeniorIosDetailEditor.Pause,
            ["AppLibRelations"]        = SEMSeniorIosDetailEditor.AppLibRelations,
            ["IdeaId"] = SEMSeniorIosDetailEditor.IdeaId,
            ["UpdateTime"]        = SEMSeniorIosDetailEditor.UpdateTime,
            ["ImageLibRelations"]        = SEMSeniorIosDetailEditor.ImageLibRelations,
            ["PhoneLibRelation"]        = SEMSeniorIosDetailEditor.PhoneLibRelation,
            ["NegativeReason"]        = SEMSeniorIosDetailEditor.NegativeReason,
            ["ShowMode"]        = SEMSeniorIosDetailEditor.ShowMode,
            ["Title"] = SEMSeniorIosDetailEditor.Title,
            ["Showurl"] = SEMSeniorIosDetailEditor.Showurl,
            ["Targeturl"] = SEMSeniorIosDetailEditor.Targeturl,
            ["Pic1img"] = SEMSeniorIosDetailEditor.Pic1img,
            ["Pic2img"] = SEMSeniorIosDetailEditor.Pic2img,
            ["Pic3img"] = SEMSeniorIosDetailEditor.Pic3img,
            ["Pic4img"] = SEMSeniorIosDetailEditor.Pic4img,
            ["Pic5img"] = SEMSeniorIosDetailEditor.Pic5img,
            ["Pic6img"] = SEMSeniorIosDetailEditor.Pic6img,
            ["Appdesc"] = SEMSeniorIosDetailEditor.Appdesc,
            ["Apptag1"] = SEMSeniorIosDetailEditor.Apptag1,
            ["Apptag2"] = SEMSeniorIosDetailEditor.Apptag2,
            ["Applongdesc"] = SEMSeniorIosDetailEditor.Applongdesc,
            ["Appid"] = SEMSeniorIosDetailEditor.Appid,
            ["Appname"] = SEMSeniorIosDetailEditor.Appname,
            ["Apppic"] = SEMSeniorIosDetailEditor.Apppic,
            ["Appdownloadurl"] = SEMSeniorIosDetailEditor.Appdownloadurl,
            ["MaterialLibRelations"] = SEMSeniorIosDetailEditor.MaterialLibRelations,
            //明细报表数据
            ["Display"] = IdeaReportStatis.Display,
            ["Click"] = IdeaReportStatis.Click,
            ["Cost"] = IdeaReportStatis.Cost,
            ["CTR"] = IdeaReportStatis.CTR,
            ["CPC"] = IdeaReportStatis.CPC,
            ["CPM"] = IdeaReportStatis.CPM,
            ["DeepBindingConversion"] = IdeaReportStatis.DeepBindingConversion,
            ["BindingConversion"] = IdeaReportStatis.BindingConversion,
            ["DownloadCreate_conversion"] = IdeaReportStatis.DownloadCreate_conversion,
            ["Downloaded_conversion"] = IdeaReportStatis.Downloaded_conversion,
            ["Activate_conversion"] = IdeaReportStatis.Activate_conversion,
            ["CompleteRegistrationApi_conversion"] = IdeaReportStatis.CompleteRegistrationApi_conversion,
            ["AddToCartApi_conversion"] = IdeaReportStatis.AddToCartApi_conversion,
            ["PurchaseApi_conversion"] = IdeaReportStatis.PurchaseApi_conversion,
            ["Retained_conversion"] = IdeaReportStatis.Retained_conversion,
            ["ViewContent_conversion"] = IdeaReportStatis.ViewContent_conversion,
            ["Search_conversion"] = IdeaReportStatis.Search_conversion,
            ["FormSubmit_conversion"] = IdeaReportStatis.FormSubmit_conversion,
            ["Phone_conversion"] = IdeaReportStatis.Phone_conversion,
            ["Download_conversion"] = IdeaReportStatis.Download_conversion,
            ["AddToCart_conversion"] = IdeaReportStatis.AddToCart_conversion,
            ["AddToWishlist_conversion"] = IdeaReportStatis.AddToWishlist_conversion,
            ["InitiateCheckout_conversion"] = IdeaReportStatis.InitiateCheckout_conversion,
            ["Purchase_conversion"] = IdeaReportStatis.Purchase_conversion,
            ["CompleteRegistration_conversion"] = IdeaReportStatis.CompleteRegistration_conversion,
            ["Consult_conversion"] = IdeaReportStatis.Consult_conversion,
            ["Other_conversion"] = IdeaReportStatis.Other_conversion,
            ["Scheme_schemeNum"] = IdeaReportStatis.Scheme_schemeNum,
            ["AttachCreative_phoneClick"] = IdeaReportStatis.AttachCreative_phoneClick,
            ["AttachCreative_formSubmit"] = IdeaReportStatis.AttachCreative_formSubmit,
            ["SevenDayConsume"] = IdeaReportStatis.SevenDayConsume,
            ["SevenDayConversion"] = IdeaReportStatis.SevenDayConversion,
            ["SevenDayCostState"] = IdeaReportStatis.SevenDayCostState,
            ["SevenDayDeepConversion"] = IdeaReportStatis.SevenDayDeepConversion,
            ["DayCostState"] = IdeaReportStatis.DayCostState,
            ["AcceptAmount"] = IdeaReportStatis.AcceptAmount,
            ["PaidState"] = IdeaReportStatis.PaidState,
            ["Amount"] = IdeaReportStatis.Amount,
            ["Video_playNum"] = IdeaReportStatis.Video_playNum,
            ["Video_effectPlayNum"] = IdeaReportStatis.Video_effectPlayNum,
            ["Video_p25PlayNum"] = IdeaReportStatis.Video_p25PlayNum,
            ["Video_p50PlayNum"] = IdeaReportStatis.Video_p50PlayNum,
            ["Video_p75PlayNum"] = IdeaReportStatis.Video_p75PlayNum,
            ["Video_p90PlayNum"] = IdeaReportStatis.Video_p90PlayNum,
            ["Video_p100PlayNum"] = IdeaReportStatis.Video_p100PlayNum,
            ["Video_viewTimeCvr"] = IdeaReportStatis.Video_viewTimeCvr,
            ["BindingCvr"] = IdeaReportStatis.BindingCvr,
            ["BindingCpa"] = IdeaReportStatis.BindingCpa,
            ["DeepBindingCvr"] = IdeaReportStatis.DeepBindingCvr,
            ["DeepBindingCpa"] = IdeaReportStatis.DeepBindingCpa,
            ["DownloadCreate_cvr"] = IdeaReportStatis.DownloadCreate_cvr,
            ["DownloadCreate_cpa"] = IdeaReportStatis.DownloadCreate_cpa,
            ["Downloaded_cvr"] = IdeaReportStatis.Downloaded_cvr,
            ["Downloaded_cpa"] = IdeaReportStatis.Downloaded_cpa,
            ["Activate_cvr"] = IdeaReportStatis.Activate_cvr,
            ["Activate_cpa"] = IdeaReportStatis.Activate_cpa,
            ["CompleteRegistrationApi_cvr"] = IdeaReportStatis.CompleteRegistrationApi_cvr,
            ["CompleteRegistrationApi_cpa"] = IdeaReportStatis.CompleteRegistrationApi_cpa,
            ["AddToCartApi_cvr"] = IdeaReportStatis.AddToCartApi_cvr,
            ["AddToCartApi_cpa"] = IdeaReportStatis.AddToCartApi_cpa,
            ["PurchaseApi_cvr"] = IdeaReportStatis.PurchaseApi_cvr,
            ["PurchaseApi_cpa"] = IdeaReportStatis.PurchaseApi_cpa,
            ["Retained_cvr"] = IdeaReportStatis.Retained_cvr,
            ["Retained_cpa"] = IdeaReportStatis.Retained_cpa,
            ["ViewContent_cvr"] = IdeaReportStatis.ViewContent_cvr,
            ["ViewContent_cpa"] = IdeaReportStatis.ViewContent_cpa,
            ["Search_cvr"] = IdeaReportStatis.Search_cvr,
            ["Search_cpa"] = IdeaReportStatis.Search_cpa,
            ["FormSubmit_cvr"] = IdeaReportStatis.FormSubmit_cvr,
            ["FormSubmit_cpa"] = IdeaReportStatis.FormSubmit_cpa,
            ["Phone_cvr"] = IdeaReportStatis.Phone_cvr,
            ["Phone_cpa"] = IdeaReportStatis.Phone_cpa,
            ["Download_cvr"] = IdeaReportStatis.Download_cvr,
            ["Download_cpa"] = IdeaReportStatis.Download_cpa,
            ["AddToCart_cvr"] = IdeaReportStatis.AddToCart_cvr,
            ["AddToCart_cpa"] = IdeaReportStatis.AddToCart_cpa,
            ["AddToWishlist_cvr"] = IdeaReportStatis.AddToWishlist_cvr,
            ["AddToWishlist_cpa"] = IdeaReportStatis.AddToWishlist_cpa,
            ["InitiateCheckout_cvr"] = IdeaReportStatis.InitiateCheckout_cvr,
            ["InitiateCheckout_cpa"] = IdeaReportStatis.InitiateCheckout_cpa,
            ["Purchase_cvr"] = IdeaReportStatis.Purchase_cvr,
            ["Purchase_cpa"] = IdeaReportStatis.Purchase_cpa,
            ["CompleteRegistration_cvr"] = IdeaReportStatis.CompleteRegistration_cvr,
            ["CompleteRegistration_cpa"] = IdeaReportStatis.CompleteRegistration_cpa,
            ["Consult_cvr"] = IdeaReportStatis.Consult_cvr,
            ["Consult_cpa"] = IdeaReportStatis.Consult_cpa,
            ["Other_cvr"] = IdeaReportStatis.Other_cvr,
            ["Other_cpa"] = IdeaReportStatis.Other_cpa,
            ["Scheme_cvr"] = IdeaReportStatis.Scheme_cvr,
            ["Scheme_cpa"] = IdeaReportStatis.Scheme_cpa,
            ["SevenDayCvr"] = IdeaReportStatis.SevenDayCvr,
            ["SevenDayCpa"] = IdeaReportStatis.SevenDayCpa,
            ["SevenDayDeepCvr"] = IdeaReportStatis.SevenDayDeepCvr,
            ["SevenDayDeepCpa"] = IdeaReportStatis.SevenDayDeepCpa,
            ["Video_effectPlayCvr"] = IdeaReportStatis.Video_effectPlayCvr,
            ["Video_effectPlayCpa"] = IdeaReportStatis.Video_effectPlayCpa,
            ["Video_finishPlayCvr"] = IdeaReportStatis.Video_finishPlayCvr,
            ["Video_finishPlayCpa"] = IdeaReportStatis.Video_finishPlayCpa,
            ["AttachCreative_phoneCtr"] = IdeaReportStatis.AttachCreative_phoneCtr,
            ["AttachCreative_formCtr"] = IdeaReportStatis.AttachCreative_formCtr
        };
        /// <summary>
        /// Unlike DisplayColumn, whose metrics come from IdeaReportStatis, this list draws every
        /// metric from IdeaReport and opens with IdeaReport.Day ahead of the account, group, plan
        /// and idea identity columns. It also includes PaidRate and PaidReason, which have no key
        /// in DisplayColumn, and it takes the group and plan names from GroupList and PlanList
        /// rather than from the editor tables. The list is ordered and unkeyed, so a column's
        /// position here is the only thing that places it among the others. The Chinese markers
        /// read clue data and cost data.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() {

            IdeaReport.Day,
            Account.AccountId,
            Account.AccountName,
            GroupList.GroupId,
            GroupList.GroupName,
            PlanList.PlanId,
            PlanList.PlanName,
            IdeaList.IdeaId,
            IdeaList.Title,

            //线索数据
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


            //成本数据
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
        /// Maps field names to the columns used for export, and it differs from DisplayColumn in
        /// where several keys read from. PlatId has no counterpart in DisplayColumn. PlanId and
        /// GroupId come from Plan and Group, and the two names come from PlanList and GroupList
        /// instead of the editor tables. Pause, State and IdeaId come from SEMSeniorIosDetail,
        /// while the creative fields stay on the editor table. So a key such as "State" can resolve
        /// to a different table column here than in DisplayColumn, and changing one map does not
        /// change the other. The trailing comma after the last entry is valid C# initializer
        /// syntax.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn> {
            //投放信息
            ["PlatId"] = Account.PlatId,
            ["AccountId"] = Account.AccountId,
            ["AccountName"] = Account.AccountName,
            ["PlanId"] = Plan.PlanId,
            ["PlanName"] = PlanList.PlanName,
            ["GroupId"] = Group.GroupId,
            ["GroupName"] = GroupList.GroupName,
            //基础数据
            ["Pause"] = SEMSeniorIosDetail.Pause,
            ["State"] = SEMSeniorIosDetail.State,
            ["IdeaId"] = SEMSeniorIosDetail.IdeaId,
            ["Title"] = SEMSeniorIosDetailEditor.Title,
            ["Showurl"] = SEMSeniorIosDetailEditor.Showurl,
            ["Targeturl"] = SEMSeniorIosDetailEditor.Targeturl,
            ["Pic1img"] = SEMSeniorIosDetailEditor.Pic1img,
            ["Pic2img"] = SEMSeniorIosDetailEditor.Pic2img,
            ["Pic3img"] = SEMSeniorIosDetailEditor.Pic3img,
            ["Pic4img"] = SEMSeniorIosDetailEditor.Pic4img,
            ["Pic5img"] = SEMSeniorIosDetailEditor.Pic5img,
            ["Pic6img"] = SEMSeniorIosDetailEditor.Pic6img,
            ["Appdesc"] = SEMSeniorIosDetailEditor.Appdesc,
            ["Apptag1"] = SEMSeniorIosDetailEditor.Apptag1,
            ["Apptag2"] = SEMSeniorIosDetailEditor.Apptag2,
            ["Applongdesc"] = SEMSeniorIosDetailEditor.Applongdesc,
            ["Appid"] = SEMSeniorIosDetailEditor.Appid,
            ["Appname"] = SEMSeniorIosDetailEditor.Appname,
            ["Apppic"] = SEMSeniorIosDetailEditor.Apppic,
            ["Appdownloadurl"] = SEMSeniorIosDetailEditor.Appdownloadurl,
            ["MaterialLibRelations"] = SEMSeniorIosDetailEditor.MaterialLibRelations,
        };
    }
}
