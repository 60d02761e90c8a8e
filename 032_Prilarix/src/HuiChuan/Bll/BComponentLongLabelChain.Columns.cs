/*
 * Holds the fixed column selections and the string-keyed column maps that BComponentLongLabelChain
 * works with, along with seven messages fetched from the string resources. Every member is a
 * static field with an initializer, so all of them are built together, in the order written, the
 * first time the class is touched, and every caller on every thread then shares them. The paste,
 * copy and replace lists read ComponentLongLabelChainEditor together with ComponentList, while the
 * cut list reads ComponentLongLabelChain instead. The display and export maps pair keys with
 * editor, Account and ComponentReportStatis columns, and the detail list reads ComponentReport.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 长标题链接
    /// </summary>
    public partial class BComponentLongLabelChain
    {
        #region 针对里表组件编辑的类

        /// <summary>
        /// Fourteen columns, with ComponentList.ComponentId and ComponentStyle first and the rest
        /// from the editor table, so the component id is named twice, once per table. Compared with
        /// mCopyColumn, it adds EditorTag and drops ComponentTemplateId. As a List it keeps this
        /// order: anything reading values by position sees ComponentList.ComponentId at index 0 and
        /// Repeat at index 13. The list object is shared, so an entry added or removed here changes
        /// what every user of the field selects.
        /// </summary>
        public static List<SqlColumn> PasteSelectColumns = new List<SqlColumn>
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentLongLabelChainEditor.ComponentID,
            ComponentLongLabelChainEditor.ComponentLevel,
            ComponentLongLabelChainEditor.ComponentBindings,
            ComponentLongLabelChainEditor.Text_text_1,
            ComponentLongLabelChainEditor.Text_text_2,
            ComponentLongLabelChainEditor.Url_link_1,
            ComponentLongLabelChainEditor.Status,
            ComponentLongLabelChainEditor.Pause,
            ComponentLongLabelChainEditor.LocalStatus,
            ComponentLongLabelChainEditor.EditorTag,
            ComponentLongLabelChainEditor.NegativeReason,
            ComponentLongLabelChainEditor.Repeat,
        };

        #endregion

        #region 针对里组件的方法

        /// <summary>
        /// Unlike the other editing lists, the component fields come from ComponentLongLabelChain
        /// rather than the editor table, and only ComponentStyle comes from ComponentList, in last
        /// place. The result has eleven columns. It includes ComponentTemplateId, and it has no
        /// LocalStatus, EditorTag or Repeat, since those columns are only named on the editor table
        /// here.
        /// </summary>
        public static List<SqlColumn> CutSelectColumns = new List<SqlColumn>
        {
            ComponentLongLabelChain.ComponentID,
            ComponentLongLabelChain.ComponentTemplateId,
            ComponentLongLabelChain.ComponentLevel,
            ComponentLongLabelChain.ComponentBindings,
            ComponentLongLabelChain.Text_text_1,
            ComponentLongLabelChain.Text_text_2,
            ComponentLongLabelChain.Url_link_1,
            ComponentLongLabelChain.Pause,
            ComponentLongLabelChain.Status,
            ComponentLongLabelChain.NegativeReason,
            ComponentList.ComponentStyle,
        };

        /// <summary>
        /// A single column, so a selection built from this list returns only the AccountId of each
        /// ComponentList row and no component fields.
        /// </summary>
        public static List<SqlColumn> DeleteSelectColumns = new List<SqlColumn> { ComponentList.AccountId };

        /// <summary>
        /// The same fourteen-column shape as PasteSelectColumns, but with ComponentTemplateId in
        /// place of EditorTag and with a different order. Pause comes before Status, and
        /// NegativeReason comes before LocalStatus. Code that reads by index must use this list's
        /// positions, not the paste list's. For example, index 8 here is Pause, while in
        /// PasteSelectColumns it is Status.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentLongLabelChainEditor.ComponentID,
            ComponentLongLabelChainEditor.ComponentLevel,
            ComponentLongLabelChainEditor.ComponentBindings,
            ComponentLongLabelChainEditor.Text_text_1,
            ComponentLongLabelChainEditor.Text_text_2,
            ComponentLongLabelChainEditor.Url_link_1,
            ComponentLongLabelChainEditor.Pause,
            ComponentLongLabelChainEditor.Status,
            ComponentLongLabelChainEditor.NegativeReason,
            ComponentLongLabelChainEditor.LocalStatus,
            ComponentLongLabelChainEditor.Repeat,
            ComponentLongLabelChainEditor.ComponentTemplateId,
        };

        /// <summary>
        /// Ten columns. ComponentList.ComponentId is absent, so the editor's ComponentID is the
        /// only id carried. ComponentStyle sits at the end at index 9. Pause, NegativeReason and
        /// Repeat are left out, while EditorTag and LocalStatus are kept.
        /// </summary>
        public static List<SqlColumn> ReplaceSelectColumns = new List<SqlColumn>
        {
            ComponentLongLabelChainEditor.ComponentID,
            ComponentLongLabelChainEditor.ComponentLevel,
            ComponentLongLabelChainEditor.ComponentBindings,
            ComponentLongLabelChainEditor.Text_text_1,
            ComponentLongLabelChainEditor.Text_text_2,
            ComponentLongLabelChainEditor.Url_link_1,
            ComponentLongLabelChainEditor.Status,
            ComponentLongLabelChainEditor.EditorTag,
            ComponentLongLabelChainEditor.LocalStatus,
            ComponentList.ComponentStyle,
        };

        #endregion

        /// <summary>
        /// Each of the seven strings from here down is looked up once, by its message number, while
        /// the static initializers run. Nothing in this class looks them up again, so a later
        /// change to the resources does not reach these fields in a running process. If any lookup
        /// throws, the class fails with a TypeInitializationException and stays unusable for the
        /// rest of the application domain, together with every column list above.
        /// </summary>
        private static string CopyHeaderText = StringResources.StringLookup.GetMessage(130370);
        private static string ProgressLock = StringResources.StringLookup.GetMessage(113490);
        private static string ReplaceLockName = StringResources.StringLookup.GetMessage(126206);
        private static string DeleteLockName = StringResources.StringLookup.GetMessage(126248);
        /// <summary>
        /// The three Word-prefixed names sit beside ReplaceLockName and DeleteLockName. Each one
        /// gets its text from its own message number, so two of these fields hold the same text
        /// only if the resources return equal strings.
        /// </summary>
        private static string WordEditLockName = StringResources.StringLookup.GetMessage(130434);
        private static string WordDeleteLockName = StringResources.StringLookup.GetMessage(126342);
        private static string WordReplaceLockName = StringResources.StringLookup.GetMessage(130496);

        #region 报表与质检通用

        /// <summary>
        /// Maps string keys to columns. The keys begin with editor fields and Account identity,
        /// followed by ComponentReportStatis metrics: raw counts whose keys end in _conversion,
        /// then rate pairs keyed _cvr and _cpa. For example, "purchase_cvr" maps to Purchase_cvr
        /// and "purchase_cpa" to Purchase_cpa. The default string comparer is ordinal and
        /// case-sensitive, so "ComponentId" will not find "componentId". A key cannot always be
        /// derived from its column name: "ctr" maps to CTR and "sevenDay_cvr" to SevenDayCvr. The
        /// collection initializer calls Add, so a duplicate key throws ArgumentException during
        /// type initialization and breaks the whole class.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "localStatus", ComponentLongLabelChainEditor.LocalStatus},
            { "editorTag", ComponentLongLabelChainEditor.EditorTag},
            { "accountId", Account.AccountId},
            { "accountName", Account.AccountName},
            { "pause", ComponentLongLabelChainEditor.Pause},
            { "componentId", ComponentLongLabelChainEditor.ComponentID},
            { "componentLevel", ComponentLongLabelChainEditor.ComponentLevel},
            { "componentBindings", ComponentLongLabelChainEditor.ComponentBindings},
            { "status", ComponentLongLabelChainEditor.Status},
            { "text_text_1", ComponentLongLabelChainEditor.Text_text_1},
            { "text_text_2", ComponentLongLabelChainEditor.Text_text_2},
            { "url_link_1", ComponentLongLabelChainEditor.Url_link_1},
            { "display", ComponentReportStatis.Display},
            { "click", ComponentReportStatis.Click},
            { "cost", ComponentReportStatis.Cost},
            { "deepBinding_conversion", ComponentReportStatis.DeepBindingConversion},
            { "binding_conversion", ComponentReportStatis.BindingConversion},
            { "downloadCreate_conversion", ComponentReportStatis.DownloadCreate_conversion},
            { "downloaded_conversion", ComponentReportStatis.Downloaded_conversion},
            { "activate_conversion", ComponentReportStatis.Activate_conversion},
            { "completeRegistrationApi_conversion", ComponentReportStatis.CompleteRegistrationApi_conversion},
            { "addToCartApi_conversion", ComponentReportStatis.AddToCartApi_conversion},
            { "purchaseApi_conversion", ComponentReportStatis.PurchaseApi_conversion},
            { "retained_conversion", ComponentReportStatis.Retained_conversion},
            { "viewContent_conversion", ComponentReportStatis.ViewContent_conversion},
            { "search_conversion", ComponentReportStatis.Search_conversion},
            { "formSubmit_conversion", ComponentReportStatis.FormSubmit_conversion},
            { "phone_conversion", ComponentReportStatis.Phone_conversion},
            { "download_conversion", ComponentReportStatis.Download_conversion},
            { "addToCart_conversion", ComponentReportStatis.AddToCart_conversion},
            { "addToWishlist_conversion", ComponentReportStatis.AddToWishlist_conversion},
            { "initiateCheckout_conversion", ComponentReportStatis.InitiateCheckout_conversion},
            { "purchase_conversion", ComponentReportStatis.Purchase_conversion},
            { "completeRegistration_conversion", ComponentReportStatis.CompleteRegistration_conversion},
            { "consult_conversion", ComponentReportStatis.Consult_conversion},
            { "other_conversion", ComponentReportStatis.Other_conversion},
            { "scheme_schemeNum", ComponentReportStatis.Scheme_schemeNum},
            { "attachCreative_phoneClick", ComponentReportStatis.AttachCreative_phoneClick},
            { "attachCreative_formSubmit", ComponentReportStatis.AttachCreative_formSubmit},
            { "sevenDayConsume", ComponentReportStatis.SevenDayConsume},
            { "sevenDayConversion", ComponentReportStatis.SevenDayConversion},
            { "sevenDayCostState", ComponentReportStatis.SevenDayCostState},
            { "sevenDayDeepConversion", ComponentReportStatis.SevenDayDeepConversion},
            { "dayCostState", ComponentReportStatis.DayCostState},
            { "acceptAmount", ComponentReportStatis.AcceptAmount},
            { "paidState", ComponentReportStatis.PaidState},
            { "amount", ComponentReportStatis.Amount},
            { "video_playNum", ComponentReportStatis.Video_playNum},
            { "video_effectPlayNum", ComponentReportStatis.Video_effectPlayNum},
            { "video_p25PlayNum", ComponentReportStatis.Video_p25PlayNum},
            { "video_p50PlayNum", ComponentReportStatis.Video_p50PlayNum},
            { "video_p75PlayNum", ComponentReportStatis.Video_p75PlayNum},
            { "video_p90PlayNum", ComponentReportStatis.Video_p90PlayNum},
            { "video_p100PlayNum", ComponentReportStatis.Video_p100PlayNum},
            { "video_viewTimeCvr", ComponentReportStatis.Video_viewTimeCvr},
            { "ctr", ComponentReportStatis.CTR},
            { "cpc", ComponentReportStatis.CPC},
            { "cpm", ComponentReportStatis.CPM},
            { "binding_cvr", ComponentReportStatis.BindingCvr},
            { "binding_cpa", ComponentReportStatis.BindingCpa},
            { "deepBinding_cvr", ComponentReportStatis.DeepBindingCvr},
            { "deepBinding_cpa", ComponentReportStatis.DeepBindingCpa},
            { "downloadCreate_cvr", ComponentReportStatis.DownloadCreate_cvr},
            { "downloadCreate_cpa", ComponentReportStatis.DownloadCreate_cpa},
            { "downloaded_cvr", ComponentReportStatis.Downloaded_cvr},
            { "downloaded_cpa", ComponentReportStatis.Downloaded_cpa},
            { "activate_cvr", ComponentReportStatis.Activate_cvr},
            { "activate_cpa", ComponentReportStatis.Activate_cpa},
            { "completeRegistrationApi_cvr", ComponentReportStatis.CompleteRegistrationApi_cvr},
            { "completeRegistrationApi_cpa", ComponentReportStatis.CompleteRegistrationApi_cpa},
            { "addToCartApi_cvr", ComponentReportStatis.AddToCartApi_cvr},
            { "addToCartApi_cpa", ComponentReportStatis.AddToCartApi_cpa},
            { "purchaseApi_cvr", ComponentReportStatis.PurchaseApi_cvr},
            { "purchaseApi_cpa", ComponentReportStatis.PurchaseApi_cpa},
            { "retained_cvr", ComponentReportStatis.Retained_cvr},
            { "retained_cpa", ComponentReportStatis.Retained_cpa},
            { "viewContent_cvr", ComponentReportStatis.ViewContent_cvr},
            { "viewContent_cpa", ComponentReportStatis.ViewContent_cpa},
            { "search_cvr", ComponentReportStatis.Search_cvr},
            { "search_cpa", ComponentReportStatis.Search_cpa},
            { "formSubmit_cvr", ComponentReportStatis.FormSubmit_cvr},
            { "formSubmit_cpa", ComponentReportStatis.FormSubmit_cpa},
            { "phone_cvr", ComponentReportStatis.Phone_cvr},
            { "phone_cpa", ComponentReportStatis.Phone_cpa},
            { "download_cvr", ComponentReportStatis.Download_cvr},
            { "download_cpa", ComponentReportStatis.Download_cpa},
            { "addToCart_cvr", ComponentReportStatis.AddToCart_cvr},
            { "addToCart_cpa", ComponentReportStatis.AddToCart_cpa},
            { "addToWishlist_cvr", ComponentReportStatis.AddToWishlist_cvr},
            { "addToWishlist_cpa", ComponentReportStatis.AddToWishlist_cpa},
            { "initiateCheckout_cvr", ComponentReportStatis.InitiateCheckout_cvr},
            { "initiateCheckout_cpa", ComponentReportStatis.InitiateCheckout_cpa},
            { "purchase_cvr", ComponentReportStatis.Purchase_cvr},
            { "purchase_cpa", ComponentReportStatis.Purchase_cpa},
            { "completeRegistration_cvr", ComponentReportStatis.CompleteRegistration_cvr},
            { "completeRegistration_cpa", ComponentReportStatis.CompleteRegistration_cpa},
            { "consult_cvr", ComponentReportStatis.Consult_cvr},
            { "consult_cpa", ComponentReportStatis.Consult_cpa},
            { "other_cvr", ComponentReportStatis.Other_cvr},
            { "other_cpa", ComponentReportStatis.Other_cpa},
            { "scheme_cvr", ComponentReportStatis.Scheme_cvr},
            { "scheme_cpa", ComponentReportStatis.Scheme_cpa},
            { "sevenDay_cvr", ComponentReportStatis.SevenDayCvr},
            { "sevenDay_cpa", ComponentReportStatis.SevenDayCpa},
            { "sevenDayDeep_cvr", ComponentReportStatis.SevenDayDeepCvr},
            { "sevenDayDeep_cpa", ComponentReportStatis.SevenDayDeepCpa},
            { "video_effectPlay_cvr", ComponentReportStatis.Video_effectPlayCvr},
            { "video_effectPlay_cpa", ComponentReportStatis.Video_effectPlayCpa},
            { "video_finishPlay_cvr", ComponentReportStatis.Video_finishPlayCvr},
            { "video_finishPlay_cpa", ComponentReportStatis.Video_finishPlayCpa},
            { "attachCreative_phoneCtr",ComponentReportStatis.AttachCreative_phoneCtr},
            { "attachCreative_formCtr",ComponentReportStatis.AttachCreative_formCtr},
        };
        #endregion

        #region 下载

        /// <summary>
        /// A fixed-order list for per-day detail rows. It starts with ComponentReport.Day, the
        /// account id and name, and ComponentList.ComponentId, then lists the metrics. It reads
        /// ComponentReport rather than the ComponentReportStatis columns used in DisplayColumn. It
        /// adds Day, PaidRate and PaidReason, placing the last two right after Amount, and it
        /// carries no editor text, link or status fields. BindingConversion comes before
        /// DeepBindingConversion here, the reverse of DisplayColumn, so a positional match between
        /// the two cannot be assumed.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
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
            ComponentReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Seven entries, and each key maps to the same column as the entry with that key in
        /// DisplayColumn. A key therefore means the same thing in both maps. Metric keys such as
        /// "cost" are not here. The indexer throws KeyNotFoundException for them and TryGetValue
        /// returns false. Status, LocalStatus, EditorTag, level and bindings are also absent.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { "accountId", Account.AccountId},
            { "accountName", Account.AccountName},
            { "pause", ComponentLongLabelChainEditor.Pause},
            { "componentId", ComponentLongLabelChainEditor.ComponentID},
            { "text_text_1", ComponentLongLabelChainEditor.Text_text_1},
            { "text_text_2", ComponentLongLabelChainEditor.Text_text_2},
            { "url_link_1", ComponentLongLabelChainEditor.Url_link_1},
        };

        #endregion
    }
}
