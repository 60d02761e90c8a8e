#pragma warning disable 0105
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BComponentPhone
    {
        /// <summary>
        /// Fourteen columns: the ComponentList id and style, then twelve ComponentPhoneEditor
        /// columns, so a select built from it spans both tables and needs ComponentList in the
        /// query. Compared with baseColumns it adds ComponentList.ComponentId, Pause,
        /// NegativeReason and Repeat, and it puts ComponentStyle first rather than last. The field
        /// is static but not readonly and List is mutable, so an Add or Remove anywhere in the
        /// class changes it for every later caller.
        /// </summary>
        private static List<SqlColumn> baseColumns2 = new List<SqlColumn>
        {
            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentPhoneEditor.ComponentID,
            HuiChuan.ComponentPhoneEditor.ComponentLevel,
            HuiChuan.ComponentPhoneEditor.ComponentBindings,
            HuiChuan.ComponentPhoneEditor.ButtonText,
            HuiChuan.ComponentPhoneEditor.Telphone,
            HuiChuan.ComponentPhoneEditor.PhoneLibRelations,
            HuiChuan.ComponentPhoneEditor.Status,
            HuiChuan.ComponentPhoneEditor.Pause,
            HuiChuan.ComponentPhoneEditor.LocalStatus,
            HuiChuan.ComponentPhoneEditor.EditorTag,
            HuiChuan.ComponentPhoneEditor.NegativeReason,
            HuiChuan.ComponentPhoneEditor.Repeat
        };

        /// <summary>
        /// Reads the same kinds of fields from ComponentPhone rather than ComponentPhoneEditor,
        /// eleven columns in all. Unlike the editor lists it carries ComponentTemplateId and has no
        /// LocalStatus, EditorTag or Repeat, and its only ComponentList column is ComponentStyle,
        /// placed last. Pause comes before Status here, while baseColumns2 has Status before Pause,
        /// so rows fetched with the two lists do not line up by column position.
        /// </summary>
        private static List<SqlColumn> extraColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentPhone.ComponentID,
            HuiChuan.ComponentPhone.ComponentTemplateId,
            HuiChuan.ComponentPhone.ComponentLevel,
            HuiChuan.ComponentPhone.ComponentBindings,
            HuiChuan.ComponentPhone.ButtonText,
            HuiChuan.ComponentPhone.Telphone,
            HuiChuan.ComponentPhone.PhoneLibRelations,
            HuiChuan.ComponentPhone.Pause,
            HuiChuan.ComponentPhone.Status,
            HuiChuan.ComponentPhone.NegativeReason,
            HuiChuan.ComponentList.ComponentStyle
        };

        /// <summary>
        /// Holds only ComponentList.AccountId, so a select over this list fetches no component or
        /// editor fields at all.
        /// </summary>
        private static List<SqlColumn> summaryColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentList.AccountId
        };

        /// <summary>
        /// Public, so code outside the class can read and also change this shared list. It is
        /// baseColumns2 with EditorTag dropped and ComponentPhoneEditor.ComponentTemplateId
        /// appended, and with Pause moved ahead of Status and NegativeReason ahead of LocalStatus.
        /// Both lists hold fourteen columns, but they differ at several positions, so one cannot
        /// stand in for the other where order matters.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentPhoneEditor.ComponentID,
            HuiChuan.ComponentPhoneEditor.ComponentLevel,
            HuiChuan.ComponentPhoneEditor.ComponentBindings,
            HuiChuan.ComponentPhoneEditor.ButtonText,
            HuiChuan.ComponentPhoneEditor.Telphone,
            HuiChuan.ComponentPhoneEditor.PhoneLibRelations,
            HuiChuan.ComponentPhoneEditor.Pause,
            HuiChuan.ComponentPhoneEditor.Status,
            HuiChuan.ComponentPhoneEditor.NegativeReason,
            HuiChuan.ComponentPhoneEditor.LocalStatus,
            HuiChuan.ComponentPhoneEditor.Repeat,
            HuiChuan.ComponentPhoneEditor.ComponentTemplateId
        };

        /// <summary>
        /// The narrowest editor list, ten columns: nine ComponentPhoneEditor columns with
        /// ComponentList.ComponentStyle last. It omits Pause, NegativeReason, Repeat and the
        /// ComponentList id, so rows fetched with it carry none of those values.
        /// </summary>
        private static List<SqlColumn> baseColumns = new List<SqlColumn>
        {
            HuiChuan.ComponentPhoneEditor.ComponentID,
            HuiChuan.ComponentPhoneEditor.ComponentLevel,
            HuiChuan.ComponentPhoneEditor.ComponentBindings,
            HuiChuan.ComponentPhoneEditor.ButtonText,
            HuiChuan.ComponentPhoneEditor.Telphone,
            HuiChuan.ComponentPhoneEditor.PhoneLibRelations,
            HuiChuan.ComponentPhoneEditor.Status,
            HuiChuan.ComponentPhoneEditor.EditorTag,
            HuiChuan.ComponentPhoneEditor.LocalStatus,
            HuiChuan.ComponentList.ComponentStyle
        };

        /// <summary>
        /// Resolved once during type initialization by asking StringResources.StringLookup for
        /// message id 133634, and the returned string is kept from then on unless the class
        /// reassigns it. If GetMessage throws here, the type initializer fails, and every later use
        /// of BComponentPhone raises TypeInitializationException.
        /// </summary>
        private static string saveKeyName = StringResources.StringLookup.GetMessage(133634);

        /// <summary>
        /// Despite its name, this field is a string fetched by message id like the other keys. It
        /// is not readonly, so an assignment anywhere in the class replaces it for all callers and
        /// threads.
        /// </summary>
        private static string progressLock = StringResources.StringLookup.GetMessage(113490);

        /// <summary>
        /// Each of the seven key fields uses its own message id; they hold different text only if
        /// the lookup returns different text for those ids.
        /// </summary>
        private static string lockKeyName = StringResources.StringLookup.GetMessage(126206);

        /// <summary>
        /// As with the other keys, nothing here checks the result of GetMessage for null or empty
        /// before storing it.
        /// </summary>
        private static string statusKeyName = StringResources.StringLookup.GetMessage(126248);

        private static string localStatusKeyName = StringResources.StringLookup.GetMessage(133680);

        private static string tagKeyName = StringResources.StringLookup.GetMessage(126342);

        /// <summary>
        /// No initializer in this file reads another static field. This matters because C# runs
        /// field initializers in textual order within one part but leaves the order across the
        /// parts of a partial class unspecified, so an initializer here that used a field from
        /// another part could see null.
        /// </summary>
        private static string editKeyName = StringResources.StringLookup.GetMessage(133724);

        /// <summary>
        /// Maps a display key, taken from ComponentNameV3Converter or HuiChuanPCAdCampTeamItem
        /// constants, to its column: first the editor and account fields, then
        /// ComponentReportStatis columns, with the count-named ones ahead of CTR, CPC, CPM and the
        /// _cvr and _cpa columns. The collection initializer calls Add for each pair, so two
        /// constants with equal strings, or a null key, make the type initializer throw. Keys use
        /// the default case-sensitive ordinal comparer, and Dictionary promises no enumeration
        /// order, so the order written here is not the order callers will see.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { ComponentNameV3Converter.LocalStatus,       HuiChuan.ComponentPhoneEditor.LocalStatus },
            { ComponentNameV3Converter.EditorTag,         HuiChuan.ComponentPhoneEditor.EditorTag },
            { HuiChuanPCAdCampTeamItem.AccountId,         HuiChuan.Account.AccountId},
            { HuiChuanPCAdCampTeamItem.AccountName ,      HuiChuan.Account.AccountName},
            { ComponentNameV3Converter.Pause,             HuiChuan.ComponentPhoneEditor.Pause },
            { ComponentNameV3Converter.ComponentID,       HuiChuan.ComponentPhoneEditor.ComponentID},
            { ComponentNameV3Converter.ComponentLevel,    HuiChuan.ComponentPhoneEditor.ComponentLevel },
            { ComponentNameV3Converter.ComponentBindings,    HuiChuan.ComponentPhoneEditor.ComponentBindings },
            { ComponentNameV3Converter.Status,     HuiChuan.ComponentPhoneEditor.Status },
            { ComponentNameV3Converter.ButtonText,    HuiChuan.ComponentPhoneEditor.ButtonText },
            { ComponentNameV3Converter.Telphone,    HuiChuan.ComponentPhoneEditor.Telphone },

            { ComponentNameV3Converter.Display, HuiChuan.ComponentReportStatis.Display },
            { ComponentNameV3Converter.Click, HuiChuan.ComponentReportStatis.Click },
            { ComponentNameV3Converter.Cost, HuiChuan.ComponentReportStatis.Cost },
            { ComponentNameV3Converter.DeepBindingConversion, HuiChuan.ComponentReportStatis.DeepBindingConversion},
            { ComponentNameV3Converter.BindingConversion, HuiChuan.ComponentReportStatis.BindingConversion},
            { ComponentNameV3Converter.DownloadCreate_conversion, HuiChuan.ComponentReportStatis.DownloadCreate_conversion},
            { ComponentNameV3Converter.Downloaded_conversion, HuiChuan.ComponentReportStatis.Downloaded_conversion},
            { ComponentNameV3Converter.Activate_conversion, HuiChuan.ComponentReportStatis.Activate_conversion},
            { ComponentNameV3Converter.CompleteRegistrationApi_conversion, HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion},
            { ComponentNameV3Converter.AddToCartApi_conversion, HuiChuan.ComponentReportStatis.AddToCartApi_conversion},
            { ComponentNameV3Converter.PurchaseApi_conversion, HuiChuan.ComponentReportStatis.PurchaseApi_conversion},
            { ComponentNameV3Converter.Retained_conversion, HuiChuan.ComponentReportStatis.Retained_conversion},
            { ComponentNameV3Converter.ViewContent_conversion, HuiChuan.ComponentReportStatis.ViewContent_conversion},
            { ComponentNameV3Converter.Search_conversion, HuiChuan.ComponentReportStatis.Search_conversion},
            { ComponentNameV3Converter.FormSubmit_conversion, HuiChuan.ComponentReportStatis.FormSubmit_conversion},
            { ComponentNameV3Converter.Phone_conversion, HuiChuan.ComponentReportStatis.Phone_conversion},
            { ComponentNameV3Converter.Download_conversion, HuiChuan.ComponentReportStatis.Download_conversion},
            { ComponentNameV3Converter.AddToCart_conversion, HuiChuan.ComponentReportStatis.AddToCart_conversion },
            { ComponentNameV3Converter.AddToWishlist_conversion, HuiChuan.ComponentReportStatis.AddToWishlist_conversion},
            { ComponentNameV3Converter.InitiateCheckout_conversion, HuiChuan.ComponentReportStatis.InitiateCheckout_conversion},
            { ComponentNameV3Converter.Purchase_conversion, HuiChuan.ComponentReportStatis.Purchase_conversion},
            { ComponentNameV3Converter.CompleteRegistration_conversion, HuiChuan.ComponentReportStatis.CompleteRegistration_conversion},
            { ComponentNameV3Converter.Consult_conversion, HuiChuan.ComponentReportStatis.Consult_conversion},
            { ComponentNameV3Converter.Other_conversion, HuiChuan.ComponentReportStatis.Other_conversion},
            { ComponentNameV3Converter.Scheme_schemeNum, HuiChuan.ComponentReportStatis.Scheme_schemeNum},
            { ComponentNameV3Converter.AttachCreative_phoneClick, HuiChuan.ComponentReportStatis.AttachCreative_phoneClick},
            { ComponentNameV3Converter.AttachCreative_formSubmit, HuiChuan.ComponentReportStatis.AttachCreative_formSubmit},
            { ComponentNameV3Converter.SevenDayConsume, HuiChuan.ComponentReportStatis.SevenDayConsume},
            { ComponentNameV3Converter.SevenDayConversion, HuiChuan.ComponentReportStatis.SevenDayConversion},

            { ComponentNameV3Converter.SevenDayCostState, HuiChuan.ComponentReportStatis.SevenDayCostState},
            { ComponentNameV3Converter.SevenDayDeepConversion, HuiChuan.ComponentReportStatis.SevenDayDeepConversion},
            { ComponentNameV3Converter.DayCostState, HuiChuan.ComponentReportStatis.DayCostState},
            { ComponentNameV3Converter.AcceptAmount, HuiChuan.ComponentReportStatis.AcceptAmount},
            { ComponentNameV3Converter.PaidState, HuiChuan.ComponentReportStatis.PaidState},
            { ComponentNameV3Converter.Amount, HuiChuan.ComponentReportStatis.Amount},

            { ComponentNameV3Converter.Video_playNum,  HuiChuan.ComponentReportStatis.Video_playNum},
            { ComponentNameV3Converter.Video_effectPlayNum,  HuiChuan.ComponentReportStatis.Video_effectPlayNum},
            { ComponentNameV3Converter.Video_p25PlayNum,  HuiChuan.ComponentReportStatis.Video_p25PlayNum},
            { ComponentNameV3Converter.Video_p50PlayNum,  HuiChuan.ComponentReportStatis.Video_p50PlayNum},
            { ComponentNameV3Converter.Video_p75PlayNum,  HuiChuan.ComponentReportStatis.Video_p75PlayNum},
            { ComponentNameV3Converter.Video_p90PlayNum,  HuiChuan.ComponentReportStatis.Video_p90PlayNum},
            { ComponentNameV3Converter.Video_p100PlayNum,  HuiChuan.ComponentReportStatis.Video_p100PlayNum},
            { ComponentNameV3Converter.Video_viewTimeCvr,  HuiChuan.ComponentReportStatis.Video_viewTimeCvr},

            { ComponentNameV3Converter.CTR, HuiChuan.ComponentReportStatis.CTR},
            { ComponentNameV3Converter.CPC, HuiChuan.ComponentReportStatis.CPC},
            { ComponentNameV3Converter.CPM, HuiChuan.ComponentReportStatis.CPM},
            { ComponentNameV3Converter.BindingCvr, HuiChuan.ComponentReportStatis.BindingCvr},
            { ComponentNameV3Converter.BindingCpa, HuiChuan.ComponentReportStatis.BindingCpa},
            { ComponentNameV3Converter.DeepBindingCvr, HuiChuan.ComponentReportStatis.DeepBindingCvr},
            { ComponentNameV3Converter.DeepBindingCpa, HuiChuan.ComponentReportStatis.DeepBindingCpa},
            { ComponentNameV3Converter.DownloadCreate_cvr, HuiChuan.ComponentReportStatis.DownloadCreate_cvr},
            { ComponentNameV3Converter.DownloadCreate_cpa, HuiChuan.ComponentReportStatis.DownloadCreate_cpa},
            { ComponentNameV3Converter.Downloaded_cvr, HuiChuan.ComponentReportStatis.Downloaded_cvr},
            { ComponentNameV3Converter.Downloaded_cpa, HuiChuan.ComponentReportStatis.Downloaded_cpa},
            { ComponentNameV3Converter.Activate_cvr, HuiChuan.ComponentReportStatis.Activate_cvr},
            { ComponentNameV3Converter.Activate_cpa, HuiChuan.ComponentReportStatis.Activate_cpa},
            { ComponentNameV3Converter.CompleteRegistrationApi_cvr, HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr},
            { ComponentNameV3Converter.CompleteRegistrationApi_cpa, HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa},
            { ComponentNameV3Converter.AddToCartApi_cvr, HuiChuan.ComponentReportStatis.AddToCartApi_cvr},
            { ComponentNameV3Converter.AddToCartApi_cpa, HuiChuan.ComponentReportStatis.AddToCartApi_cpa},
            { ComponentNameV3Converter.PurchaseApi_cvr, HuiChuan.ComponentReportStatis.PurchaseApi_cvr},
            { ComponentNameV3Converter.PurchaseApi_cpa, HuiChuan.ComponentReportStatis.PurchaseApi_cpa},
            { ComponentNameV3Converter.Retained_cvr, HuiChuan.ComponentReportStatis.Retained_cvr},
            { ComponentNameV3Converter.Retained_cpa, HuiChuan.ComponentReportStatis.Retained_cpa},
            { ComponentNameV3Converter.ViewContent_cvr, HuiChuan.ComponentReportStatis.ViewContent_cvr},
            { ComponentNameV3Converter.ViewContent_cpa, HuiChuan.ComponentReportStatis.ViewContent_cpa},
            { ComponentNameV3Converter.Search_cvr, HuiChuan.ComponentReportStatis.Search_cvr},
            { ComponentNameV3Converter.Search_cpa, HuiChuan.ComponentReportStatis.Search_cpa},
            { ComponentNameV3Converter.FormSubmit_cvr, HuiChuan.ComponentReportStatis.FormSubmit_cvr},
            { ComponentNameV3Converter.FormSubmit_cpa, HuiChuan.ComponentReportStatis.FormSubmit_cpa},
            { ComponentNameV3Converter.Phone_cvr, HuiChuan.ComponentReportStatis.Phone_cvr},
            { ComponentNameV3Converter.Phone_cpa, HuiChuan.ComponentReportStatis.Phone_cpa},
            { ComponentNameV3Converter.Download_cvr, HuiChuan.ComponentReportStatis.Download_cvr},
            { ComponentNameV3Converter.Download_cpa, HuiChuan.ComponentReportStatis.Download_cpa},
            { ComponentNameV3Converter.AddToCart_cvr, HuiChuan.ComponentReportStatis.AddToCart_cvr},
            { ComponentNameV3Converter.AddToCart_cpa, HuiChuan.ComponentReportStatis.AddToCart_cpa},
            { ComponentNameV3Converter.AddToWishlist_cvr, HuiChuan.ComponentReportStatis.AddToWishlist_cvr},
            { ComponentNameV3Converter.AddToWishlist_cpa, HuiChuan.ComponentReportStatis.AddToWishlist_cpa},
            { ComponentNameV3Converter.InitiateCheckout_cvr, HuiChuan.ComponentReportStatis.InitiateCheckout_cvr},
            { ComponentNameV3Converter.InitiateCheckout_cpa, HuiChuan.ComponentReportStatis.InitiateCheckout_cpa},
            { ComponentNameV3Converter.Purchase_cvr, HuiChuan.ComponentReportStatis.Purchase_cvr},
            { ComponentNameV3Converter.Purchase_cpa, HuiChuan.ComponentReportStatis.Purchase_cpa},
            { ComponentNameV3Converter.CompleteRegistration_cvr, HuiChuan.ComponentReportStatis.CompleteRegistration_cvr},
            { ComponentNameV3Converter.CompleteRegistration_cpa, HuiChuan.ComponentReportStatis.CompleteRegistration_cpa},
            { ComponentNameV3Converter.Consult_cvr, HuiChuan.ComponentReportStatis.Consult_cvr},
            { ComponentNameV3Converter.Consult_cpa, HuiChuan.ComponentReportStatis.Consult_cpa},
            { ComponentNameV3Converter.Other_cvr, HuiChuan.ComponentReportStatis.Other_cvr},
            { ComponentNameV3Converter.Other_cpa, HuiChuan.ComponentReportStatis.Other_cpa},
            { ComponentNameV3Converter.Scheme_cvr, HuiChuan.ComponentReportStatis.Scheme_cvr},
            { ComponentNameV3Converter.Scheme_cpa, HuiChuan.ComponentReportStatis.Scheme_cpa},
            { ComponentNameV3Converter.SevenDayCvr, HuiChuan.ComponentReportStatis.SevenDayCvr},
            { ComponentNameV3Converter.SevenDayCpa, HuiChuan.ComponentReportStatis.SevenDayCpa},
            { ComponentNameV3Converter.SevenDayDeepCvr, HuiChuan.ComponentReportStatis.SevenDayDeepCvr},
            { ComponentNameV3Converter.SevenDayDeepCpa, HuiChuan.ComponentReportStatis.SevenDayDeepCpa},
            { ComponentNameV3Converter.Video_effectPlayCvr, HuiChuan.ComponentReportStatis.Video_effectPlayCvr},
            { ComponentNameV3Converter.Video_effectPlayCpa, HuiChuan.ComponentReportStatis.Video_effectPlayCpa},
            { ComponentNameV3Converter.Video_finishPlayCvr, HuiChuan.ComponentReportStatis.Video_finishPlayCvr},
            { ComponentNameV3Converter.Video_finishPlayCpa, HuiChuan.ComponentReportStatis.Video_finishPlayCpa},
            { ComponentNameV3Converter.AttachCreative_phoneCtr, HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr},
            { ComponentNameV3Converter.AttachCreative_formCtr, HuiChuan.ComponentReportStatis.AttachCreative_formCtr}
        };

        /// <summary>
        /// Report detail columns: ComponentReport.Day, the account id and name, and
        /// ComponentList.ComponentId, followed by every ComponentReport metric, so a select built
        /// from it draws on ComponentReport, Account and ComponentList together. It points at
        /// ComponentReport while DisplayColumn points at ComponentReportStatis. It also carries
        /// Day, PaidRate and PaidReason, which have no key in DisplayColumn. A metric added to one
        /// of the two must be added to the other by hand if both are to carry it, and in the same
        /// group, because entries are grouped the same way in both.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            HuiChuan.ComponentReport.Day,
            HuiChuan.Account.AccountId,
            HuiChuan.Account.AccountName,

            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentReport.Display ,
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



            //计算字段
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
        /// Six entries: account id and name plus the editor's Pause, ComponentID, ButtonText and
        /// Telphone, each with the same key and column it has in DisplayColumn. It maps no report
        /// metric columns, and the same rules on duplicate or null keys apply when the type
        /// initializes.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuanPCAdCampTeamItem.AccountId,         HuiChuan.Account.AccountId},
            {HuiChuanPCAdCampTeamItem.AccountName ,      HuiChuan.Account.AccountName},
            {ComponentNameV3Converter.Pause,             HuiChuan.ComponentPhoneEditor.Pause},
            {ComponentNameV3Converter.ComponentID,       HuiChuan.ComponentPhoneEditor.ComponentID},
            {ComponentNameV3Converter.ButtonText,        HuiChuan.ComponentPhoneEditor.ButtonText},
            {ComponentNameV3Converter.Telphone,          HuiChuan.ComponentPhoneEditor.Telphone},
        };
    }
}
