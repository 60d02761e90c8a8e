/*
 * Builds, once per process, four static column sets for this class from SqlColumn descriptors in
 * the HuiChuan data layer. EditorGridColumn is an ordered list of editor columns. DisplayColumn
 * maps header text to columns for both editable creative fields and report statistics.
 * ColumnsReportDetails is an ordered list of per-day report columns. ExportColumn maps header text
 * to the columns written out on export. Header keys come from four sources: "_Lang."-prefixed
 * strings, literal text, names returned by ColumnNameDefine.GetEntireFieldName, and those names
 * with a CVR, CPA or CTR suffix added.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using QuaveNor.v3;
using log4net;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using Media = System.Windows.Media;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorIosApp
    {
        /// <summary>
        /// The runtime runs a static constructor once, before the first use of the type or its
        /// static members, so these collections are in place before any instance exists. If any
        /// step here throws, for example a duplicate dictionary key, the type fails to initialize
        /// and every later use of the class fails with a TypeInitializationException.
        /// </summary>
        static BSEMSeniorIosApp()
        {
            // The order of entries is the column order of the editor grid. The two IdeaList
            // columns open the list and IdeaList.TemplateId closes it, with the
            // SEMSeniorIosAppEditor fields between them. A List keeps every entry as given, so any
            // entry listed more than once stays in the list.
            EditorGridColumn = new List<SqlColumn>()
            {
                HuiChuan.IdeaList.IdeaId
                ,HuiChuan.IdeaList.Title
                ,HuiChuan.SEMSeniorIosAppEditor.Title
                ,HuiChuan.SEMSeniorIosAppEditor.Showurl
                ,HuiChuan.SEMSeniorIosAppEditor.Targeturl
                ,HuiChuan.SEMSeniorIosAppEditor.Appdesc
                ,HuiChuan.SEMSeniorIosAppEditor.Appid
                ,HuiChuan.SEMSeniorIosAppEditor.Appname
                ,HuiChuan.SEMSeniorIosAppEditor.Apppic
                ,HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl
                ,HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.IdeaId
                ,HuiChuan.SEMSeniorIosAppEditor.State
                ,HuiChuan.SEMSeniorIosAppEditor.Pause
                ,HuiChuan.SEMSeniorIosAppEditor.ShowMode
                ,HuiChuan.SEMSeniorIosAppEditor.LocalStatus
                ,HuiChuan.SEMSeniorIosAppEditor.EditorTag
                ,HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.AppLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.PhoneLibRelation
                ,HuiChuan.SEMSeniorIosAppEditor.UpdateTime
                ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
                ,HuiChuan.SEMSeniorIosAppEditor.NegativeReason
                ,HuiChuan.SEMSeniorIosAppEditor.Repeat
                ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
                ,HuiChuan.IdeaList.TemplateId
            };



            // These plain local strings serve only as DisplayColumn keys further down. Because
            // they are literal text, a lookup must use exactly the same characters to find the
            // matching video statistic column.
            string StatVideoplaycntFieldName = "视频播放数";
            string StatEffectVideoplaycntFieldName = "有效播放数";
            string StatVideoplay25cntFieldName = "25%进度播放";
            string StatVideoplay50cntFieldName = "50%进度播放";
            string StatVideoplay75cntFieldName = "75%进度播放";
            string StatVideoplay90cntFieldName = "90%进度播放";
            string StatVideoplay100cntFieldName = "100%进度播放";
            // This label is paired with IdeaReportStatis.Video_viewTimeCvr, not with a field named
            // like the other PlayNum counters. A label and its column are linked only by the
            // dictionary entry, so a rename on either side must be made in that entry.
            string StatVideoplay3sFieldName = "3秒进度播放";
            string StatLandingButtonCntFieldName = "落地页跳转按钮点击次数";
            // Each ReportIdea… name is computed once here by ColumnNameDefine.GetEntireFieldName,
            // with ReportIdeaColumnDefine as the type argument and a base name as the argument.
            // Because the result becomes a fixed dictionary key at type initialization, anything
            // that would change what the call returns later has no effect on the keys already
            // stored.
            string ReportIdeaDisplayColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Display);

            // Click shares the same generic type argument as Display, so the names of all report
            // columns built here come from one source. That lets a header from another report
            // screen match a key in this map.
            string ReportIdeaClickColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Click);

            // Cost comes from CommonColumnNameDefine, like most of the base names here. The "花费"
            // entry further down is a separate literal key bound to a different column,
            // IdeaReportStatis.Amount, so the two never collide.
            string ReportIdeaCostColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Cost);
            // CTR, CPC and CPM take their base names from ReportNameDefine rather than
            // CommonColumnNameDefine. ReportNameDefine.CVR, CPA and CTR are also used below as
            // suffixes, so these constants act both as whole names and as parts of composed keys.
            string ReportIdeaCTRColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(ReportNameDefine.CTR);
            string ReportIdeaCPCColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(ReportNameDefine.CPC);
            string ReportIdeaCPMColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(ReportNameDefine.CPM);

            // The order of declaration does not matter. Only the string values reach the
            // dictionary, and DisplayColumn adds the BindingConversion entry before
            // DeepBindingConversion. Each of the two names is used twice: once as a plain key and
            // once with a CPA suffix.
            string ReportIdeaDeepBindingConversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.DeepBindingConversion);
            string ReportIdeaBindingConversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.BindingConversion);
            // The base name Download_create is paired with
            // IdeaReportStatis.DownloadCreate_conversion, and its CVR and CPA variants with
            // DownloadCreate_cvr and DownloadCreate_cpa. The name argument and the column name
            // follow different spellings, so pair them by reading the dictionary entry, not by
            // matching names.
            string ReportIdeaDownload_createColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Download_create);
            string ReportIdeaDownloaded_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Downloaded_conversion);

            // From this line on, each *_conversion name is used three times in DisplayColumn:
            // alone for the count, then with "(CVR％)" and with "(CPA)" for the matching _cvr and
            // _cpa columns.
            string ReportIdeaActivate_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Activate_conversion);
            string ReportIdeaCompleteRegistrationApi_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.CompleteRegistrationApi_conversion);
            string ReportIdeaAddToCartApi_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.AddToCartApi_conversion);
            string ReportIdeaPurchaseApi_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.PurchaseApi_conversion);
            string ReportIdeaRetained_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Retained_conversion);
            string ReportIdeaViewContent_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.ViewContent_conversion);

            // The same three-key pattern holds for Search, FormSubmit, Phone, Download and
            // AddToCart. Adding a new conversion type means adding a name here and three
            // dictionary entries, each pointing at its own IdeaReportStatis column.
            string ReportIdeaSearch_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Search_conversion);
            string ReportIdeaFormSubmit_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.FormSubmit_conversion);
            string ReportIdeaPhone_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Phone_conversion);
            string ReportIdeaDownload_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Download_conversion);
            string ReportIdeaAddToCart_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.AddToCart_conversion);

            // The AddToWishlist, InitiateCheckout, Purchase, CompleteRegistration and Consult
            // names follow the three-key pattern too. Their non-API versions sit beside the
            // API-suffixed ones declared earlier, so the AddToCart, Purchase and
            // CompleteRegistration names each exist as two separate keys tied to separate columns.
            string ReportIdeaAddToWishlist_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.AddToWishlist_conversion);
            string ReportIdeaInitiateCheckout_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.InitiateCheckout_conversion);
            string ReportIdeaPurchase_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Purchase_conversion);
            string ReportIdeaCompleteRegistration_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.CompleteRegistration_conversion);
            string ReportIdeaConsult_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Consult_conversion);

            // Other_conversion is the last name that gets the CVR and CPA variants. The
            // AttachCreative names that follow get a CTR variant instead.
            string ReportIdeaOther_conversionColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Other_conversion);
            // The two AttachCreative names are used alone for the click and submit counts. With
            // "(CTR％)" added, they form the keys for AttachCreative_phoneCtr and
            // AttachCreative_formCtr.
            string ReportIdeaAttachCreative_phoneClickColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.AttachCreative_phoneClick);
            string ReportIdeaAttachCreative_formSubmitColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.AttachCreative_formSubmit);
            // The Scheme name is bound to IdeaReportStatis.Scheme_schemeNum for the plain key, and
            // to Scheme_cvr and Scheme_cpa for its suffixed keys.
            string ReportIdeaSchemeColumnFieldName = ColumnNameDefine.GetEntireFieldName<IdeaReportStatis.DataEntity.ReportIdeaColumnDefine>(CommonColumnNameDefine.Scheme);
            // The dictionary initializer calls Add for each entry, so a key that is already
            // present throws an ArgumentException and stops type initialization. Composed keys use
            // the full-width "％" and plain parentheses, so a caller must build a header the same
            // way, for a base name N and the CVR text C as N + "(" + C + "％)", to find the rate
            // column. Four keys are fetched from StringResources.StringLookup.GetMessage by number
            // at this moment, so they also become fixed text once the type is initialized.
            DisplayColumn = new Dictionary<string, SqlColumn>()
            {
                {"_Lang.账户ID", HuiChuan.Account.AccountId},
                {"_Lang.账户名称", HuiChuan.Account.AccountName},
                {"_Lang.推广组ID", HuiChuan.GroupList.GroupId},
                {"_Lang.推广组名称", HuiChuan.GroupEditor.GroupName},
                {"_Lang.推广计划ID", HuiChuan.PlanList.PlanId},
                {"_Lang.推广计划名称", HuiChuan.PlanEditor.PlanName},

                {"_Lang.EditorGridHeaders-RepeatTag", HuiChuan.SEMSeniorIosAppEditor.RepeatTag},
                {"_Lang.EditorGridHeaders-LocalStatus", HuiChuan.SEMSeniorIosAppEditor.LocalStatus},
                {"_Lang.EditorGridHeaders-EditorTag", HuiChuan.SEMSeniorIosAppEditor.EditorTag},
                {"_Lang.EditorGridHeaders-State", HuiChuan.SEMSeniorIosAppEditor.State},
                {"_Lang.EditorGridHeaders-Pause", HuiChuan.SEMSeniorIosAppEditor.Pause},
                {"_Lang.EditorGridHeaders-AppLibRelations", HuiChuan.SEMSeniorIosAppEditor.AppLibRelations},
                {"_Lang.EditorGridHeaders-IdeaId", HuiChuan.SEMSeniorIosAppEditor.IdeaId},
                {"_Lang.EditorGridHeaders-UpdateTime", HuiChuan.SEMSeniorIosAppEditor.UpdateTime},
                {"_Lang.EditorGridHeaders-ImageLibRelations", HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations},
                {"_Lang.EditorGridHeaders-PhoneLibRelation", HuiChuan.SEMSeniorIosAppEditor.PhoneLibRelation},
                {"_Lang.EditorGridHeaders-NegativeReason", HuiChuan.SEMSeniorIosAppEditor.NegativeReason},
                {"_Lang.EditorGridHeaders-ShowMode", HuiChuan.SEMSeniorIosAppEditor.ShowMode},
                {"_Lang.EditorGridHeaders-Title", HuiChuan.SEMSeniorIosAppEditor.Title},
                {"_Lang.EditorGridHeaders-Showurl", HuiChuan.SEMSeniorIosAppEditor.Showurl},
                {"_Lang.EditorGridHeaders-Targeturl", HuiChuan.SEMSeniorIosAppEditor.Targeturl},
                {"_Lang.EditorGridHeaders-Appdesc", HuiChuan.SEMSeniorIosAppEditor.Appdesc},
                {"_Lang.EditorGridHeaders-Appid", HuiChuan.SEMSeniorIosAppEditor.Appid},
                {"_Lang.EditorGridHeaders-Appname", HuiChuan.SEMSeniorIosAppEditor.Appname},
                {"_Lang.EditorGridHeaders-Apppic", HuiChuan.SEMSeniorIosAppEditor.Apppic},
                {"_Lang.EditorGridHeaders-Appdownloadurl", HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl},
                {"_Lang.EditorGridHeaders-MaterialLibRelations", HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations},

                {ReportIdeaDisplayColumnFieldName, HuiChuan.IdeaReportStatis.Display},
                {ReportIdeaClickColumnFieldName, HuiChuan.IdeaReportStatis.Click},
                {ReportIdeaCostColumnFieldName, HuiChuan.IdeaReportStatis.Cost},
                {ReportIdeaCTRColumnFieldName, HuiChuan.IdeaReportStatis.CTR},
                {ReportIdeaCPCColumnFieldName, HuiChuan.IdeaReportStatis.CPC},
                {ReportIdeaCPMColumnFieldName, HuiChuan.IdeaReportStatis.CPM},
                {ReportIdeaBindingConversionColumnFieldName, HuiChuan.IdeaReportStatis.BindingConversion},
                {ReportIdeaDeepBindingConversionColumnFieldName, HuiChuan.IdeaReportStatis.DeepBindingConversion},
                {ReportIdeaDownload_createColumnFieldName, HuiChuan.IdeaReportStatis.DownloadCreate_conversion},
                {ReportIdeaDownloaded_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Downloaded_conversion},
                {ReportIdeaActivate_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Activate_conversion},
                {ReportIdeaCompleteRegistrationApi_conversionColumnFieldName, HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion},
                {ReportIdeaAddToCartApi_conversionColumnFieldName, HuiChuan.IdeaReportStatis.AddToCartApi_conversion},
                {ReportIdeaPurchaseApi_conversionColumnFieldName, HuiChuan.IdeaReportStatis.PurchaseApi_conversion},
                {ReportIdeaRetained_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Retained_conversion},
                {ReportIdeaViewContent_conversionColumnFieldName, HuiChuan.IdeaReportStatis.ViewContent_conversion},
                {ReportIdeaSearch_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Search_conversion},
                {ReportIdeaFormSubmit_conversionColumnFieldName, HuiChuan.IdeaReportStatis.FormSubmit_conversion},
                {ReportIdeaPhone_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Phone_conversion},
                {ReportIdeaDownload_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Download_conversion},
                {ReportIdeaAddToCart_conversionColumnFieldName, HuiChuan.IdeaReportStatis.AddToCart_conversion},
                {ReportIdeaAddToWishlist_conversionColumnFieldName, HuiChuan.IdeaReportStatis.AddToWishlist_conversion},
                {ReportIdeaInitiateCheckout_conversionColumnFieldName, HuiChuan.IdeaReportStatis.InitiateCheckout_conversion},
                {ReportIdeaPurchase_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Purchase_conversion},
                {ReportIdeaCompleteRegistration_conversionColumnFieldName, HuiChuan.IdeaReportStatis.CompleteRegistration_conversion},
                {ReportIdeaConsult_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Consult_conversion},
                {ReportIdeaOther_conversionColumnFieldName, HuiChuan.IdeaReportStatis.Other_conversion},
                {ReportIdeaSchemeColumnFieldName, HuiChuan.IdeaReportStatis.Scheme_schemeNum},
                {ReportIdeaAttachCreative_phoneClickColumnFieldName, HuiChuan.IdeaReportStatis.AttachCreative_phoneClick},
                {ReportIdeaAttachCreative_formSubmitColumnFieldName, HuiChuan.IdeaReportStatis.AttachCreative_formSubmit},
                {"7日后花费",HuiChuan.IdeaReportStatis.SevenDayConsume},
                {"7日新增付费激活",HuiChuan.IdeaReportStatis.SevenDayConversion},
                {"7日后花费状态",HuiChuan.IdeaReportStatis.SevenDayCostState},
                {"7日后深度转化",HuiChuan.IdeaReportStatis.SevenDayDeepConversion},
                {"日累计花费状态",HuiChuan.IdeaReportStatis.DayCostState},
                {"授权金额",HuiChuan.IdeaReportStatis.AcceptAmount},
                {"付费状态",HuiChuan.IdeaReportStatis.PaidState},
                {"花费",HuiChuan.IdeaReportStatis.Amount},

                {StatVideoplaycntFieldName,HuiChuan.IdeaReportStatis.Video_playNum},
                {StatEffectVideoplaycntFieldName,HuiChuan.IdeaReportStatis.Video_effectPlayNum},
                {StatVideoplay25cntFieldName,HuiChuan.IdeaReportStatis.Video_p25PlayNum},
                {StatVideoplay50cntFieldName,HuiChuan.IdeaReportStatis.Video_p50PlayNum},
                {StatVideoplay75cntFieldName,HuiChuan.IdeaReportStatis.Video_p75PlayNum},
                {StatVideoplay90cntFieldName,HuiChuan.IdeaReportStatis.Video_p90PlayNum},
                {StatVideoplay100cntFieldName,HuiChuan.IdeaReportStatis.Video_p100PlayNum},
                {StatVideoplay3sFieldName,HuiChuan.IdeaReportStatis.Video_viewTimeCvr},
                {"转化率" +"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.BindingCvr},
                {ReportIdeaBindingConversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.BindingCpa},
                {"深度转化率" +"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.DeepBindingCvr},
                {ReportIdeaDeepBindingConversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.DeepBindingCpa},
                {ReportIdeaDownload_createColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.DownloadCreate_cvr},
                {ReportIdeaDownload_createColumnFieldName + "(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.DownloadCreate_cpa},
                {ReportIdeaDownloaded_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Downloaded_cvr},
                {ReportIdeaDownloaded_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Downloaded_cpa},
                {ReportIdeaActivate_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Activate_cvr},
                {ReportIdeaActivate_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Activate_cpa},
                {ReportIdeaCompleteRegistrationApi_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr},
                {ReportIdeaCompleteRegistrationApi_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa},
                {ReportIdeaAddToCartApi_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.AddToCartApi_cvr},
                {ReportIdeaAddToCartApi_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.AddToCartApi_cpa},
                {ReportIdeaPurchaseApi_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.PurchaseApi_cvr},
                {ReportIdeaPurchaseApi_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.PurchaseApi_cpa},
                {ReportIdeaRetained_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Retained_cvr},
                {ReportIdeaRetained_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Retained_cpa},
                {ReportIdeaViewContent_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.ViewContent_cvr},
                {ReportIdeaViewContent_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.ViewContent_cpa},
                {ReportIdeaSearch_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Search_cvr},
                {ReportIdeaSearch_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Search_cpa},
                {ReportIdeaFormSubmit_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.FormSubmit_cvr},
                {ReportIdeaFormSubmit_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.FormSubmit_cpa},
                {ReportIdeaPhone_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Phone_cvr},
                {ReportIdeaPhone_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Phone_cpa},
                {ReportIdeaDownload_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Download_cvr},
                {ReportIdeaDownload_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Download_cpa},
                {ReportIdeaAddToCart_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.AddToCart_cvr},
                {ReportIdeaAddToCart_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.AddToCart_cpa},
                {ReportIdeaAddToWishlist_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.AddToWishlist_cvr},
                {ReportIdeaAddToWishlist_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.AddToWishlist_cpa},
                {ReportIdeaInitiateCheckout_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.InitiateCheckout_cvr},
                {ReportIdeaInitiateCheckout_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.InitiateCheckout_cpa},
                {ReportIdeaPurchase_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Purchase_cvr},
                {ReportIdeaPurchase_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Purchase_cpa},
                {ReportIdeaCompleteRegistration_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.CompleteRegistration_cvr},
                {ReportIdeaCompleteRegistration_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.CompleteRegistration_cpa},
                {ReportIdeaConsult_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Consult_cvr},
                {ReportIdeaConsult_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Consult_cpa},
                {ReportIdeaOther_conversionColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Other_cvr},
                {ReportIdeaOther_conversionColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Other_cpa},
                {ReportIdeaSchemeColumnFieldName+"(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.Scheme_cvr},
                {ReportIdeaSchemeColumnFieldName+"(" + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.Scheme_cpa},
                {"7日转化率(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.SevenDayCvr},
                {"7日转化率("  + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.SevenDayCpa},
                {"7日深度转化率(" + ReportNameDefine.CVR + "％)",HuiChuan.IdeaReportStatis.SevenDayDeepCvr},
                {"7日深度转化率("  + ReportNameDefine.CPA + ")",HuiChuan.IdeaReportStatis.SevenDayDeepCpa},
                {StringResources.StringLookup.GetMessage(117476),HuiChuan.IdeaReportStatis.Video_effectPlayCvr},
                {StringResources.StringLookup.GetMessage(117518),HuiChuan.IdeaReportStatis.Video_effectPlayCpa},
                {StringResources.StringLookup.GetMessage(117560),HuiChuan.IdeaReportStatis.Video_finishPlayCvr},
                {StringResources.StringLookup.GetMessage(117602),HuiChuan.IdeaReportStatis.Video_finishPlayCpa},
                {ReportIdeaAttachCreative_phoneClickColumnFieldName+"(" + ReportNameDefine.CTR + "％)",HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr},
                {ReportIdeaAttachCreative_formSubmitColumnFieldName+"(" + ReportNameDefine.CTR + "％)",HuiChuan.IdeaReportStatis.AttachCreative_formCtr},
            };
            #region ColumnsReportDetails
            // The order of this list is the column order of the per-day detail report. It starts
            // with IdeaReport.Day, then the account, group, plan and idea identifiers and names,
            // then raw counts, then video counters, and last the CTR, CPC, CPM and the paired _cvr
            // and _cpa ratios. These columns come from IdeaReport, not from the IdeaReportStatis
            // columns used by DisplayColumn. The list also holds PaidRate and PaidReason, which
            // have no key in DisplayColumn.
            ColumnsReportDetails = new List<SqlColumn>()
            {
                HuiChuan.IdeaReport.Day,// "日期"
                HuiChuan.Account.AccountId,
                HuiChuan.Account.AccountName,
                HuiChuan.GroupList.GroupId,
                HuiChuan.GroupList.GroupName,
                HuiChuan.PlanList.PlanId,
                HuiChuan.PlanList.PlanName,
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.Title,
                HuiChuan.IdeaReport.Display,
                HuiChuan.IdeaReport.Click,
                HuiChuan.IdeaReport.Cost,// "花费数"
                HuiChuan.IdeaReport.BindingConversion,
                HuiChuan.IdeaReport.DeepBindingConversion,
                HuiChuan.IdeaReport.DownloadCreate_conversion,
                HuiChuan.IdeaReport.Downloaded_conversion,
                HuiChuan.IdeaReport.Activate_conversion,
                HuiChuan.IdeaReport.CompleteRegistrationApi_conversion,
                HuiChuan.IdeaReport.AddToCartApi_conversion,
                HuiChuan.IdeaReport.PurchaseApi_conversion,
                HuiChuan.IdeaReport.Retained_conversion,
                HuiChuan.IdeaReport.ViewContent_conversion,
                HuiChuan.IdeaReport.Search_conversion,
                HuiChuan.IdeaReport.FormSubmit_conversion,
                HuiChuan.IdeaReport.Phone_conversion,
                HuiChuan.IdeaReport.Download_conversion,
                HuiChuan.IdeaReport.AddToCart_conversion,
                HuiChuan.IdeaReport.AddToWishlist_conversion,
                HuiChuan.IdeaReport.InitiateCheckout_conversion,
                HuiChuan.IdeaReport.Purchase_conversion,
                HuiChuan.IdeaReport.CompleteRegistration_conversion,
                HuiChuan.IdeaReport.Consult_conversion,
                HuiChuan.IdeaReport.Other_conversion,
                HuiChuan.IdeaReport.Scheme_schemeNum,
                HuiChuan.IdeaReport.AttachCreative_phoneClick,
                HuiChuan.IdeaReport.AttachCreative_formSubmit,
                HuiChuan.IdeaReport.SevenDayConsume,
                HuiChuan.IdeaReport.SevenDayConversion,
                HuiChuan.IdeaReport.SevenDayCostState,
                HuiChuan.IdeaReport.SevenDayDeepConversion,
                HuiChuan.IdeaReport.DayCostState,
                HuiChuan.IdeaReport.AcceptAmount,
                HuiChuan.IdeaReport.PaidState,
                HuiChuan.IdeaReport.Amount,
                HuiChuan.IdeaReport.PaidRate,
                HuiChuan.IdeaReport.PaidReason,
                
                HuiChuan.IdeaReport.Video_playNum,
                HuiChuan.IdeaReport.Video_effectPlayNum,
                HuiChuan.IdeaReport.Video_p25PlayNum,
                HuiChuan.IdeaReport.Video_p50PlayNum,
                HuiChuan.IdeaReport.Video_p75PlayNum,
                HuiChuan.IdeaReport.Video_p90PlayNum,
                HuiChuan.IdeaReport.Video_p100PlayNum,
                HuiChuan.IdeaReport.Video_viewTimeCvr,

                HuiChuan.IdeaReport.CTR,
                HuiChuan.IdeaReport.CPC,
                HuiChuan.IdeaReport.CPM,
                HuiChuan.IdeaReport.BindingCvr,
                HuiChuan.IdeaReport.BindingCpa,
                HuiChuan.IdeaReport.DeepBindingCvr,
                HuiChuan.IdeaReport.DeepBindingCpa,
                HuiChuan.IdeaReport.DownloadCreate_cvr,
                HuiChuan.IdeaReport.DownloadCreate_cpa,
                HuiChuan.IdeaReport.Downloaded_cvr,
                HuiChuan.IdeaReport.Downloaded_cpa,
                HuiChuan.IdeaReport.Activate_cvr,
                HuiChuan.IdeaReport.Activate_cpa,
                HuiChuan.IdeaReport.CompleteRegistrationApi_cvr,
                HuiChuan.IdeaReport.CompleteRegistrationApi_cpa,
                HuiChuan.IdeaReport.AddToCartApi_cvr,
                HuiChuan.IdeaReport.AddToCartApi_cpa,
                HuiChuan.IdeaReport.PurchaseApi_cvr,
                HuiChuan.IdeaReport.PurchaseApi_cpa,
                HuiChuan.IdeaReport.Retained_cvr,
                HuiChuan.IdeaReport.Retained_cpa,
                HuiChuan.IdeaReport.ViewContent_cvr,
                HuiChuan.IdeaReport.ViewContent_cpa,
                HuiChuan.IdeaReport.Search_cvr,
                HuiChuan.IdeaReport.Search_cpa,
                HuiChuan.IdeaReport.FormSubmit_cvr,
                HuiChuan.IdeaReport.FormSubmit_cpa,
                HuiChuan.IdeaReport.Phone_cvr,
                HuiChuan.IdeaReport.Phone_cpa,
                HuiChuan.IdeaReport.Download_cvr,
                HuiChuan.IdeaReport.Download_cpa,
                HuiChuan.IdeaReport.AddToCart_cvr,
                HuiChuan.IdeaReport.AddToCart_cpa,
                HuiChuan.IdeaReport.AddToWishlist_cvr,
                HuiChuan.IdeaReport.AddToWishlist_cpa,
                HuiChuan.IdeaReport.InitiateCheckout_cvr,
                HuiChuan.IdeaReport.InitiateCheckout_cpa,
                HuiChuan.IdeaReport.Purchase_cvr,
                HuiChuan.IdeaReport.Purchase_cpa,
                HuiChuan.IdeaReport.CompleteRegistration_cvr,
                HuiChuan.IdeaReport.CompleteRegistration_cpa,
                HuiChuan.IdeaReport.Consult_cvr,
                HuiChuan.IdeaReport.Consult_cpa,
                HuiChuan.IdeaReport.Other_cvr,
                HuiChuan.IdeaReport.Other_cpa,
                HuiChuan.IdeaReport.Scheme_cvr,
                HuiChuan.IdeaReport.Scheme_cpa,
                HuiChuan.IdeaReport.SevenDayCvr,
                HuiChuan.IdeaReport.SevenDayCpa,
                HuiChuan.IdeaReport.SevenDayDeepCvr,
                HuiChuan.IdeaReport.SevenDayDeepCpa,
                HuiChuan.IdeaReport.Video_effectPlayCvr,
                HuiChuan.IdeaReport.Video_effectPlayCpa,
                HuiChuan.IdeaReport.Video_finishPlayCvr,
                HuiChuan.IdeaReport.Video_finishPlayCpa,
                HuiChuan.IdeaReport.AttachCreative_phoneCtr,
                HuiChuan.IdeaReport.AttachCreative_formCtr
                 };
            #endregion
            // The export map puts HuiChuan.Account.PlatId first under its own key. The plan and
            // group IDs come from the Plan and Group columns, while their names come from PlanList
            // and GroupList. Pause, State and IdeaId are read from SEMSeniorIosApp, while the text
            // and app fields are read from SEMSeniorIosAppEditor. So the same header key can point
            // at a different table's column here than it does in DisplayColumn.
            ExportColumn = new Dictionary<string, SqlColumn>()
            {
                {"_Lang.键",HuiChuan.Account.PlatId},
 
                {"_Lang.账户ID",HuiChuan.Account.AccountId},
                {"_Lang.账户名称",HuiChuan.Account.AccountName},

                {"_Lang.推广计划ID",HuiChuan.Plan.PlanId},
                {"_Lang.推广计划名称",HuiChuan.PlanList.PlanName},

                {"_Lang.推广组ID",HuiChuan.Group.GroupId},
                {"_Lang.推广组名称",HuiChuan.GroupList.GroupName},

                {"_Lang.EditorGridHeaders-Pause",HuiChuan.SEMSeniorIosApp.Pause},
                {"_Lang.EditorGridHeaders-State",HuiChuan.SEMSeniorIosApp.State},
                {"_Lang.EditorGridHeaders-IdeaId",HuiChuan.SEMSeniorIosApp.IdeaId},
                {"_Lang.EditorGridHeaders-Title",HuiChuan.SEMSeniorIosAppEditor.Title},
                {"_Lang.EditorGridHeaders-Showurl",HuiChuan.SEMSeniorIosAppEditor.Showurl},
                {"_Lang.EditorGridHeaders-Targeturl",HuiChuan.SEMSeniorIosAppEditor.Targeturl},
                {"_Lang.EditorGridHeaders-Appdesc",HuiChuan.SEMSeniorIosAppEditor.Appdesc},
                {"_Lang.EditorGridHeaders-Appid",HuiChuan.SEMSeniorIosAppEditor.Appid},
                {"_Lang.EditorGridHeaders-Appname",HuiChuan.SEMSeniorIosAppEditor.Appname},
                {"_Lang.EditorGridHeaders-Apppic",HuiChuan.SEMSeniorIosAppEditor.Apppic},
                {"_Lang.EditorGridHeaders-Appdownloadurl",HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl},
                {"_Lang.EditorGridHeaders-MaterialLibRelations",HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations},
  
            };
        }
    }

}
