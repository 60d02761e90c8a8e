/*
 * Holds shared column sets as static fields of BSEMSeniorServerBook: ordered SqlColumn lists taken
 * through the S alias from idea, group, plan, editor and report tables, plus dictionaries that key
 * each column by its TableColumnName. All are built once, when the type is first initialized, so
 * every caller reads the same instances and any change to their contents is seen by all. Lists
 * keep their element order, but Dictionary does not promise an enumeration order. The dictionary
 * initializers call Add, so two entries with the same TableColumnName would throw during type
 * initialization.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using S = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorServerBook
    {        
        /// <summary>
        /// 创建服务端页面，列定义
        /// </summary>
        public static List<SqlColumn> IdeaColumns = new List<SqlColumn>
        {
            S.IdeaList.IdeaId,
            S.IdeaList.Title,
            S.SEMSeniorServerBookEditor.Title,
            S.SEMSeniorServerBookEditor.Showurl,
            S.SEMSeniorServerBookEditor.Targeturl,
            S.SEMSeniorServerBookEditor.Desctext,
            S.SEMSeniorServerBookEditor.Subpathh1_1,
            S.SEMSeniorServerBookEditor.Subpathh1_1_1,
            S.SEMSeniorServerBookEditor.Subpathurl_1,
            S.SEMSeniorServerBookEditor.Subpathh1_2,
            S.SEMSeniorServerBookEditor.Subpathh1_2_1,
            S.SEMSeniorServerBookEditor.Subpathurl_2,
            S.SEMSeniorServerBookEditor.Subpathh1_3,
            S.SEMSeniorServerBookEditor.Subpathh1_3_1,
            S.SEMSeniorServerBookEditor.Subpathurl_3,
            S.SEMSeniorServerBookEditor.Picimg,
            S.SEMSeniorServerBookEditor.State,
            S.SEMSeniorServerBookEditor.Pause,
            S.SEMSeniorServerBookEditor.ShowMode,
            S.SEMSeniorServerBookEditor.UpdateTime,
            S.SEMSeniorServerBookEditor.RepeatTag,
            S.SEMSeniorServerBookEditor.ImageLibRelations,
            S.SEMSeniorServerBookEditor.AppLibRelations,
            S.SEMSeniorServerBookEditor.PhoneLibRelation,
            S.SEMSeniorServerBookEditor.NegativeReason,
            S.SEMSeniorServerBookEditor.EditorTag,
            S.SEMSeniorServerBookEditor.LocalStatus,
            S.SEMSeniorServerBookEditor.Repeat,
            S.SEMSeniorServerBookEditor.RepeatTag,
            S.IdeaList.TemplateId
        };

        /// <summary>
        /// 服务端页面，列定义
        /// </summary>
        public static List<SqlColumn> SummaryColumns = new List<SqlColumn>
        {
            S.SEMSeniorServerBook.IdeaId,
            S.SEMSeniorServerBook.Title,
            S.SEMSeniorServerBook.Showurl,
            S.SEMSeniorServerBook.Targeturl,
            S.SEMSeniorServerBook.Desctext,
            S.SEMSeniorServerBook.Subpathh1_1,
            S.SEMSeniorServerBook.Subpathh1_1_1,
            S.SEMSeniorServerBook.Subpathurl_1,
            S.SEMSeniorServerBook.Subpathh1_2,
            S.SEMSeniorServerBook.Subpathh1_2_1,
            S.SEMSeniorServerBook.Subpathurl_2,
            S.SEMSeniorServerBook.Subpathh1_3,
            S.SEMSeniorServerBook.Subpathh1_3_1,
            S.SEMSeniorServerBook.Subpathurl_3,
            S.SEMSeniorServerBook.Picimg,
            S.SEMSeniorServerBook.Pause,
            S.SEMSeniorServerBook.ShowMode,
            S.SEMSeniorServerBook.State,
            S.SEMSeniorServerBook.UpdateTime,
            S.SEMSeniorServerBook.RepeatTag,
            S.SEMSeniorServerBook.NegativeReason,
            S.IdeaList.TemplateId
        };

        /// <summary>
        /// 创建服务端页面，列定义
        /// </summary>
        public static List<SqlColumn> EditorColumns = new List<SqlColumn>
        {
            S.IdeaList.GroupId,
            S.IdeaList.PlanId
        };

        /// <summary>
        /// 列定义
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            S.IdeaList.Title,
            S.GroupList.GroupId,
            S.GroupEditor.GroupName,
            S.IdeaList.IdeaId,

            S.SEMSeniorServerBookEditor.State,
            S.SEMSeniorServerBookEditor.Title,
            S.SEMSeniorServerBookEditor.Showurl,
            S.SEMSeniorServerBookEditor.Targeturl,
            S.SEMSeniorServerBookEditor.Desctext,
            S.SEMSeniorServerBookEditor.Subpathh1_1,
            S.SEMSeniorServerBookEditor.Subpathh1_1_1,
            S.SEMSeniorServerBookEditor.Subpathurl_1,
            S.SEMSeniorServerBookEditor.Subpathh1_2,
            S.SEMSeniorServerBookEditor.Subpathh1_2_1,
            S.SEMSeniorServerBookEditor.Subpathurl_2,
            S.SEMSeniorServerBookEditor.Subpathh1_3,
            S.SEMSeniorServerBookEditor.Subpathh1_3_1,
            S.SEMSeniorServerBookEditor.Subpathurl_3,
            S.SEMSeniorServerBookEditor.Picimg,
            S.SEMSeniorServerBookEditor.Pause,
            S.SEMSeniorServerBookEditor.ShowMode,
            S.SEMSeniorServerBookEditor.UpdateTime,
            S.SEMSeniorServerBookEditor.RepeatTag,
            S.SEMSeniorServerBookEditor.ImageLibRelations,
            S.SEMSeniorServerBookEditor.AppLibRelations,
            S.SEMSeniorServerBookEditor.PhoneLibRelation,
            S.SEMSeniorServerBookEditor.NegativeReason,
            S.SEMSeniorServerBookEditor.LocalStatus,
            S.SEMSeniorServerBookEditor.Repeat,
            S.SEMSeniorServerBookEditor.RepeatTag,
            S.IdeaList.TemplateId
        };

        /// <summary>
        /// 列定义
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            S.IdeaList.Title,
            S.SEMSeniorServerBookEditor.EditorTag,
            S.SEMSeniorServerBookEditor.IdeaId,
            S.IdeaList.PlanId,
            S.IdeaList.GroupId,
            S.SEMSeniorServerBookEditor.LocalStatus,
            S.SEMSeniorServerBookEditor.RepeatTag,
            S.SEMSeniorServerBookEditor.Title,
            S.SEMSeniorServerBookEditor.Showurl,
            S.SEMSeniorServerBookEditor.Targeturl,
            S.SEMSeniorServerBookEditor.Desctext,
            S.SEMSeniorServerBookEditor.Subpathh1_1,
            S.SEMSeniorServerBookEditor.Subpathh1_1_1,
            S.SEMSeniorServerBookEditor.Subpathurl_1,
            S.SEMSeniorServerBookEditor.Subpathh1_2,
            S.SEMSeniorServerBookEditor.Subpathh1_2_1,
            S.SEMSeniorServerBookEditor.Subpathurl_2,
            S.SEMSeniorServerBookEditor.Subpathh1_3,
            S.SEMSeniorServerBookEditor.Subpathh1_3_1,
            S.SEMSeniorServerBookEditor.Subpathurl_3,
            S.SEMSeniorServerBookEditor.Picimg,
            S.IdeaList.TemplateId
        };

        /// <summary>
        /// The message text is fetched once, when the static field initializers run on first use of
        /// the type, and then kept in this field. A later change in what
        /// StringResources.StringLookup.GetMessage returns for the same id, for example after the
        /// lookup switches resources, does not reach this value unless the field is assigned again.
        /// </summary>
        private static string CommandTitle = StringResources.StringLookup.GetMessage(134346);
        /// <summary>
        /// The field is private, but in a partial class that access covers every part of
        /// BSEMSeniorServerBook in every file, so any member of the class may read it. The value
        /// depends only on the resources behind the lookup for the id passed here.
        /// </summary>
        private static string CopyProgressText = StringResources.StringLookup.GetMessage(142190);
        /// <summary>
        /// Each of these calls runs inside the static initializer. If GetMessage throws for this
        /// id, initialization of the type fails, and every later access to any static member of
        /// BSEMSeniorServerBook throws TypeInitializationException, including the column lists
        /// above.
        /// </summary>
        private static string FallbackText = StringResources.StringLookup.GetMessage(141966);
        /// <summary>
        /// In this file, static initializers run in textual order: the lists above are built before
        /// these strings and DisplayColumn after them. The language does not fix the order across
        /// partial files, so an initializer in another part that reads this field can see null.
        /// </summary>
        private static string CommandTag = StringResources.StringLookup.GetMessage(142240);
        /// <summary>
        /// The field is not readonly, so any member of the class can replace the text after
        /// initialization, and later readers then get the new value rather than the looked-up one.
        /// </summary>
        private static string NoticeText = StringResources.StringLookup.GetMessage(142292);
        /// <summary>
        /// As with the other text fields, the literal is passed to the lookup as an id, and the
        /// field holds whatever string the lookup returns for it at initialization.
        /// </summary>
        private static string PromptText = StringResources.StringLookup.GetMessage(120674);
        
        /// <summary>
        /// 编辑器列，用于构造表头
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { S.Account.AccountId.TableColumnName, S.Account.AccountId },
            { S.Account.AccountName.TableColumnName, S.Account.AccountName },
            { S.GroupList.GroupId.TableColumnName, S.GroupList.GroupId },
            { S.GroupEditor.GroupName.TableColumnName, S.GroupEditor.GroupName },
            { S.PlanList.PlanId.TableColumnName, S.PlanList.PlanId },
            { S.PlanEditor.PlanName.TableColumnName, S.PlanEditor.PlanName },
            {S.SEMSeniorServerBookEditor.RepeatTag.TableColumnName,S.SEMSeniorServerBookEditor.RepeatTag},
            {S.SEMSeniorServerBookEditor.LocalStatus.TableColumnName,S.SEMSeniorServerBookEditor.LocalStatus},            
            {S.SEMSeniorServerBookEditor.EditorTag.TableColumnName,S.SEMSeniorServerBookEditor.EditorTag},
            {S.SEMSeniorServerBookEditor.State.TableColumnName,S.SEMSeniorServerBookEditor.State},
            {S.SEMSeniorServerBookEditor.Pause.TableColumnName,S.SEMSeniorServerBookEditor.Pause},
            {S.SEMSeniorServerBookEditor.AppLibRelations.TableColumnName,S.SEMSeniorServerBookEditor.AppLibRelations},
            {S.SEMSeniorServerBookEditor.IdeaId.TableColumnName,S.SEMSeniorServerBookEditor.IdeaId},
            {S.SEMSeniorServerBookEditor.UpdateTime.TableColumnName,S.SEMSeniorServerBookEditor.UpdateTime},
            {S.SEMSeniorServerBookEditor.ImageLibRelations.TableColumnName,S.SEMSeniorServerBookEditor.ImageLibRelations},
            {S.SEMSeniorServerBookEditor.PhoneLibRelation.TableColumnName,S.SEMSeniorServerBookEditor.PhoneLibRelation},
            {S.SEMSeniorServerBookEditor.NegativeReason.TableColumnName,S.SEMSeniorServerBookEditor.NegativeReason},
            {S.SEMSeniorServerBookEditor.ShowMode.TableColumnName,S.SEMSeniorServerBookEditor.ShowMode},
            {S.SEMSeniorServerBookEditor.Title.TableColumnName,S.SEMSeniorServerBookEditor.Title},
            {S.SEMSeniorServerBookEditor.Showurl.TableColumnName,S.SEMSeniorServerBookEditor.Showurl},
            {S.SEMSeniorServerBookEditor.Targeturl.TableColumnName,S.SEMSeniorServerBookEditor.Targeturl},
            {S.SEMSeniorServerBookEditor.Desctext.TableColumnName,S.SEMSeniorServerBookEditor.Desctext},
            {S.SEMSeniorServerBookEditor.Subpathh1_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_1},
            {S.SEMSeniorServerBookEditor.Subpathh1_1_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_1_1},
            {S.SEMSeniorServerBookEditor.Subpathurl_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_1},
            {S.SEMSeniorServerBookEditor.Subpathh1_2.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_2},
            {S.SEMSeniorServerBookEditor.Subpathh1_2_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_2_1},
            {S.SEMSeniorServerBookEditor.Subpathurl_2.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_2},
            {S.SEMSeniorServerBookEditor.Subpathh1_3.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_3},
            {S.SEMSeniorServerBookEditor.Subpathh1_3_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_3_1},
            {S.SEMSeniorServerBookEditor.Subpathurl_3.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_3},
            { S.SEMSeniorServerBookEditor.Picimg.TableColumnName,S.SEMSeniorServerBookEditor.Picimg},
            { S.IdeaReportStatis.Display.TableColumnName, S.IdeaReportStatis.Display },
            { S.IdeaReportStatis.Click.TableColumnName, S.IdeaReportStatis.Click },
            { S.IdeaReportStatis.Cost.TableColumnName, S.IdeaReportStatis.Cost },
            { S.IdeaReportStatis.CTR.TableColumnName, S.IdeaReportStatis.CTR },
            { S.IdeaReportStatis.CPC.TableColumnName, S.IdeaReportStatis.CPC },
            { S.IdeaReportStatis.CPM.TableColumnName, S.IdeaReportStatis.CPM },
            { S.IdeaReportStatis.DeepBindingConversion.TableColumnName, S.IdeaReportStatis.DeepBindingConversion },
            { S.IdeaReportStatis.BindingConversion.TableColumnName, S.IdeaReportStatis.BindingConversion },
            { S.IdeaReportStatis.DownloadCreate_conversion.TableColumnName, S.IdeaReportStatis.DownloadCreate_conversion },
            { S.IdeaReportStatis.Downloaded_conversion.TableColumnName, S.IdeaReportStatis.Downloaded_conversion },
            { S.IdeaReportStatis.Activate_conversion.TableColumnName, S.IdeaReportStatis.Activate_conversion },
            { S.IdeaReportStatis.CompleteRegistrationApi_conversion.TableColumnName, S.IdeaReportStatis.CompleteRegistrationApi_conversion },
            { S.IdeaReportStatis.AddToCartApi_conversion.TableColumnName, S.IdeaReportStatis.AddToCartApi_conversion },
            { S.IdeaReportStatis.PurchaseApi_conversion.TableColumnName, S.IdeaReportStatis.PurchaseApi_conversion },
            { S.IdeaReportStatis.Retained_conversion.TableColumnName, S.IdeaReportStatis.Retained_conversion },
            { S.IdeaReportStatis.ViewContent_conversion.TableColumnName, S.IdeaReportStatis.ViewContent_conversion },
            { S.IdeaReportStatis.Search_conversion.TableColumnName, S.IdeaReportStatis.Search_conversion },
            { S.IdeaReportStatis.FormSubmit_conversion.TableColumnName, S.IdeaReportStatis.FormSubmit_conversion },
            { S.IdeaReportStatis.Phone_conversion.TableColumnName, S.IdeaReportStatis.Phone_conversion },
            { S.IdeaReportStatis.Download_conversion.TableColumnName, S.IdeaReportStatis.Download_conversion },
            { S.IdeaReportStatis.AddToCart_conversion.TableColumnName, S.IdeaReportStatis.AddToCart_conversion },
            { S.IdeaReportStatis.AddToWishlist_conversion.TableColumnName, S.IdeaReportStatis.AddToWishlist_conversion },
            { S.IdeaReportStatis.InitiateCheckout_conversion.TableColumnName, S.IdeaReportStatis.InitiateCheckout_conversion },
            { S.IdeaReportStatis.Purchase_conversion.TableColumnName, S.IdeaReportStatis.Purchase_conversion },
            { S.IdeaReportStatis.CompleteRegistration_conversion.TableColumnName, S.IdeaReportStatis.CompleteRegistration_conversion },
            { S.IdeaReportStatis.Consult_conversion.TableColumnName, S.IdeaReportStatis.Consult_conversion },
            { S.IdeaReportStatis.Other_conversion.TableColumnName, S.IdeaReportStatis.Other_conversion },
            { S.IdeaReportStatis.Scheme_schemeNum.TableColumnName, S.IdeaReportStatis.Scheme_schemeNum },
            { S.IdeaReportStatis.AttachCreative_phoneClick.TableColumnName, S.IdeaReportStatis.AttachCreative_phoneClick },
            { S.IdeaReportStatis.AttachCreative_formSubmit.TableColumnName, S.IdeaReportStatis.AttachCreative_formSubmit },
            { S.IdeaReportStatis.SevenDayConsume.TableColumnName, S.IdeaReportStatis.SevenDayConsume },
            { S.IdeaReportStatis.SevenDayConversion.TableColumnName, S.IdeaReportStatis.SevenDayConversion },
            { S.IdeaReportStatis.SevenDayCostState.TableColumnName, S.IdeaReportStatis.SevenDayCostState },
            { S.IdeaReportStatis.SevenDayDeepConversion.TableColumnName, S.IdeaReportStatis.SevenDayDeepConversion },
            { S.IdeaReportStatis.DayCostState.TableColumnName, S.IdeaReportStatis.DayCostState },
            { S.IdeaReportStatis.AcceptAmount.TableColumnName, S.IdeaReportStatis.AcceptAmount },
            { S.IdeaReportStatis.PaidState.TableColumnName, S.IdeaReportStatis.PaidState },
            { S.IdeaReportStatis.Amount.TableColumnName, S.IdeaReportStatis.Amount },
            { S.IdeaReportStatis.Video_playNum.TableColumnName, S.IdeaReportStatis.Video_playNum },
            { S.IdeaReportStatis.Video_effectPlayNum.TableColumnName, S.IdeaReportStatis.Video_effectPlayNum },
            { S.IdeaReportStatis.Video_p25PlayNum.TableColumnName, S.IdeaReportStatis.Video_p25PlayNum },
            { S.IdeaReportStatis.Video_p50PlayNum.TableColumnName, S.IdeaReportStatis.Video_p50PlayNum },
            { S.IdeaReportStatis.Video_p75PlayNum.TableColumnName, S.IdeaReportStatis.Video_p75PlayNum },
            { S.IdeaReportStatis.Video_p90PlayNum.TableColumnName, S.IdeaReportStatis.Video_p90PlayNum },
            { S.IdeaReportStatis.Video_p100PlayNum.TableColumnName, S.IdeaReportStatis.Video_p100PlayNum },
            { S.IdeaReportStatis.Video_viewTimeCvr.TableColumnName, S.IdeaReportStatis.Video_viewTimeCvr },
            { S.IdeaReportStatis.BindingCvr.TableColumnName, S.IdeaReportStatis.BindingCvr },
            { S.IdeaReportStatis.BindingCpa.TableColumnName, S.IdeaReportStatis.BindingCpa },
            { S.IdeaReportStatis.DeepBindingCvr.TableColumnName, S.IdeaReportStatis.DeepBindingCvr },
            { S.IdeaReportStatis.DeepBindingCpa.TableColumnName, S.IdeaReportStatis.DeepBindingCpa },
            { S.IdeaReportStatis.DownloadCreate_cvr.TableColumnName, S.IdeaReportStatis.DownloadCreate_cvr },
            { S.IdeaReportStatis.DownloadCreate_cpa.TableColumnName, S.IdeaReportStatis.DownloadCreate_cpa },
            { S.IdeaReportStatis.Downloaded_cvr.TableColumnName, S.IdeaReportStatis.Downloaded_cvr },
            { S.IdeaReportStatis.Downloaded_cpa.TableColumnName, S.IdeaReportStatis.Downloaded_cpa },
            { S.IdeaReportStatis.Activate_cvr.TableColumnName, S.IdeaReportStatis.Activate_cvr },
            { S.IdeaReportStatis.Activate_cpa.TableColumnName, S.IdeaReportStatis.Activate_cpa },
            { S.IdeaReportStatis.CompleteRegistrationApi_cvr.TableColumnName, S.IdeaReportStatis.CompleteRegistrationApi_cvr },
            { S.IdeaReportStatis.CompleteRegistrationApi_cpa.TableColumnName, S.IdeaReportStatis.CompleteRegistrationApi_cpa },
            { S.IdeaReportStatis.AddToCartApi_cvr.TableColumnName, S.IdeaReportStatis.AddToCartApi_cvr },
            { S.IdeaReportStatis.AddToCartApi_cpa.TableColumnName, S.IdeaReportStatis.AddToCartApi_cpa },
            { S.IdeaReportStatis.PurchaseApi_cvr.TableColumnName, S.IdeaReportStatis.PurchaseApi_cvr },
            { S.IdeaReportStatis.PurchaseApi_cpa.TableColumnName, S.IdeaReportStatis.PurchaseApi_cpa },
            { S.IdeaReportStatis.Retained_cvr.TableColumnName, S.IdeaReportStatis.Retained_cvr },
            { S.IdeaReportStatis.Retained_cpa.TableColumnName, S.IdeaReportStatis.Retained_cpa },
            { S.IdeaReportStatis.ViewContent_cvr.TableColumnName, S.IdeaReportStatis.ViewContent_cvr },
            { S.IdeaReportStatis.ViewContent_cpa.TableColumnName, S.IdeaReportStatis.ViewContent_cpa },
            { S.IdeaReportStatis.Search_cvr.TableColumnName, S.IdeaReportStatis.Search_cvr },
            { S.IdeaReportStatis.Search_cpa.TableColumnName, S.IdeaReportStatis.Search_cpa },
            { S.IdeaReportStatis.FormSubmit_cvr.TableColumnName, S.IdeaReportStatis.FormSubmit_cvr },
            { S.IdeaReportStatis.FormSubmit_cpa.TableColumnName, S.IdeaReportStatis.FormSubmit_cpa },
            { S.IdeaReportStatis.Phone_cvr.TableColumnName, S.IdeaReportStatis.Phone_cvr },
            { S.IdeaReportStatis.Phone_cpa.TableColumnName, S.IdeaReportStatis.Phone_cpa },
            { S.IdeaReportStatis.Download_cvr.TableColumnName, S.IdeaReportStatis.Download_cvr },
            { S.IdeaReportStatis.Download_cpa.TableColumnName, S.IdeaReportStatis.Download_cpa },
            { S.IdeaReportStatis.AddToCart_cvr.TableColumnName, S.IdeaReportStatis.AddToCart_cvr },
            { S.IdeaReportStatis.AddToCart_cpa.TableColumnName, S.IdeaReportStatis.AddToCart_cpa },
            { S.IdeaReportStatis.AddToWishlist_cvr.TableColumnName, S.IdeaReportStatis.AddToWishlist_cvr },
            { S.IdeaReportStatis.AddToWishlist_cpa.TableColumnName, S.IdeaReportStatis.AddToWishlist_cpa },
            { S.IdeaReportStatis.InitiateCheckout_cvr.TableColumnName, S.IdeaReportStatis.InitiateCheckout_cvr },
            { S.IdeaReportStatis.InitiateCheckout_cpa.TableColumnName, S.IdeaReportStatis.InitiateCheckout_cpa },
            { S.IdeaReportStatis.Purchase_cvr.TableColumnName, S.IdeaReportStatis.Purchase_cvr },
            { S.IdeaReportStatis.Purchase_cpa.TableColumnName, S.IdeaReportStatis.Purchase_cpa },
            { S.IdeaReportStatis.CompleteRegistration_cvr.TableColumnName, S.IdeaReportStatis.CompleteRegistration_cvr },
            { S.IdeaReportStatis.CompleteRegistration_cpa.TableColumnName, S.IdeaReportStatis.CompleteRegistration_cpa },
            { S.IdeaReportStatis.Consult_cvr.TableColumnName, S.IdeaReportStatis.Consult_cvr },
            { S.IdeaReportStatis.Consult_cpa.TableColumnName, S.IdeaReportStatis.Consult_cpa },
            { S.IdeaReportStatis.Other_cvr.TableColumnName, S.IdeaReportStatis.Other_cvr },
            { S.IdeaReportStatis.Other_cpa.TableColumnName, S.IdeaReportStatis.Other_cpa },
            { S.IdeaReportStatis.Scheme_cvr.TableColumnName, S.IdeaReportStatis.Scheme_cvr },
            { S.IdeaReportStatis.Scheme_cpa.TableColumnName, S.IdeaReportStatis.Scheme_cpa },
            { S.IdeaReportStatis.SevenDayCvr.TableColumnName, S.IdeaReportStatis.SevenDayCvr },
            { S.IdeaReportStatis.SevenDayCpa.TableColumnName, S.IdeaReportStatis.SevenDayCpa },
            { S.IdeaReportStatis.SevenDayDeepCvr.TableColumnName, S.IdeaReportStatis.SevenDayDeepCvr },
            { S.IdeaReportStatis.SevenDayDeepCpa.TableColumnName, S.IdeaReportStatis.SevenDayDeepCpa },
            { S.IdeaReportStatis.Video_effectPlayCvr.TableColumnName, S.IdeaReportStatis.Video_effectPlayCvr },
            { S.IdeaReportStatis.Video_effectPlayCpa.TableColumnName, S.IdeaReportStatis.Video_effectPlayCpa },
            { S.IdeaReportStatis.Video_finishPlayCvr.TableColumnName, S.IdeaReportStatis.Video_finishPlayCvr },
            { S.IdeaReportStatis.Video_finishPlayCpa.TableColumnName, S.IdeaReportStatis.Video_finishPlayCpa },
            { S.IdeaReportStatis.AttachCreative_phoneCtr.TableColumnName, S.IdeaReportStatis.AttachCreative_phoneCtr },
            { S.IdeaReportStatis.AttachCreative_formCtr.TableColumnName, S.IdeaReportStatis.AttachCreative_formCtr },
        };

        /// <summary>
        /// 列定义
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            S.IdeaReport.Day,
            S.Account.AccountId,
            S.Account.AccountName,
            S.GroupList.GroupId,
            S.GroupList.GroupName,
            S.PlanList.PlanId,
            S.PlanList.PlanName,
            S.IdeaList.IdeaId,
            S.IdeaList.Title,
            //报表统计
            S.IdeaReport.Display,
            S.IdeaReport.Click,
            S.IdeaReport.Cost,
            S.IdeaReport.BindingConversion,
            S.IdeaReport.DeepBindingConversion,
            S.IdeaReport.DownloadCreate_conversion,
            S.IdeaReport.Downloaded_conversion,
            S.IdeaReport.Activate_conversion,
            S.IdeaReport.CompleteRegistrationApi_conversion,
            S.IdeaReport.AddToCartApi_conversion,
            S.IdeaReport.PurchaseApi_conversion,
            S.IdeaReport.Retained_conversion,
            S.IdeaReport.ViewContent_conversion,
            S.IdeaReport.Search_conversion,
            S.IdeaReport.FormSubmit_conversion,
            S.IdeaReport.Phone_conversion,
            S.IdeaReport.Download_conversion,
            S.IdeaReport.AddToCart_conversion,
            S.IdeaReport.AddToWishlist_conversion,
            S.IdeaReport.InitiateCheckout_conversion,
            S.IdeaReport.Purchase_conversion,
            S.IdeaReport.CompleteRegistration_conversion,
            S.IdeaReport.Consult_conversion,
            S.IdeaReport.Other_conversion,
            S.IdeaReport.Scheme_schemeNum,
            S.IdeaReport.AttachCreative_phoneClick,
            S.IdeaReport.AttachCreative_formSubmit,

            S.IdeaReport.SevenDayConsume,
            S.IdeaReport.SevenDayConversion,
            S.IdeaReport.SevenDayCostState,
            S.IdeaReport.SevenDayDeepConversion,
            S.IdeaReport.DayCostState,
            S.IdeaReport.AcceptAmount,
            S.IdeaReport.PaidState,
            S.IdeaReport.Amount,
            S.IdeaReport.PaidRate,
            S.IdeaReport.PaidReason,
            S.IdeaReport.Video_playNum,
            S.IdeaReport.Video_effectPlayNum,
            S.IdeaReport.Video_p25PlayNum,
            S.IdeaReport.Video_p50PlayNum,
            S.IdeaReport.Video_p75PlayNum,
            S.IdeaReport.Video_p90PlayNum,
            S.IdeaReport.Video_p100PlayNum,
            S.IdeaReport.Video_viewTimeCvr,
            S.IdeaReport.CTR,
            S.IdeaReport.CPC,
            S.IdeaReport.CPM,
            S.IdeaReport.BindingCvr,
            S.IdeaReport.BindingCpa,
            S.IdeaReport.DeepBindingCvr,
            S.IdeaReport.DeepBindingCpa,
            S.IdeaReport.DownloadCreate_cvr,
            S.IdeaReport.DownloadCreate_cpa,
            S.IdeaReport.Downloaded_cvr,
            S.IdeaReport.Downloaded_cpa,
            S.IdeaReport.Activate_cvr,
            S.IdeaReport.Activate_cpa,
            S.IdeaReport.CompleteRegistrationApi_cvr,
            S.IdeaReport.CompleteRegistrationApi_cpa,
            S.IdeaReport.AddToCartApi_cvr,
            S.IdeaReport.AddToCartApi_cpa,
            S.IdeaReport.PurchaseApi_cvr,
            S.IdeaReport.PurchaseApi_cpa,
            S.IdeaReport.Retained_cvr,
            S.IdeaReport.Retained_cpa,
            S.IdeaReport.ViewContent_cvr,
            S.IdeaReport.ViewContent_cpa,
            S.IdeaReport.Search_cvr,
            S.IdeaReport.Search_cpa,
            S.IdeaReport.FormSubmit_cvr,
            S.IdeaReport.FormSubmit_cpa,
            S.IdeaReport.Phone_cvr,
            S.IdeaReport.Phone_cpa,
            S.IdeaReport.Download_cvr,
            S.IdeaReport.Download_cpa,
            S.IdeaReport.AddToCart_cvr,
            S.IdeaReport.AddToCart_cpa,
            S.IdeaReport.AddToWishlist_cvr,
            S.IdeaReport.AddToWishlist_cpa,
            S.IdeaReport.InitiateCheckout_cvr,
            S.IdeaReport.InitiateCheckout_cpa,
            S.IdeaReport.Purchase_cvr,
            S.IdeaReport.Purchase_cpa,
            S.IdeaReport.CompleteRegistration_cvr,
            S.IdeaReport.CompleteRegistration_cpa,
            S.IdeaReport.Consult_cvr,
            S.IdeaReport.Consult_cpa,
            S.IdeaReport.Other_cvr,
            S.IdeaReport.Other_cpa,
            S.IdeaReport.Scheme_cvr,
            S.IdeaReport.Scheme_cpa,
            S.IdeaReport.SevenDayCvr,
            S.IdeaReport.SevenDayCpa,
            S.IdeaReport.SevenDayDeepCvr,
            S.IdeaReport.SevenDayDeepCpa,
            S.IdeaReport.Video_effectPlayCvr,
            S.IdeaReport.Video_effectPlayCpa,
            S.IdeaReport.Video_finishPlayCvr,
            S.IdeaReport.Video_finishPlayCpa,
            S.IdeaReport.AttachCreative_phoneCtr,
            S.IdeaReport.AttachCreative_formCtr
        };

        /// <summary>
        /// 导出列头
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { S.Account.PlatId.TableColumnName, S.Account.PlatId },
            { S.Account.AccountId.TableColumnName, S.Account.AccountId },
            { S.Account.AccountName.TableColumnName, S.Account.AccountName },
            { S.Plan.PlanId.TableColumnName, S.Plan.PlanId },
            { S.PlanList.PlanName.TableColumnName, S.PlanList.PlanName },
            { S.Group.GroupId.TableColumnName, S.Group.GroupId },
            { S.GroupList.GroupName.TableColumnName, S.GroupList.GroupName },
            { S.SEMSeniorServerBook.Pause.TableColumnName,S.SEMSeniorServerBook.Pause },            
            { S.SEMSeniorServerBook.State.TableColumnName,S.SEMSeniorServerBook.State },
            { S.SEMSeniorServerBook.IdeaId.TableColumnName,S.SEMSeniorServerBook.IdeaId },
            { S.SEMSeniorServerBookEditor.Title.TableColumnName,S.SEMSeniorServerBookEditor.Title },
            { S.SEMSeniorServerBookEditor.Showurl.TableColumnName,S.SEMSeniorServerBookEditor.Showurl },
            { S.SEMSeniorServerBookEditor.Targeturl.TableColumnName,S.SEMSeniorServerBookEditor.Targeturl },
            { S.SEMSeniorServerBookEditor.Desctext.TableColumnName,S.SEMSeniorServerBookEditor.Desctext },
            { S.SEMSeniorServerBookEditor.Subpathh1_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_1 },
            { S.SEMSeniorServerBookEditor.Subpathh1_1_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_1_1 },
            { S.SEMSeniorServerBookEditor.Subpathurl_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_1 },
            { S.SEMSeniorServerBookEditor.Subpathh1_2.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_2 },
            { S.SEMSeniorServerBookEditor.Subpathh1_2_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_2_1 },
            { S.SEMSeniorServerBookEditor.Subpathurl_2.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_2 },
            { S.SEMSeniorServerBookEditor.Subpathh1_3.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_3 },
            { S.SEMSeniorServerBookEditor.Subpathh1_3_1.TableColumnName,S.SEMSeniorServerBookEditor.Subpathh1_3_1 },
            { S.SEMSeniorServerBookEditor.Subpathurl_3.TableColumnName,S.SEMSeniorServerBookEditor.Subpathurl_3 },
            { S.SEMSeniorServerBookEditor.Picimg.TableColumnName, S.SEMSeniorServerBookEditor.Picimg},
        };
    }
}
