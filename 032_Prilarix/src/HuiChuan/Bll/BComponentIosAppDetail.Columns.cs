/*
 * Collects the SqlColumn sets that BComponentIosAppDetail works from for iOS app detail
 * landing-page components. There are ordered lists for paste, copy, summary, base editing and
 * daily report rows, and dictionaries that pair a Chinese display label with a column for
 * on-screen reports and for export. The using static directive brings in the nested types of
 * Prilarix.Data.V3.HuiChuan, so ComponentList, ComponentIosAppDetailEditor, ComponentIosAppDetail,
 * ComponentReport and ComponentReportStatis need no prefix. The alias inside the namespace makes
 * HuiChuan.Account mean the data type's nested Account; without it, HuiChuan would resolve to the
 * enclosing Prilarix.HuiChuan namespace. All fields are static and are built once by the type
 * initializer, and the label strings under 报表 are assigned before the dictionaries that use them
 * as keys.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 落地页详细设置
    /// </summary>
    public partial class BComponentIosAppDetail
    {
        #region 业务函数

        /// <summary>
        /// Columns read for a paste: the ComponentList key and style, then 24 editor-table fields.
        /// These include the content fields (level, bindings, six images, app name, texts, tags,
        /// app ID and links), MaterialLibRelations, the state fields Status, Pause, LocalStatus,
        /// EditorTag and NegativeReason, and Repeat. Its first 20 entries are the same, in the same
        /// order, as those of mCopyColumn. After that, this list has Status before Pause and
        /// carries EditorTag, while mCopyColumn has Pause before Status, no EditorTag and an extra
        /// ComponentTemplateId. A column added to one list is therefore not present in the other
        /// unless it is added there too.
        /// </summary>
        public static List<SqlColumn> PasteColumns = new List<SqlColumn>
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentIosAppDetailEditor.ComponentID,
            ComponentIosAppDetailEditor.ComponentLevel,
            ComponentIosAppDetailEditor.ComponentBindings,
            ComponentIosAppDetailEditor.Pic1img,
            ComponentIosAppDetailEditor.Pic2img,
            ComponentIosAppDetailEditor.Pic3img,
            ComponentIosAppDetailEditor.Pic4img,
            ComponentIosAppDetailEditor.Pic5img,
            ComponentIosAppDetailEditor.Pic6img,
            ComponentIosAppDetailEditor.Appname,
            ComponentIosAppDetailEditor.Desc,
            ComponentIosAppDetailEditor.Tag1,
            ComponentIosAppDetailEditor.Tag2,
            ComponentIosAppDetailEditor.Longdesc,
            ComponentIosAppDetailEditor.Appid,
            ComponentIosAppDetailEditor.Apppic,
            ComponentIosAppDetailEditor.Appdownloadurl,
            ComponentIosAppDetailEditor.MaterialLibRelations,
            ComponentIosAppDetailEditor.Status,
            ComponentIosAppDetailEditor.Pause,
            ComponentIosAppDetailEditor.LocalStatus,
            ComponentIosAppDetailEditor.EditorTag,
            ComponentIosAppDetailEditor.NegativeReason,
            ComponentIosAppDetailEditor.Repeat
        };
        //总列
        public static List<SqlColumn> SummaryColumns = new List<SqlColumn>
        {
            ComponentIosAppDetail.ComponentID,
            ComponentIosAppDetail.ComponentTemplateId,
            ComponentIosAppDetail.ComponentLevel,
            ComponentIosAppDetail.ComponentBindings,
            ComponentIosAppDetail.Pic1img,
            ComponentIosAppDetail.Pic2img,
            ComponentIosAppDetail.Pic3img,
            ComponentIosAppDetail.Pic4img,
            ComponentIosAppDetail.Pic5img,
            ComponentIosAppDetail.Pic6img,
            ComponentIosAppDetail.Appname,
            ComponentIosAppDetail.Desc,
            ComponentIosAppDetail.Tag1,
            ComponentIosAppDetail.Tag2,
            ComponentIosAppDetail.Longdesc,
            ComponentIosAppDetail.Appid,
            ComponentIosAppDetail.Apppic,
            ComponentIosAppDetail.Appdownloadurl,
            ComponentIosAppDetail.MaterialLibRelations,
            ComponentIosAppDetail.Pause,
            ComponentIosAppDetail.Status,
            ComponentIosAppDetail.NegativeReason,
            ComponentList.ComponentStyle
        };

        /// <summary>
        /// Holds a single column, ComponentList.AccountId, and no editor or detail fields. Code
        /// that walks this list sees only the account link of the component row, not any of the app
        /// content columns listed above.
        /// </summary>
        public static List<SqlColumn> EditableColumns = new List<SqlColumn>
        {
            ComponentList.AccountId
        };

        /// <summary>
        /// Columns read when copying a component: 26 entries, with ComponentList.ComponentId and
        /// ComponentStyle first, then editor fields ending in ComponentTemplateId. Unlike
        /// PasteColumns, this list does not select EditorTag. SummaryColumns also has a
        /// ComponentTemplateId, but it reads that value and the other detail fields from the
        /// ComponentIosAppDetail table rather than the editor table. It also leaves out
        /// LocalStatus, EditorTag and Repeat and ends with ComponentList.ComponentStyle.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentIosAppDetailEditor.ComponentID,
            ComponentIosAppDetailEditor.ComponentLevel,
            ComponentIosAppDetailEditor.ComponentBindings,
            ComponentIosAppDetailEditor.Pic1img,
            ComponentIosAppDetailEditor.Pic2img,
            ComponentIosAppDetailEditor.Pic3img,
            ComponentIosAppDetailEditor.Pic4img,
            ComponentIosAppDetailEditor.Pic5img,
            ComponentIosAppDetailEditor.Pic6img,
            ComponentIosAppDetailEditor.Appname,
            ComponentIosAppDetailEditor.Desc,
            ComponentIosAppDetailEditor.Tag1,
            ComponentIosAppDetailEditor.Tag2,
            ComponentIosAppDetailEditor.Longdesc,
            ComponentIosAppDetailEditor.Appid,
            ComponentIosAppDetailEditor.Apppic,
            ComponentIosAppDetailEditor.Appdownloadurl,
            ComponentIosAppDetailEditor.MaterialLibRelations,
            ComponentIosAppDetailEditor.Pause,
            ComponentIosAppDetailEditor.Status,
            ComponentIosAppDetailEditor.NegativeReason,
            ComponentIosAppDetailEditor.LocalStatus,
            ComponentIosAppDetailEditor.Repeat,
            ComponentIosAppDetailEditor.ComponentTemplateId
        };

        /// <summary>
        /// Editor fields plus ComponentList.ComponentStyle, 21 entries in all, without the
        /// ComponentList.ComponentId key that PasteColumns and mCopyColumn start with. It keeps
        /// Status, EditorTag and LocalStatus but leaves out MaterialLibRelations, Pause,
        /// NegativeReason and Repeat. Code reading through this list therefore gets the app content
        /// and review state, but not the material-library relations or the pause flag.
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            ComponentIosAppDetailEditor.ComponentID,
            ComponentIosAppDetailEditor.ComponentLevel,
            ComponentIosAppDetailEditor.ComponentBindings,
            ComponentIosAppDetailEditor.Pic1img,
            ComponentIosAppDetailEditor.Pic2img,
            ComponentIosAppDetailEditor.Pic3img,
            ComponentIosAppDetailEditor.Pic4img,
            ComponentIosAppDetailEditor.Pic5img,
            ComponentIosAppDetailEditor.Pic6img,
            ComponentIosAppDetailEditor.Appname,
            ComponentIosAppDetailEditor.Desc,
            ComponentIosAppDetailEditor.Tag1,
            ComponentIosAppDetailEditor.Tag2,
            ComponentIosAppDetailEditor.Longdesc,
            ComponentIosAppDetailEditor.Appid,
            ComponentIosAppDetailEditor.Apppic,
            ComponentIosAppDetailEditor.Appdownloadurl,
            ComponentIosAppDetailEditor.Status,
            ComponentIosAppDetailEditor.EditorTag,
            ComponentIosAppDetailEditor.LocalStatus,
            ComponentList.ComponentStyle
        };

        #endregion

        #region 报表
        /// <summary>
        /// Label strings shared as dictionary keys below; this one is the key for
        /// HuiChuan.Account.AccountName in both DisplayColumn and ExportColumn, so the header text
        /// matches across the two maps. Static field initializers within one file run in textual
        /// order, which is why these strings sit above the dictionaries. If they were moved below,
        /// they would still be null when the dictionaries are filled, Dictionary.Add would throw
        /// ArgumentNullException, and the class would fail to initialize.
        /// </summary>
        public static string ResourceKeyA = "素材库ID";
        /// <summary>
        /// Key for HuiChuan.Account.AccountId in both DisplayColumn and ExportColumn, while
        /// ResourceKeyA above is the key for Account.AccountName. Changing the text here renames
        /// that header in both maps at once.
        /// </summary>
        public static string LockObject = "素材库";
        /// <summary>
        /// Key for ComponentIosAppDetailEditor.ComponentID in both DisplayColumn and ExportColumn.
        /// </summary>
        public static string ResourceKeyB = "落地页ID";
        /// <summary>
        /// Key for ComponentIosAppDetailEditor.ComponentBindings, present in DisplayColumn only;
        /// ExportColumn has no entry under this label.
        /// </summary>
        public static string ResourceKeyC = "推广链接";
        /// <summary>
        /// Key for ComponentIosAppDetailEditor.Status, present in DisplayColumn only; the local
        /// state and review state use their own literal labels 状态 and 审核状态.
        /// </summary>
        public static string ResourceKeyD = "运行状态";
        public static string ResourceKeyE = "落地页名称";
        public static string ResourceKeyF = "落地页类型";

        /// <summary>
        /// Maps each report header to its column. It starts with editor and account fields: local
        /// state, review state, account ID and name, pause, component ID, level, bindings, run
        /// status, six images, app texts, tags, ID and links. Metrics from ComponentReportStatis
        /// follow: display, click and cost, then conversion counts per behaviour, scheme and
        /// attachment counts, seven-day, daily and settlement figures, video plays, and finally
        /// rates and costs in cvr/cpa pairs. The collection initializer calls Add for each pair, so
        /// a repeated label throws ArgumentException during static initialization, and the first
        /// use of the class then fails with TypeInitializationException. Lookups need the exact
        /// label text. ExportColumn reuses the same label strings for its subset, so the two maps
        /// agree on header names.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {"状态", ComponentIosAppDetailEditor.LocalStatus},
            {"审核状态", ComponentIosAppDetailEditor.EditorTag},
            {LockObject, HuiChuan.Account.AccountId},
            {ResourceKeyA, HuiChuan.Account.AccountName},
            {"暂停投放", ComponentIosAppDetailEditor.Pause},
            {ResourceKeyB, ComponentIosAppDetailEditor.ComponentID},
            {"层级", ComponentIosAppDetailEditor.ComponentLevel},
            {ResourceKeyC, ComponentIosAppDetailEditor.ComponentBindings},
            {ResourceKeyD, ComponentIosAppDetailEditor.Status},
            {"图片1", ComponentIosAppDetailEditor.Pic1img},
            {"图片2", ComponentIosAppDetailEditor.Pic2img},
            {"图片3", ComponentIosAppDetailEditor.Pic3img},
            {"图片4", ComponentIosAppDetailEditor.Pic4img},
            {"图片5", ComponentIosAppDetailEditor.Pic5img},
            {"图片6", ComponentIosAppDetailEditor.Pic6img},
            {"应用名称", ComponentIosAppDetailEditor.Appname},
            {"应用简介", ComponentIosAppDetailEditor.Desc},
            {"标签1", ComponentIosAppDetailEditor.Tag1},
            {"标签2", ComponentIosAppDetailEditor.Tag2},
            {"应用详情", ComponentIosAppDetailEditor.Longdesc},
            {"应用ID", ComponentIosAppDetailEditor.Appid},
            {"应用AppStore链接", ComponentIosAppDetailEditor.Apppic},
            {"下载方式", ComponentIosAppDetailEditor.Appdownloadurl},
            {"链接类型", ComponentReportStatis.Display},
            {"默认点击", ComponentReportStatis.Click},
            {"消耗", ComponentReportStatis.Cost},
            {"深度转化数", ComponentReportStatis.DeepBindingConversion},
            {"转化数", ComponentReportStatis.BindingConversion},
            {"【行为类转化】-下载 点击下载直接激活-转化数", ComponentReportStatis.DownloadCreate_conversion},
            {"【行为类转化】-下载 接口里下载直接激活-转化数", ComponentReportStatis.Downloaded_conversion},
            {"【行为类转化】-下载 下载完成-转化数", ComponentReportStatis.Activate_conversion},
            {"【行为类转化】-注册 接口触发-转化数", ComponentReportStatis.CompleteRegistrationApi_conversion},
            {"【行为类转化】-购物车 接口触发-转化数", ComponentReportStatis.AddToCartApi_conversion},
            {"【行为类转化】-购买 接口触发-转化数", ComponentReportStatis.PurchaseApi_conversion},
            {"【行为类转化】-关键页面浏览 已到访-转化数", ComponentReportStatis.Retained_conversion},
            {"【行为类转化】-详情页浏览 接口触发-转化数", ComponentReportStatis.ViewContent_conversion},
            {"【行为类转化】-搜索 接口触发-转化数", ComponentReportStatis.Search_conversion},
            {"【行为类转化】-提交表单 接口触发-转化数", ComponentReportStatis.FormSubmit_conversion},
            {"【行为类转化】-拨打电话 接口触发-转化数", ComponentReportStatis.Phone_conversion},
            {"【行为类转化】-下载 拉起下载落地-转化数", ComponentReportStatis.Download_conversion},
            {"【行为类转化】-加购 H5加购-转化数", ComponentReportStatis.AddToCart_conversion},
            {"【行为类转化】-心愿单 接口触发-转化数", ComponentReportStatis.AddToWishlist_conversion},
            {"【行为类转化】-开始结账 接口触发-转化数", ComponentReportStatis.InitiateCheckout_conversion},
            {"【行为类转化】-购买 H5购买-转化数", ComponentReportStatis.Purchase_conversion},
            {"【行为类转化】-注册 H5注册-转化数", ComponentReportStatis.CompleteRegistration_conversion},
            {"【行为类转化】-咨询 接口触发-转化数", ComponentReportStatis.Consult_conversion},
            {"【行为类转化】-其他 已到访-转化数", ComponentReportStatis.Other_conversion},
            {"【方案类型】-序号转化数", ComponentReportStatis.Scheme_schemeNum},
            {"【频次控制转化数】-附件创意点击复制手机号-转化数", ComponentReportStatis.AttachCreative_phoneClick},
            {"【频次控制转化数】-附件创意提交表单-转化数", ComponentReportStatis.AttachCreative_formSubmit},
            {"七日消耗", ComponentReportStatis.SevenDayConsume},
            {"七日转化数", ComponentReportStatis.SevenDayConversion},
            {"七日转化状态", ComponentReportStatis.SevenDayCostState},
            {"七日深度转化数", ComponentReportStatis.SevenDayDeepConversion},
            {"今日消耗状态", ComponentReportStatis.DayCostState},
            {"回款额度", ComponentReportStatis.AcceptAmount},
            {"结算状态", ComponentReportStatis.PaidState},
            {"结算金额", ComponentReportStatis.Amount},
            {"视频播放次数", ComponentReportStatis.Video_playNum},
            {"视频有效播放数", ComponentReportStatis.Video_effectPlayNum},
            {"视频25%进度播放次数", ComponentReportStatis.Video_p25PlayNum},
            {"视频50%进度播放次数", ComponentReportStatis.Video_p50PlayNum},
            {"视频75%进度播放次数", ComponentReportStatis.Video_p75PlayNum},
            {"视频90%进度播放次数", ComponentReportStatis.Video_p90PlayNum},
            {"视频100%进度播放次数d", ComponentReportStatis.Video_p100PlayNum},
            {"秒转化率", ComponentReportStatis.Video_viewTimeCvr},
            {"点击率", ComponentReportStatis.CTR},
            {"点击单价", ComponentReportStatis.CPC},
            {"千次曝光费用", ComponentReportStatis.CPM},
            {"转化率", ComponentReportStatis.BindingCvr},
            {"转化单价", ComponentReportStatis.BindingCpa},
            {"深度转化率", ComponentReportStatis.DeepBindingCvr},
            {"深度转化单价", ComponentReportStatis.DeepBindingCpa},
            {"【行为类转化】-下载 点击下载直接激活-转化率", ComponentReportStatis.DownloadCreate_cvr},
            {"【行为类转化】-下载 点击下载直接激活-转化成本", ComponentReportStatis.DownloadCreate_cpa},
            {"【行为类转化】-下载 接口里下载直接激活-转化率", ComponentReportStatis.Downloaded_cvr},
            {"【行为类转化】-下载 接口里下载直接激活-转化成本", ComponentReportStatis.Downloaded_cpa},
            {"【行为类转化】-下载 下载完成-转化率", ComponentReportStatis.Activate_cvr},
            {"【行为类转化】-下载 下载完成-转化成本", ComponentReportStatis.Activate_cpa},
            {"【行为类转化】-注册 接口触发-转化率", ComponentReportStatis.CompleteRegistrationApi_cvr},
            {"【行为类转化】-注册 接口触发-转化成本", ComponentReportStatis.CompleteRegistrationApi_cpa},
            {"【行为类转化】-购物车 接口触发-转化率", ComponentReportStatis.AddToCartApi_cvr},
            {"【行为类转化】-购物车 接口触发-转化成本", ComponentReportStatis.AddToCartApi_cpa},
            {"【行为类转化】-购买 接口触发-转化率", ComponentReportStatis.PurchaseApi_cvr},
            {"【行为类转化】-购买 接口触发-转化成本", ComponentReportStatis.PurchaseApi_cpa},
            {"【行为类转化】-关键页面浏览 已到访-转化率", ComponentReportStatis.Retained_cvr},
            {"【行为类转化】-关键页面浏览 已到访-转化成本", ComponentReportStatis.Retained_cpa},
            {"【行为类转化】-详情页浏览 接口触发-转化率", ComponentReportStatis.ViewContent_cvr},
            {"【行为类转化】-详情页浏览 接口触发-转化成本", ComponentReportStatis.ViewContent_cpa},
            {"【行为类转化】-搜索 接口触发-转化率", ComponentReportStatis.Search_cvr},
            {"【行为类转化】-搜索 接口触发-转化成本", ComponentReportStatis.Search_cpa},
            {"【行为类转化】-提交表单 接口触发-转化率", ComponentReportStatis.FormSubmit_cvr},
            {"【行为类转化】-提交表单 接口触发-转化成本", ComponentReportStatis.FormSubmit_cpa},
            {"【行为类转化】-拨打电话 接口触发-转化率", ComponentReportStatis.Phone_cvr},
            {"【行为类转化】-拨打电话 接口触发-转化成本", ComponentReportStatis.Phone_cpa},
            {"【行为类转化】-下载 拉起下载落地-转化率", ComponentReportStatis.Download_cvr},
            {"【行为类转化】-下载 拉起下载落地-转化成本", ComponentReportStatis.Download_cpa},
            {"【行为类转化】-加购 H5加购-转化率", ComponentReportStatis.AddToCart_cvr},
            {"【行为类转化】-加购 H5加购-转化成本", ComponentReportStatis.AddToCart_cpa},
            {"【行为类转化】-心愿单 接口触发-转化率", ComponentReportStatis.AddToWishlist_cvr},
            {"【行为类转化】-心愿单 接口触发-转化成本", ComponentReportStatis.AddToWishlist_cpa},
            {"【行为类转化】-开始结账 接口触发-转化率", ComponentReportStatis.InitiateCheckout_cvr},
            {"【行为类转化】-开始结账 接口触发-转化成本", ComponentReportStatis.InitiateCheckout_cpa},
            {"【行为类转化】-购买 H5购买-转化率", ComponentReportStatis.Purchase_cvr},
            {"【行为类转化】-购买 H5购买-转化成本", ComponentReportStatis.Purchase_cpa},
            {"【行为类转化】-注册 H5注册-转化率", ComponentReportStatis.CompleteRegistration_cvr},
            {"【行为类转化】-注册 H5注册-转化成本", ComponentReportStatis.CompleteRegistration_cpa},
            {"【行为类转化】-咨询 接口触发-转化率", ComponentReportStatis.Consult_cvr},
            {"【行为类转化】-咨询 接口触发-转化成本", ComponentReportStatis.Consult_cpa},
            {"【行为类转化】-其他 已到访-转化率", ComponentReportStatis.Other_cvr},
            {"【行为类转化】-其他 已到访-转化成本", ComponentReportStatis.Other_cpa},
            {"【方案类型】-序号转化率", ComponentReportStatis.Scheme_cvr},
            {"【方案类型】-序号转化成本", ComponentReportStatis.Scheme_cpa},
            {"七日转化率", ComponentReportStatis.SevenDayCvr},
            {"七日转化成本", ComponentReportStatis.SevenDayCpa},
            {"七日深度转化率", ComponentReportStatis.SevenDayDeepCvr},
            {"七日深度转化成本", ComponentReportStatis.SevenDayDeepCpa},
            {"视频有效播放率", ComponentReportStatis.Video_effectPlayCvr},
            {"视频有效播放成本", ComponentReportStatis.Video_effectPlayCpa},
            {"视频播放完成率", ComponentReportStatis.Video_finishPlayCvr},
            {"视频播放完成成本", ComponentReportStatis.Video_finishPlayCpa},
            {"【频次控制转化数】-附件创意点击复制手机号-转化率", ComponentReportStatis.AttachCreative_phoneCtr},
            {"【频次控制转化数】-附件创意提交表单-转化率", ComponentReportStatis.AttachCreative_formCtr},
        };

        /// <summary>
        /// Columns for per-day report rows: ComponentReport.Day, the account ID and name, and the
        /// ComponentList key, followed by metrics from ComponentReport. The metric order follows
        /// the metric part of DisplayColumn with two differences. BindingConversion comes before
        /// DeepBindingConversion here, and PaidRate and PaidReason appear after Amount, although
        /// DisplayColumn has no label for either. DisplayColumn reads its metrics from
        /// ComponentReportStatis, not ComponentReport, so adding a metric to one of these
        /// collections does not add it to the other.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            ComponentReport.Day,
            HuiChuan.Account.AccountId,
            HuiChuan.Account.AccountName,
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
            ComponentReport.AttachCreative_formCtr
        };

        //导出的列
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {LockObject, HuiChuan.Account.AccountId},
            {ResourceKeyA, HuiChuan.Account.AccountName},
            {"暂停投放", ComponentIosAppDetailEditor.Pause},
            {ResourceKeyB, ComponentIosAppDetailEditor.ComponentID},
            {"图片1", ComponentIosAppDetailEditor.Pic1img},
            {"图片2", ComponentIosAppDetailEditor.Pic2img},
            {"图片3", ComponentIosAppDetailEditor.Pic3img},
            {"图片4", ComponentIosAppDetailEditor.Pic4img},
            {"图片5", ComponentIosAppDetailEditor.Pic5img},
            {"图片6", ComponentIosAppDetailEditor.Pic6img},
            {"应用名称", ComponentIosAppDetailEditor.Appname},
            {"应用简介", ComponentIosAppDetailEditor.Desc},
            {"标签1", ComponentIosAppDetailEditor.Tag1},
            {"标签2", ComponentIosAppDetailEditor.Tag2},
            {"应用详情", ComponentIosAppDetailEditor.Longdesc},
            {"应用ID", ComponentIosAppDetailEditor.Appid},
            {"应用AppStore链接", ComponentIosAppDetailEditor.Apppic},
            {"下载方式", ComponentIosAppDetailEditor.Appdownloadurl}
        };

        #endregion

    }
}
