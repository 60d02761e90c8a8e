/*
 * Holds the fixed column sets this partial class uses for its queries, copies, reports and
 * exports, all static and built once when the type initializes. The lists pick columns by source:
 * SelectColumns, mCopyColumn and BaseColumns from ComponentAndroidAppDetailEditor, DetailColumns
 * from ComponentAndroidAppDetail, and ColumnsReportDetails from ComponentReport, some joined with
 * ComponentList or Account columns. DisplayColumn and ExportColumn map each column's ColumnName to
 * the column, so it can be found by name. Their initializers call Add, so a repeated ColumnName
 * throws during type initialization and leaves the class unusable. Each collection is one shared
 * mutable instance, so an in-place change reaches every later caller.
 */
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using Newtonsoft.Json;
using Prilarix.Common;
using QuaveNor.V3;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidAppDetail
    {
        /// <summary>
        /// 查询应用详细投放列表
        /// </summary>
        static List<SqlColumn> SelectColumns = new List<SqlColumn>()
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentAndroidAppDetailEditor.ComponentID,
            ComponentAndroidAppDetailEditor.ComponentLevel,
            ComponentAndroidAppDetailEditor.ComponentBindings,
            ComponentAndroidAppDetailEditor.Pic1img,
            ComponentAndroidAppDetailEditor.Pic2img,
            ComponentAndroidAppDetailEditor.Pic3img,
            ComponentAndroidAppDetailEditor.Pic4img,
            ComponentAndroidAppDetailEditor.Pic5img,
            ComponentAndroidAppDetailEditor.Pic6img,
            ComponentAndroidAppDetailEditor.Desc,
            ComponentAndroidAppDetailEditor.Tag1,
            ComponentAndroidAppDetailEditor.Tag2,
            ComponentAndroidAppDetailEditor.Longdesc,
            ComponentAndroidAppDetailEditor.Appid,
            ComponentAndroidAppDetailEditor.Channelid,
            ComponentAndroidAppDetailEditor.Appname,
            ComponentAndroidAppDetailEditor.Apppackagename,
            ComponentAndroidAppDetailEditor.Apppic,
            ComponentAndroidAppDetailEditor.Appdownloadurl,
            ComponentAndroidAppDetailEditor.Appdetailurl,
            ComponentAndroidAppDetailEditor.Appversionname,
            ComponentAndroidAppDetailEditor.Appdeveloper,
            ComponentAndroidAppDetailEditor.Appprivacy,
            ComponentAndroidAppDetailEditor.Apppermission,
            ComponentAndroidAppDetailEditor.MaterialLibRelations,
            ComponentAndroidAppDetailEditor.Status,
            ComponentAndroidAppDetailEditor.Pause,  
            ComponentAndroidAppDetailEditor.LocalStatus,
            ComponentAndroidAppDetailEditor.EditorTag,
            ComponentAndroidAppDetailEditor.NegativeReason,
            ComponentAndroidAppDetailEditor.Repeat,
        };


        /// <summary>
        /// 查询应用详细投放历史
        /// </summary>
        static List<SqlColumn> DetailColumns = new List<SqlColumn>()
        {
            ComponentAndroidAppDetail.ComponentID,
            ComponentAndroidAppDetail.ComponentTemplateId,
            ComponentAndroidAppDetail.ComponentLevel,
            ComponentAndroidAppDetail.ComponentBindings,
            ComponentAndroidAppDetail.Pic1img,
            ComponentAndroidAppDetail.Pic2img,
            ComponentAndroidAppDetail.Pic3img,
            ComponentAndroidAppDetail.Pic4img,
            ComponentAndroidAppDetail.Pic5img,
            ComponentAndroidAppDetail.Pic6img,
            ComponentAndroidAppDetail.Desc,
            ComponentAndroidAppDetail.Tag1,
            ComponentAndroidAppDetail.Tag2,
            ComponentAndroidAppDetail.Longdesc,
            ComponentAndroidAppDetail.Appid,
            ComponentAndroidAppDetail.Channelid,
            ComponentAndroidAppDetail.Appname,
            ComponentAndroidAppDetail.Apppackagename,
            ComponentAndroidAppDetail.Apppic,
            ComponentAndroidAppDetail.Appdownloadurl,
            ComponentAndroidAppDetail.Appdetailurl,
            ComponentAndroidAppDetail.Appversionname,
            ComponentAndroidAppDetail.Appdeveloper,
            ComponentAndroidAppDetail.Appprivacy,
            ComponentAndroidAppDetail.Apppermission,
            ComponentAndroidAppDetail.MaterialLibRelations,
            ComponentAndroidAppDetail.Pause,
            ComponentAndroidAppDetail.Status,
            ComponentAndroidAppDetail.NegativeReason,
            ComponentList.ComponentStyle,
        };
        /// <summary>
        /// Holds a single column, ComponentList.AccountId, unlike ColumnsReportDetails, which
        /// carries the day, account, component and metric columns of the report. Like the other
        /// lists, the same instance serves every caller, so adding to it without copying it first
        /// would change the columns of all later queries that use it.
        /// </summary>
        static List<SqlColumn> ReportColumns = new List<SqlColumn>()
        {
            ComponentList.AccountId
        };


        /// <summary>
        /// 复制查询组件
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentAndroidAppDetailEditor.ComponentID,
            ComponentAndroidAppDetailEditor.ComponentLevel,
            ComponentAndroidAppDetailEditor.ComponentBindings,
            ComponentAndroidAppDetailEditor.Pic1img,
            ComponentAndroidAppDetailEditor.Pic2img,
            ComponentAndroidAppDetailEditor.Pic3img,
            ComponentAndroidAppDetailEditor.Pic4img,
            ComponentAndroidAppDetailEditor.Pic5img,
            ComponentAndroidAppDetailEditor.Pic6img,
            ComponentAndroidAppDetailEditor.Desc,
            ComponentAndroidAppDetailEditor.Tag1,
            ComponentAndroidAppDetailEditor.Tag2,
            ComponentAndroidAppDetailEditor.Longdesc,
            ComponentAndroidAppDetailEditor.Appid,
            ComponentAndroidAppDetailEditor.Channelid,
            ComponentAndroidAppDetailEditor.Appname,
            ComponentAndroidAppDetailEditor.Apppackagename,
            ComponentAndroidAppDetailEditor.Apppic,
            ComponentAndroidAppDetailEditor.Appdownloadurl,
            ComponentAndroidAppDetailEditor.Appdetailurl,
            ComponentAndroidAppDetailEditor.Appversionname,
            ComponentAndroidAppDetailEditor.Appdeveloper,
            ComponentAndroidAppDetailEditor.Appprivacy,
            ComponentAndroidAppDetailEditor.Apppermission,
            ComponentAndroidAppDetailEditor.MaterialLibRelations,
            ComponentAndroidAppDetailEditor.Pause, 
            ComponentAndroidAppDetailEditor.Status,
            ComponentAndroidAppDetailEditor.NegativeReason,
            ComponentAndroidAppDetailEditor.LocalStatus,
            ComponentAndroidAppDetailEditor.Repeat,
            ComponentAndroidAppDetailEditor.ComponentTemplateId,
        };



        /// <summary>
        /// 查询应用详细投放列表(手动创建)
        /// </summary>
        static List<SqlColumn> BaseColumns = new List<SqlColumn>()
        {
            ComponentAndroidAppDetailEditor.ComponentID,
            ComponentAndroidAppDetailEditor.ComponentLevel,
            ComponentAndroidAppDetailEditor.ComponentBindings,
            ComponentAndroidAppDetailEditor.Pic1img,
            ComponentAndroidAppDetailEditor.Pic2img,
            ComponentAndroidAppDetailEditor.Pic3img,
            ComponentAndroidAppDetailEditor.Pic4img,
            ComponentAndroidAppDetailEditor.Pic5img,
            ComponentAndroidAppDetailEditor.Pic6img,
            ComponentAndroidAppDetailEditor.Desc,
            ComponentAndroidAppDetailEditor.Tag1,
            ComponentAndroidAppDetailEditor.Tag2,
            ComponentAndroidAppDetailEditor.Longdesc,
            ComponentAndroidAppDetailEditor.Appid,
            ComponentAndroidAppDetailEditor.Channelid,
            ComponentAndroidAppDetailEditor.Appname,
            ComponentAndroidAppDetailEditor.Apppackagename,
            ComponentAndroidAppDetailEditor.Apppic,
            ComponentAndroidAppDetailEditor.Appdownloadurl,
            ComponentAndroidAppDetailEditor.Appdetailurl,
            ComponentAndroidAppDetailEditor.Appversionname,
            ComponentAndroidAppDetailEditor.Appdeveloper,
            ComponentAndroidAppDetailEditor.Appprivacy,
            ComponentAndroidAppDetailEditor.Apppermission,
            ComponentAndroidAppDetailEditor.Status,
            ComponentAndroidAppDetailEditor.EditorTag,
            ComponentAndroidAppDetailEditor.LocalStatus,
            
            ComponentList.ComponentStyle,
        };

        /// <summary>
        /// Each of these keys is fetched once, in the order written in this file, through
        /// StringResources.StringLookup.GetMessage with a numeric message id, when the class's
        /// static fields initialize, and the value is then fixed for every caller. If a lookup
        /// throws, the runtime raises TypeInitializationException, and every later use of
        /// BComponentAndroidAppDetail fails, including use of the column lists above. Changing an
        /// id here changes the string that all members of the class see.
        /// </summary>
        static string TableNameKey = StringResources.StringLookup.GetMessage(126794);
        static string CopyLock = StringResources.StringLookup.GetMessage(113490);
        static string DeleteLock = StringResources.StringLookup.GetMessage(126206);
        static string LocalStatusKey = StringResources.StringLookup.GetMessage(126248);
        static string PasteLock = StringResources.StringLookup.GetMessage(126862);
        static string StatusKey = StringResources.StringLookup.GetMessage(126342);
        static string EditorKey = StringResources.StringLookup.GetMessage(126928);

        /// <summary>
        /// 显示的列，用于根据列表排序
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            //编辑
            { ComponentAndroidAppDetailEditor.LocalStatus.ColumnName, ComponentAndroidAppDetailEditor.LocalStatus},
            { ComponentAndroidAppDetailEditor.EditorTag.ColumnName, ComponentAndroidAppDetailEditor.EditorTag},
            //历史
            { Account.AccountId.ColumnName,Account.AccountId},
            { Account.AccountName.ColumnName,Account.AccountName},
            { ComponentAndroidAppDetailEditor.Pause.ColumnName,ComponentAndroidAppDetailEditor.Pause},//暂停
            //组件
            { ComponentAndroidAppDetailEditor.ComponentID.ColumnName, ComponentAndroidAppDetailEditor.ComponentID},
            { ComponentAndroidAppDetailEditor.ComponentLevel.ColumnName,ComponentAndroidAppDetailEditor.ComponentLevel},
            { ComponentAndroidAppDetailEditor.ComponentBindings.ColumnName, ComponentAndroidAppDetailEditor.ComponentBindings},
            { ComponentAndroidAppDetailEditor.Status.ColumnName, ComponentAndroidAppDetailEditor.Status},
                        
            //应用详细
            { ComponentAndroidAppDetailEditor.Pic1img.ColumnName, ComponentAndroidAppDetailEditor.Pic1img },
            { ComponentAndroidAppDetailEditor.Pic2img.ColumnName, ComponentAndroidAppDetailEditor.Pic2img },
            { ComponentAndroidAppDetailEditor.Pic3img.ColumnName, ComponentAndroidAppDetailEditor.Pic3img },
            { ComponentAndroidAppDetailEditor.Pic4img.ColumnName, ComponentAndroidAppDetailEditor.Pic4img },
            { ComponentAndroidAppDetailEditor.Pic5img.ColumnName, ComponentAndroidAppDetailEditor.Pic5img },
            { ComponentAndroidAppDetailEditor.Pic6img.ColumnName, ComponentAndroidAppDetailEditor.Pic6img },
            { ComponentAndroidAppDetailEditor.Desc.ColumnName, ComponentAndroidAppDetailEditor.Desc },
            { ComponentAndroidAppDetailEditor.Tag1.ColumnName, ComponentAndroidAppDetailEditor.Tag1 },
            { ComponentAndroidAppDetailEditor.Tag2.ColumnName, ComponentAndroidAppDetailEditor.Tag2 },
            { ComponentAndroidAppDetailEditor.Longdesc.ColumnName, ComponentAndroidAppDetailEditor.Longdesc },
            { ComponentAndroidAppDetailEditor.Appid.ColumnName, ComponentAndroidAppDetailEditor.Appid },
            { ComponentAndroidAppDetailEditor.Channelid.ColumnName, ComponentAndroidAppDetailEditor.Channelid },
            { ComponentAndroidAppDetailEditor.Appname.ColumnName, ComponentAndroidAppDetailEditor.Appname },
            { ComponentAndroidAppDetailEditor.Apppackagename.ColumnName, ComponentAndroidAppDetailEditor.Apppackagename },
            { ComponentAndroidAppDetailEditor.Apppic.ColumnName, ComponentAndroidAppDetailEditor.Apppic },
            { ComponentAndroidAppDetailEditor.Appdownloadurl.ColumnName, ComponentAndroidAppDetailEditor.Appdownloadurl },
            { ComponentAndroidAppDetailEditor.Appdetailurl.ColumnName, ComponentAndroidAppDetailEditor.Appdetailurl },
            { ComponentAndroidAppDetailEditor.Appversionname.ColumnName, ComponentAndroidAppDetailEditor.Appversionname },
            { ComponentAndroidAppDetailEditor.Appdeveloper.ColumnName, ComponentAndroidAppDetailEditor.Appdeveloper },
            { ComponentAndroidAppDetailEditor.Appprivacy.ColumnName, ComponentAndroidAppDetailEditor.Appprivacy },
            { ComponentAndroidAppDetailEditor.Apppermission.ColumnName, ComponentAndroidAppDetailEditor.Apppermission },

            //统计报表
            {ComponentReportStatis.Display.ColumnName,ComponentReportStatis.Display},
            {ComponentReportStatis.Click.ColumnName,ComponentReportStatis.Click},
            {ComponentReportStatis.Cost.ColumnName,ComponentReportStatis.Cost},
            {ComponentReportStatis.DeepBindingConversion.ColumnName,ComponentReportStatis.DeepBindingConversion},
            {ComponentReportStatis.BindingConversion.ColumnName,ComponentReportStatis.BindingConversion},

            {ComponentReportStatis.DownloadCreate_conversion.ColumnName,ComponentReportStatis.DownloadCreate_conversion},
            {ComponentReportStatis.Downloaded_conversion.ColumnName,ComponentReportStatis.Downloaded_conversion},
            {ComponentReportStatis.Activate_conversion.ColumnName,ComponentReportStatis.Activate_conversion},
            {ComponentReportStatis.CompleteRegistrationApi_conversion.ColumnName,ComponentReportStatis.CompleteRegistrationApi_conversion},
            {ComponentReportStatis.AddToCartApi_conversion.ColumnName,ComponentReportStatis.AddToCartApi_conversion},
            {ComponentReportStatis.PurchaseApi_conversion.ColumnName,ComponentReportStatis.PurchaseApi_conversion},
            {ComponentReportStatis.Retained_conversion.ColumnName,ComponentReportStatis.Retained_conversion},
            {ComponentReportStatis.ViewContent_conversion.ColumnName,ComponentReportStatis.ViewContent_conversion},
            {ComponentReportStatis.Search_conversion.ColumnName,ComponentReportStatis.Search_conversion},
            {ComponentReportStatis.FormSubmit_conversion.ColumnName,ComponentReportStatis.FormSubmit_conversion},
            {ComponentReportStatis.Phone_conversion.ColumnName,ComponentReportStatis.Phone_conversion},
            {ComponentReportStatis.Download_conversion.ColumnName,ComponentReportStatis.Download_conversion},
            {ComponentReportStatis.AddToCart_conversion.ColumnName,ComponentReportStatis.AddToCart_conversion},
            {ComponentReportStatis.AddToWishlist_conversion.ColumnName,ComponentReportStatis.AddToWishlist_conversion},
            {ComponentReportStatis.InitiateCheckout_conversion.ColumnName,ComponentReportStatis.InitiateCheckout_conversion},
            {ComponentReportStatis.Purchase_conversion.ColumnName,ComponentReportStatis.Purchase_conversion},
            {ComponentReportStatis.CompleteRegistration_conversion.ColumnName,ComponentReportStatis.CompleteRegistration_conversion},
            {ComponentReportStatis.Consult_conversion.ColumnName,ComponentReportStatis.Consult_conversion},
            {ComponentReportStatis.Other_conversion.ColumnName,ComponentReportStatis.Other_conversion},
            {ComponentReportStatis.Scheme_schemeNum.ColumnName,ComponentReportStatis.Scheme_schemeNum},
            { ComponentReportStatis.AttachCreative_phoneClick.ColumnName,ComponentReportStatis.AttachCreative_phoneClick},
            { ComponentReportStatis.AttachCreative_formSubmit.ColumnName,ComponentReportStatis.AttachCreative_formSubmit},
            {ComponentReportStatis.SevenDayConsume.ColumnName,ComponentReportStatis.SevenDayConsume},
            {ComponentReportStatis.SevenDayConversion.ColumnName,ComponentReportStatis.SevenDayConversion},
            {ComponentReportStatis.SevenDayCostState.ColumnName,ComponentReportStatis.SevenDayCostState},
            {ComponentReportStatis.SevenDayDeepConversion.ColumnName,ComponentReportStatis.SevenDayDeepConversion},
            {ComponentReportStatis.DayCostState.ColumnName,ComponentReportStatis.DayCostState},
            {ComponentReportStatis.AcceptAmount.ColumnName,ComponentReportStatis.AcceptAmount},
            {ComponentReportStatis.PaidState.ColumnName,ComponentReportStatis.PaidState},
            {ComponentReportStatis.Amount.ColumnName,ComponentReportStatis.Amount},
            {ComponentReportStatis.Video_playNum.ColumnName,ComponentReportStatis.Video_playNum},
            {ComponentReportStatis.Video_effectPlayNum.ColumnName,ComponentReportStatis.Video_effectPlayNum},
            { ComponentReportStatis.Video_p25PlayNum.ColumnName,ComponentReportStatis.Video_p25PlayNum},
            {ComponentReportStatis.Video_p50PlayNum.ColumnName,ComponentReportStatis.Video_p50PlayNum},
            {ComponentReportStatis.Video_p75PlayNum.ColumnName,ComponentReportStatis.Video_p75PlayNum},
            {ComponentReportStatis.Video_p90PlayNum.ColumnName,ComponentReportStatis.Video_p90PlayNum},
            {ComponentReportStatis.Video_p100PlayNum.ColumnName,ComponentReportStatis.Video_p100PlayNum},
            {ComponentReportStatis.Video_viewTimeCvr.ColumnName,ComponentReportStatis.Video_viewTimeCvr},
            {ComponentReportStatis.CTR.ColumnName,ComponentReportStatis.CTR},
            {ComponentReportStatis.CPC.ColumnName,ComponentReportStatis.CPC},
            {ComponentReportStatis.CPM.ColumnName,ComponentReportStatis.CPM},
            {ComponentReportStatis.BindingCvr.ColumnName,ComponentReportStatis.BindingCvr},
            {ComponentReportStatis.BindingCpa.ColumnName,ComponentReportStatis.BindingCpa},
            {ComponentReportStatis.DeepBindingCvr.ColumnName,ComponentReportStatis.DeepBindingCvr},
            {ComponentReportStatis.DeepBindingCpa.ColumnName,ComponentReportStatis.DeepBindingCpa},

            {ComponentReportStatis.DownloadCreate_cvr.ColumnName,ComponentReportStatis.DownloadCreate_cvr},
            {ComponentReportStatis.DownloadCreate_cpa.ColumnName,ComponentReportStatis.DownloadCreate_cpa},
            {ComponentReportStatis.Downloaded_cvr.ColumnName,ComponentReportStatis.Downloaded_cvr},
            {ComponentReportStatis.Downloaded_cpa.ColumnName,ComponentReportStatis.Downloaded_cpa},
            {ComponentReportStatis.Activate_cvr.ColumnName,ComponentReportStatis.Activate_cvr},
            {ComponentReportStatis.Activate_cpa.ColumnName,ComponentReportStatis.Activate_cpa},
            {ComponentReportStatis.CompleteRegistrationApi_cvr.ColumnName,ComponentReportStatis.CompleteRegistrationApi_cvr},
            {ComponentReportStatis.CompleteRegistrationApi_cpa.ColumnName,ComponentReportStatis.CompleteRegistrationApi_cpa},
            {ComponentReportStatis.AddToCartApi_cvr.ColumnName,ComponentReportStatis.AddToCartApi_cvr},
            {ComponentReportStatis.AddToCartApi_cpa.ColumnName,ComponentReportStatis.AddToCartApi_cpa},
            {ComponentReportStatis.PurchaseApi_cvr.ColumnName,ComponentReportStatis.PurchaseApi_cvr},
            {ComponentReportStatis.PurchaseApi_cpa.ColumnName,ComponentReportStatis.PurchaseApi_cpa},
            {ComponentReportStatis.Retained_cvr.ColumnName,ComponentReportStatis.Retained_cvr},
            {ComponentReportStatis.Retained_cpa.ColumnName,ComponentReportStatis.Retained_cpa},
            {ComponentReportStatis.ViewContent_cvr.ColumnName,ComponentReportStatis.ViewContent_cvr},
            {ComponentReportStatis.ViewContent_cpa.ColumnName,ComponentReportStatis.ViewContent_cpa},
            {ComponentReportStatis.Search_cvr.ColumnName,ComponentReportStatis.Search_cvr},
            {ComponentReportStatis.Search_cpa.ColumnName,ComponentReportStatis.Search_cpa},
            {ComponentReportStatis.FormSubmit_cvr.ColumnName,ComponentReportStatis.FormSubmit_cvr},
            {ComponentReportStatis.FormSubmit_cpa.ColumnName,ComponentReportStatis.FormSubmit_cpa},
            {ComponentReportStatis.Phone_cvr.ColumnName,ComponentReportStatis.Phone_cvr},
            {ComponentReportStatis.Phone_cpa.ColumnName,ComponentReportStatis.Phone_cpa},
            {ComponentReportStatis.Download_cvr.ColumnName,ComponentReportStatis.Download_cvr},
            {ComponentReportStatis.Download_cpa.ColumnName,ComponentReportStatis.Download_cpa},
            {ComponentReportStatis.AddToCart_cvr.ColumnName,ComponentReportStatis.AddToCart_cvr},
            {ComponentReportStatis.AddToCart_cpa.ColumnName,ComponentReportStatis.AddToCart_cpa},
            {ComponentReportStatis.AddToWishlist_cvr.ColumnName,ComponentReportStatis.AddToWishlist_cvr},
            {ComponentReportStatis.AddToWishlist_cpa.ColumnName,ComponentReportStatis.AddToWishlist_cpa},
            {ComponentReportStatis.InitiateCheckout_cvr.ColumnName,ComponentReportStatis.InitiateCheckout_cvr},
            {ComponentReportStatis.InitiateCheckout_cpa.ColumnName,ComponentReportStatis.InitiateCheckout_cpa},
            {ComponentReportStatis.Purchase_cvr.ColumnName,ComponentReportStatis.Purchase_cvr},
            {ComponentReportStatis.Purchase_cpa.ColumnName,ComponentReportStatis.Purchase_cpa},
            {ComponentReportStatis.CompleteRegistration_cvr.ColumnName,ComponentReportStatis.CompleteRegistration_cvr},
            {ComponentReportStatis.CompleteRegistration_cpa.ColumnName,ComponentReportStatis.CompleteRegistration_cpa},
            {ComponentReportStatis.Consult_cvr.ColumnName,ComponentReportStatis.Consult_cvr},
            {ComponentReportStatis.Consult_cpa.ColumnName,ComponentReportStatis.Consult_cpa},
            {ComponentReportStatis.Other_cvr.ColumnName,ComponentReportStatis.Other_cvr},
            {ComponentReportStatis.Other_cpa.ColumnName,ComponentReportStatis.Other_cpa},
            {ComponentReportStatis.Scheme_cvr.ColumnName,ComponentReportStatis.Scheme_cvr},
            {ComponentReportStatis.Scheme_cpa.ColumnName,ComponentReportStatis.Scheme_cpa},
            {ComponentReportStatis.SevenDayCvr.ColumnName,ComponentReportStatis.SevenDayCvr},
            {ComponentReportStatis.SevenDayCpa.ColumnName,ComponentReportStatis.SevenDayCpa},
            {ComponentReportStatis.SevenDayDeepCvr.ColumnName,ComponentReportStatis.SevenDayDeepCvr},
            {ComponentReportStatis.SevenDayDeepCpa.ColumnName,ComponentReportStatis.SevenDayDeepCpa},
            {ComponentReportStatis.Video_effectPlayCvr.ColumnName,ComponentReportStatis.Video_effectPlayCvr},
            {ComponentReportStatis.Video_effectPlayCpa.ColumnName,ComponentReportStatis.Video_effectPlayCpa},
            {ComponentReportStatis.Video_finishPlayCvr.ColumnName,ComponentReportStatis.Video_finishPlayCvr},
            {ComponentReportStatis.Video_finishPlayCpa.ColumnName,ComponentReportStatis.Video_finishPlayCpa},

 {ComponentReportStatis.AttachCreative_phoneCtr.ColumnName,ComponentReportStatis.AttachCreative_phoneCtr},
 {ComponentReportStatis.AttachCreative_formCtr.ColumnName,ComponentReportStatis.AttachCreative_formCtr},
        };

        /// <summary>
        /// 统计报表显示的列名称
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            ComponentReport.Day,
            //客户，组件
            Account.AccountId,Account.AccountName,ComponentList.ComponentId, 
            //常规报表数据  
            ComponentReport.Display,
            ComponentReport.Click,
            ComponentReport.Cost,
            ComponentReport.BindingConversion,
            ComponentReport.DeepBindingConversion,

            ComponentReport.DownloadCreate_conversion,
            ComponentReport.Downloaded_conversion,
            ComponentReport.Activate_conversion,
            ComponentReport.CompleteRegistrationApi_conversion,
            ComponentReport.AddToCartApi_conversion,
            ComponentReport.PurchaseApi_conversion,
            ComponentReport.Retained_conversion,
            ComponentReport.ViewContent_conversion,
            ComponentReport.Search_conversion,
            ComponentReport.FormSubmit_conversion,
            ComponentReport.Phone_conversion,
            ComponentReport.Download_conversion,
            ComponentReport.AddToCart_conversion,
            ComponentReport.AddToWishlist_conversion,
            ComponentReport.InitiateCheckout_conversion,
            ComponentReport.Purchase_conversion,
            ComponentReport.CompleteRegistration_conversion,
            ComponentReport.Consult_conversion,
            ComponentReport.Other_conversion,
            ComponentReport.Scheme_schemeNum,
            ComponentReport.AttachCreative_phoneClick,
            ComponentReport.AttachCreative_formSubmit,
            //extra
            ComponentReport.SevenDayConsume,
            ComponentReport.SevenDayConversion,
            ComponentReport.SevenDayCostState,
            ComponentReport.SevenDayDeepConversion,
            ComponentReport.DayCostState,
            ComponentReport.AcceptAmount,
            ComponentReport.PaidState,
            ComponentReport.Amount,
            ComponentReport.PaidRate,
            ComponentReport.PaidReason,
            //视频专项统计数据
            ComponentReport.Video_playNum,
            ComponentReport.Video_effectPlayNum,
            ComponentReport.Video_p25PlayNum,
            ComponentReport.Video_p50PlayNum,
            ComponentReport.Video_p75PlayNum,
            ComponentReport.Video_p90PlayNum,
            ComponentReport.Video_p100PlayNum,
            ComponentReport.Video_viewTimeCvr,
            //报表指标CTR,CPC,CPM
            ComponentReport.CTR,
            ComponentReport.CPC,
            ComponentReport.CPM,

            ComponentReport.BindingCvr,
            ComponentReport.BindingCpa,
            ComponentReport.DeepBindingCvr,
            ComponentReport.DeepBindingCpa,

            ComponentReport.DownloadCreate_cvr,
            ComponentReport.DownloadCreate_cpa,
            ComponentReport.Downloaded_cvr,
            ComponentReport.Downloaded_cpa,
            ComponentReport.Activate_cvr,
            ComponentReport.Activate_cpa,
            ComponentReport.CompleteRegistrationApi_cvr,
            ComponentReport.CompleteRegistrationApi_cpa,
            ComponentReport.AddToCartApi_cvr,
            ComponentReport.AddToCartApi_cpa,
            ComponentReport.PurchaseApi_cvr,
            ComponentReport.PurchaseApi_cpa,
            ComponentReport.Retained_cvr,
            ComponentReport.Retained_cpa,
            ComponentReport.ViewContent_cvr,
            ComponentReport.ViewContent_cpa,
            ComponentReport.Search_cvr,
            ComponentReport.Search_cpa,
            ComponentReport.FormSubmit_cvr,
            ComponentReport.FormSubmit_cpa,
            ComponentReport.Phone_cvr,
            ComponentReport.Phone_cpa,
            ComponentReport.Download_cvr,
            ComponentReport.Download_cpa,
            ComponentReport.AddToCart_cvr,
            ComponentReport.AddToCart_cpa,
            ComponentReport.AddToWishlist_cvr,
            ComponentReport.AddToWishlist_cpa,
            ComponentReport.InitiateCheckout_cvr,
            ComponentReport.InitiateCheckout_cpa,
            ComponentReport.Purchase_cvr,
            ComponentReport.Purchase_cpa,
            ComponentReport.CompleteRegistration_cvr,
            ComponentReport.CompleteRegistration_cpa,
            ComponentReport.Consult_cvr,
            ComponentReport.Consult_cpa,
            ComponentReport.Other_cvr,
            ComponentReport.Other_cpa,
            ComponentReport.Scheme_cvr,
            ComponentReport.Scheme_cpa,
            ComponentReport.SevenDayCvr,
            ComponentReport.SevenDayCpa,
            ComponentReport.SevenDayDeepCvr,
            ComponentReport.SevenDayDeepCpa,
            ComponentReport.Video_effectPlayCvr,
            ComponentReport.Video_effectPlayCpa,
            ComponentReport.Video_finishPlayCvr,
            ComponentReport.Video_finishPlayCpa,
 ComponentReport.AttachCreative_phoneCtr,
 ComponentReport.AttachCreative_formCtr,
        };

        /// <summary>
        /// 组件数据导出列表。如需修改导出字段，在此设置
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, Prilarix.Data.V3.SqlColumn>()
        {
            
            //客户
            { Account.AccountId.ColumnName, Account.AccountId},
            { Account.AccountName.ColumnName, Account.AccountName},
            
            //历史
            { ComponentAndroidAppDetailEditor.Pause.ColumnName,ComponentAndroidAppDetailEditor.Pause},//暂停
            //组件
            { ComponentAndroidAppDetailEditor.ComponentID.ColumnName, ComponentAndroidAppDetailEditor.ComponentID},
                        
            //应用详细
            { ComponentAndroidAppDetailEditor.Pic1img.ColumnName, ComponentAndroidAppDetailEditor.Pic1img },
            { ComponentAndroidAppDetailEditor.Pic2img.ColumnName, ComponentAndroidAppDetailEditor.Pic2img },
            { ComponentAndroidAppDetailEditor.Pic3img.ColumnName, ComponentAndroidAppDetailEditor.Pic3img },
            { ComponentAndroidAppDetailEditor.Pic4img.ColumnName, ComponentAndroidAppDetailEditor.Pic4img },
            { ComponentAndroidAppDetailEditor.Pic5img.ColumnName, ComponentAndroidAppDetailEditor.Pic5img },
            { ComponentAndroidAppDetailEditor.Pic6img.ColumnName, ComponentAndroidAppDetailEditor.Pic6img },
            { ComponentAndroidAppDetailEditor.Desc.ColumnName, ComponentAndroidAppDetailEditor.Desc },
            { ComponentAndroidAppDetailEditor.Tag1.ColumnName, ComponentAndroidAppDetailEditor.Tag1 },
            { ComponentAndroidAppDetailEditor.Tag2.ColumnName, ComponentAndroidAppDetailEditor.Tag2 },
            { ComponentAndroidAppDetailEditor.Longdesc.ColumnName, ComponentAndroidAppDetailEditor.Longdesc },
            { ComponentAndroidAppDetailEditor.Appid.ColumnName, ComponentAndroidAppDetailEditor.Appid },
            { ComponentAndroidAppDetailEditor.Channelid.ColumnName, ComponentAndroidAppDetailEditor.Channelid },
            { ComponentAndroidAppDetailEditor.Appname.ColumnName, ComponentAndroidAppDetailEditor.Appname },
            { ComponentAndroidAppDetailEditor.Apppackagename.ColumnName, ComponentAndroidAppDetailEditor.Apppackagename },
            { ComponentAndroidAppDetailEditor.Apppic.ColumnName, ComponentAndroidAppDetailEditor.Apppic },
            { ComponentAndroidAppDetailEditor.Appdownloadurl.ColumnName, ComponentAndroidAppDetailEditor.Appdownloadurl },
            { ComponentAndroidAppDetailEditor.Appdetailurl.ColumnName, ComponentAndroidAppDetailEditor.Appdetailurl },
            { ComponentAndroidAppDetailEditor.Appversionname.ColumnName, ComponentAndroidAppDetailEditor.Appversionname },
            { ComponentAndroidAppDetailEditor.Appdeveloper.ColumnName, ComponentAndroidAppDetailEditor.Appdeveloper },
            { ComponentAndroidAppDetailEditor.Appprivacy.ColumnName, ComponentAndroidAppDetailEditor.Appprivacy },
            { ComponentAndroidAppDetailEditor.Apppermission.ColumnName, ComponentAndroidAppDetailEditor.Apppermission },
        };
    }
}
