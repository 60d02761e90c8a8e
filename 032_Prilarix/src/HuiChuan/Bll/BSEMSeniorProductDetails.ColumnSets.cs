using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 优质频道创意表-pc精选
    /// </summary>
    public partial class BSEMSeniorProductDetails
    {
               
        /// <summary>
        /// 导出的列
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>() {
        
        IdeaList.IdeaId,IdeaList.Title,SEMSeniorProductDetailsEditor.Title,SEMSeniorProductDetailsEditor.Desctext,SEMSeniorProductDetailsEditor.Showurl,SEMSeniorProductDetailsEditor.Targeturl,SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,SEMSeniorProductDetailsEditor.Subpathurl_1,SEMSeniorProductDetailsEditor.Picimg_1,(SqlColumn)SEMSeniorProductDetailsEditor.State,(SqlColumn)SEMSeniorProductDetailsEditor.Pause,(SqlColumn)SEMSeniorProductDetailsEditor.ShowMode,(SqlColumn)SEMSeniorProductDetailsEditor.UpdateTime,(SqlColumn)SEMSeniorProductDetailsEditor.RepeatTag,(SqlColumn)SEMSeniorProductDetailsEditor.ImageLibRelations,(SqlColumn)SEMSeniorProductDetailsEditor.AppLibRelations,(SqlColumn)SEMSeniorProductDetailsEditor.PhoneLibRelation,(SqlColumn)SEMSeniorProductDetailsEditor.NegativeReason,(SqlColumn)SEMSeniorProductDetailsEditor.EditorTag,(SqlColumn)SEMSeniorProductDetailsEditor.LocalStatus,(SqlColumn)SEMSeniorProductDetailsEditor.Repeat,(SqlColumn)SEMSeniorProductDetailsEditor.RepeatTag,IdeaList.TemplateId
        };

        /// <summary>
        /// 创意表的全部列
        /// </summary>
        static List<SqlColumn> AllColumns = new List<SqlColumn>() {
            SEMSeniorProductDetails.IdeaId,SEMSeniorProductDetails.Title,SEMSeniorProductDetails.Desctext,SEMSeniorProductDetails.Showurl,SEMSeniorProductDetails.Targeturl,SEMSeniorProductDetails.Subpathh1_1_1_1,SEMSeniorProductDetails.Subpathh1_1_1_2,SEMSeniorProductDetails.Subpathh1_1_2_1,SEMSeniorProductDetails.Subpathh1_1_2_2,SEMSeniorProductDetails.Subpathh1_1_3_1,SEMSeniorProductDetails.Subpathh1_1_3_2,SEMSeniorProductDetails.Subpathurl_1,SEMSeniorProductDetails.Picimg_1,SEMSeniorProductDetails.Pause,SEMSeniorProductDetails.ShowMode,SEMSeniorProductDetails.State,SEMSeniorProductDetails.UpdateTime,SEMSeniorProductDetails.RepeatTag,SEMSeniorProductDetails.NegativeReason,IdeaList.TemplateId
        };

        /// <summary>
        /// 删除时使用的列
        /// </summary>
        static List<SqlColumn> DeleteColumns = new List<SqlColumn>() {
            IdeaList.GroupId,IdeaList.PlanId
        };


        /// <summary>
        /// 导入列
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {  
      
            IdeaList.Title,GroupList.GroupId,GroupEditor.GroupName,IdeaList.IdeaId,(SqlColumn)SEMSeniorProductDetailsEditor.State,SEMSeniorProductDetailsEditor.Title,SEMSeniorProductDetailsEditor.Desctext,SEMSeniorProductDetailsEditor.Showurl,SEMSeniorProductDetailsEditor.Targeturl,SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,SEMSeniorProductDetailsEditor.Subpathurl_1,SEMSeniorProductDetailsEditor.Picimg_1,(SqlColumn)SEMSeniorProductDetailsEditor.Pause,(SqlColumn)SEMSeniorProductDetailsEditor.ShowMode,(SqlColumn)SEMSeniorProductDetailsEditor.UpdateTime,(SqlColumn)SEMSeniorProductDetailsEditor.RepeatTag,(SqlColumn)SEMSeniorProductDetailsEditor.ImageLibRelations,(SqlColumn)SEMSeniorProductDetailsEditor.AppLibRelations,(SqlColumn)SEMSeniorProductDetailsEditor.PhoneLibRelation,(SqlColumn)SEMSeniorProductDetailsEditor.NegativeReason,(SqlColumn)SEMSeniorProductDetailsEditor.LocalStatus,(SqlColumn)SEMSeniorProductDetailsEditor.Repeat,(SqlColumn)SEMSeniorProductDetailsEditor.RepeatTag,IdeaList.TemplateId
        };


        /// <summary>
        /// 条件导出列
        /// </summary>
        public static List<SqlColumn> ConditionExportColumns = new List<SqlColumn>() {  
          IdeaList.Title,(SqlColumn)SEMSeniorProductDetailsEditor.EditorTag,(SqlColumn)SEMSeniorProductDetailsEditor.IdeaId,IdeaList.PlanId,IdeaList.GroupId,(SqlColumn)SEMSeniorProductDetailsEditor.LocalStatus,(SqlColumn)SEMSeniorProductDetailsEditor.RepeatTag,SEMSeniorProductDetailsEditor.Title,SEMSeniorProductDetailsEditor.Desctext,SEMSeniorProductDetailsEditor.Showurl,SEMSeniorProductDetailsEditor.Targeturl,SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,SEMSeniorProductDetailsEditor.Subpathurl_1,SEMSeniorProductDetailsEditor.Picimg_1,IdeaList.TemplateId
        };

        /// <summary>
        /// ProgressMessage and the five strings after it are each resolved once, when the class is
        /// first initialized, by passing a fixed numeric id to
        /// StringResources.StringLookup.GetMessage. Because they are static, every caller shares
        /// the one resolved text. The lookup is not repeated afterwards, so any later change in
        /// what GetMessage would return for these ids does not reach these fields.
        /// </summary>
        static string ProgressMessage = StringResources.StringLookup.GetMessage(134346);

        /// <summary>
        /// Static initializers within this one file run in textual order, so these strings are
        /// already set by the time DisplayColumn below is built. Their order relative to static
        /// initializers in other parts of the partial class is unspecified by the language, so an
        /// initializer declared elsewhere in the class cannot rely on this field being set yet.
        /// </summary>
        static string CopyProgressText = StringResources.StringLookup.GetMessage(141062);

        /// <summary>
        /// If GetMessage throws for this id, the exception escapes static initialization and the
        /// class then fails with TypeInitializationException on first use. That leaves every column
        /// list and dictionary in this class unreachable as well, not only this string.
        /// </summary>
        static string DefaultText = StringResources.StringLookup.GetMessage(140806);

        /// <summary>
        /// The field is private but not readonly, so any member of the class may assign it. A new
        /// value then applies to every caller for the rest of the process, because nothing re-reads
        /// the resource afterwards.
        /// </summary>
        static string CommandName = StringResources.StringLookup.GetMessage(141120);

        /// <summary>
        /// The value GetMessage returns is stored exactly as it comes back, with no check here.
        /// Code that reads this field gets whatever text the lookup produced for the id at
        /// initialization time.
        /// </summary>
        static string HeaderText = StringResources.StringLookup.GetMessage(141180);

        /// <summary>
        /// DisplayColumn's label keys come from the same GetMessage lookup. The collection
        /// initializer adds each pair with Add, so if two of its ids resolve to the same text, Add
        /// throws a duplicate-key ArgumentException during type initialization. That failure
        /// surfaces as TypeInitializationException, just as a failing lookup for one of these
        /// strings would.
        /// </summary>
        static string CommandTitle = StringResources.StringLookup.GetMessage(120674);


        /// <summary>
        /// 显示名称字段
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn> {
                { "Editor$Account.AccountId", Account.AccountId },
        { "Editor$Account.AccountName", Account.AccountName },
        { "Editor$Group.GroupId", GroupList.GroupId },
        { "Editor$GroupEditor.GroupName", GroupEditor.GroupName },
        { "Editor$Plan.PlanId", PlanList.PlanId },
        { "Editor$PlanEditor.PlanName", PlanEditor.PlanName },
        {"Editor$SEMSeniorProductDetails.RepeatTag", SEMSeniorProductDetailsEditor.RepeatTag},
        {"Editor$SEMSeniorProductDetails.LocalStatus", SEMSeniorProductDetailsEditor.LocalStatus},
        {"Editor$SEMSeniorProductDetails.EditorTag", SEMSeniorProductDetailsEditor.EditorTag},
        {"Editor$SEMSeniorProductDetails.State", SEMSeniorProductDetailsEditor.State},
        {"Editor$SEMSeniorProductDetails.Pause", SEMSeniorProductDetailsEditor.Pause},
        {"Editor$SEMSeniorProductDetails.AppLibRelations", SEMSeniorProductDetailsEditor.AppLibRelations},
        {"Editor$SEMSeniorProductDetails.IdeaId", SEMSeniorProductDetailsEditor.IdeaId},
        {"Editor$SEMSeniorProductDetails.UpdateTime", SEMSeniorProductDetailsEditor.UpdateTime},
        {"Editor$SEMSeniorProductDetails.ImageLibRelations", SEMSeniorProductDetailsEditor.ImageLibRelations},
        {"Editor$SEMSeniorProductDetails.PhoneLibRelation", SEMSeniorProductDetailsEditor.PhoneLibRelation},
        {"Editor$SEMSeniorProductDetails.NegativeReason", SEMSeniorProductDetailsEditor.NegativeReason},
        {"Editor$SEMSeniorProductDetails.ShowMode", SEMSeniorProductDetailsEditor.ShowMode},
        { "Editor$SEMSeniorProductDetails.Title", SEMSeniorProductDetailsEditor.Title },
                                { "Editor$SEMSeniorProductDetails.Desctext", SEMSeniorProductDetailsEditor.Desctext },
                                { "Editor$SEMSeniorProductDetails.Showurl", SEMSeniorProductDetailsEditor.Showurl },
                                { "Editor$SEMSeniorProductDetails.Targeturl", SEMSeniorProductDetailsEditor.Targeturl },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_1_1", SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_1_2", SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 },
                                
{ "Editor$SEMSeniorProductDetails.Subpathh1_1_2_1", SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_2_2", SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 },
                                
{ "Editor$SEMSeniorProductDetails.Subpathh1_1_3_1", SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_3_2", SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 },
                                { "Editor$SEMSeniorProductDetails.Subpathurl_1", SEMSeniorProductDetailsEditor.Subpathurl_1 },
                                
{ "Editor$SEMSeniorProductDetails.Picimg_1", SEMSeniorProductDetailsEditor.Picimg_1 },
        { StringResources.StringLookup.GetMessage(114314), IdeaReportStatis.Display },
        { StringResources.StringLookup.GetMessage(114332), IdeaReportStatis.Click },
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
        { StringResources.StringLookup.GetMessage(117694), IdeaReportStatis.AttachCreative_formCtr },
                                };

        /// <summary>
        /// 报表字段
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
                    //计算点击率
                    IdeaReport.CTR,
                    //计算点击成本
                    IdeaReport.CPC,
                    //计算千次点击成本
                    IdeaReport.CPM,
                    //新增指标 转化率/均价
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
                    // 新增指标 七日转化率/均价
                    IdeaReport.SevenDayCvr,
                    IdeaReport.SevenDayCpa,
                    // 新增指标 七日转化率/均价
                    IdeaReport.SevenDayDeepCvr,
                    IdeaReport.SevenDayDeepCpa,
                    // 视频新增 以下四个指标， 效果播放率/均价，完成播放率/均价
                    IdeaReport.Video_effectPlayCvr,
                    IdeaReport.Video_effectPlayCpa,
                    IdeaReport.Video_finishPlayCvr,
                    IdeaReport.Video_finishPlayCpa,
                    IdeaReport.AttachCreative_phoneCtr,
                    IdeaReport.AttachCreative_formCtr,
};

        /// <summary>
        /// 导出指标显示
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn> {

        {"PlatId", Account.PlatId},
        { "Editor$Account.AccountId", Account.AccountId },
        { "Editor$Account.AccountName", Account.AccountName },
        { "Editor$Plan.PlanId", Plan.PlanId },
        { "Editor$PlanEditor.PlanName", PlanList.PlanName },
        { "Editor$Group.GroupId", Group.GroupId },
        { "Editor$GroupEditor.GroupName", GroupList.GroupName },
        {"Editor$SEMSeniorProductDetails.Pause", SEMSeniorProductDetails.Pause},
        {"Editor$SEMSeniorProductDetails.State", SEMSeniorProductDetails.State},
        {"Editor$SEMSeniorProductDetails.IdeaId", SEMSeniorProductDetails.IdeaId},
        { "Editor$SEMSeniorProductDetails.Title", SEMSeniorProductDetailsEditor.Title },
                                { "Editor$SEMSeniorProductDetails.Desctext", SEMSeniorProductDetailsEditor.Desctext },
                                { "Editor$SEMSeniorProductDetails.Showurl", SEMSeniorProductDetailsEditor.Showurl },
                                { "Editor$SEMSeniorProductDetails.Targeturl", SEMSeniorProductDetailsEditor.Targeturl },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_1_1", SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_1_2", SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 },
                                
{ "Editor$SEMSeniorProductDetails.Subpathh1_1_2_1", SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_2_2", SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 },
                                
{ "Editor$SEMSeniorProductDetails.Subpathh1_1_3_1", SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 },
                                { "Editor$SEMSeniorProductDetails.Subpathh1_1_3_2", SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 },
                                { "Editor$SEMSeniorProductDetails.Subpathurl_1", SEMSeniorProductDetailsEditor.Subpathurl_1 },
                                
{ "Editor$SEMSeniorProductDetails.Picimg_1", SEMSeniorProductDetailsEditor.Picimg_1 },
                                };
    }
}
