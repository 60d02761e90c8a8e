/*
 * Builds, once per process, the fixed column sets and label-to-column maps that
 * BComponentShortChain exposes as public static fields. The lists pick SqlColumn values from the
 * ComponentShortChainEditor, ComponentShortChain, ComponentList, Account, ComponentReport and
 * ComponentReportStatis tables, and the two dictionaries pair a text from
 * StringResources.StringLookup.GetMessage with the column it labels. Initializers in this part run
 * top to bottom when the class is first touched, but C# leaves their order relative to static
 * initializers in other parts of this partial class unspecified. Every field is shared by all
 * callers, so changing a list or dictionary at run time changes it everywhere.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BComponentShortChain
    {
        /// <summary>
        /// Thirteen columns: the component id and style from ComponentList, then eleven columns
        /// from ComponentShortChainEditor, including LocalStatus, EditorTag and Repeat, which
        /// DefaultColumns does not carry. It has no ComponentTemplateId. The field is public,
        /// static and not readonly, so both the reference and the list's contents can be replaced
        /// or altered by any caller, and every other user of the class then sees that change. Each
        /// column is reached through the HuiChuan alias declared inside the namespace.
        /// </summary>
        public static List<SqlColumn> ReadColumns = new List<SqlColumn>
        {
            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentShortChainEditor.ComponentID,
            HuiChuan.ComponentShortChainEditor.ComponentLevel,
            HuiChuan.ComponentShortChainEditor.ComponentBindings,
            HuiChuan.ComponentShortChainEditor.Text,
            HuiChuan.ComponentShortChainEditor.Click_url,
            HuiChuan.ComponentShortChainEditor.Status,
            HuiChuan.ComponentShortChainEditor.Pause,
            HuiChuan.ComponentShortChainEditor.LocalStatus,
            HuiChuan.ComponentShortChainEditor.EditorTag,
            HuiChuan.ComponentShortChainEditor.NegativeReason,
            HuiChuan.ComponentShortChainEditor.Repeat
        };

        /// <summary>
        /// Ten columns, nine of them from ComponentShortChain rather than the editor table; it is
        /// the only list here that uses ComponentShortChain at all. It keeps ComponentTemplateId
        /// and NegativeReason but none of LocalStatus, EditorTag or Repeat. ComponentStyle comes
        /// last and from ComponentList, so this list spans two tables. Note that the id column is
        /// spelled ComponentID here but ComponentId on ComponentList; the two names are distinct
        /// members.
        /// </summary>
        public static List<SqlColumn> DefaultColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentShortChain.ComponentID,
            HuiChuan.ComponentShortChain.ComponentTemplateId,
            HuiChuan.ComponentShortChain.ComponentLevel,
            HuiChuan.ComponentShortChain.ComponentBindings,
            HuiChuan.ComponentShortChain.Text,
            HuiChuan.ComponentShortChain.Click_url,
            HuiChuan.ComponentShortChain.Pause,
            HuiChuan.ComponentShortChain.Status,
            HuiChuan.ComponentShortChain.NegativeReason,
            HuiChuan.ComponentList.ComponentStyle
        };
        /// <summary>
        /// Unlike the other lists, it carries no component fields, only the AccountId column from
        /// ComponentList. The trailing comma after the single entry is allowed by C# collection
        /// initializers and adds nothing.
        /// </summary>
        public static List<SqlColumn> EditColumns = new List<SqlColumn>
        {
            HuiChuan.ComponentList.AccountId,
        };

        /// <summary>
        /// Same width as ReadColumns and drawn from the same two tables, but it trades EditorTag
        /// for ComponentTemplateId and lists Pause before Status, where ReadColumns has Status
        /// first. Because the two lists differ in both membership and position, one cannot stand in
        /// for the other wherever columns are matched by index.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentShortChainEditor.ComponentID,
            HuiChuan.ComponentShortChainEditor.ComponentLevel,
            HuiChuan.ComponentShortChainEditor.ComponentBindings,
            HuiChuan.ComponentShortChainEditor.Text,
            HuiChuan.ComponentShortChainEditor.Click_url,
            HuiChuan.ComponentShortChainEditor.Pause,
            HuiChuan.ComponentShortChainEditor.Status,
            HuiChuan.ComponentShortChainEditor.NegativeReason,
            HuiChuan.ComponentShortChainEditor.LocalStatus,
            HuiChuan.ComponentShortChainEditor.Repeat,
            HuiChuan.ComponentShortChainEditor.ComponentTemplateId
        };

        /// <summary>
        /// Nine columns: eight from the editor table and ComponentStyle from ComponentList last. It
        /// leaves out Pause, NegativeReason and Repeat, which ReadColumns has, and keeps EditorTag
        /// and LocalStatus, which DefaultColumns lacks. Writing the constructor as new
        /// List&lt;SqlColumn&gt;() or without the parentheses, as the other lists do, builds the
        /// same empty list before the initializer's Add calls run.
        /// </summary>
        public static List<SqlColumn> EditorListColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentShortChainEditor.ComponentID,
            HuiChuan.ComponentShortChainEditor.ComponentLevel,
            HuiChuan.ComponentShortChainEditor.ComponentBindings,
            HuiChuan.ComponentShortChainEditor.Text,
            HuiChuan.ComponentShortChainEditor.Click_url,
            HuiChuan.ComponentShortChainEditor.Status,
            HuiChuan.ComponentShortChainEditor.EditorTag,
            HuiChuan.ComponentShortChainEditor.LocalStatus,
            HuiChuan.ComponentList.ComponentStyle
        };

        /// <summary>
        /// Resolved once, during static initialization, and kept as a plain static string rather
        /// than a const or readonly field. It therefore holds whatever text GetMessage returned at
        /// that moment, and any later assignment replaces it for every caller. If GetMessage throws
        /// here or in any initializer in this part, the runtime wraps the exception in
        /// TypeInitializationException, and every later access to the class fails the same way.
        /// </summary>
        public static string CopyTagName = StringResources.StringLookup.GetMessage(131796);

        /// <summary>
        /// Fetched in the same way as CopyTagName. Because initializers in one part run in source
        /// order, this lookup runs after the five lists above have been built and before
        /// DisplayColumn is filled.
        /// </summary>
        public static string ProgressLock = StringResources.StringLookup.GetMessage(113490);

        /// <summary>
        /// SourceTagName and TargetTagName come from different message ids, so their texts may
        /// differ, but nothing here checks that they do.
        /// </summary>
        public static string SourceTagName = StringResources.StringLookup.GetMessage(126206);

        public static string TargetTagName = StringResources.StringLookup.GetMessage(126248);

        /// <summary>
        /// Uses a different message id from the DisplayColumn key paired with
        /// ComponentShortChainEditor.LocalStatus, so this text matches that key only if both ids
        /// resolve to the same string.
        /// </summary>
        public static string LocalStatusName = StringResources.StringLookup.GetMessage(131852);

        /// <summary>
        /// Likewise uses an id different from the one that keys Account.AccountName in
        /// DisplayColumn and ExportColumn. Using this field to look up either dictionary finds an
        /// entry only when the two texts happen to be equal.
        /// </summary>
        public static string AccountNameField = StringResources.StringLookup.GetMessage(126342);

        /// <summary>
        /// The last of seven label strings. None of their message ids appears as a key in either
        /// dictionary below, so these fields and the dictionary keys are separate lookups with no
        /// shared text.
        /// </summary>
        public static string ExtraLabelName = StringResources.StringLookup.GetMessage(131906);

        /// <summary>
        /// Maps a localized label to the column it names. The editor status fields come first, then
        /// the account id and name and the editor content fields, then a long run of
        /// ComponentReportStatis metric columns. The initializer calls Add for each pair, so two
        /// ids resolving to the same text, or a null lookup, would make type initialization throw.
        /// Readonly fixes only the reference; entries can still be added or removed. For example,
        /// indexing with GetMessage(3028) returns ComponentShortChainEditor.Text, while a text not
        /// present as a key makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {
                StringResources.StringLookup.GetMessage(26284),
                HuiChuan.ComponentShortChainEditor.LocalStatus
            },
            {
                StringResources.StringLookup.GetMessage(25712),
                HuiChuan.ComponentShortChainEditor.EditorTag
            },
            {
                StringResources.StringLookup.GetMessage(113752),
                HuiChuan.Account.AccountId
            },
            {
                StringResources.StringLookup.GetMessage(113774),
                HuiChuan.Account.AccountName
            },
            {
                StringResources.StringLookup.GetMessage(25744),
                HuiChuan.ComponentShortChainEditor.Pause
            },
            {
                StringResources.StringLookup.GetMessage(126428),
                HuiChuan.ComponentShortChainEditor.ComponentID
            },
            {
                StringResources.StringLookup.GetMessage(26374),
                HuiChuan.ComponentShortChainEditor.ComponentLevel
            },
            {
                StringResources.StringLookup.GetMessage(126454),
                HuiChuan.ComponentShortChainEditor.ComponentBindings
            },
            {
                StringResources.StringLookup.GetMessage(26344),
                HuiChuan.ComponentShortChainEditor.Status
            },
            {
                StringResources.StringLookup.GetMessage(3028),
                HuiChuan.ComponentShortChainEditor.Text
            },
            {
                StringResources.StringLookup.GetMessage(3040),
                HuiChuan.ComponentShortChainEditor.Click_url
            },
            {
                StringResources.StringLookup.GetMessage(114314),
                HuiChuan.ComponentReportStatis.Display
            },
            {
                StringResources.StringLookup.GetMessage(114332),
                HuiChuan.ComponentReportStatis.Click
            },
            {
                StringResources.StringLookup.GetMessage(114346),
                HuiChuan.ComponentReportStatis.Cost
            },
            {
                StringResources.StringLookup.GetMessage(114358),
                HuiChuan.ComponentReportStatis.DeepBindingConversion
            },
            {
                StringResources.StringLookup.GetMessage(114404),
                HuiChuan.ComponentReportStatis.BindingConversion
            },
            {
                StringResources.StringLookup.GetMessage(114442),
                HuiChuan.ComponentReportStatis.DownloadCreate_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114496),
                HuiChuan.ComponentReportStatis.Downloaded_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114542),
                HuiChuan.ComponentReportStatis.Activate_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114584),
                HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114656),
                HuiChuan.ComponentReportStatis.AddToCartApi_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114706),
                HuiChuan.ComponentReportStatis.PurchaseApi_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114754),
                HuiChuan.ComponentReportStatis.Retained_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114796),
                HuiChuan.ComponentReportStatis.ViewContent_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114844),
                HuiChuan.ComponentReportStatis.Search_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114882),
                HuiChuan.ComponentReportStatis.FormSubmit_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114928),
                HuiChuan.ComponentReportStatis.Phone_conversion
            },
            {
                StringResources.StringLookup.GetMessage(114964),
                HuiChuan.ComponentReportStatis.Download_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115006),
                HuiChuan.ComponentReportStatis.AddToCart_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115050),
                HuiChuan.ComponentReportStatis.AddToWishlist_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115102),
                HuiChuan.ComponentReportStatis.InitiateCheckout_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115160),
                HuiChuan.ComponentReportStatis.Purchase_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115202),
                HuiChuan.ComponentReportStatis.CompleteRegistration_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115268),
                HuiChuan.ComponentReportStatis.Consult_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115308),
                HuiChuan.ComponentReportStatis.Other_conversion
            },
            {
                StringResources.StringLookup.GetMessage(115344),
                HuiChuan.ComponentReportStatis.Scheme_schemeNum
            },
            {
                StringResources.StringLookup.GetMessage(115380),
                HuiChuan.ComponentReportStatis.AttachCreative_phoneClick
            },
            {
                StringResources.StringLookup.GetMessage(115434),
                HuiChuan.ComponentReportStatis.AttachCreative_formSubmit
            },
            {
                StringResources.StringLookup.GetMessage(113846),
                HuiChuan.ComponentReportStatis.SevenDayConsume
            },
            {
                StringResources.StringLookup.GetMessage(113880),
                HuiChuan.ComponentReportStatis.SevenDayConversion
            },
            {
                StringResources.StringLookup.GetMessage(115488),
                HuiChuan.ComponentReportStatis.SevenDayCostState
            },
            {
                StringResources.StringLookup.GetMessage(115526),
                HuiChuan.ComponentReportStatis.SevenDayDeepConversion
            },
            {
                StringResources.StringLookup.GetMessage(115574),
                HuiChuan.ComponentReportStatis.DayCostState
            },
            {
                StringResources.StringLookup.GetMessage(113998),
                HuiChuan.ComponentReportStatis.AcceptAmount
            },
            {
                StringResources.StringLookup.GetMessage(114026),
                HuiChuan.ComponentReportStatis.PaidState
            },
            {
                StringResources.StringLookup.GetMessage(114048),
                HuiChuan.ComponentReportStatis.Amount
            },
            {
                StringResources.StringLookup.GetMessage(115602),
                HuiChuan.ComponentReportStatis.Video_playNum
            },
            {
                StringResources.StringLookup.GetMessage(115632),
                HuiChuan.ComponentReportStatis.Video_effectPlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115674),
                HuiChuan.ComponentReportStatis.Video_p25PlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115710),
                HuiChuan.ComponentReportStatis.Video_p50PlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115746),
                HuiChuan.ComponentReportStatis.Video_p75PlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115782),
                HuiChuan.ComponentReportStatis.Video_p90PlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115818),
                HuiChuan.ComponentReportStatis.Video_p100PlayNum
            },
            {
                StringResources.StringLookup.GetMessage(115856),
                HuiChuan.ComponentReportStatis.Video_viewTimeCvr
            },
            {
                StringResources.StringLookup.GetMessage(115894),
                HuiChuan.ComponentReportStatis.CTR
            },
            {
                StringResources.StringLookup.GetMessage(115904),
                HuiChuan.ComponentReportStatis.CPC
            },
            {
                StringResources.StringLookup.GetMessage(115914),
                HuiChuan.ComponentReportStatis.CPM
            },
            {
                StringResources.StringLookup.GetMessage(115924),
                HuiChuan.ComponentReportStatis.BindingCvr
            },
            {
                StringResources.StringLookup.GetMessage(115948),
                HuiChuan.ComponentReportStatis.BindingCpa
            },
            {
                StringResources.StringLookup.GetMessage(115972),
                HuiChuan.ComponentReportStatis.DeepBindingCvr
            },
            {
                StringResources.StringLookup.GetMessage(116004),
                HuiChuan.ComponentReportStatis.DeepBindingCpa
            },
            {
                StringResources.StringLookup.GetMessage(116036),
                HuiChuan.ComponentReportStatis.DownloadCreate_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116076),
                HuiChuan.ComponentReportStatis.DownloadCreate_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116116),
                HuiChuan.ComponentReportStatis.Downloaded_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116148),
                HuiChuan.ComponentReportStatis.Downloaded_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116180),
                HuiChuan.ComponentReportStatis.Activate_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116208),
                HuiChuan.ComponentReportStatis.Activate_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116236),
                HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116294),
                HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116352),
                HuiChuan.ComponentReportStatis.AddToCartApi_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116388),
                HuiChuan.ComponentReportStatis.AddToCartApi_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116424),
                HuiChuan.ComponentReportStatis.PurchaseApi_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116458),
                HuiChuan.ComponentReportStatis.PurchaseApi_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116492),
                HuiChuan.ComponentReportStatis.Retained_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116520),
                HuiChuan.ComponentReportStatis.Retained_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116548),
                HuiChuan.ComponentReportStatis.ViewContent_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116582),
                HuiChuan.ComponentReportStatis.ViewContent_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116616),
                HuiChuan.ComponentReportStatis.Search_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116640),
                HuiChuan.ComponentReportStatis.Search_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116664),
                HuiChuan.ComponentReportStatis.FormSubmit_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116696),
                HuiChuan.ComponentReportStatis.FormSubmit_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116728),
                HuiChuan.ComponentReportStatis.Phone_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116750),
                HuiChuan.ComponentReportStatis.Phone_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116772),
                HuiChuan.ComponentReportStatis.Download_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116800),
                HuiChuan.ComponentReportStatis.Download_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116828),
                HuiChuan.ComponentReportStatis.AddToCart_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116858),
                HuiChuan.ComponentReportStatis.AddToCart_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116888),
                HuiChuan.ComponentReportStatis.AddToWishlist_cvr
            },
            {
                StringResources.StringLookup.GetMessage(116926),
                HuiChuan.ComponentReportStatis.AddToWishlist_cpa
            },
            {
                StringResources.StringLookup.GetMessage(116964),
                HuiChuan.ComponentReportStatis.InitiateCheckout_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117008),
                HuiChuan.ComponentReportStatis.InitiateCheckout_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117052),
                HuiChuan.ComponentReportStatis.Purchase_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117080),
                HuiChuan.ComponentReportStatis.Purchase_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117108),
                HuiChuan.ComponentReportStatis.CompleteRegistration_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117160),
                HuiChuan.ComponentReportStatis.CompleteRegistration_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117212),
                HuiChuan.ComponentReportStatis.Consult_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117238),
                HuiChuan.ComponentReportStatis.Consult_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117264),
                HuiChuan.ComponentReportStatis.Other_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117286),
                HuiChuan.ComponentReportStatis.Other_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117308),
                HuiChuan.ComponentReportStatis.Scheme_cvr
            },
            {
                StringResources.StringLookup.GetMessage(117332),
                HuiChuan.ComponentReportStatis.Scheme_cpa
            },
            {
                StringResources.StringLookup.GetMessage(117356),
                HuiChuan.ComponentReportStatis.SevenDayCvr
            },
            {
                StringResources.StringLookup.GetMessage(117382),
                HuiChuan.ComponentReportStatis.SevenDayCpa
            },
            {
                StringResources.StringLookup.GetMessage(117408),
                HuiChuan.ComponentReportStatis.SevenDayDeepCvr
            },
            {
                StringResources.StringLookup.GetMessage(117442),
                HuiChuan.ComponentReportStatis.SevenDayDeepCpa
            },
            {
                StringResources.StringLookup.GetMessage(117476),
                HuiChuan.ComponentReportStatis.Video_effectPlayCvr
            },
            {
                StringResources.StringLookup.GetMessage(117518),
                HuiChuan.ComponentReportStatis.Video_effectPlayCpa
            },
            {
                StringResources.StringLookup.GetMessage(117560),
                HuiChuan.ComponentReportStatis.Video_finishPlayCvr
            },
            {
                StringResources.StringLookup.GetMessage(117602),
                HuiChuan.ComponentReportStatis.Video_finishPlayCpa
            },
            {
                StringResources.StringLookup.GetMessage(117644),
                HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr
            },
            {
                StringResources.StringLookup.GetMessage(117694),
                HuiChuan.ComponentReportStatis.AttachCreative_formCtr
            }
        };

        /// <summary>
        /// An ordered list rather than a label map. It starts with the day, the account id and
        /// name, and the ComponentList id, followed by the metric columns that DisplayColumn names,
        /// taken here from ComponentReport instead of ComponentReportStatis. It also carries
        /// PaidRate and PaidReason, which have no label in DisplayColumn, and it puts
        /// BindingConversion before DeepBindingConversion, the reverse of DisplayColumn. As a List
        /// it keeps this order on every enumeration, which Dictionary does not promise for
        /// DisplayColumn.
        /// </summary>
        public static readonly IList<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            HuiChuan.ComponentReport.Day,
            HuiChuan.Account.AccountId,
            HuiChuan.Account.AccountName,
            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentReport.Display,
            HuiChuan.ComponentReport.Click,
            HuiChuan.ComponentReport.Cost,
            HuiChuan.ComponentReport.BindingConversion,
            HuiChuan.ComponentReport.DeepBindingConversion,
            HuiChuan.ComponentReport.DownloadCreate_conversion,
            HuiChuan.ComponentReport.Downloaded_conversion,
            HuiChuan.ComponentReport.Activate_conversion,
            HuiChuan.ComponentReport.CompleteRegistrationApi_conversion,
            HuiChuan.ComponentReport.AddToCartApi_conversion,
            HuiChuan.ComponentReport.PurchaseApi_conversion,
            HuiChuan.ComponentReport.Retained_conversion,
            HuiChuan.ComponentReport.ViewContent_conversion,
            HuiChuan.ComponentReport.Search_conversion,
            HuiChuan.ComponentReport.FormSubmit_conversion,
            HuiChuan.ComponentReport.Phone_conversion,
            HuiChuan.ComponentReport.Download_conversion,
            HuiChuan.ComponentReport.AddToCart_conversion,
            HuiChuan.ComponentReport.AddToWishlist_conversion,
            HuiChuan.ComponentReport.InitiateCheckout_conversion,
            HuiChuan.ComponentReport.Purchase_conversion,
            HuiChuan.ComponentReport.CompleteRegistration_conversion,
            HuiChuan.ComponentReport.Consult_conversion,
            HuiChuan.ComponentReport.Other_conversion,
            HuiChuan.ComponentReport.Scheme_schemeNum,
            HuiChuan.ComponentReport.AttachCreative_phoneClick,
            HuiChuan.ComponentReport.AttachCreative_formSubmit,
            HuiChuan.ComponentReport.SevenDayConsume,
            HuiChuan.ComponentReport.SevenDayConversion,
            HuiChuan.ComponentReport.SevenDayCostState,
            HuiChuan.ComponentReport.SevenDayDeepConversion,
            HuiChuan.ComponentReport.DayCostState,
            HuiChuan.ComponentReport.AcceptAmount,
            HuiChuan.ComponentReport.PaidState,
            HuiChuan.ComponentReport.Amount,
            HuiChuan.ComponentReport.PaidRate,
            HuiChuan.ComponentReport.PaidReason,
            HuiChuan.ComponentReport.Video_playNum,
            HuiChuan.ComponentReport.Video_effectPlayNum,
            HuiChuan.ComponentReport.Video_p25PlayNum,
            HuiChuan.ComponentReport.Video_p50PlayNum,
            HuiChuan.ComponentReport.Video_p75PlayNum,
            HuiChuan.ComponentReport.Video_p90PlayNum,
            HuiChuan.ComponentReport.Video_p100PlayNum,
            HuiChuan.ComponentReport.Video_viewTimeCvr,
            HuiChuan.ComponentReport.CTR,
            HuiChuan.ComponentReport.CPC,
            HuiChuan.ComponentReport.CPM,
            HuiChuan.ComponentReport.BindingCvr,
            HuiChuan.ComponentReport.BindingCpa,
            HuiChuan.ComponentReport.DeepBindingCvr,
            HuiChuan.ComponentReport.DeepBindingCpa,
            HuiChuan.ComponentReport.DownloadCreate_cvr,
            HuiChuan.ComponentReport.DownloadCreate_cpa,
            HuiChuan.ComponentReport.Downloaded_cvr,
            HuiChuan.ComponentReport.Downloaded_cpa,
            HuiChuan.ComponentReport.Activate_cvr,
            HuiChuan.ComponentReport.Activate_cpa,
            HuiChuan.ComponentReport.CompleteRegistrationApi_cvr,
            HuiChuan.ComponentReport.CompleteRegistrationApi_cpa,
            HuiChuan.ComponentReport.AddToCartApi_cvr,
            HuiChuan.ComponentReport.AddToCartApi_cpa,
            HuiChuan.ComponentReport.PurchaseApi_cvr,
            HuiChuan.ComponentReport.PurchaseApi_cpa,
            HuiChuan.ComponentReport.Retained_cvr,
            HuiChuan.ComponentReport.Retained_cpa,
            HuiChuan.ComponentReport.ViewContent_cvr,
            HuiChuan.ComponentReport.ViewContent_cpa,
            HuiChuan.ComponentReport.Search_cvr,
            HuiChuan.ComponentReport.Search_cpa,
            HuiChuan.ComponentReport.FormSubmit_cvr,
            HuiChuan.ComponentReport.FormSubmit_cpa,
            HuiChuan.ComponentReport.Phone_cvr,
            HuiChuan.ComponentReport.Phone_cpa,
            HuiChuan.ComponentReport.Download_cvr,
            HuiChuan.ComponentReport.Download_cpa,
            HuiChuan.ComponentReport.AddToCart_cvr,
            HuiChuan.ComponentReport.AddToCart_cpa,
            HuiChuan.ComponentReport.AddToWishlist_cvr,
            HuiChuan.ComponentReport.AddToWishlist_cpa,
            HuiChuan.ComponentReport.InitiateCheckout_cvr,
            HuiChuan.ComponentReport.InitiateCheckout_cpa,
            HuiChuan.ComponentReport.Purchase_cvr,
            HuiChuan.ComponentReport.Purchase_cpa,
            HuiChuan.ComponentReport.CompleteRegistration_cvr,
            HuiChuan.ComponentReport.CompleteRegistration_cpa,
            HuiChuan.ComponentReport.Consult_cvr,
            HuiChuan.ComponentReport.Consult_cpa,
            HuiChuan.ComponentReport.Other_cvr,
            HuiChuan.ComponentReport.Other_cpa,
            HuiChuan.ComponentReport.Scheme_cvr,
            HuiChuan.ComponentReport.Scheme_cpa,
            HuiChuan.ComponentReport.SevenDayCvr,
            HuiChuan.ComponentReport.SevenDayCpa,
            HuiChuan.ComponentReport.SevenDayDeepCvr,
            HuiChuan.ComponentReport.SevenDayDeepCpa,
            HuiChuan.ComponentReport.Video_effectPlayCvr,
            HuiChuan.ComponentReport.Video_effectPlayCpa,
            HuiChuan.ComponentReport.Video_finishPlayCvr,
            HuiChuan.ComponentReport.Video_finishPlayCpa,
            HuiChuan.ComponentReport.AttachCreative_phoneCtr,
            HuiChuan.ComponentReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Six label-to-column pairs, each built from the same message id and column as an entry in
        /// DisplayColumn. Every key here is therefore also a DisplayColumn key mapped to the same
        /// column, provided GetMessage returns the same text for an id on both calls. It covers the
        /// account id and name, Pause, ComponentID, Text and Click_url, with no report metrics and
        /// no level, bindings or editor status columns. As with DisplayColumn, a duplicate label
        /// would make the Add calls throw during type initialization.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {
                StringResources.StringLookup.GetMessage(113752),
                HuiChuan.Account.AccountId
            },
            {
                StringResources.StringLookup.GetMessage(113774),
                HuiChuan.Account.AccountName
            },
            {
                StringResources.StringLookup.GetMessage(25744),
                HuiChuan.ComponentShortChainEditor.Pause
            },
            {
                StringResources.StringLookup.GetMessage(126428),
                HuiChuan.ComponentShortChainEditor.ComponentID
            },
            {
                StringResources.StringLookup.GetMessage(3028),
                HuiChuan.ComponentShortChainEditor.Text
            },
            {
                StringResources.StringLookup.GetMessage(3040),
                HuiChuan.ComponentShortChainEditor.Click_url
            }
        };
    }
}
