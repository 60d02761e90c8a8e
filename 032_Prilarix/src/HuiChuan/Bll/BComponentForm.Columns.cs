/*
 * Declares the column sets and lookup strings of the BComponentForm partial class and runs nothing
 * beyond static field initialization. The lists pick SqlColumn values from ComponentList,
 * ComponentFormEditor, ComponentForm, Account and ComponentReport. The two dictionaries key
 * columns from ComponentFormEditor, Account and ComponentReportStatis by Chinese label strings.
 * Static field initializers in one file run in textual order when the type initializes, so each
 * field here is filled before the class's code can read it. Every collection field is static but
 * not readonly, so a change to one of them is seen by all later users in the process.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using StringResources;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentForm
    {
        /// <summary>
        /// Sixteen columns: ComponentList's ComponentId and ComponentStyle followed by fourteen
        /// ComponentFormEditor columns, so a row built from it carries both the list-side
        /// ComponentId and the editor-side ComponentID. Compared with mCopyColumn, it keeps
        /// EditorTag and lacks ComponentTemplateId. It also lists Status before Pause, which
        /// matters to any code that reads results by position rather than by column.
        /// </summary>
        private static List<SqlColumn> selectColumns = new List<SqlColumn>()
        {
             ComponentList.ComponentId,
             ComponentList.ComponentStyle,
            ComponentFormEditor.ComponentID,
            ComponentFormEditor.ComponentLevel,
            ComponentFormEditor.ComponentBindings,
            ComponentFormEditor.Tip,
            ComponentFormEditor.FormContent1,
            ComponentFormEditor.FormContent2,
            ComponentFormEditor.FormContent3,
            ComponentFormEditor.ButtonText,
            ComponentFormEditor.Status,
            ComponentFormEditor.Pause,
            ComponentFormEditor.LocalStatus,
            ComponentFormEditor.EditorTag,
            ComponentFormEditor.NegativeReason,
            ComponentFormEditor.Repeat,
        };

        /// <summary>
        /// Thirteen columns, and the only list here that reads form fields from ComponentForm
        /// instead of ComponentFormEditor. It includes ComponentForm.ComponentTemplateId but omits
        /// LocalStatus, EditorTag and Repeat. Its one ComponentList column, ComponentStyle, comes
        /// last, after NegativeReason.
        /// </summary>
        private static List<SqlColumn> pasteColumns = new List<SqlColumn>() {
            ComponentForm.ComponentID,
            ComponentForm.ComponentTemplateId,
            ComponentForm.ComponentLevel,
            ComponentForm.ComponentBindings,
            ComponentForm.Tip,
            ComponentForm.FormContent1,
            ComponentForm.FormContent2,
            ComponentForm.FormContent3,
            ComponentForm.ButtonText,
            ComponentForm.Pause,
            ComponentForm.Status,
            ComponentForm.NegativeReason,
            ComponentList.ComponentStyle,
        };
        
        /// <summary>
        /// A single column, ComponentList.AccountId, with none of the component or form fields the
        /// other lists carry; any code built on it sees only the account id.
        /// </summary>
        private static List<SqlColumn> deleteColumns = new List<SqlColumn>()
        {
            ComponentList.AccountId
        };
        /// <summary>
        /// Public as well as mutable, unlike the private lists beside it, so code outside the class
        /// can both read it and change its contents. It has the same sixteen-entry length as
        /// selectColumns and shares fifteen columns with it. It replaces EditorTag with
        /// ComponentFormEditor.ComponentTemplateId and reorders the tail: Pause comes before
        /// Status, and NegativeReason before LocalStatus. Worked through, selectColumns ends
        /// Status, Pause, LocalStatus, EditorTag, NegativeReason, Repeat, while this one ends
        /// Pause, Status, NegativeReason, LocalStatus, Repeat, ComponentTemplateId.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentFormEditor.ComponentID,
            ComponentFormEditor.ComponentLevel,
            ComponentFormEditor.ComponentBindings,
            ComponentFormEditor.Tip,
            ComponentFormEditor.FormContent1,
            ComponentFormEditor.FormContent2,
            ComponentFormEditor.FormContent3,
            ComponentFormEditor.ButtonText,
            ComponentFormEditor.Pause,
            ComponentFormEditor.Status,
            ComponentFormEditor.NegativeReason,
            ComponentFormEditor.LocalStatus,
            ComponentFormEditor.Repeat,
            ComponentFormEditor.ComponentTemplateId,

        };
        /// <summary>
        /// Twelve columns: eleven from ComponentFormEditor plus ComponentList.ComponentStyle at the
        /// end. Unlike selectColumns, it has no ComponentList.ComponentId and no Pause,
        /// NegativeReason or Repeat, so results shaped by this list carry none of those values.
        /// </summary>
        private static List<SqlColumn> defaultColumns = new List<SqlColumn>() {
            ComponentFormEditor.ComponentID,
            ComponentFormEditor.ComponentLevel,
            ComponentFormEditor.ComponentBindings,
            ComponentFormEditor.Tip,
            ComponentFormEditor.FormContent1,
            ComponentFormEditor.FormContent2,
            ComponentFormEditor.FormContent3,
            ComponentFormEditor.ButtonText,
            ComponentFormEditor.Status,
            ComponentFormEditor.EditorTag,
            ComponentFormEditor.LocalStatus,
            ComponentList.ComponentStyle,
            };

        /// <summary>
        /// These seven strings are fetched from StringLookup.GetMessage by numeric id once, during
        /// type initialization, and stay fixed for the life of the process. If a lookup throws, the
        /// exception surfaces as a TypeInitializationException, and after that no static member of
        /// the class can be used in that application domain.
        /// </summary>
        private static readonly string pasteTargetTag = StringResources.StringLookup.GetMessage(132586);
        private static readonly string progressLock = StringResources.StringLookup.GetMessage(113490);
        private static readonly string deleteLockTag = StringResources.StringLookup.GetMessage(126206);
        private static readonly string restoreLockTag = StringResources.StringLookup.GetMessage(126248);
        private static readonly string copyLockTag = StringResources.StringLookup.GetMessage(132630);
        private static readonly string cutLockTag = StringResources.StringLookup.GetMessage(126342);
        private static readonly string pasteLockTag = StringResources.StringLookup.GetMessage(132672);

        #region 组件推广效果查询
        /// <summary>
        /// Detail report columns, starting with ComponentReport.Day. Next come the account id and
        /// name and ComponentList.ComponentId. Then follow the ComponentReport metrics: display,
        /// click and cost counts, conversion totals, seven-day figures, payment fields and video
        /// play counts, and finally CTR, CPC, CPM, the paired _cvr/_cpa columns and two
        /// AttachCreative _Ctr columns. Compared with DisplayColumn, it reads ComponentReport
        /// rather than ComponentReportStatis. It includes Day, ComponentList.ComponentId, PaidRate
        /// and PaidReason, which DisplayColumn lacks, and it has none of the editor columns.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            ComponentReport.Day,
            Account.AccountId,
            Account.AccountName,
            ComponentList.ComponentId,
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

            ComponentReport.Video_playNum,
            ComponentReport.Video_effectPlayNum,
            ComponentReport.Video_p25PlayNum,
            ComponentReport.Video_p50PlayNum,
            ComponentReport.Video_p75PlayNum,
            ComponentReport.Video_p90PlayNum,
            ComponentReport.Video_p100PlayNum,
            ComponentReport.Video_viewTimeCvr,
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
        #endregion

        #region 组件报表列带_ api
        /// <summary>
        /// Maps label strings to columns. The first fourteen entries are status, account and editor
        /// fields, and the rest are ComponentReportStatis metrics in ColumnsReportDetails' order.
        /// Two differences apply: DeepBindingConversion comes before BindingConversion, and
        /// PaidRate and PaidReason are absent. The initializer assigns through the indexer, so a
        /// repeated label silently replaces the earlier column instead of throwing as Add would.
        /// Keys use the default ordinal, case-sensitive comparison, so a lookup must match a label
        /// exactly, including its % or _ characters. Dictionary documents no enumeration order, so
        /// the written order is no promise to code that iterates the map.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            ["状态"] = ComponentFormEditor.LocalStatus,
            ["组件CODE"] = ComponentFormEditor.EditorTag,
            ["账户ID"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["投放状态"] = ComponentFormEditor.Pause,
            ["组件ID"] = ComponentFormEditor.ComponentID,
            ["组件级别"] = ComponentFormEditor.ComponentLevel,
            ["组件类型"] = ComponentFormEditor.ComponentBindings,
            ["审核状态"] = ComponentFormEditor.Status,
            ["弹窗标题"] = ComponentFormEditor.Tip,
            ["背景图片"] = ComponentFormEditor.FormContent1,
            ["Logo图片"] = ComponentFormEditor.FormContent2,
            ["投放色块"] = ComponentFormEditor.FormContent3,
            ["投放文案"] = ComponentFormEditor.ButtonText,
            ["展示数据"] = ComponentReportStatis.Display,
            ["成功点击数据"] = ComponentReportStatis.Click,
            ["花费"] = ComponentReportStatis.Cost,
            ["落地页提交"] = ComponentReportStatis.DeepBindingConversion,
            ["卡片提交"] = ComponentReportStatis.BindingConversion,
            ["下载组件创建"] = ComponentReportStatis.DownloadCreate_conversion,
            ["下载开始"] = ComponentReportStatis.Downloaded_conversion,
            ["激活完成"] = ComponentReportStatis.Activate_conversion,
            ["注册完成"] = ComponentReportStatis.CompleteRegistrationApi_conversion,
            ["加购数据"] = ComponentReportStatis.AddToCartApi_conversion,
            ["付款数据"] = ComponentReportStatis.PurchaseApi_conversion,
            ["次留数据"] = ComponentReportStatis.Retained_conversion,
            ["浏览数据"] = ComponentReportStatis.ViewContent_conversion,
            ["搜索数据"] = ComponentReportStatis.Search_conversion,
            ["表单提交"] = ComponentReportStatis.FormSubmit_conversion,
            ["电话拨打"] = ComponentReportStatis.Phone_conversion,
            ["应用下载"] = ComponentReportStatis.Download_conversion,
            ["加车"] = ComponentReportStatis.AddToCart_conversion,
            ["心愿单"] = ComponentReportStatis.AddToWishlist_conversion,
            ["发起购买"] = ComponentReportStatis.InitiateCheckout_conversion,
            ["购买"] = ComponentReportStatis.Purchase_conversion,
            ["注册"] = ComponentReportStatis.CompleteRegistration_conversion,
            ["咨询"] = ComponentReportStatis.Consult_conversion,
            ["其他"] = ComponentReportStatis.Other_conversion,
            ["下单"] = ComponentReportStatis.Scheme_schemeNum,
            ["电话点击量-隐私"] = ComponentReportStatis.AttachCreative_phoneClick,
            ["表单点击量-隐私"] = ComponentReportStatis.AttachCreative_formSubmit,
            ["7天消耗"] = ComponentReportStatis.SevenDayConsume,
            ["7天转化"] = ComponentReportStatis.SevenDayConversion,
            ["正负状态渲染"] = ComponentReportStatis.SevenDayCostState,
            ["7天深度转化"] = ComponentReportStatis.SevenDayDeepConversion,
            ["日消耗正负状态渲染"] = ComponentReportStatis.DayCostState,
            ["流水消耗"] = ComponentReportStatis.AcceptAmount,
            ["付款状态"] = ComponentReportStatis.PaidState,
            ["金额"] = ComponentReportStatis.Amount,
            ["视频播放量"] = ComponentReportStatis.Video_playNum,
            ["视频完播量"] = ComponentReportStatis.Video_effectPlayNum,
            ["视频播放25%"] = ComponentReportStatis.Video_p25PlayNum,
            ["视频播放50%"] = ComponentReportStatis.Video_p50PlayNum,
            ["视频播放75%"] = ComponentReportStatis.Video_p75PlayNum,
            ["视频播放90%"] = ComponentReportStatis.Video_p90PlayNum,
            ["视频播放100%"] = ComponentReportStatis.Video_p100PlayNum,
            ["平均播放时间"] = ComponentReportStatis.Video_viewTimeCvr,
            ["CTR"] = ComponentReportStatis.CTR,
            ["CPC"] = ComponentReportStatis.CPC,
            ["CPM"] = ComponentReportStatis.CPM,
            ["卡片提交转化率"] = ComponentReportStatis.BindingCvr,
            ["卡片提交转化成本"] = ComponentReportStatis.BindingCpa,
            ["落地页提交转化率"] = ComponentReportStatis.DeepBindingCvr,
            ["落地页提交转化成本"] = ComponentReportStatis.DeepBindingCpa,
            ["下载组件创建_转化率"] = ComponentReportStatis.DownloadCreate_cvr,
            ["下载组件创建_转化成本"] = ComponentReportStatis.DownloadCreate_cpa,
            ["下载开始_转化率"] = ComponentReportStatis.Downloaded_cvr,
            ["下载开始_转化成本"] = ComponentReportStatis.Downloaded_cpa,
            ["激活完成_转化率"] = ComponentReportStatis.Activate_cvr,
            ["激活完成_转化成本"] = ComponentReportStatis.Activate_cpa,
            ["注册完成_转化率"] = ComponentReportStatis.CompleteRegistrationApi_cvr,
            ["注册完成_转化成本"] = ComponentReportStatis.CompleteRegistrationApi_cpa,
            ["加购_转化率"] = ComponentReportStatis.AddToCartApi_cvr,
            ["加购_转化成本"] = ComponentReportStatis.AddToCartApi_cpa,
            ["付款_转化率"] = ComponentReportStatis.PurchaseApi_cvr,
            ["付款_转化成本"] = ComponentReportStatis.PurchaseApi_cpa,
            ["次日留存_转化率"] = ComponentReportStatis.Retained_cvr,
            ["次日留存_转化成本"] = ComponentReportStatis.Retained_cpa,
            ["浏览_转化率"] = ComponentReportStatis.ViewContent_cvr,
            ["浏览_转化成本"] = ComponentReportStatis.ViewContent_cpa,
            ["搜索_转化率"] = ComponentReportStatis.Search_cvr,
            ["搜索_转化成本"] = ComponentReportStatis.Search_cpa,
            ["表单提交_转化率"] = ComponentReportStatis.FormSubmit_cvr,
            ["表单提交_转化成本"] = ComponentReportStatis.FormSubmit_cpa,
            ["电话拨打_转化率"] = ComponentReportStatis.Phone_cvr,
            ["电话拨打_转化成本"] = ComponentReportStatis.Phone_cpa,
            ["应用下载_转化率"] = ComponentReportStatis.Download_cvr,
            ["应用下载_转化成本"] = ComponentReportStatis.Download_cpa,
            ["加车_转化率"] = ComponentReportStatis.AddToCart_cvr,
            ["加车_转化成本"] = ComponentReportStatis.AddToCart_cpa,
            ["心愿单_转化率"] = ComponentReportStatis.AddToWishlist_cvr,
            ["心愿单_转化成本"] = ComponentReportStatis.AddToWishlist_cpa,
            ["发起购买_转化率"] = ComponentReportStatis.InitiateCheckout_cvr,
            ["发起购买_转化成本"] = ComponentReportStatis.InitiateCheckout_cpa,
            ["购买_转化率"] = ComponentReportStatis.Purchase_cvr,
            ["购买_转化成本"] = ComponentReportStatis.Purchase_cpa,
            ["注册_转化率"] = ComponentReportStatis.CompleteRegistration_cvr,
            ["注册_转化成本"] = ComponentReportStatis.CompleteRegistration_cpa,
            ["咨询_转化率"] = ComponentReportStatis.Consult_cvr,
            ["咨询_转化成本"] = ComponentReportStatis.Consult_cpa,
            ["其他_转化率"] = ComponentReportStatis.Other_cvr,
            ["其他_转化成本"] = ComponentReportStatis.Other_cpa,
            ["下单_转化率"] = ComponentReportStatis.Scheme_cvr,
            ["下单_转化成本"] = ComponentReportStatis.Scheme_cpa,
            ["7天转化_转化率"] = ComponentReportStatis.SevenDayCvr,
            ["7天转化_转化成本"] = ComponentReportStatis.SevenDayCpa,
            ["7天深度转化_转化率"] = ComponentReportStatis.SevenDayDeepCvr,
            ["7天深度转化_转化成本"] = ComponentReportStatis.SevenDayDeepCpa,
            ["视频完播量_转化率"] = ComponentReportStatis.Video_effectPlayCvr,
            ["视频完播量_转化成本"] = ComponentReportStatis.Video_effectPlayCpa,
            ["视频播放100%_转化率"] = ComponentReportStatis.Video_finishPlayCvr,
            ["视频播放100%_转化成本"] = ComponentReportStatis.Video_finishPlayCpa,
            ["电话点击率"] = ComponentReportStatis.AttachCreative_phoneCtr,
            ["表单点击率"] = ComponentReportStatis.AttachCreative_formCtr,

        };

        #endregion
        /// <summary>
        /// Nine entries, each also present in DisplayColumn under the same label with the same
        /// column: account id and name, Pause, ComponentID, Tip, the three FormContent columns and
        /// ButtonText. It has no status, editor-tag or report metric columns. The two maps are
        /// separate objects, so renaming a label or swapping a column in one does not change the
        /// other. As with DisplayColumn, indexer initialization means a duplicated label keeps only
        /// its last column.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
             ["账户ID"] = Account.AccountId,
             ["账户名称"] = Account.AccountName,
            ["投放状态"] = ComponentFormEditor.Pause,
            ["组件ID"] = ComponentFormEditor.ComponentID,
            ["弹窗标题"] = ComponentFormEditor.Tip,
            ["背景图片"] = ComponentFormEditor.FormContent1,
            ["Logo图片"] = ComponentFormEditor.FormContent2,
            ["投放色块"] = ComponentFormEditor.FormContent3,
            ["投放文案"] = ComponentFormEditor.ButtonText,
        };
    }
}
