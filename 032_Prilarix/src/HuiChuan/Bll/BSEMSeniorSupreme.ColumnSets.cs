/*
 * Builds the fixed column sets and key-to-column maps used by the partial class BSEMSeniorSupreme;
 * nothing here runs a query, it only gathers SqlColumn values from the types reached through the
 * using static of Prilarix.Data.V3.HuiChuan. Most lists take their content and status columns from
 * SEMSeniorSupremeEditor; ExtraColumns takes them from SEMSeniorSupreme, and the report list takes
 * its metrics from IdeaReport. DisplayColumn maps string keys to editor fields and
 * IdeaReportStatis metrics, and ExportColumn maps keys to account, plan, group and content fields;
 * most keys equal the column's own name, but "AppLibIds", "ImageLibIds" and "SourceId" stand for
 * AppLibRelations, ImageLibRelations and IdeaId. Every field is set during static initialization,
 * and none reads another, so the unspecified order between partial parts does not matter. Because
 * the dictionaries are filled with Add, a repeated key throws during initialization and the whole
 * type then fails with TypeInitializationException.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using Prilarix.Data.V3;
using Newtonsoft.Json.Linq;
using static Prilarix.Data.V3.HuiChuan;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 高级创意-超级VIP
    /// </summary>
    public partial class BSEMSeniorSupreme
    {
        /// <summary>
        /// Idea rows as the editor side holds them: id, title and TemplateId come from IdeaList,
        /// and every other column comes from SEMSeniorSupremeEditor, including the relation
        /// columns, EditorTag, LocalStatus, Repeat and RepeatTag that ExtraColumns lacks. The list
        /// is a single public static instance shared by every caller in the process, so adding to
        /// it, removing from it or reordering it changes the column set for all later users rather
        /// than for one query.
        /// </summary>
        public static List<SqlColumn> ideaColumns = new List<SqlColumn>() { IdeaList.IdeaId, IdeaList.Title,
                SEMSeniorSupremeEditor.Title, SEMSeniorSupremeEditor.Desctext, SEMSeniorSupremeEditor.Showurl,
                SEMSeniorSupremeEditor.Targeturl, SEMSeniorSupremeEditor.Subtitleh1_1, SEMSeniorSupremeEditor.Subtitleh1_2,
                SEMSeniorSupremeEditor.Subtitleh1_3, SEMSeniorSupremeEditor.Producttitleh1_1, SEMSeniorSupremeEditor.Productpriceh1_1,
                SEMSeniorSupremeEditor.Producturl_1, SEMSeniorSupremeEditor.Producttitleh1_2, SEMSeniorSupremeEditor.Productpriceh1_2,
                SEMSeniorSupremeEditor.Producturl_2, SEMSeniorSupremeEditor.Subpathh1_3, SEMSeniorSupremeEditor.Pic1img,
                SEMSeniorSupremeEditor.Pic2img, SEMSeniorSupremeEditor.Pic3img, SEMSeniorSupremeEditor.Pic4img, SEMSeniorSupremeEditor.State,
                SEMSeniorSupremeEditor.Pause, SEMSeniorSupremeEditor.ShowMode, SEMSeniorSupremeEditor.UpdateTime,
                SEMSeniorSupremeEditor.RepeatTag,SEMSeniorSupremeEditor.ImageLibRelations,SEMSeniorSupremeEditor.AppLibRelations,
                SEMSeniorSupremeEditor.PhoneLibRelation,SEMSeniorSupremeEditor.NegativeReason,SEMSeniorSupremeEditor.EditorTag,
                SEMSeniorSupremeEditor.LocalStatus,SEMSeniorSupremeEditor.Repeat,SEMSeniorSupremeEditor.RepeatTag,
                IdeaList.TemplateId
        };
        /// <summary>
        /// The same content and status fields read from SEMSeniorSupreme instead of
        /// SEMSeniorSupremeEditor; here the id comes from SEMSeniorSupreme.IdeaId, and only
        /// TemplateId still comes from IdeaList. It has no counterpart for ImageLibRelations,
        /// AppLibRelations, PhoneLibRelation, EditorTag, LocalStatus or Repeat, so code that reads
        /// rows built from this list cannot expect those values. A field added to the editor lists
        /// is not picked up here unless it is also added to this list.
        /// </summary>
        public static List<SqlColumn> ExtraColumns = new List<SqlColumn>() { SEMSeniorSupreme.IdeaId, SEMSeniorSupreme.Title, SEMSeniorSupreme.Desctext,
                SEMSeniorSupreme.Showurl, SEMSeniorSupreme.Targeturl, SEMSeniorSupreme.Subtitleh1_1, SEMSeniorSupreme.Subtitleh1_2,
                SEMSeniorSupreme.Subtitleh1_3, SEMSeniorSupreme.Producttitleh1_1, SEMSeniorSupreme.Productpriceh1_1, SEMSeniorSupreme.Producturl_1,
                SEMSeniorSupreme.Producttitleh1_2, SEMSeniorSupreme.Productpriceh1_2, SEMSeniorSupreme.Producturl_2, SEMSeniorSupreme.Subpathh1_3,
                SEMSeniorSupreme.Pic1img, SEMSeniorSupreme.Pic2img, SEMSeniorSupreme.Pic3img, SEMSeniorSupreme.Pic4img, SEMSeniorSupreme.Pause,
                SEMSeniorSupreme.ShowMode, SEMSeniorSupreme.State, SEMSeniorSupreme.UpdateTime, SEMSeniorSupreme.RepeatTag,SEMSeniorSupreme.NegativeReason,
                IdeaList.TemplateId
        };
        /// <summary>
        /// Holds only the two IdeaList keys for group and plan, with no content, status or id
        /// column.
        /// </summary>
        public static List<SqlColumn> EditorColumns = new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };
        /// <summary>
        /// Matches the columns of ideaColumns, in a different order and without EditorTag. It adds
        /// GroupList.GroupId and GroupEditor.GroupName, so each row also carries its group's id and
        /// its name as stored in GroupEditor. IdeaList.Title and IdeaList.IdeaId lead the list, and
        /// State follows directly after them rather than sitting among the status columns.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName,IdeaList.IdeaId,SEMSeniorSupremeEditor.State,
                SEMSeniorSupremeEditor.Title, SEMSeniorSupremeEditor.Desctext, SEMSeniorSupremeEditor.Showurl,
                SEMSeniorSupremeEditor.Targeturl, SEMSeniorSupremeEditor.Subtitleh1_1, SEMSeniorSupremeEditor.Subtitleh1_2,
                SEMSeniorSupremeEditor.Subtitleh1_3, SEMSeniorSupremeEditor.Producttitleh1_1, SEMSeniorSupremeEditor.Productpriceh1_1,
                SEMSeniorSupremeEditor.Producturl_1, SEMSeniorSupremeEditor.Producttitleh1_2, SEMSeniorSupremeEditor.Productpriceh1_2,
                SEMSeniorSupremeEditor.Producturl_2, SEMSeniorSupremeEditor.Subpathh1_3, SEMSeniorSupremeEditor.Pic1img,
                SEMSeniorSupremeEditor.Pic2img, SEMSeniorSupremeEditor.Pic3img, SEMSeniorSupremeEditor.Pic4img, SEMSeniorSupremeEditor.Pause,
                SEMSeniorSupremeEditor.ShowMode, SEMSeniorSupremeEditor.UpdateTime, SEMSeniorSupremeEditor.RepeatTag,SEMSeniorSupremeEditor.ImageLibRelations,SEMSeniorSupremeEditor.AppLibRelations,
                SEMSeniorSupremeEditor.PhoneLibRelation,SEMSeniorSupremeEditor.NegativeReason,SEMSeniorSupremeEditor.LocalStatus,SEMSeniorSupremeEditor.Repeat,SEMSeniorSupremeEditor.RepeatTag,
                IdeaList.TemplateId
        };
        /// <summary>
        /// Takes the idea id from SEMSeniorSupremeEditor.IdeaId instead of IdeaList.IdeaId and adds
        /// IdeaList.PlanId and IdeaList.GroupId next to it. EditorTag, LocalStatus and RepeatTag
        /// are present. State, Pause, ShowMode, UpdateTime, NegativeReason, Repeat and the three
        /// relation columns are left out. The content fields from Title through Pic4img are the
        /// same as in the other editor lists, so a content field added there must be added here too
        /// or it will be absent from this set.
        /// </summary>
        public static List<SqlColumn> SubmitColumns = new List<SqlColumn>() { IdeaList.Title,
                SEMSeniorSupremeEditor.EditorTag,SEMSeniorSupremeEditor.IdeaId,IdeaList.PlanId, IdeaList.GroupId,SEMSeniorSupremeEditor.LocalStatus, SEMSeniorSupremeEditor.RepeatTag,SEMSeniorSupremeEditor.Title, SEMSeniorSupremeEditor.Desctext, SEMSeniorSupremeEditor.Showurl,
                SEMSeniorSupremeEditor.Targeturl, SEMSeniorSupremeEditor.Subtitleh1_1, SEMSeniorSupremeEditor.Subtitleh1_2,
                SEMSeniorSupremeEditor.Subtitleh1_3, SEMSeniorSupremeEditor.Producttitleh1_1, SEMSeniorSupremeEditor.Productpriceh1_1,
                SEMSeniorSupremeEditor.Producturl_1, SEMSeniorSupremeEditor.Producttitleh1_2, SEMSeniorSupremeEditor.Productpriceh1_2,
                SEMSeniorSupremeEditor.Producturl_2, SEMSeniorSupremeEditor.Subpathh1_3, SEMSeniorSupremeEditor.Pic1img,
                SEMSeniorSupremeEditor.Pic2img, SEMSeniorSupremeEditor.Pic3img, SEMSeniorSupremeEditor.Pic4img,IdeaList.TemplateId
    };
        /// <summary>
        /// Resolved once by numeric message id through StringResources.StringLookup.GetMessage
        /// during static initialization, not on each use, so text changed in the string source
        /// later in the process is not seen here. If the lookup throws, the type initializer fails
        /// and every later access to any static member of BSEMSeniorSupreme throws
        /// TypeInitializationException.
        /// </summary>
        private static string CommandTitle = StringResources.StringLookup.GetMessage(134346);
        private static string ProgressText = StringResources.StringLookup.GetMessage(142548);
        /// <summary>
        /// SourceTextOne to SourceTextFour are looked up separately by their own ids; changing one
        /// id alters only that field's text.
        /// </summary>
        private static string SourceTextOne = StringResources.StringLookup.GetMessage(142348);
        private static string SourceTextTwo = StringResources.StringLookup.GetMessage(142592);
        private static string SourceTextThree = StringResources.StringLookup.GetMessage(142638);
        private static string SourceTextFour = StringResources.StringLookup.GetMessage(120674);
        /// <summary>
        /// 高级创意-创意列表
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
                { "AccountId", Account.AccountId },{ "AccountName",  Account.AccountName },
                { "GroupId",  GroupList.GroupId },{ "GroupName",  GroupEditor.GroupName },{ "PlanId",  PlanList.PlanId },
                { "PlanName",PlanEditor.PlanName },{"RepeatTag",SEMSeniorSupremeEditor.RepeatTag },{ "LocalStatus",SEMSeniorSupremeEditor.LocalStatus },
                { "EditorTag" ,SEMSeniorSupremeEditor.EditorTag },{ "State" ,SEMSeniorSupremeEditor.State },{ "Pause" ,SEMSeniorSupremeEditor.Pause }, { "AppLibIds" ,SEMSeniorSupremeEditor.AppLibRelations }, { "SourceId" ,SEMSeniorSupremeEditor.IdeaId }
                ,{ "UpdateTime" ,SEMSeniorSupremeEditor.UpdateTime },{ "ImageLibIds" ,SEMSeniorSupremeEditor.ImageLibRelations },{ "PhoneLibRelation" ,SEMSeniorSupremeEditor.PhoneLibRelation },{ "NegativeReason" ,SEMSeniorSupremeEditor.NegativeReason },
                { "ShowMode", SEMSeniorSupremeEditor.ShowMode },
                { "Title", SEMSeniorSupremeEditor.Title },{ "Desctext", SEMSeniorSupremeEditor.Desctext },{ "Showurl", SEMSeniorSupremeEditor.Showurl },{  "Targeturl", SEMSeniorSupremeEditor.Targeturl },{ "Subtitleh1_1", SEMSeniorSupremeEditor.Subtitleh1_1 }
                ,{ "Subtitleh1_2", SEMSeniorSupremeEditor.Subtitleh1_2 },{ "Subtitleh1_3", SEMSeniorSupremeEditor.Subtitleh1_3 },{ "Producttitleh1_1", SEMSeniorSupremeEditor.Producttitleh1_1 },
                { "Productpriceh1_1", SEMSeniorSupremeEditor.Productpriceh1_1 }, { "Producturl_1",SEMSeniorSupremeEditor.Producturl_1 },
                { "Producttitleh1_2", SEMSeniorSupremeEditor.Producttitleh1_2 }, { "Productpriceh1_2", SEMSeniorSupremeEditor.Productpriceh1_2 },
                { "Producturl_2", SEMSeniorSupremeEditor.Producturl_2 },  { "Subpathh1_3",SEMSeniorSupremeEditor.Subpathh1_3 },
                { "Pic1img", SEMSeniorSupremeEditor.Pic1img },  { "Pic2img", SEMSeniorSupremeEditor.Pic2img }, { "Pic3img", SEMSeniorSupremeEditor.Pic3img },
                { "Pic4img", SEMSeniorSupremeEditor.Pic4img },

                { "Display", IdeaReportStatis.Display },{ "Click", IdeaReportStatis.Click }, { "Cost", IdeaReportStatis.Cost }, { "CTR", IdeaReportStatis.CTR }, { "CPC", IdeaReportStatis.CPC }, { "CPM", IdeaReportStatis.CPM },
                { "DeepBindingConversion", IdeaReportStatis.DeepBindingConversion }, { "BindingConversion", IdeaReportStatis.BindingConversion }, { "DownloadCreate_conversion", IdeaReportStatis.DownloadCreate_conversion },
                { "Downloaded_conversion", IdeaReportStatis.Downloaded_conversion }, { "Activate_conversion", IdeaReportStatis.Activate_conversion },{ "CompleteRegistrationApi_conversion", IdeaReportStatis.CompleteRegistrationApi_conversion },{ "AddToCartApi_conversion", IdeaReportStatis.AddToCartApi_conversion },
                { "PurchaseApi_conversion", IdeaReportStatis.PurchaseApi_conversion }, { "Retained_conversion", IdeaReportStatis.Retained_conversion }, { "ViewContent_conversion", IdeaReportStatis.ViewContent_conversion }, { "Search_conversion", IdeaReportStatis.Search_conversion },
                { "FormSubmit_conversion", IdeaReportStatis.FormSubmit_conversion }, { "Phone_conversion", IdeaReportStatis.Phone_conversion }, { "Download_conversion", IdeaReportStatis.Download_conversion }, { "AddToCart_conversion", IdeaReportStatis.AddToCart_conversion },
                { "AddToWishlist_conversion", IdeaReportStatis.AddToWishlist_conversion }, { "InitiateCheckout_conversion", IdeaReportStatis.InitiateCheckout_conversion }, { "Purchase_conversion", IdeaReportStatis.Purchase_conversion }, { "CompleteRegistration_conversion", IdeaReportStatis.CompleteRegistration_conversion }, { "Consult_conversion", IdeaReportStatis.Consult_conversion },
                { "Other_conversion", IdeaReportStatis.Other_conversion }, { "Scheme_schemeNum", IdeaReportStatis.Scheme_schemeNum }, { "AttachCreative_phoneClick", IdeaReportStatis.AttachCreative_phoneClick }, { "AttachCreative_formSubmit", IdeaReportStatis.AttachCreative_formSubmit },
                { "SevenDayConsume", IdeaReportStatis.SevenDayConsume }, { "SevenDayConversion", IdeaReportStatis.SevenDayConversion }, { "SevenDayCostState", IdeaReportStatis.SevenDayCostState }, { "SevenDayDeepConversion", IdeaReportStatis.SevenDayDeepConversion },
                { "DayCostState", IdeaReportStatis.DayCostState },
                
                { "AcceptAmount", IdeaReportStatis.AcceptAmount },
                { "PaidState", IdeaReportStatis.PaidState }, { "Amount", IdeaReportStatis.Amount },
                { "Video_playNum", IdeaReportStatis.Video_playNum }, { "Video_effectPlayNum", IdeaReportStatis.Video_effectPlayNum }, { "Video_p25PlayNum", IdeaReportStatis.Video_p25PlayNum },
                { "Video_p50PlayNum", IdeaReportStatis.Video_p50PlayNum }, { "Video_p75PlayNum", IdeaReportStatis.Video_p75PlayNum }, { "Video_p90PlayNum", IdeaReportStatis.Video_p90PlayNum },
                { "Video_p100PlayNum", IdeaReportStatis.Video_p100PlayNum }, { "Video_viewTimeCvr", IdeaReportStatis.Video_viewTimeCvr },

                { "BindingCvr", IdeaReportStatis.BindingCvr }, { "BindingCpa", IdeaReportStatis.BindingCpa }, { "DeepBindingCvr", IdeaReportStatis.DeepBindingCvr }, { "DeepBindingCpa", IdeaReportStatis.DeepBindingCpa },
                { "DownloadCreate_cvr", IdeaReportStatis.DownloadCreate_cvr }, { "DownloadCreate_cpa", IdeaReportStatis.DownloadCreate_cpa }, { "Downloaded_cvr", IdeaReportStatis.Downloaded_cvr }, { "Downloaded_cpa", IdeaReportStatis.Downloaded_cpa }, { "Activate_cvr", IdeaReportStatis.Activate_cvr }, { "Activate_cpa", IdeaReportStatis.Activate_cpa }, 
                { "CompleteRegistrationApi_cvr", IdeaReportStatis.CompleteRegistrationApi_cvr }, { "CompleteRegistrationApi_cpa", IdeaReportStatis.CompleteRegistrationApi_cpa }, { "AddToCartApi_cvr", IdeaReportStatis.AddToCartApi_cvr }, { "AddToCartApi_cpa", IdeaReportStatis.AddToCartApi_cpa },
                { "PurchaseApi_cvr", IdeaReportStatis.PurchaseApi_cvr }, { "PurchaseApi_cpa", IdeaReportStatis.PurchaseApi_cpa }, { "Retained_cvr", IdeaReportStatis.Retained_cvr }, { "Retained_cpa", IdeaReportStatis.Retained_cpa }, { "ViewContent_cvr", IdeaReportStatis.ViewContent_cvr }, { "ViewContent_cpa", IdeaReportStatis.ViewContent_cpa }, { "Search_cvr", IdeaReportStatis.Search_cvr }, { "Search_cpa", IdeaReportStatis.Search_cpa },
                { "FormSubmit_cvr", IdeaReportStatis.FormSubmit_cvr }, { "FormSubmit_cpa", IdeaReportStatis.FormSubmit_cpa }, { "Phone_cvr", IdeaReportStatis.Phone_cvr }, { "Phone_cpa", IdeaReportStatis.Phone_cpa }, { "Download_cvr", IdeaReportStatis.Download_cvr }, { "Download_cpa", IdeaReportStatis.Download_cpa }, { "AddToCart_cvr", IdeaReportStatis.AddToCart_cvr }, { "AddToCart_cpa", IdeaReportStatis.AddToCart_cpa },
                { "AddToWishlist_cvr", IdeaReportStatis.AddToWishlist_cvr }, { "AddToWishlist_cpa", IdeaReportStatis.AddToWishlist_cpa }, { "InitiateCheckout_cvr", IdeaReportStatis.InitiateCheckout_cvr }, { "InitiateCheckout_cpa", IdeaReportStatis.InitiateCheckout_cpa }, { "Purchase_cvr", IdeaReportStatis.Purchase_cvr }, { "Purchase_cpa", IdeaReportStatis.Purchase_cpa }, { "CompleteRegistration_cvr", IdeaReportStatis.CompleteRegistration_cvr }, { "CompleteRegistration_cpa", IdeaReportStatis.CompleteRegistration_cpa },
                { "Consult_cvr", IdeaReportStatis.Consult_cvr }, { "Consult_cpa", IdeaReportStatis.Consult_cpa }, { "Other_cvr", IdeaReportStatis.Other_cvr }, { "Other_cpa", IdeaReportStatis.Other_cpa }, { "Scheme_cvr", IdeaReportStatis.Scheme_cvr }, { "Scheme_cpa", IdeaReportStatis.Scheme_cpa }, { "SevenDayCvr", IdeaReportStatis.SevenDayCvr }, { "SevenDayCpa", IdeaReportStatis.SevenDayCpa },
                { "SevenDayDeepCvr", IdeaReportStatis.SevenDayDeepCvr }, { "SevenDayDeepCpa", IdeaReportStatis.SevenDayDeepCpa }, { "Video_effectPlayCvr", IdeaReportStatis.Video_effectPlayCvr }, { "Video_effectPlayCpa", IdeaReportStatis.Video_effectPlayCpa }, { "Video_finishPlayCvr", IdeaReportStatis.Video_finishPlayCvr },
                { "Video_finishPlayCpa", IdeaReportStatis.Video_finishPlayCpa }, { "AttachCreative_phoneCtr", IdeaReportStatis.AttachCreative_phoneCtr }, { "AttachCreative_formCtr", IdeaReportStatis.AttachCreative_formCtr }

            };
        /// <summary>
        /// Per-day report detail columns: IdeaReport.Day comes first, then the account, group, plan
        /// and idea ids and names, with the group and plan names taken from GroupList and PlanList
        /// rather than the editor tables that DisplayColumn uses. The metrics come from IdeaReport,
        /// not IdeaReportStatis, and include PaidRate and PaidReason, for which DisplayColumn has
        /// no key. CTR, CPC and CPM sit after the video counts here instead of beside Display,
        /// Click and Cost. As a List it keeps insertion order and accepts a repeated column
        /// silently, unlike the dictionaries, which throw on a repeated key.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() { IdeaReport.Day, Account.AccountId, Account.AccountName, GroupList.GroupId, GroupList.GroupName,
                PlanList.PlanId, PlanList.PlanName,IdeaList.IdeaId,IdeaList.Title, IdeaReport.Display, IdeaReport.Click,
                IdeaReport.Cost,IdeaReport.BindingConversion, IdeaReport.DeepBindingConversion, IdeaReport.DownloadCreate_conversion, IdeaReport.Downloaded_conversion,
                IdeaReport.Activate_conversion,IdeaReport.CompleteRegistrationApi_conversion, IdeaReport.AddToCartApi_conversion, IdeaReport.PurchaseApi_conversion,
                IdeaReport.Retained_conversion, IdeaReport.ViewContent_conversion, IdeaReport.Search_conversion, IdeaReport.FormSubmit_conversion,
                IdeaReport.Phone_conversion, IdeaReport.Download_conversion, IdeaReport.AddToCart_conversion, IdeaReport.AddToWishlist_conversion,
                IdeaReport.InitiateCheckout_conversion, IdeaReport.Purchase_conversion, IdeaReport.CompleteRegistration_conversion, IdeaReport.Consult_conversion,
                IdeaReport.Other_conversion, IdeaReport.Scheme_schemeNum, IdeaReport.AttachCreative_phoneClick, IdeaReport.AttachCreative_formSubmit, IdeaReport.SevenDayConsume,
                IdeaReport.SevenDayConversion, IdeaReport.SevenDayCostState, IdeaReport.SevenDayDeepConversion,
                IdeaReport.DayCostState, IdeaReport.AcceptAmount, IdeaReport.PaidState, IdeaReport.Amount, IdeaReport.PaidRate, IdeaReport.PaidReason, IdeaReport.Video_playNum, IdeaReport.Video_effectPlayNum, IdeaReport.Video_p25PlayNum,
                IdeaReport.Video_p50PlayNum, IdeaReport.Video_p75PlayNum, IdeaReport.Video_p90PlayNum, IdeaReport.Video_p100PlayNum, IdeaReport.Video_viewTimeCvr, IdeaReport.CTR, IdeaReport.CPC, IdeaReport.CPM,
                IdeaReport.BindingCvr, IdeaReport.BindingCpa, IdeaReport.DeepBindingCvr, IdeaReport.DeepBindingCpa, IdeaReport.DownloadCreate_cvr, IdeaReport.DownloadCreate_cpa,
                IdeaReport.Downloaded_cvr, IdeaReport.Downloaded_cpa, IdeaReport.Activate_cvr, IdeaReport.Activate_cpa, IdeaReport.CompleteRegistrationApi_cvr,
                IdeaReport.CompleteRegistrationApi_cpa, IdeaReport.AddToCartApi_cvr, IdeaReport.AddToCartApi_cpa, IdeaReport.PurchaseApi_cvr,
                IdeaReport.PurchaseApi_cpa, IdeaReport.Retained_cvr, IdeaReport.Retained_cpa, IdeaReport.ViewContent_cvr, IdeaReport.ViewContent_cpa, IdeaReport.Search_cvr,
                IdeaReport.Search_cpa, IdeaReport.FormSubmit_cvr, IdeaReport.FormSubmit_cpa, IdeaReport.Phone_cvr, IdeaReport.Phone_cpa, IdeaReport.Download_cvr, IdeaReport.Download_cpa,
                IdeaReport.AddToCart_cvr, IdeaReport.AddToCart_cpa, IdeaReport.AddToWishlist_cvr, IdeaReport.AddToWishlist_cpa,
                IdeaReport.InitiateCheckout_cvr, IdeaReport.InitiateCheckout_cpa, IdeaReport.Purchase_cvr, IdeaReport.Purchase_cpa,
                IdeaReport.CompleteRegistration_cvr, IdeaReport.CompleteRegistration_cpa,IdeaReport.Consult_cvr, IdeaReport.Consult_cpa,
                IdeaReport.Other_cvr, IdeaReport.Other_cpa, IdeaReport.Scheme_cvr, IdeaReport.Scheme_cpa, IdeaReport.SevenDayCvr, IdeaReport.SevenDayCpa,
                IdeaReport.SevenDayDeepCvr, IdeaReport.SevenDayDeepCpa,
                IdeaReport.Video_effectPlayCvr, IdeaReport.Video_effectPlayCpa, IdeaReport.Video_finishPlayCvr, IdeaReport.Video_finishPlayCpa,
                IdeaReport.AttachCreative_phoneCtr,IdeaReport.AttachCreative_formCtr };
        /// <summary>
        /// Export mapping with no metric keys. PlatId appears only here, PlanId and GroupId come
        /// from Plan and Group, and the names come from PlanList and GroupList. Pause, State and
        /// SourceId come from SEMSeniorSupreme while the content keys come from
        /// SEMSeniorSupremeEditor, so "SourceId" is SEMSeniorSupremeEditor.IdeaId in DisplayColumn
        /// but SEMSeniorSupreme.IdeaId here: one key, two columns. The default string comparer is
        /// ordinal and case-sensitive, so a lookup must match the key exactly, for example
        /// "Showurl" and not "ShowUrl", or it finds nothing.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>() {
                { "PlatId", Account.PlatId }, { "AccountId", Account.AccountId },{ "AccountName",  Account.AccountName }, { "PlanId",  Plan.PlanId },
                { "PlanName",PlanList.PlanName }, { "GroupId",  Group.GroupId }, { "GroupName",  GroupList.GroupName },
                { "Pause" ,SEMSeniorSupreme.Pause }, { "State" ,SEMSeniorSupreme.State },{ "SourceId" ,SEMSeniorSupreme.IdeaId },
                { "Title", SEMSeniorSupremeEditor.Title },{ "Desctext", SEMSeniorSupremeEditor.Desctext },{ "Showurl", SEMSeniorSupremeEditor.Showurl },{  "Targeturl", SEMSeniorSupremeEditor.Targeturl },{ "Subtitleh1_1", SEMSeniorSupremeEditor.Subtitleh1_1 }
                ,{ "Subtitleh1_2", SEMSeniorSupremeEditor.Subtitleh1_2 },{ "Subtitleh1_3", SEMSeniorSupremeEditor.Subtitleh1_3 },{ "Producttitleh1_1", SEMSeniorSupremeEditor.Producttitleh1_1 },
                { "Productpriceh1_1", SEMSeniorSupremeEditor.Productpriceh1_1 }, { "Producturl_1", SEMSeniorSupremeEditor.Producturl_1 },
                { "Producttitleh1_2", SEMSeniorSupremeEditor.Producttitleh1_2 }, { "Productpriceh1_2", SEMSeniorSupremeEditor.Productpriceh1_2 },
                { "Producturl_2", SEMSeniorSupremeEditor.Producturl_2 },  { "Subpathh1_3", SEMSeniorSupremeEditor.Subpathh1_3 },
                { "Pic1img", SEMSeniorSupremeEditor.Pic1img },  { "Pic2img", SEMSeniorSupremeEditor.Pic2img }, { "Pic3img", SEMSeniorSupremeEditor.Pic3img }, { "Pic4img", SEMSeniorSupremeEditor.Pic4img }
            };
    }
}
