using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// 广告组列表主要定义
        /// </summary>  
        public static List<SqlColumn> ArticleColumns = new List<SqlColumn>
        {
            IdeaList.IdeaId,
            IdeaList.Title,
            HuiChuan.SEMSeniorArticleDetailsEditor.Title,
            HuiChuan.SEMSeniorArticleDetailsEditor.Desctext,
            HuiChuan.SEMSeniorArticleDetailsEditor.Showurl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img,
            HuiChuan.SEMSeniorArticleDetailsEditor.State,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pause,
            HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode,
            HuiChuan.SEMSeniorArticleDetailsEditor.UpdateTime,
            HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag,
            HuiChuan.SEMSeniorArticleDetailsEditor.ImageLibRelations,
            HuiChuan.SEMSeniorArticleDetailsEditor.AppLibRelations,
            HuiChuan.SEMSeniorArticleDetailsEditor.PhoneLibRelation,
            HuiChuan.SEMSeniorArticleDetailsEditor.NegativeReason,
            HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag,
            HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus,
            HuiChuan.SEMSeniorArticleDetailsEditor.Repeat,
            HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag,
            IdeaList.TemplateId,
        };

        /// <summary>
        /// 广告组列表主要定义
        /// </summary>  
        public static List<SqlColumn> IdeaSelectColumns = new List<SqlColumn>
        {
            HuiChuan.SEMSeniorArticleDetails.IdeaId,
            HuiChuan.SEMSeniorArticleDetails.Title,
            HuiChuan.SEMSeniorArticleDetails.Desctext,
            HuiChuan.SEMSeniorArticleDetails.Showurl,
            HuiChuan.SEMSeniorArticleDetails.Targeturl,
            HuiChuan.SEMSeniorArticleDetails.Subtitleh1_1,
            HuiChuan.SEMSeniorArticleDetails.Subdesch1_1,
            HuiChuan.SEMSeniorArticleDetails.Subpathurl_1,
            HuiChuan.SEMSeniorArticleDetails.Subtitleh1_2,
            HuiChuan.SEMSeniorArticleDetails.Subdesch1_2,
            HuiChuan.SEMSeniorArticleDetails.Subpathurl_2,
            HuiChuan.SEMSeniorArticleDetails.Pic1img,
            HuiChuan.SEMSeniorArticleDetails.Pic2img,
            HuiChuan.SEMSeniorArticleDetails.Pause,
            HuiChuan.SEMSeniorArticleDetails.ShowMode,
            HuiChuan.SEMSeniorArticleDetails.State,
            HuiChuan.SEMSeniorArticleDetails.UpdateTime,
            HuiChuan.SEMSeniorArticleDetails.RepeatTag,
            HuiChuan.SEMSeniorArticleDetails.NegativeReason,
            IdeaList.TemplateId,
        };
        /// <summary>
        /// Holds the group and plan id columns of IdeaList, neither of which IdeaSelectColumns
        /// above contains. IdeaSelectColumns reads its content fields from the
        /// SEMSeniorArticleDetails table itself, while ArticleColumns reads them from
        /// SEMSeniorArticleDetailsEditor, so the two lists are not interchangeable even where
        /// member names match. IdeaSelectColumns also lacks the library relation columns,
        /// EditorTag, LocalStatus and Repeat that ArticleColumns holds.
        /// </summary>
        public static List<SqlColumn> ExtraSelectColumns = new List<SqlColumn>
        {
            IdeaList.GroupId,
            IdeaList.PlanId,
        };



        /// <summary>
        /// Holds the same editor content columns as ArticleColumns, in a different arrangement.
        /// IdeaList.Title comes first, followed by GroupList.GroupId, GroupEditor.GroupName and
        /// then IdeaList.IdeaId, and State is moved ahead of the text fields. EditorTag is left
        /// out. The remaining editor columns, from Title through Pic2img and from Pause through the
        /// final TemplateId, keep the order they have in ArticleColumns, so keep the two lists
        /// aligned when adding a content field to one of them.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn> 
        {
            IdeaList.Title,
            GroupList.GroupId,
            GroupEditor.GroupName,
            IdeaList.IdeaId,
            HuiChuan.SEMSeniorArticleDetailsEditor.State,
            HuiChuan.SEMSeniorArticleDetailsEditor.Title,
            HuiChuan.SEMSeniorArticleDetailsEditor.Desctext,
            HuiChuan.SEMSeniorArticleDetailsEditor.Showurl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pause,
            HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode,
            HuiChuan.SEMSeniorArticleDetailsEditor.UpdateTime,
            HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag,
            HuiChuan.SEMSeniorArticleDetailsEditor.ImageLibRelations,
            HuiChuan.SEMSeniorArticleDetailsEditor.AppLibRelations,
            HuiChuan.SEMSeniorArticleDetailsEditor.PhoneLibRelation,
            HuiChuan.SEMSeniorArticleDetailsEditor.NegativeReason,
            HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus,
            HuiChuan.SEMSeniorArticleDetailsEditor.Repeat,
            HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag,
            IdeaList.TemplateId,
        };


        /// <summary>
        /// Holds a 20-column set. From IdeaList it takes the title, plan id, group id and template
        /// id. From SEMSeniorArticleDetailsEditor it takes the idea id, editor tag, local status
        /// and repeat tag, plus the text, URL, sub-link and picture fields. It carries two title
        /// columns, IdeaList.Title and the editor Title, which are distinct SqlColumn objects. It
        /// has no State, Pause, ShowMode, UpdateTime, NegativeReason or library relation columns,
        /// and unlike ArticleColumns it takes IdeaId from the editor table rather than from
        /// IdeaList.
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            IdeaList.Title,
            HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag,
            HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus,
            HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag,
            HuiChuan.SEMSeniorArticleDetailsEditor.Title,
            HuiChuan.SEMSeniorArticleDetailsEditor.Desctext,
            HuiChuan.SEMSeniorArticleDetailsEditor.Showurl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img,
            HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img,
            IdeaList.TemplateId,
        };

        /// <summary>
        /// Each of these six messages is fetched once by numeric id during type initialization, and
        /// the field then keeps that string. A later change in what StringLookup returns is
        /// therefore not seen unless the field is reassigned, which any code in the assembly can do
        /// because the fields are internal and not readonly. If GetMessage throws here, the failure
        /// surfaces as a TypeInitializationException, and the class's static fields stay unusable
        /// for the rest of the process.
        /// </summary>
        internal static string CommandTitle = StringResources.StringLookup.GetMessage(134346);
        internal static string ProgressMessage = StringResources.StringLookup.GetMessage(135238);
        internal static string DefaultMessage = StringResources.StringLookup.GetMessage(134982);
        internal static string ConfirmMessage = StringResources.StringLookup.GetMessage(135296);
        internal static string SheetName = StringResources.StringLookup.GetMessage(135356);
        internal static string CommandLabel = StringResources.StringLookup.GetMessage(120674);

        /// <summary>
        /// 广告创意字段对应字典
        /// </summary>  
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { nameof( HuiChuan.Account.AccountId), HuiChuan.Account.AccountId},
            { nameof( HuiChuan.Account.AccountName), HuiChuan.Account.AccountName},
            { nameof( HuiChuan.GroupList.GroupId), HuiChuan.GroupList.GroupId},
            { nameof( HuiChuan.GroupEditor.GroupName), HuiChuan.GroupEditor.GroupName},

            { nameof( HuiChuan.PlanList.PlanId), HuiChuan.PlanList.PlanId},
            { nameof( HuiChuan.PlanEditor.PlanName), HuiChuan.PlanEditor.PlanName},
            
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag), HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag },
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus), HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag), HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.State), HuiChuan.SEMSeniorArticleDetailsEditor.State},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Pause), HuiChuan.SEMSeniorArticleDetailsEditor.Pause},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.AppLibRelations), HuiChuan.SEMSeniorArticleDetailsEditor.AppLibRelations},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId), HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.UpdateTime), HuiChuan.SEMSeniorArticleDetailsEditor.UpdateTime},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.ImageLibRelations), HuiChuan.SEMSeniorArticleDetailsEditor.ImageLibRelations},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.PhoneLibRelation), HuiChuan.SEMSeniorArticleDetailsEditor.PhoneLibRelation},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.NegativeReason), HuiChuan.SEMSeniorArticleDetailsEditor.NegativeReason},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode), HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Title), HuiChuan.SEMSeniorArticleDetailsEditor.Title},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Desctext), HuiChuan.SEMSeniorArticleDetailsEditor.Desctext},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Showurl), HuiChuan.SEMSeniorArticleDetailsEditor.Showurl},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl), HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img), HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img), HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img},

            #region 报表查询
            { nameof(IdeaReportStatis.Display), IdeaReportStatis.Display},
            { nameof(IdeaReportStatis.Click), IdeaReportStatis.Click},
            { nameof(IdeaReportStatis.Cost), IdeaReportStatis.Cost},
            { nameof(IdeaReportStatis.CTR), IdeaReportStatis.CTR},
            { nameof(IdeaReportStatis.CPC), IdeaReportStatis.CPC},
            { nameof(IdeaReportStatis.CPM), IdeaReportStatis.CPM},
            { nameof(IdeaReportStatis.DeepBindingConversion), IdeaReportStatis.DeepBindingConversion},
            { nameof(IdeaReportStatis.BindingConversion), IdeaReportStatis.BindingConversion},
            { nameof(IdeaReportStatis.DownloadCreate_conversion), IdeaReportStatis.DownloadCreate_conversion},
            { nameof(IdeaReportStatis.Downloaded_conversion), IdeaReportStatis.Downloaded_conversion},
            { nameof(IdeaReportStatis.Activate_conversion), IdeaReportStatis.Activate_conversion},
            { nameof(IdeaReportStatis.CompleteRegistrationApi_conversion), IdeaReportStatis.CompleteRegistrationApi_conversion},
            { nameof(IdeaReportStatis.AddToCartApi_conversion), IdeaReportStatis.AddToCartApi_conversion},
            { nameof(IdeaReportStatis.PurchaseApi_conversion), IdeaReportStatis.PurchaseApi_conversion},
            { nameof(IdeaReportStatis.Retained_conversion), IdeaReportStatis.Retained_conversion},
            { nameof(IdeaReportStatis.ViewContent_conversion), IdeaReportStatis.ViewContent_conversion},
            { nameof(IdeaReportStatis.Search_conversion), IdeaReportStatis.Search_conversion},
            { nameof(IdeaReportStatis.FormSubmit_conversion), IdeaReportStatis.FormSubmit_conversion},
            { nameof(IdeaReportStatis.Phone_conversion), IdeaReportStatis.Phone_conversion},
            { nameof(IdeaReportStatis.Download_conversion), IdeaReportStatis.Download_conversion},
            { nameof(IdeaReportStatis.AddToCart_conversion), IdeaReportStatis.AddToCart_conversion},
            { nameof(IdeaReportStatis.AddToWishlist_conversion), IdeaReportStatis.AddToWishlist_conversion},
            { nameof(IdeaReportStatis.InitiateCheckout_conversion), IdeaReportStatis.InitiateCheckout_conversion},
            { nameof(IdeaReportStatis.Purchase_conversion), IdeaReportStatis.Purchase_conversion},
            { nameof(IdeaReportStatis.CompleteRegistration_conversion), IdeaReportStatis.CompleteRegistration_conversion},
            { nameof(IdeaReportStatis.Consult_conversion), IdeaReportStatis.Consult_conversion},
            { nameof(IdeaReportStatis.Other_conversion), IdeaReportStatis.Other_conversion},
            { nameof(IdeaReportStatis.Scheme_schemeNum), IdeaReportStatis.Scheme_schemeNum},
            { nameof(IdeaReportStatis.AttachCreative_phoneClick), IdeaReportStatis.AttachCreative_phoneClick},
            { nameof(IdeaReportStatis.AttachCreative_formSubmit), IdeaReportStatis.AttachCreative_formSubmit},
            { nameof(IdeaReportStatis.SevenDayConsume), IdeaReportStatis.SevenDayConsume},
            { nameof(IdeaReportStatis.SevenDayConversion), IdeaReportStatis.SevenDayConversion},
            { nameof(IdeaReportStatis.SevenDayCostState), IdeaReportStatis.SevenDayCostState},
            { nameof(IdeaReportStatis.SevenDayDeepConversion), IdeaReportStatis.SevenDayDeepConversion},
            { nameof(IdeaReportStatis.DayCostState), IdeaReportStatis.DayCostState},
            { nameof(IdeaReportStatis.AcceptAmount), IdeaReportStatis.AcceptAmount},
            { nameof(IdeaReportStatis.PaidState), IdeaReportStatis.PaidState},
            { nameof(IdeaReportStatis.Amount), IdeaReportStatis.Amount},
            { nameof(IdeaReportStatis.Video_playNum), IdeaReportStatis.Video_playNum},
            { nameof(IdeaReportStatis.Video_effectPlayNum), IdeaReportStatis.Video_effectPlayNum},
            { nameof(IdeaReportStatis.Video_p25PlayNum), IdeaReportStatis.Video_p25PlayNum},
            { nameof(IdeaReportStatis.Video_p50PlayNum), IdeaReportStatis.Video_p50PlayNum},
            { nameof(IdeaReportStatis.Video_p75PlayNum), IdeaReportStatis.Video_p75PlayNum},
            { nameof(IdeaReportStatis.Video_p90PlayNum), IdeaReportStatis.Video_p90PlayNum},
            { nameof(IdeaReportStatis.Video_p100PlayNum), IdeaReportStatis.Video_p100PlayNum},
            { nameof(IdeaReportStatis.Video_viewTimeCvr), IdeaReportStatis.Video_viewTimeCvr},
            { nameof(IdeaReportStatis.BindingCvr), IdeaReportStatis.BindingCvr},
            { nameof(IdeaReportStatis.BindingCpa), IdeaReportStatis.BindingCpa},
            { nameof(IdeaReportStatis.DeepBindingCvr), IdeaReportStatis.DeepBindingCvr},
            { nameof(IdeaReportStatis.DeepBindingCpa), IdeaReportStatis.DeepBindingCpa},
            { nameof(IdeaReportStatis.DownloadCreate_cvr), IdeaReportStatis.DownloadCreate_cvr},
            { nameof(IdeaReportStatis.DownloadCreate_cpa), IdeaReportStatis.DownloadCreate_cpa},
            { nameof(IdeaReportStatis.Downloaded_cvr), IdeaReportStatis.Downloaded_cvr},
            { nameof(IdeaReportStatis.Downloaded_cpa), IdeaReportStatis.Downloaded_cpa},
            { nameof(IdeaReportStatis.Activate_cvr), IdeaReportStatis.Activate_cvr},
            { nameof(IdeaReportStatis.Activate_cpa), IdeaReportStatis.Activate_cpa},
            { nameof(IdeaReportStatis.CompleteRegistrationApi_cvr), IdeaReportStatis.CompleteRegistrationApi_cvr},
            { nameof(IdeaReportStatis.CompleteRegistrationApi_cpa), IdeaReportStatis.CompleteRegistrationApi_cpa},
            { nameof(IdeaReportStatis.AddToCartApi_cvr), IdeaReportStatis.AddToCartApi_cvr},
            { nameof(IdeaReportStatis.AddToCartApi_cpa), IdeaReportStatis.AddToCartApi_cpa},
            { nameof(IdeaReportStatis.PurchaseApi_cvr), IdeaReportStatis.PurchaseApi_cvr},
            { nameof(IdeaReportStatis.PurchaseApi_cpa), IdeaReportStatis.PurchaseApi_cpa},
            { nameof(IdeaReportStatis.Retained_cvr), IdeaReportStatis.Retained_cvr},
            { nameof(IdeaReportStatis.Retained_cpa), IdeaReportStatis.Retained_cpa},
            { nameof(IdeaReportStatis.ViewContent_cvr), IdeaReportStatis.ViewContent_cvr},
            { nameof(IdeaReportStatis.ViewContent_cpa), IdeaReportStatis.ViewContent_cpa},
            { nameof(IdeaReportStatis.Search_cvr), IdeaReportStatis.Search_cvr},
            { nameof(IdeaReportStatis.Search_cpa), IdeaReportStatis.Search_cpa},
            { nameof(IdeaReportStatis.FormSubmit_cvr), IdeaReportStatis.FormSubmit_cvr},
            { nameof(IdeaReportStatis.FormSubmit_cpa), IdeaReportStatis.FormSubmit_cpa},
            { nameof(IdeaReportStatis.Phone_cvr), IdeaReportStatis.Phone_cvr},
            { nameof(IdeaReportStatis.Phone_cpa), IdeaReportStatis.Phone_cpa},
            { nameof(IdeaReportStatis.Download_cvr), IdeaReportStatis.Download_cvr},
            { nameof(IdeaReportStatis.Download_cpa), IdeaReportStatis.Download_cpa},
            { nameof(IdeaReportStatis.AddToCart_cvr), IdeaReportStatis.AddToCart_cvr},
            { nameof(IdeaReportStatis.AddToCart_cpa), IdeaReportStatis.AddToCart_cpa},
            { nameof(IdeaReportStatis.AddToWishlist_cvr), IdeaReportStatis.AddToWishlist_cvr},
            { nameof(IdeaReportStatis.AddToWishlist_cpa), IdeaReportStatis.AddToWishlist_cpa},
            { nameof(IdeaReportStatis.InitiateCheckout_cvr), IdeaReportStatis.InitiateCheckout_cvr},
            { nameof(IdeaReportStatis.InitiateCheckout_cpa), IdeaReportStatis.InitiateCheckout_cpa},
            { nameof(IdeaReportStatis.Purchase_cvr), IdeaReportStatis.Purchase_cvr},
            { nameof(IdeaReportStatis.Purchase_cpa), IdeaReportStatis.Purchase_cpa},
            { nameof(IdeaReportStatis.CompleteRegistration_cvr), IdeaReportStatis.CompleteRegistration_cvr},
            { nameof(IdeaReportStatis.CompleteRegistration_cpa), IdeaReportStatis.CompleteRegistration_cpa},
            { nameof(IdeaReportStatis.Consult_cvr), IdeaReportStatis.Consult_cvr},
            { nameof(IdeaReportStatis.Consult_cpa), IdeaReportStatis.Consult_cpa},
            { nameof(IdeaReportStatis.Other_cvr), IdeaReportStatis.Other_cvr},
            { nameof(IdeaReportStatis.Other_cpa), IdeaReportStatis.Other_cpa},
            { nameof(IdeaReportStatis.Scheme_cvr), IdeaReportStatis.Scheme_cvr},
            { nameof(IdeaReportStatis.Scheme_cpa), IdeaReportStatis.Scheme_cpa},
            { nameof(IdeaReportStatis.SevenDayCvr), IdeaReportStatis.SevenDayCvr},
            { nameof(IdeaReportStatis.SevenDayCpa), IdeaReportStatis.SevenDayCpa},
            { nameof(IdeaReportStatis.SevenDayDeepCvr), IdeaReportStatis.SevenDayDeepCvr},
            { nameof(IdeaReportStatis.SevenDayDeepCpa), IdeaReportStatis.SevenDayDeepCpa},
            { nameof(IdeaReportStatis.Video_effectPlayCvr), IdeaReportStatis.Video_effectPlayCvr},
            { nameof(IdeaReportStatis.Video_effectPlayCpa), IdeaReportStatis.Video_effectPlayCpa},
            { nameof(IdeaReportStatis.Video_finishPlayCvr), IdeaReportStatis.Video_finishPlayCvr},
            { nameof(IdeaReportStatis.Video_finishPlayCpa), IdeaReportStatis.Video_finishPlayCpa},
            { nameof(IdeaReportStatis.AttachCreative_phoneCtr), IdeaReportStatis.AttachCreative_phoneCtr},
            { nameof(IdeaReportStatis.AttachCreative_formCtr), IdeaReportStatis.AttachCreative_formCtr},
            #endregion
        };

        /// <summary>
        /// 报表详情列名
        /// </summary>  
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            IdeaReport.Day,
            HuiChuan.Account.AccountId,
            HuiChuan.Account.AccountName,
            HuiChuan.GroupList.GroupId,
            HuiChuan.GroupList.GroupName,
            HuiChuan.PlanList.PlanId,
            HuiChuan.PlanList.PlanName,
            HuiChuan.IdeaList.IdeaId,
            HuiChuan.IdeaList.Title,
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
        /// 广告创意字段对应字典
        /// </summary>  
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { nameof( HuiChuan.Account.PlatId), HuiChuan.Account.PlatId},
            { nameof( HuiChuan.Account.AccountId), HuiChuan.Account.AccountId},
            { nameof( HuiChuan.Account.AccountName), HuiChuan.Account.AccountName},
            { nameof( HuiChuan.Plan.PlanId), HuiChuan.Plan.PlanId},
            { nameof( HuiChuan.PlanList.PlanName), HuiChuan.PlanList.PlanName},
            { nameof( HuiChuan.Group.GroupId), HuiChuan.Group.GroupId},
            { nameof( HuiChuan.GroupList.GroupName), HuiChuan.GroupList.GroupName},

            { nameof(HuiChuan.SEMSeniorArticleDetails.Pause), HuiChuan.SEMSeniorArticleDetails.Pause},
            { nameof(HuiChuan.SEMSeniorArticleDetails.State), HuiChuan.SEMSeniorArticleDetails.State},
            { nameof(HuiChuan.SEMSeniorArticleDetails.IdeaId), HuiChuan.SEMSeniorArticleDetails.IdeaId},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Title), HuiChuan.SEMSeniorArticleDetailsEditor.Title},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Desctext), HuiChuan.SEMSeniorArticleDetailsEditor.Desctext},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Showurl), HuiChuan.SEMSeniorArticleDetailsEditor.Showurl},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl), HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1), HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2), HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img), HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img},
            { nameof(HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img), HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img},
        };
    }
}
