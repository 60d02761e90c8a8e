/*
 * Builds the class's static column sets and label maps once, in a static constructor that the
 * runtime runs before the class is first used. Each list holds SqlColumn values taken from the
 * HuiChuan table classes. Component list and editor-side shortlabelchain columns make up the
 * selection, copy and fixed sets, base shortlabelchain columns make up the edit set, one account
 * column makes up the delete set, and report columns make up the detail set. Two dictionaries key
 * columns by text from StringResources.StringLookup.GetMessage, so their keys are whatever that
 * lookup returns at initialization time. Nothing here runs a query; other members of the partial
 * class read these fields.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BComponentShortlabelchain
    {
        /// <summary>
        /// The runtime runs this body exactly once, before the first static member access or
        /// instance creation, and it blocks other threads until it finishes. Any static field
        /// initializers run before it, so the values assigned here overwrite them. If any
        /// GetMessage call or dictionary assignment throws, the exception comes out as a
        /// TypeInitializationException. Every later use of the class then throws again, so one bad
        /// resource id disables the whole class, not just one label.
        /// </summary>
        static BComponentShortlabelchain()
        {
            // Mixes two tables. ComponentList supplies only ComponentId and ComponentStyle, and
            // every other column comes from the editor-side shortlabelchain table. That puts two
            // component id columns in the set, one per table. It is the only list here that
            // carries NegativeReason, EditorTag, LocalStatus and Repeat together. A List keeps
            // insertion order, so any consumer that reads results by position depends on this
            // exact sequence.
            SelectColumns = new List<SqlColumn>() {

            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentShortlabelchainEditor.ComponentID,
            HuiChuan.ComponentShortlabelchainEditor.ComponentLevel,
            HuiChuan.ComponentShortlabelchainEditor.ComponentBindings,
            HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Status,
            HuiChuan.ComponentShortlabelchainEditor.Pause,
            HuiChuan.ComponentShortlabelchainEditor.LocalStatus,
            HuiChuan.ComponentShortlabelchainEditor.EditorTag,
            HuiChuan.ComponentShortlabelchainEditor.NegativeReason,
            HuiChuan.ComponentShortlabelchainEditor.Repeat
        };
            // Unlike the selection set, these columns come from the base ComponentShortlabelchain
            // table, not the editor table, with ComponentList.ComponentStyle appended last.
            // ComponentTemplateId is added, and LocalStatus, EditorTag and Repeat are left out.
            // Pause comes before Status here, the reverse of the selection set. A new editable
            // field must therefore be added from the base table here, even when the other lists
            // take the same field from the editor table.
            EditColumns = new List<SqlColumn>() {

            HuiChuan.ComponentShortlabelchain.ComponentID,
            HuiChuan.ComponentShortlabelchain.ComponentTemplateId,
            HuiChuan.ComponentShortlabelchain.ComponentLevel,
            HuiChuan.ComponentShortlabelchain.ComponentBindings,
            HuiChuan.ComponentShortlabelchain.Text_text_1,
            HuiChuan.ComponentShortlabelchain.Text_link_1,
            HuiChuan.ComponentShortlabelchain.Url_link_1,
            HuiChuan.ComponentShortlabelchain.Text_link_2,
            HuiChuan.ComponentShortlabelchain.Url_link_2,
            HuiChuan.ComponentShortlabelchain.Text_link_3,
            HuiChuan.ComponentShortlabelchain.Url_link_3,
            HuiChuan.ComponentShortlabelchain.Pause,
            HuiChuan.ComponentShortlabelchain.Status,
            HuiChuan.ComponentShortlabelchain.NegativeReason,
            HuiChuan.ComponentList.ComponentStyle
        };
            // Holds a single column, ComponentList.AccountId. It is the only set here with no
            // component id column, so whatever uses it can only narrow by account through this
            // list.
            DeleteColumns = new List<SqlColumn>() {

            HuiChuan.ComponentList.AccountId
        };
            // Close to the selection set but not identical. EditorTag is dropped, and
            // ComponentTemplateId is appended, taken from the editor table; the edit set takes
            // that column from the base table instead. The tail is reordered to Pause, Status,
            // NegativeReason, LocalStatus, Repeat. Keep this list and the selection set in step by
            // hand when adding a field, because neither is built from the other.
            mCopyColumn = new List<SqlColumn>() {

            HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentList.ComponentStyle,
            HuiChuan.ComponentShortlabelchainEditor.ComponentID,
            HuiChuan.ComponentShortlabelchainEditor.ComponentLevel,
            HuiChuan.ComponentShortlabelchainEditor.ComponentBindings,
            HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Pause,
            HuiChuan.ComponentShortlabelchainEditor.Status,
            HuiChuan.ComponentShortlabelchainEditor.NegativeReason,
            HuiChuan.ComponentShortlabelchainEditor.LocalStatus,
            HuiChuan.ComponentShortlabelchainEditor.Repeat,
            HuiChuan.ComponentShortlabelchainEditor.ComponentTemplateId
        };
            // Editor-table columns plus ComponentList.ComponentStyle last, with no
            // ComponentList.ComponentId. Compared with the selection set, Pause, NegativeReason
            // and Repeat are absent while EditorTag and LocalStatus stay. Pause and NegativeReason
            // both appear in the edit set, so a column can be editable without being in this list.
            FixedColumns = new List<SqlColumn>() {

            HuiChuan.ComponentShortlabelchainEditor.ComponentID,
            HuiChuan.ComponentShortlabelchainEditor.ComponentLevel,
            HuiChuan.ComponentShortlabelchainEditor.ComponentBindings,
            HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
            HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Url_link_3,
            HuiChuan.ComponentShortlabelchainEditor.Status,
            HuiChuan.ComponentShortlabelchainEditor.EditorTag,
            HuiChuan.ComponentShortlabelchainEditor.LocalStatus,
            HuiChuan.ComponentList.ComponentStyle
        };
            // These seven strings are looked up once and stored for the life of the application
            // domain. If GetMessage's result depends on anything that can change at run time, such
            // as a current culture, later changes never reach these fields. Each one keeps the
            // text that was current when the class was first touched.
            PauseDescText = StringResources.StringLookup.GetMessage(132220);
            ProgressLock = StringResources.StringLookup.GetMessage(113490);
            CopyHeaderText = StringResources.StringLookup.GetMessage(126206);
            CopyRowSeparator = StringResources.StringLookup.GetMessage(126248);
            CopyNullText = StringResources.StringLookup.GetMessage(132286);
            ZeroValueText = StringResources.StringLookup.GetMessage(126342);
            DefaultValueText = StringResources.StringLookup.GetMessage(132350);
            // Keys are the looked-up texts, and the values come from the editor table, the Account
            // table and the ComponentReportStatis table. The initializer uses indexer assignment,
            // not Add. If two ids resolve to the same text, the later entry silently replaces the
            // earlier one and the map ends up one entry short, with no error. A null key still
            // throws ArgumentNullException, which then surfaces as a type initialization failure.
            // For example, if the texts for 114332 and 114346 were equal, only the
            // ComponentReportStatis.Cost column would remain under that key.
            DisplayColumn = new Dictionary<string, SqlColumn>() {

            [StringResources.StringLookup.GetMessage(26284)] = HuiChuan.ComponentShortlabelchainEditor.LocalStatus,
            [StringResources.StringLookup.GetMessage(25712)] = HuiChuan.ComponentShortlabelchainEditor.EditorTag,
            [StringResources.StringLookup.GetMessage(113752)] = HuiChuan.Account.AccountId,
            [StringResources.StringLookup.GetMessage(113774)] = HuiChuan.Account.AccountName,
            [StringResources.StringLookup.GetMessage(25744)] = HuiChuan.ComponentShortlabelchainEditor.Pause,
            [StringResources.StringLookup.GetMessage(126428)] = HuiChuan.ComponentShortlabelchainEditor.ComponentID,
            [StringResources.StringLookup.GetMessage(26374)] = HuiChuan.ComponentShortlabelchainEditor.ComponentLevel,
            [StringResources.StringLookup.GetMessage(126454)] = HuiChuan.ComponentShortlabelchainEditor.ComponentBindings,
            [StringResources.StringLookup.GetMessage(26344)] = HuiChuan.ComponentShortlabelchainEditor.Status,
            [StringResources.StringLookup.GetMessage(2348)] = HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
            [StringResources.StringLookup.GetMessage(3394)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
            [StringResources.StringLookup.GetMessage(2582)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
            [StringResources.StringLookup.GetMessage(3420)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
            [StringResources.StringLookup.GetMessage(2648)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
            [StringResources.StringLookup.GetMessage(3446)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
            [StringResources.StringLookup.GetMessage(2714)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_3,
            [StringResources.StringLookup.GetMessage(114314)] = HuiChuan.ComponentReportStatis.Display,
            [StringResources.StringLookup.GetMessage(114332)] = HuiChuan.ComponentReportStatis.Click,
            [StringResources.StringLookup.GetMessage(114346)] = HuiChuan.ComponentReportStatis.Cost,
            [StringResources.StringLookup.GetMessage(114358)] = HuiChuan.ComponentReportStatis.DeepBindingConversion,
            [StringResources.StringLookup.GetMessage(114404)] = HuiChuan.ComponentReportStatis.BindingConversion,
            [StringResources.StringLookup.GetMessage(114442)] = HuiChuan.ComponentReportStatis.DownloadCreate_conversion,
            [StringResources.StringLookup.GetMessage(114496)] = HuiChuan.ComponentReportStatis.Downloaded_conversion,
            [StringResources.StringLookup.GetMessage(114542)] = HuiChuan.ComponentReportStatis.Activate_conversion,
            [StringResources.StringLookup.GetMessage(114584)] = HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion,
            [StringResources.StringLookup.GetMessage(114656)] = HuiChuan.ComponentReportStatis.AddToCartApi_conversion,
            [StringResources.StringLookup.GetMessage(114706)] = HuiChuan.ComponentReportStatis.PurchaseApi_conversion,
            [StringResources.StringLookup.GetMessage(114754)] = HuiChuan.ComponentReportStatis.Retained_conversion,
            [StringResources.StringLookup.GetMessage(114796)] = HuiChuan.ComponentReportStatis.ViewContent_conversion,
            [StringResources.StringLookup.GetMessage(114844)] = HuiChuan.ComponentReportStatis.Search_conversion,
            [StringResources.StringLookup.GetMessage(114882)] = HuiChuan.ComponentReportStatis.FormSubmit_conversion,
            [StringResources.StringLookup.GetMessage(114928)] = HuiChuan.ComponentReportStatis.Phone_conversion,
            [StringResources.StringLookup.GetMessage(114964)] = HuiChuan.ComponentReportStatis.Download_conversion,
            [StringResources.StringLookup.GetMessage(115006)] = HuiChuan.ComponentReportStatis.AddToCart_conversion,
            [StringResources.StringLookup.GetMessage(115050)] = HuiChuan.ComponentReportStatis.AddToWishlist_conversion,
            [StringResources.StringLookup.GetMessage(115102)] = HuiChuan.ComponentReportStatis.InitiateCheckout_conversion,
            [StringResources.StringLookup.GetMessage(115160)] = HuiChuan.ComponentReportStatis.Purchase_conversion,
            [StringResources.StringLookup.GetMessage(115202)] = HuiChuan.ComponentReportStatis.CompleteRegistration_conversion,
            [StringResources.StringLookup.GetMessage(115268)] = HuiChuan.ComponentReportStatis.Consult_conversion,
            [StringResources.StringLookup.GetMessage(115308)] = HuiChuan.ComponentReportStatis.Other_conversion,
            [StringResources.StringLookup.GetMessage(115344)] = HuiChuan.ComponentReportStatis.Scheme_schemeNum,
            [StringResources.StringLookup.GetMessage(115380)] = HuiChuan.ComponentReportStatis.AttachCreative_phoneClick,
            [StringResources.StringLookup.GetMessage(115434)] = HuiChuan.ComponentReportStatis.AttachCreative_formSubmit,
            [StringResources.StringLookup.GetMessage(113846)] = HuiChuan.ComponentReportStatis.SevenDayConsume,
            [StringResources.StringLookup.GetMessage(113880)] = HuiChuan.ComponentReportStatis.SevenDayConversion,
            [StringResources.StringLookup.GetMessage(115488)] = HuiChuan.ComponentReportStatis.SevenDayCostState,
            [StringResources.StringLookup.GetMessage(115526)] = HuiChuan.ComponentReportStatis.SevenDayDeepConversion,
            [StringResources.StringLookup.GetMessage(115574)] = HuiChuan.ComponentReportStatis.DayCostState,
            [StringResources.StringLookup.GetMessage(113998)] = HuiChuan.ComponentReportStatis.AcceptAmount,
            [StringResources.StringLookup.GetMessage(114026)] = HuiChuan.ComponentReportStatis.PaidState,
            [StringResources.StringLookup.GetMessage(114048)] = HuiChuan.ComponentReportStatis.Amount,
            [StringResources.StringLookup.GetMessage(115602)] = HuiChuan.ComponentReportStatis.Video_playNum,
            [StringResources.StringLookup.GetMessage(115632)] = HuiChuan.ComponentReportStatis.Video_effectPlayNum,
            [StringResources.StringLookup.GetMessage(115674)] = HuiChuan.ComponentReportStatis.Video_p25PlayNum,
            [StringResources.StringLookup.GetMessage(115710)] = HuiChuan.ComponentReportStatis.Video_p50PlayNum,
            [StringResources.StringLookup.GetMessage(115746)] = HuiChuan.ComponentReportStatis.Video_p75PlayNum,
            [StringResources.StringLookup.GetMessage(115782)] = HuiChuan.ComponentReportStatis.Video_p90PlayNum,
            [StringResources.StringLookup.GetMessage(115818)] = HuiChuan.ComponentReportStatis.Video_p100PlayNum,
            [StringResources.StringLookup.GetMessage(115856)] = HuiChuan.ComponentReportStatis.Video_viewTimeCvr,
            [StringResources.StringLookup.GetMessage(115894)] = HuiChuan.ComponentReportStatis.CTR,
            [StringResources.StringLookup.GetMessage(115904)] = HuiChuan.ComponentReportStatis.CPC,
            [StringResources.StringLookup.GetMessage(115914)] = HuiChuan.ComponentReportStatis.CPM,
            [StringResources.StringLookup.GetMessage(115924)] = HuiChuan.ComponentReportStatis.BindingCvr,
            [StringResources.StringLookup.GetMessage(115948)] = HuiChuan.ComponentReportStatis.BindingCpa,
            [StringResources.StringLookup.GetMessage(115972)] = HuiChuan.ComponentReportStatis.DeepBindingCvr,
            [StringResources.StringLookup.GetMessage(116004)] = HuiChuan.ComponentReportStatis.DeepBindingCpa,
            [StringResources.StringLookup.GetMessage(116036)] = HuiChuan.ComponentReportStatis.DownloadCreate_cvr,
            [StringResources.StringLookup.GetMessage(116076)] = HuiChuan.ComponentReportStatis.DownloadCreate_cpa,
            [StringResources.StringLookup.GetMessage(116116)] = HuiChuan.ComponentReportStatis.Downloaded_cvr,
            [StringResources.StringLookup.GetMessage(116148)] = HuiChuan.ComponentReportStatis.Downloaded_cpa,
            [StringResources.StringLookup.GetMessage(116180)] = HuiChuan.ComponentReportStatis.Activate_cvr,
            [StringResources.StringLookup.GetMessage(116208)] = HuiChuan.ComponentReportStatis.Activate_cpa,
            [StringResources.StringLookup.GetMessage(116236)] = HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr,
            [StringResources.StringLookup.GetMessage(116294)] = HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa,
            [StringResources.StringLookup.GetMessage(116352)] = HuiChuan.ComponentReportStatis.AddToCartApi_cvr,
            [StringResources.StringLookup.GetMessage(116388)] = HuiChuan.ComponentReportStatis.AddToCartApi_cpa,
            [StringResources.StringLookup.GetMessage(116424)] = HuiChuan.ComponentReportStatis.PurchaseApi_cvr,
            [StringResources.StringLookup.GetMessage(116458)] = HuiChuan.ComponentReportStatis.PurchaseApi_cpa,
            [StringResources.StringLookup.GetMessage(116492)] = HuiChuan.ComponentReportStatis.Retained_cvr,
            [StringResources.StringLookup.GetMessage(116520)] = HuiChuan.ComponentReportStatis.Retained_cpa,
            [StringResources.StringLookup.GetMessage(116548)] = HuiChuan.ComponentReportStatis.ViewContent_cvr,
            [StringResources.StringLookup.GetMessage(116582)] = HuiChuan.ComponentReportStatis.ViewContent_cpa,
            [StringResources.StringLookup.GetMessage(116616)] = HuiChuan.ComponentReportStatis.Search_cvr,
            [StringResources.StringLookup.GetMessage(116640)] = HuiChuan.ComponentReportStatis.Search_cpa,
            [StringResources.StringLookup.GetMessage(116664)] = HuiChuan.ComponentReportStatis.FormSubmit_cvr,
            [StringResources.StringLookup.GetMessage(116696)] = HuiChuan.ComponentReportStatis.FormSubmit_cpa,
            [StringResources.StringLookup.GetMessage(116728)] = HuiChuan.ComponentReportStatis.Phone_cvr,
            [StringResources.StringLookup.GetMessage(116750)] = HuiChuan.ComponentReportStatis.Phone_cpa,
            [StringResources.StringLookup.GetMessage(116772)] = HuiChuan.ComponentReportStatis.Download_cvr,
            [StringResources.StringLookup.GetMessage(116800)] = HuiChuan.ComponentReportStatis.Download_cpa,
            [StringResources.StringLookup.GetMessage(116828)] = HuiChuan.ComponentReportStatis.AddToCart_cvr,
            [StringResources.StringLookup.GetMessage(116858)] = HuiChuan.ComponentReportStatis.AddToCart_cpa,
            [StringResources.StringLookup.GetMessage(116888)] = HuiChuan.ComponentReportStatis.AddToWishlist_cvr,
            [StringResources.StringLookup.GetMessage(116926)] = HuiChuan.ComponentReportStatis.AddToWishlist_cpa,
            [StringResources.StringLookup.GetMessage(116964)] = HuiChuan.ComponentReportStatis.InitiateCheckout_cvr,
            [StringResources.StringLookup.GetMessage(117008)] = HuiChuan.ComponentReportStatis.InitiateCheckout_cpa,
            [StringResources.StringLookup.GetMessage(117052)] = HuiChuan.ComponentReportStatis.Purchase_cvr,
            [StringResources.StringLookup.GetMessage(117080)] = HuiChuan.ComponentReportStatis.Purchase_cpa,
            [StringResources.StringLookup.GetMessage(117108)] = HuiChuan.ComponentReportStatis.CompleteRegistration_cvr,
            [StringResources.StringLookup.GetMessage(117160)] = HuiChuan.ComponentReportStatis.CompleteRegistration_cpa,
            [StringResources.StringLookup.GetMessage(117212)] = HuiChuan.ComponentReportStatis.Consult_cvr,
            [StringResources.StringLookup.GetMessage(117238)] = HuiChuan.ComponentReportStatis.Consult_cpa,
            [StringResources.StringLookup.GetMessage(117264)] = HuiChuan.ComponentReportStatis.Other_cvr,
            [StringResources.StringLookup.GetMessage(117286)] = HuiChuan.ComponentReportStatis.Other_cpa,
            [StringResources.StringLookup.GetMessage(117308)] = HuiChuan.ComponentReportStatis.Scheme_cvr,
            [StringResources.StringLookup.GetMessage(117332)] = HuiChuan.ComponentReportStatis.Scheme_cpa,
            [StringResources.StringLookup.GetMessage(117356)] = HuiChuan.ComponentReportStatis.SevenDayCvr,
            [StringResources.StringLookup.GetMessage(117382)] = HuiChuan.ComponentReportStatis.SevenDayCpa,
            [StringResources.StringLookup.GetMessage(117408)] = HuiChuan.ComponentReportStatis.SevenDayDeepCvr,
            [StringResources.StringLookup.GetMessage(117442)] = HuiChuan.ComponentReportStatis.SevenDayDeepCpa,
            [StringResources.StringLookup.GetMessage(117476)] = HuiChuan.ComponentReportStatis.Video_effectPlayCvr,
            [StringResources.StringLookup.GetMessage(117518)] = HuiChuan.ComponentReportStatis.Video_effectPlayCpa,
            [StringResources.StringLookup.GetMessage(117560)] = HuiChuan.ComponentReportStatis.Video_finishPlayCvr,
            [StringResources.StringLookup.GetMessage(117602)] = HuiChuan.ComponentReportStatis.Video_finishPlayCpa,
            [StringResources.StringLookup.GetMessage(117644)] = HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr,
            [StringResources.StringLookup.GetMessage(117694)] = HuiChuan.ComponentReportStatis.AttachCreative_formCtr
        };
            // Detail columns come from the ComponentReport table, not the ComponentReportStatis
            // table used by the display map, so the two sets of metrics are kept separately. This
            // list adds ComponentReport.Day, PaidRate and PaidReason, which have no entry in the
            // display map. It omits every editor text, link and state column, keeping only account
            // name and id plus ComponentList.ComponentId for identification. BindingConversion
            // precedes DeepBindingConversion here, the opposite of the display map. Adding a
            // metric means editing both lists.
            ColumnsReportDetails = new List<SqlColumn>() {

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
            // Each key here uses a message id that also appears in the display map and maps to the
            // same column, so this map is a subset of it with identical pairs. It carries account
            // id and name, Pause, ComponentID and the text and link columns. It leaves out
            // ComponentLevel, ComponentBindings, Status, LocalStatus, EditorTag and all report
            // metrics. If an id or column changes in one map but not the other, the same label
            // will point at different columns in display and export.
            ExportColumn = new Dictionary<string, SqlColumn>() {

            [StringResources.StringLookup.GetMessage(113752)] = HuiChuan.Account.AccountId,
            [StringResources.StringLookup.GetMessage(113774)] = HuiChuan.Account.AccountName,
            [StringResources.StringLookup.GetMessage(25744)] = HuiChuan.ComponentShortlabelchainEditor.Pause,
            [StringResources.StringLookup.GetMessage(126428)] = HuiChuan.ComponentShortlabelchainEditor.ComponentID,
            [StringResources.StringLookup.GetMessage(2348)] = HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
            [StringResources.StringLookup.GetMessage(3394)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
            [StringResources.StringLookup.GetMessage(2582)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
            [StringResources.StringLookup.GetMessage(3420)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
            [StringResources.StringLookup.GetMessage(2648)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
            [StringResources.StringLookup.GetMessage(3446)] = HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
            [StringResources.StringLookup.GetMessage(2714)] = HuiChuan.ComponentShortlabelchainEditor.Url_link_3
        };
        }
    }
}
