/*
 * Holds static column sets and header-to-column maps for Android app components. The lists choose
 * which columns to read from ComponentList, ComponentAndroidAppEditor, ComponentAndroidApp and
 * ComponentReport. DisplayColumn maps each on-screen header to an editor, account or
 * ComponentReportStatis column, and ExportColumn does the same for a smaller set of headers. All
 * of these fields are static and are built once, when the type is first used, and every caller
 * shares the same instances. The fields are readonly, except ColumnsReportDetails, but the lists
 * and dictionaries themselves can still be changed, and any change is seen by every caller.
 */
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidApp
    {
        #region 组件库

        /// <summary>
        /// Twenty-five columns: two from ComponentList (ComponentId, ComponentStyle), then
        /// twenty-three from ComponentAndroidAppEditor. Because it spans two tables, whatever query
        /// uses it must reach both. It differs from mCopyColumn in three ways: it has EditorTag but
        /// not ComponentTemplateId, Status comes before Pause, and LocalStatus comes before
        /// NegativeReason. Code that reads results by position must follow this exact order, so add
        /// new columns at the end.
        /// </summary>
        public static readonly List<SqlColumn> PasteSelectColumns = new List<SqlColumn> { ComponentList.ComponentId, ComponentList.ComponentStyle, ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.ComponentLevel, ComponentAndroidAppEditor.ComponentBindings, ComponentAndroidAppEditor.Desc, ComponentAndroidAppEditor.Tag1, ComponentAndroidAppEditor.Tag2, ComponentAndroidAppEditor.Appid, ComponentAndroidAppEditor.Channelid, ComponentAndroidAppEditor.Apppackagename, ComponentAndroidAppEditor.Appname, ComponentAndroidAppEditor.Apppic, ComponentAndroidAppEditor.Appdownloadurl, ComponentAndroidAppEditor.Appversionname, ComponentAndroidAppEditor.Appdeveloper, ComponentAndroidAppEditor.Appprivacy, ComponentAndroidAppEditor.Apppermission, ComponentAndroidAppEditor.MaterialLibRelations, ComponentAndroidAppEditor.Status, ComponentAndroidAppEditor.Pause, ComponentAndroidAppEditor.LocalStatus, ComponentAndroidAppEditor.EditorTag, ComponentAndroidAppEditor.NegativeReason, ComponentAndroidAppEditor.Repeat };
        /// <summary>
        /// Reads ComponentAndroidApp rather than the editor table. There are twenty-one columns
        /// from that table, with ComponentTemplateId second, and then ComponentList.ComponentStyle
        /// last instead of first. No LocalStatus, EditorTag or Repeat column from
        /// ComponentAndroidApp is used here. A consumer that expects the editor lists' layout will
        /// therefore see different positions. For example, ComponentStyle is index 1 in
        /// PasteSelectColumns but index 21 here.
        /// </summary>
        public static readonly List<SqlColumn> SecondaryColumns = new List<SqlColumn> { ComponentAndroidApp.ComponentID, ComponentAndroidApp.ComponentTemplateId, ComponentAndroidApp.ComponentLevel, ComponentAndroidApp.ComponentBindings, ComponentAndroidApp.Desc, ComponentAndroidApp.Tag1, ComponentAndroidApp.Tag2, ComponentAndroidApp.Appid, ComponentAndroidApp.Channelid, ComponentAndroidApp.Apppackagename, ComponentAndroidApp.Appname, ComponentAndroidApp.Apppic, ComponentAndroidApp.Appdownloadurl, ComponentAndroidApp.Appversionname, ComponentAndroidApp.Appdeveloper, ComponentAndroidApp.Appprivacy, ComponentAndroidApp.Apppermission, ComponentAndroidApp.MaterialLibRelations, ComponentAndroidApp.Pause, ComponentAndroidApp.Status, ComponentAndroidApp.NegativeReason, ComponentList.ComponentStyle };
        /// <summary>
        /// A single column, ComponentList.AccountId. Callers that take this list get only the
        /// account id, and no component fields.
        /// </summary>
        public static readonly List<SqlColumn> ColumnCache = new List<SqlColumn> { ComponentList.AccountId };
        /// <summary>
        /// The same twenty-five-column shape as PasteSelectColumns, with ComponentId and
        /// ComponentStyle from ComponentList first. It swaps EditorTag for ComponentTemplateId,
        /// which comes last. Pause comes before Status, and LocalStatus and Repeat follow
        /// NegativeReason. A reader that pairs values with these columns by index must use this
        /// list's order, not PasteSelectColumns'.
        /// </summary>
        public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn> { ComponentList.ComponentId, ComponentList.ComponentStyle, ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.ComponentLevel, ComponentAndroidAppEditor.ComponentBindings, ComponentAndroidAppEditor.Desc, ComponentAndroidAppEditor.Tag1, ComponentAndroidAppEditor.Tag2, ComponentAndroidAppEditor.Appid, ComponentAndroidAppEditor.Channelid, ComponentAndroidAppEditor.Apppackagename, ComponentAndroidAppEditor.Appname, ComponentAndroidAppEditor.Apppic, ComponentAndroidAppEditor.Appdownloadurl, ComponentAndroidAppEditor.Appversionname, ComponentAndroidAppEditor.Appdeveloper, ComponentAndroidAppEditor.Appprivacy, ComponentAndroidAppEditor.Apppermission, ComponentAndroidAppEditor.MaterialLibRelations, ComponentAndroidAppEditor.Pause, ComponentAndroidAppEditor.Status, ComponentAndroidAppEditor.NegativeReason, ComponentAndroidAppEditor.LocalStatus, ComponentAndroidAppEditor.Repeat, ComponentAndroidAppEditor.ComponentTemplateId };
        /// <summary>
        /// Twenty columns: nineteen from ComponentAndroidAppEditor, then
        /// ComponentList.ComponentStyle last. Unlike PasteSelectColumns, it has no
        /// ComponentList.ComponentId, Pause, MaterialLibRelations, NegativeReason or Repeat.
        /// Status, EditorTag and LocalStatus come straight after Apppermission.
        /// </summary>
        public static readonly List<SqlColumn> ReportColumnCache = new List<SqlColumn> { ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.ComponentLevel, ComponentAndroidAppEditor.ComponentBindings, ComponentAndroidAppEditor.Desc, ComponentAndroidAppEditor.Tag1, ComponentAndroidAppEditor.Tag2, ComponentAndroidAppEditor.Appid, ComponentAndroidAppEditor.Channelid, ComponentAndroidAppEditor.Apppackagename, ComponentAndroidAppEditor.Appname, ComponentAndroidAppEditor.Apppic, ComponentAndroidAppEditor.Appdownloadurl, ComponentAndroidAppEditor.Appversionname, ComponentAndroidAppEditor.Appdeveloper, ComponentAndroidAppEditor.Appprivacy, ComponentAndroidAppEditor.Apppermission, ComponentAndroidAppEditor.Status, ComponentAndroidAppEditor.EditorTag, ComponentAndroidAppEditor.LocalStatus, ComponentList.ComponentStyle };

        #endregion

        #region 报告统计

        /// <summary>
        /// Holds the same text as targetLabel. Code that compares the two labels will find them
        /// equal, and neither string is a key of DisplayColumn or ExportColumn.
        /// </summary>
        public static readonly string sourceLabel = "组件Id";
        /// <summary>
        /// The value matches a key in both DisplayColumn and ExportColumn. Looking it up in either
        /// dictionary returns Account.AccountName.
        /// </summary>
        public static readonly string progressLock = "账户名称";
        /// <summary>
        /// Holds the same text as sourceLabel, so a change to one of the two strings does not carry
        /// over to the other.
        /// </summary>
        public static readonly string targetLabel = "组件Id";
        /// <summary>
        /// The value matches a DisplayColumn key that maps to ComponentAndroidAppEditor.EditorTag.
        /// ExportColumn has no such key, so an indexer lookup there throws KeyNotFoundException,
        /// while TryGetValue returns false.
        /// </summary>
        public static readonly string materialLabel = "编辑器标签";
        /// <summary>
        /// This three-part string is not a key of DisplayColumn. The nearest key is the two-part
        /// "投放中/已暂停", which maps to ComponentAndroidAppEditor.Status, and LocalStatus sits under a
        /// different key. An exact lookup with this value in either dictionary therefore finds no
        /// entry.
        /// </summary>
        public static readonly string localStatusJson = "投放中/已暂停/搭建中";
        /// <summary>
        /// Ends in a digit, so it does not equal the DisplayColumn key "合作状态", which maps to
        /// ComponentLevel. A lookup by this value in either dictionary finds nothing.
        /// </summary>
        public static readonly string editorTag = "合作状态3";
        /// <summary>
        /// The value is not a key in DisplayColumn or ExportColumn, so it cannot be turned into a
        /// column through either map.
        /// </summary>
        public static readonly string statusLabel = "创意属性";

        /// <summary>
        /// Maps each on-screen header to the column that feeds it. The first twenty-two entries
        /// cover build status, editor tag, account and component fields from
        /// ComponentAndroidAppEditor. The rest are metrics from ComponentReportStatis: raw counts
        /// first, then rates and costs, often in cvr/cpa pairs. For example, DisplayColumn["点击次数"]
        /// gives ComponentReportStatis.Click, and an unknown header makes the indexer throw
        /// KeyNotFoundException. The collection initializer calls Add for each entry, so a
        /// duplicate key throws while the type is being set up, and every static member of the
        /// class then becomes unusable. Dictionary does not promise any enumeration order, so code
        /// must not rely on it to order columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "搭建状态", ComponentAndroidAppEditor.LocalStatus },
            { "编辑器标签", ComponentAndroidAppEditor.EditorTag },
            { "账户Id", Account.AccountId },
            { "账户名称", Account.AccountName },
            { "投放ID", ComponentAndroidAppEditor.ComponentID },
            { "暂停状态", ComponentAndroidAppEditor.Pause },
            { "合作状态", ComponentAndroidAppEditor.ComponentLevel },
            { "组件", ComponentAndroidAppEditor.ComponentBindings },
            { "投放中/已暂停", ComponentAndroidAppEditor.Status },
            { "描述", ComponentAndroidAppEditor.Desc },
            { "标签1", ComponentAndroidAppEditor.Tag1 },
            { "标签2", ComponentAndroidAppEditor.Tag2 },
            { "应用ID", ComponentAndroidAppEditor.Appid },
            { "渠道ID", ComponentAndroidAppEditor.Channelid },
            { "应用包名", ComponentAndroidAppEditor.Apppackagename },
            { "应用名称", ComponentAndroidAppEditor.Appname },
            { "应用Ico", ComponentAndroidAppEditor.Apppic },
            { "应用下载链接", ComponentAndroidAppEditor.Appdownloadurl },
            { "应用版本", ComponentAndroidAppEditor.Appversionname },
            { "应用开发者", ComponentAndroidAppEditor.Appdeveloper },
            { "隐私政策", ComponentAndroidAppEditor.Appprivacy },
            { "应用权限", ComponentAndroidAppEditor.Apppermission },
            { "显示次数", ComponentReportStatis.Display },
            { "点击次数", ComponentReportStatis.Click },
            { "花费", ComponentReportStatis.Cost },
            { "二类转化数 (浅度)", ComponentReportStatis.DeepBindingConversion },
            { "转化数", ComponentReportStatis.BindingConversion },
            { "行为-下载应用", ComponentReportStatis.DownloadCreate_conversion },
            { "落地页-触发下载", ComponentReportStatis.Downloaded_conversion },
            { "落地页-确认下载", ComponentReportStatis.Activate_conversion },
            { "行为-注册API", ComponentReportStatis.CompleteRegistrationApi_conversion },
            { "行为-添加购物车", ComponentReportStatis.AddToCartApi_conversion },
            { "行为-购买", ComponentReportStatis.PurchaseApi_conversion },
            { "行为-次留", ComponentReportStatis.Retained_conversion },
            { "行为-详情页浏览", ComponentReportStatis.ViewContent_conversion },
            { "行为-搜索", ComponentReportStatis.Search_conversion },
            { "行为-表单提交", ComponentReportStatis.FormSubmit_conversion },
            { "行为-获取联系方式", ComponentReportStatis.Phone_conversion },
            { "行为-下载", ComponentReportStatis.Download_conversion },
            { "行为-添加", ComponentReportStatis.AddToCart_conversion },
            { "行为-收藏", ComponentReportStatis.AddToWishlist_conversion },
            { "行为-开始下单", ComponentReportStatis.InitiateCheckout_conversion },
            { "行为-下单", ComponentReportStatis.Purchase_conversion },
            { "行为-注册", ComponentReportStatis.CompleteRegistration_conversion },
            { "行为-咨询", ComponentReportStatis.Consult_conversion },
            { "行为-其他", ComponentReportStatis.Other_conversion },
            { "行为-授权数", ComponentReportStatis.Scheme_schemeNum },
            { "行为-拨打", ComponentReportStatis.AttachCreative_phoneClick },
            { "行为-激活", ComponentReportStatis.AttachCreative_formSubmit },
            { "7日消耗", ComponentReportStatis.SevenDayConsume },
            { "7日转换数", ComponentReportStatis.SevenDayConversion },
            { "7天转化状态", ComponentReportStatis.SevenDayCostState },
            { "7日深度转化数", ComponentReportStatis.SevenDayDeepConversion },
            { "转化成本状态", ComponentReportStatis.DayCostState },
            { "媒体账户消耗", ComponentReportStatis.AcceptAmount },
            { "缴费状态", ComponentReportStatis.PaidState },
            { "缴费金额", ComponentReportStatis.Amount },
            { "视频 - 播放数", ComponentReportStatis.Video_playNum },
            { "有效播放", ComponentReportStatis.Video_effectPlayNum },
            { "25%进度播放数", ComponentReportStatis.Video_p25PlayNum },
            { "50%进度播放数", ComponentReportStatis.Video_p50PlayNum },
            { "75%进度播放数", ComponentReportStatis.Video_p75PlayNum },
            { "90%进度播放数", ComponentReportStatis.Video_p90PlayNum },
            { "完全播放数", ComponentReportStatis.Video_p100PlayNum },
            { "CVR", ComponentReportStatis.Video_viewTimeCvr },
            { "点击率", ComponentReportStatis.CTR },
            { "点击成本", ComponentReportStatis.CPC },
            { "千次展示成本", ComponentReportStatis.CPM },
            { "转化率", ComponentReportStatis.BindingCvr },
            { "转化成本", ComponentReportStatis.BindingCpa },
            { "深度转化率", ComponentReportStatis.DeepBindingCvr },
            { "深度转化成本", ComponentReportStatis.DeepBindingCpa },
            { "行为-下载应用-转化率", ComponentReportStatis.DownloadCreate_cvr },
            { "行为-下载应用-成本", ComponentReportStatis.DownloadCreate_cpa },
            { "落地页-触发下载-转化率", ComponentReportStatis.Downloaded_cvr },
            { "落地页-触发下载-成本", ComponentReportStatis.Downloaded_cpa },
            { "落地页-确认下载-转化率", ComponentReportStatis.Activate_cvr },
            { "落地页-确认下载-成本", ComponentReportStatis.Activate_cpa },
            { "行为-注册API-转化率", ComponentReportStatis.CompleteRegistrationApi_cvr },
            { "行为-注册API-成本", ComponentReportStatis.CompleteRegistrationApi_cpa },
            { "行为-添加购物车-转化率", ComponentReportStatis.AddToCartApi_cvr },
            { "行为-添加购物车-成本", ComponentReportStatis.AddToCartApi_cpa },
            { "行为-购买-转化率", ComponentReportStatis.PurchaseApi_cvr },
            { "行为-购买-成本", ComponentReportStatis.PurchaseApi_cpa },
            { "行为-次留-转化率", ComponentReportStatis.Retained_cvr },
            { "行为-次留-成本", ComponentReportStatis.Retained_cpa },
            { "行为-详情页浏览-转化率", ComponentReportStatis.ViewContent_cvr },
            { "行为-详情页浏览-成本", ComponentReportStatis.ViewContent_cpa },
            { "行为-搜索-转化率", ComponentReportStatis.Search_cvr },
            { "行为-搜索-成本", ComponentReportStatis.Search_cpa },
            { "行为-表单提交-转化率", ComponentReportStatis.FormSubmit_cvr },
            { "行为-表单提交-成本", ComponentReportStatis.FormSubmit_cpa },
            { "行为-获取联系方式-转化率", ComponentReportStatis.Phone_cvr },
            { "行为-获取联系方式-成本", ComponentReportStatis.Phone_cpa },
            { "行为-下载-转化率", ComponentReportStatis.Download_cvr },
            { "行为-下载-成本", ComponentReportStatis.Download_cpa },
            { "行为-添加-转化率", ComponentReportStatis.AddToCart_cvr },
            { "行为-添加-成本", ComponentReportStatis.AddToCart_cpa },
            { "行为-收藏-转化率", ComponentReportStatis.AddToWishlist_cvr },
            { "行为-收藏-成本", ComponentReportStatis.AddToWishlist_cpa },
            { "行为-开始下单-转化率", ComponentReportStatis.InitiateCheckout_cvr },
            { "行为-开始下单-成本", ComponentReportStatis.InitiateCheckout_cpa },
            { "行为-下单-转化率", ComponentReportStatis.Purchase_cvr },
            { "行为-下单-成本", ComponentReportStatis.Purchase_cpa },
            { "行为-注册-转化率", ComponentReportStatis.CompleteRegistration_cvr },
            { "行为-注册-成本", ComponentReportStatis.CompleteRegistration_cpa },
            { "行为-咨询-转化率", ComponentReportStatis.Consult_cvr },
            { "行为-咨询-成本", ComponentReportStatis.Consult_cpa },
            { "行为-其他-转化率", ComponentReportStatis.Other_cvr },
            { "行为-其他-成本", ComponentReportStatis.Other_cpa },
            { "行为-授权数-转化率", ComponentReportStatis.Scheme_cvr },
            { "行为-授权数-成本", ComponentReportStatis.Scheme_cpa },
            { "7日转化率", ComponentReportStatis.SevenDayCvr },
            { "7日转化成本", ComponentReportStatis.SevenDayCpa },
            { "7日深度转化率", ComponentReportStatis.SevenDayDeepCvr },
            { "7日深度转化成本", ComponentReportStatis.SevenDayDeepCpa },
            { "视频 - 有效播放-转化率", ComponentReportStatis.Video_effectPlayCvr },
            { "视频 - 有效播放-成本", ComponentReportStatis.Video_effectPlayCpa },
            { "视频 - 完全播放-转化率", ComponentReportStatis.Video_finishPlayCvr },
            { "视频 - 完全播放-成本", ComponentReportStatis.Video_finishPlayCpa },
            { "行为-拨打CTR", ComponentReportStatis.AttachCreative_phoneCtr },
            { "行为-激活CTR", ComponentReportStatis.AttachCreative_formCtr },
        };

        /// <summary>
        /// Unlike the other fields, this one is not readonly, so any code can replace the whole
        /// list for all callers. It starts with ComponentReport.Day, the account id and name, and
        /// ComponentList.ComponentId, then the metrics. The metrics come from ComponentReport, not
        /// the ComponentReportStatis columns that DisplayColumn uses. It also includes PaidRate and
        /// PaidReason, which have no header in DisplayColumn. Any mapping from these columns to
        /// headers must therefore handle columns that have no header. No editor or app field is
        /// included.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            ComponentReport.Day, Account.AccountId,
            Account.AccountName, ComponentList.ComponentId, ComponentReport.Display,
            ComponentReport.Click, ComponentReport.Cost, ComponentReport.BindingConversion,
            ComponentReport.DeepBindingConversion, ComponentReport.DownloadCreate_conversion, ComponentReport.Downloaded_conversion,
            ComponentReport.Activate_conversion, ComponentReport.CompleteRegistrationApi_conversion, ComponentReport.AddToCartApi_conversion,
            ComponentReport.PurchaseApi_conversion, ComponentReport.Retained_conversion, ComponentReport.ViewContent_conversion,
            ComponentReport.Search_conversion, ComponentReport.FormSubmit_conversion, ComponentReport.Phone_conversion,
            ComponentReport.Download_conversion, ComponentReport.AddToCart_conversion, ComponentReport.AddToWishlist_conversion,
            ComponentReport.InitiateCheckout_conversion, ComponentReport.Purchase_conversion, ComponentReport.CompleteRegistration_conversion,
            ComponentReport.Consult_conversion, ComponentReport.Other_conversion, ComponentReport.Scheme_schemeNum,
            ComponentReport.AttachCreative_phoneClick, ComponentReport.AttachCreative_formSubmit, ComponentReport.SevenDayConsume,
            ComponentReport.SevenDayConversion, ComponentReport.SevenDayCostState, ComponentReport.SevenDayDeepConversion,
            ComponentReport.DayCostState, ComponentReport.AcceptAmount, ComponentReport.PaidState,
            ComponentReport.Amount, ComponentReport.PaidRate, ComponentReport.PaidReason,
            ComponentReport.Video_playNum, ComponentReport.Video_effectPlayNum, ComponentReport.Video_p25PlayNum,
            ComponentReport.Video_p50PlayNum, ComponentReport.Video_p75PlayNum, ComponentReport.Video_p90PlayNum,
            ComponentReport.Video_p100PlayNum, ComponentReport.Video_viewTimeCvr, ComponentReport.CTR,
            ComponentReport.CPC, ComponentReport.CPM, ComponentReport.BindingCvr,
            ComponentReport.BindingCpa, ComponentReport.DeepBindingCvr, ComponentReport.DeepBindingCpa,
            ComponentReport.DownloadCreate_cvr, ComponentReport.DownloadCreate_cpa, ComponentReport.Downloaded_cvr,
            ComponentReport.Downloaded_cpa, ComponentReport.Activate_cvr, ComponentReport.Activate_cpa,
            ComponentReport.CompleteRegistrationApi_cvr, ComponentReport.CompleteRegistrationApi_cpa, ComponentReport.AddToCartApi_cvr,
            ComponentReport.AddToCartApi_cpa, ComponentReport.PurchaseApi_cvr, ComponentReport.PurchaseApi_cpa,
            ComponentReport.Retained_cvr, ComponentReport.Retained_cpa, ComponentReport.ViewContent_cvr,
            ComponentReport.ViewContent_cpa, ComponentReport.Search_cvr, ComponentReport.Search_cpa,
            ComponentReport.FormSubmit_cvr, ComponentReport.FormSubmit_cpa, ComponentReport.Phone_cvr,
            ComponentReport.Phone_cpa, ComponentReport.Download_cvr, ComponentReport.Download_cpa,
            ComponentReport.AddToCart_cvr, ComponentReport.AddToCart_cpa, ComponentReport.AddToWishlist_cvr,
            ComponentReport.AddToWishlist_cpa, ComponentReport.InitiateCheckout_cvr, ComponentReport.InitiateCheckout_cpa,
            ComponentReport.Purchase_cvr, ComponentReport.Purchase_cpa, ComponentReport.CompleteRegistration_cvr,
            ComponentReport.CompleteRegistration_cpa, ComponentReport.Consult_cvr, ComponentReport.Consult_cpa,
            ComponentReport.Other_cvr, ComponentReport.Other_cpa, ComponentReport.Scheme_cvr,
            ComponentReport.Scheme_cpa,
            ComponentReport.SevenDayCvr, ComponentReport.SevenDayCpa, ComponentReport.SevenDayDeepCvr,
            ComponentReport.SevenDayDeepCpa, ComponentReport.Video_effectPlayCvr, ComponentReport.Video_effectPlayCpa,
            ComponentReport.Video_finishPlayCvr, ComponentReport.Video_finishPlayCpa, ComponentReport.AttachCreative_phoneCtr,
            ComponentReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Headers written on export. Every key also appears in DisplayColumn and maps to the same
        /// column, so a header means the same thing on screen and in a file. Only account and
        /// component fields are exported; metrics and the status columns (LocalStatus, EditorTag,
        /// ComponentLevel, Status) are not. The fully qualified names resolve to the same
        /// ComponentAndroidAppEditor type as the short form through the Prilarix.Data.V3.HuiChuan
        /// using directive. As with DisplayColumn, a duplicate key fails type initialisation.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { "账户Id", Account.AccountId },
            { "账户名称", Account.AccountName },
            { "暂停状态", ComponentAndroidAppEditor.Pause },
            { "投放ID", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ComponentID },
            { "描述", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Desc },
            { "标签1", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Tag1 },
            { "标签2", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Tag2 },
            { "应用ID", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appid },
            { "渠道ID", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Channelid },
            { "应用包名", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppackagename },
            { "应用名称", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appname },
            { "应用Ico", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppic },
            { "应用下载链接", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appdownloadurl },
            { "应用版本", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appversionname },
            { "应用开发者", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appdeveloper },
            { "隐私政策", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appprivacy },
            { "应用权限", Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppermission },
        };

        #endregion
    }
}
