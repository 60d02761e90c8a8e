/*
 * Defines static column lists and label-keyed column maps for BComponentServiceBooking, plus
 * several strings fetched from the message table. Every member is a static field built once during
 * type initialization, so all instances and callers share the same values for the life of the
 * process. The lists name columns from the editor table, the ComponentServiceBooking table,
 * ComponentList, Account and the two report tables. The two dictionaries key columns by text
 * returned from StringResources.StringLookup.GetMessage, so a label string resolves to the column
 * behind it. ComponentList, ComponentServiceBookingEditor and the other table types are reached
 * unqualified through the using static import of Prilarix.Data.V3.HuiChuan. Nothing here builds or
 * runs a query.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentServiceBooking
    {

        #region 加载组件 保存

        /// <summary>
        /// Draws on two sources: the component id and style from ComponentList, and the booking
        /// fields from the editor table, so any statement built from this list must have both
        /// tables available. ComponentList.ComponentId and
        /// ComponentServiceBookingEditor.ComponentID are distinct columns, and both are kept.
        /// Compared with DefaultColumns, it adds ComponentList.ComponentId, Pause, NegativeReason
        /// and Repeat. readonly fixes only the reference, not the contents. Code in the class can
        /// still add or remove entries, and every later use would see the change.
        /// </summary>
        private static readonly List<SqlColumn> selectColumns = new List<SqlColumn> {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentServiceBookingEditor.ComponentID ,
            ComponentServiceBookingEditor.ComponentLevel,
            ComponentServiceBookingEditor.ComponentBindings,
            ComponentServiceBookingEditor.Text_text_1 ,
            ComponentServiceBookingEditor.Text_text_2 ,

            ComponentServiceBookingEditor.Url_link_1 ,
            ComponentServiceBookingEditor.Status ,
            ComponentServiceBookingEditor.Pause ,
            ComponentServiceBookingEditor.LocalStatus,
            ComponentServiceBookingEditor.EditorTag,
            ComponentServiceBookingEditor.NegativeReason,
            ComponentServiceBookingEditor.Repeat,
        };

        /// <summary>
        /// Reads the booking fields from the ComponentServiceBooking table rather than the editor
        /// table, and takes only ComponentStyle from ComponentList. It carries ComponentTemplateId,
        /// which selectColumns lacks, and omits LocalStatus, EditorTag and Repeat, which
        /// selectColumns has. The two lists name same-named fields on different tables, for example
        /// Text_text_1 on ComponentServiceBooking here against ComponentServiceBookingEditor there.
        /// Swapping one list for the other therefore changes which table the values come from, not
        /// only which fields appear.
        /// </summary>
        private static readonly List<SqlColumn> detailColumns = new List<SqlColumn> {
            ComponentServiceBooking.ComponentID,
            ComponentServiceBooking.ComponentTemplateId ,
            ComponentServiceBooking.ComponentLevel,
            ComponentServiceBooking.ComponentBindings,
            ComponentServiceBooking.Text_text_1 ,
            ComponentServiceBooking.Text_text_2 ,
            ComponentServiceBooking.Url_link_1 ,
            ComponentServiceBooking.Pause ,
            ComponentServiceBooking.Status,
            ComponentServiceBooking.NegativeReason,
            ComponentList.ComponentStyle,
        };
        /// <summary>
        /// A single-entry list holding only ComponentList.AccountId, so a result shaped by it has
        /// exactly one column.
        /// </summary>
        private static readonly List<SqlColumn> summaryColumns = new List<SqlColumn>()
        {
            ComponentList.AccountId,
        };

        /// <summary>
        /// Holds the same columns as selectColumns except for two. EditorTag is absent, and
        /// ComponentServiceBookingEditor.ComponentTemplateId is added at the end, so each list has
        /// fourteen entries. The order also differs: Pause comes before Status, and NegativeReason
        /// before LocalStatus. Code that reads values by position cannot use the two lists
        /// interchangeably. Unlike the private lists, this field is public and not readonly. Any
        /// caller can reassign it or edit its contents, and the change applies to every later user
        /// in the process.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            ComponentList.ComponentId,
            ComponentList.ComponentStyle,
            ComponentServiceBookingEditor.ComponentID,
            ComponentServiceBookingEditor.ComponentLevel,
            ComponentServiceBookingEditor.ComponentBindings,
            ComponentServiceBookingEditor.Text_text_1,
            ComponentServiceBookingEditor.Text_text_2,
            ComponentServiceBookingEditor.Url_link_1,
            ComponentServiceBookingEditor.Pause,
            ComponentServiceBookingEditor.Status,
            ComponentServiceBookingEditor.NegativeReason,
            ComponentServiceBookingEditor.LocalStatus,
            ComponentServiceBookingEditor.Repeat,
            ComponentServiceBookingEditor.ComponentTemplateId,
        };

        /// <summary>
        /// The narrowest of the editor-based lists: editor fields plus
        /// ComponentList.ComponentStyle, placed last. It has no ComponentList.ComponentId, Pause,
        /// NegativeReason, Repeat or ComponentTemplateId, so a result shaped by it carries none of
        /// those values. EditorTag and LocalStatus are included here, as in selectColumns.
        /// </summary>
        private static readonly List<SqlColumn> DefaultColumns = new List<SqlColumn>
        {
            ComponentServiceBookingEditor.ComponentID,
            ComponentServiceBookingEditor.ComponentLevel,
            ComponentServiceBookingEditor.ComponentBindings,
            ComponentServiceBookingEditor.Text_text_1,
            ComponentServiceBookingEditor.Text_text_2,
            ComponentServiceBookingEditor.Url_link_1,
            ComponentServiceBookingEditor.Status,
            ComponentServiceBookingEditor.EditorTag,
            ComponentServiceBookingEditor.LocalStatus,
            ComponentList.ComponentStyle,
        };

        #endregion

        /// <summary>
        /// Each of these strings is fetched from StringResources.StringLookup.GetMessage once, when
        /// the type is initialized, and then reused unchanged. A later change to the message source
        /// is not seen until the type is loaded again. The numeric ids are passed through as they
        /// stand. If any GetMessage call throws, type initialization fails. After that, every
        /// access to any static member of BComponentServiceBooking throws
        /// TypeInitializationException, including the column lists above.
        /// </summary>
        private static readonly string copyLockKey = StringResources.StringLookup.GetMessage(131136);
        private static readonly string progressLock = StringResources.StringLookup.GetMessage(113490);
        private static readonly string deleteLockKey = StringResources.StringLookup.GetMessage(126206);
        private static readonly string wordEditLockKey = StringResources.StringLookup.GetMessage(126248);
        private static readonly string replaceLockKey = StringResources.StringLookup.GetMessage(131200);
        private static readonly string reAddLockKey = StringResources.StringLookup.GetMessage(126342);
        private static readonly string restoreLockKey = StringResources.StringLookup.GetMessage(131262);

        /// <summary>
        /// Maps a label string to a column. The first entries point to editor-table fields and to
        /// Account id and name; every entry after Url_link_1 points to ComponentReportStatis. The
        /// collection initializer calls Add for each pair, so if two message ids return the same
        /// string, Add throws and initialization of the whole class fails. A null key would fail
        /// the same way. Example: for k = GetMessage(2348), DisplayColumn[k] yields
        /// ComponentServiceBookingEditor.Text_text_1. An unknown label throws KeyNotFoundException
        /// through the indexer, while TryGetValue returns false. The field is public and writable,
        /// so edits affect every caller.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { StringResources.StringLookup.GetMessage(26284), ComponentServiceBookingEditor.LocalStatus },
            { StringResources.StringLookup.GetMessage(25712), ComponentServiceBookingEditor.EditorTag },
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(25744), ComponentServiceBookingEditor.Pause },
            { StringResources.StringLookup.GetMessage(126428), ComponentServiceBookingEditor.ComponentID },
            { StringResources.StringLookup.GetMessage(26374), ComponentServiceBookingEditor.ComponentLevel },
            { StringResources.StringLookup.GetMessage(126454), ComponentServiceBookingEditor.ComponentBindings },
            { StringResources.StringLookup.GetMessage(26344), ComponentServiceBookingEditor.Status },
            { StringResources.StringLookup.GetMessage(2348), ComponentServiceBookingEditor.Text_text_1 },
            { StringResources.StringLookup.GetMessage(2374), ComponentServiceBookingEditor.Text_text_2 },
            { StringResources.StringLookup.GetMessage(2582), ComponentServiceBookingEditor.Url_link_1 },
            { StringResources.StringLookup.GetMessage(114314), ComponentReportStatis.Display },
            { StringResources.StringLookup.GetMessage(114332), ComponentReportStatis.Click },
            { StringResources.StringLookup.GetMessage(114346), ComponentReportStatis.Cost },
            { StringResources.StringLookup.GetMessage(114358), ComponentReportStatis.DeepBindingConversion },
            { StringResources.StringLookup.GetMessage(114404), ComponentReportStatis.BindingConversion },
            { StringResources.StringLookup.GetMessage(114442), ComponentReportStatis.DownloadCreate_conversion },
            { StringResources.StringLookup.GetMessage(114496), ComponentReportStatis.Downloaded_conversion },
            { StringResources.StringLookup.GetMessage(114542), ComponentReportStatis.Activate_conversion },
            { StringResources.StringLookup.GetMessage(114584), ComponentReportStatis.CompleteRegistrationApi_conversion },
            { StringResources.StringLookup.GetMessage(114656), ComponentReportStatis.AddToCartApi_conversion },
            { StringResources.StringLookup.GetMessage(114706), ComponentReportStatis.PurchaseApi_conversion },
            { StringResources.StringLookup.GetMessage(114754), ComponentReportStatis.Retained_conversion },
            { StringResources.StringLookup.GetMessage(114796), ComponentReportStatis.ViewContent_conversion },
            { StringResources.StringLookup.GetMessage(114844), ComponentReportStatis.Search_conversion },
            { StringResources.StringLookup.GetMessage(114882), ComponentReportStatis.FormSubmit_conversion },
            { StringResources.StringLookup.GetMessage(114928), ComponentReportStatis.Phone_conversion },
            { StringResources.StringLookup.GetMessage(114964), ComponentReportStatis.Download_conversion },
            { StringResources.StringLookup.GetMessage(115006), ComponentReportStatis.AddToCart_conversion },
            { StringResources.StringLookup.GetMessage(115050), ComponentReportStatis.AddToWishlist_conversion },
            { StringResources.StringLookup.GetMessage(115102), ComponentReportStatis.InitiateCheckout_conversion },
            { StringResources.StringLookup.GetMessage(115160), ComponentReportStatis.Purchase_conversion },
            { StringResources.StringLookup.GetMessage(115202), ComponentReportStatis.CompleteRegistration_conversion },
            { StringResources.StringLookup.GetMessage(115268), ComponentReportStatis.Consult_conversion },
            { StringResources.StringLookup.GetMessage(115308), ComponentReportStatis.Other_conversion },
            { StringResources.StringLookup.GetMessage(115344), ComponentReportStatis.Scheme_schemeNum },
            { StringResources.StringLookup.GetMessage(115380), ComponentReportStatis.AttachCreative_phoneClick },
            { StringResources.StringLookup.GetMessage(115434), ComponentReportStatis.AttachCreative_formSubmit },
            { StringResources.StringLookup.GetMessage(113846), ComponentReportStatis.SevenDayConsume },
            { StringResources.StringLookup.GetMessage(113880), ComponentReportStatis.SevenDayConversion },
            { StringResources.StringLookup.GetMessage(115488), ComponentReportStatis.SevenDayCostState },
            { StringResources.StringLookup.GetMessage(115526), ComponentReportStatis.SevenDayDeepConversion },
            { StringResources.StringLookup.GetMessage(115574), ComponentReportStatis.DayCostState },
            { StringResources.StringLookup.GetMessage(113998), ComponentReportStatis.AcceptAmount },
            { StringResources.StringLookup.GetMessage(114026), ComponentReportStatis.PaidState },
            { StringResources.StringLookup.GetMessage(114048), ComponentReportStatis.Amount },
            { StringResources.StringLookup.GetMessage(115602), ComponentReportStatis.Video_playNum },
            { StringResources.StringLookup.GetMessage(115632), ComponentReportStatis.Video_effectPlayNum },
            { StringResources.StringLookup.GetMessage(115674), ComponentReportStatis.Video_p25PlayNum },
            { StringResources.StringLookup.GetMessage(115710), ComponentReportStatis.Video_p50PlayNum },
            { StringResources.StringLookup.GetMessage(115746), ComponentReportStatis.Video_p75PlayNum },
            { StringResources.StringLookup.GetMessage(115782), ComponentReportStatis.Video_p90PlayNum },
            { StringResources.StringLookup.GetMessage(115818), ComponentReportStatis.Video_p100PlayNum },
            { StringResources.StringLookup.GetMessage(115856), ComponentReportStatis.Video_viewTimeCvr },
            { StringResources.StringLookup.GetMessage(115894), ComponentReportStatis.CTR },
            { StringResources.StringLookup.GetMessage(115904), ComponentReportStatis.CPC },
            { StringResources.StringLookup.GetMessage(115914), ComponentReportStatis.CPM },
            { StringResources.StringLookup.GetMessage(115924), ComponentReportStatis.BindingCvr },
            { StringResources.StringLookup.GetMessage(115948), ComponentReportStatis.BindingCpa },
            { StringResources.StringLookup.GetMessage(115972), ComponentReportStatis.DeepBindingCvr },
            { StringResources.StringLookup.GetMessage(116004), ComponentReportStatis.DeepBindingCpa },
            { StringResources.StringLookup.GetMessage(116036), ComponentReportStatis.DownloadCreate_cvr },
            { StringResources.StringLookup.GetMessage(116076), ComponentReportStatis.DownloadCreate_cpa },
            { StringResources.StringLookup.GetMessage(116116), ComponentReportStatis.Downloaded_cvr },
            { StringResources.StringLookup.GetMessage(116148), ComponentReportStatis.Downloaded_cpa },
            { StringResources.StringLookup.GetMessage(116180), ComponentReportStatis.Activate_cvr },
            { StringResources.StringLookup.GetMessage(116208), ComponentReportStatis.Activate_cpa },
            { StringResources.StringLookup.GetMessage(116236), ComponentReportStatis.CompleteRegistrationApi_cvr },
            { StringResources.StringLookup.GetMessage(116294), ComponentReportStatis.CompleteRegistrationApi_cpa },
            { StringResources.StringLookup.GetMessage(116352), ComponentReportStatis.AddToCartApi_cvr },
            { StringResources.StringLookup.GetMessage(116388), ComponentReportStatis.AddToCartApi_cpa },
            { StringResources.StringLookup.GetMessage(116424), ComponentReportStatis.PurchaseApi_cvr },
            { StringResources.StringLookup.GetMessage(116458), ComponentReportStatis.PurchaseApi_cpa },
            { StringResources.StringLookup.GetMessage(116492), ComponentReportStatis.Retained_cvr },
            { StringResources.StringLookup.GetMessage(116520), ComponentReportStatis.Retained_cpa },
            { StringResources.StringLookup.GetMessage(116548), ComponentReportStatis.ViewContent_cvr },
            { StringResources.StringLookup.GetMessage(116582), ComponentReportStatis.ViewContent_cpa },
            { StringResources.StringLookup.GetMessage(116616), ComponentReportStatis.Search_cvr },
            { StringResources.StringLookup.GetMessage(116640), ComponentReportStatis.Search_cpa },
            { StringResources.StringLookup.GetMessage(116664), ComponentReportStatis.FormSubmit_cvr },
            { StringResources.StringLookup.GetMessage(116696), ComponentReportStatis.FormSubmit_cpa },
            { StringResources.StringLookup.GetMessage(116728), ComponentReportStatis.Phone_cvr },
            { StringResources.StringLookup.GetMessage(116750), ComponentReportStatis.Phone_cpa },
            { StringResources.StringLookup.GetMessage(116772), ComponentReportStatis.Download_cvr },
            { StringResources.StringLookup.GetMessage(116800), ComponentReportStatis.Download_cpa },
            { StringResources.StringLookup.GetMessage(116828), ComponentReportStatis.AddToCart_cvr },
            { StringResources.StringLookup.GetMessage(116858), ComponentReportStatis.AddToCart_cpa },
            { StringResources.StringLookup.GetMessage(116888), ComponentReportStatis.AddToWishlist_cvr },
            { StringResources.StringLookup.GetMessage(116926), ComponentReportStatis.AddToWishlist_cpa },
            { StringResources.StringLookup.GetMessage(116964), ComponentReportStatis.InitiateCheckout_cvr },
            { StringResources.StringLookup.GetMessage(117008), ComponentReportStatis.InitiateCheckout_cpa },
            { StringResources.StringLookup.GetMessage(117052), ComponentReportStatis.Purchase_cvr },
            { StringResources.StringLookup.GetMessage(117080), ComponentReportStatis.Purchase_cpa },
            { StringResources.StringLookup.GetMessage(117108), ComponentReportStatis.CompleteRegistration_cvr },
            { StringResources.StringLookup.GetMessage(117160), ComponentReportStatis.CompleteRegistration_cpa },
            { StringResources.StringLookup.GetMessage(117212), ComponentReportStatis.Consult_cvr },
            { StringResources.StringLookup.GetMessage(117238), ComponentReportStatis.Consult_cpa },
            { StringResources.StringLookup.GetMessage(117264), ComponentReportStatis.Other_cvr },
            { StringResources.StringLookup.GetMessage(117286), ComponentReportStatis.Other_cpa },
            { StringResources.StringLookup.GetMessage(117308), ComponentReportStatis.Scheme_cvr },
            { StringResources.StringLookup.GetMessage(117332), ComponentReportStatis.Scheme_cpa },
            { StringResources.StringLookup.GetMessage(117356), ComponentReportStatis.SevenDayCvr },
            { StringResources.StringLookup.GetMessage(117382), ComponentReportStatis.SevenDayCpa },
            { StringResources.StringLookup.GetMessage(117408), ComponentReportStatis.SevenDayDeepCvr },
            { StringResources.StringLookup.GetMessage(117442), ComponentReportStatis.SevenDayDeepCpa },
            { StringResources.StringLookup.GetMessage(117476), ComponentReportStatis.Video_effectPlayCvr },
            { StringResources.StringLookup.GetMessage(117518), ComponentReportStatis.Video_effectPlayCpa },
            { StringResources.StringLookup.GetMessage(117560), ComponentReportStatis.Video_finishPlayCvr },
            { StringResources.StringLookup.GetMessage(117602), ComponentReportStatis.Video_finishPlayCpa },
            { StringResources.StringLookup.GetMessage(117644), ComponentReportStatis.AttachCreative_phoneCtr },
            { StringResources.StringLookup.GetMessage(117694), ComponentReportStatis.AttachCreative_formCtr },
        };

        /// <summary>
        /// A flat list, not keyed by label. It starts with ComponentReport.Day, Account id and
        /// name, and ComponentList.ComponentId, followed by the metric columns. Its metrics come
        /// from ComponentReport, whereas DisplayColumn takes them from ComponentReportStatis. The
        /// field names mostly match, but this list also includes PaidRate and PaidReason, which
        /// have no DisplayColumn entry, and it holds no editor-table fields. Being public and not
        /// readonly, it is shared and changeable by any caller.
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
            ComponentReport.AttachCreative_formCtr,
        };

        /// <summary>
        /// Each entry repeats a DisplayColumn entry with the same message id and the same column.
        /// For example, GetMessage(25744) maps to ComponentServiceBookingEditor.Pause in both, so a
        /// label resolves identically through either map. Only Account id and name and the editor's
        /// pause, id, two text fields and link are covered. Labels for status, level, bindings or
        /// any metric miss here. The same duplicate-key and null-key failure at type initialization
        /// applies as for DisplayColumn.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(25744), ComponentServiceBookingEditor.Pause },
            { StringResources.StringLookup.GetMessage(126428), ComponentServiceBookingEditor.ComponentID },
            { StringResources.StringLookup.GetMessage(2348), ComponentServiceBookingEditor.Text_text_1 },
            { StringResources.StringLookup.GetMessage(2374), ComponentServiceBookingEditor.Text_text_2 },
            { StringResources.StringLookup.GetMessage(2582), ComponentServiceBookingEditor.Url_link_1 },
        };

    }
}
