/*
 * Gathers the static column sets and lookup strings that the BSEMSeniorTitleAtlas partial class
 * works from, with no logic of its own. The lists of SqlColumn pick fields from the editor table
 * SEMSeniorTitleAtlasEditor, the base table SEMSeniorTitleAtlas and the IdeaList, GroupList,
 * PlanList and report types, while two dictionaries map a string key to a column. Every member is
 * static and is built once, when the type is first initialized, and the string fields are looked
 * up by number through StringResources at that moment. The using static directive and the HuiChuan
 * alias both reach the nested types of Prilarix.Data.V3.HuiChuan, so IdeaList and
 * HuiChuan.IdeaList name the same type.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorTitleAtlas
    {
        /// <summary>
        /// Wide column set over the editor table. IdeaList supplies IdeaId, Title and TemplateId,
        /// and every content field, status flag, library relation and editor marker comes from
        /// SEMSeniorTitleAtlasEditor. Unlike BaseColumns, it carries State, Pause, ShowMode,
        /// UpdateTime, NegativeReason, Repeat and the three relation columns, but it has no PlanId
        /// or GroupId. Being a plain List, it keeps entries in the order written, so anything built
        /// from it column by column follows that order.
        /// </summary>
        static List<SqlColumn> BaseColumns2 = new List<SqlColumn>()
        {
            IdeaList.IdeaId,
            IdeaList.Title,
            SEMSeniorTitleAtlasEditor.Title,
            SEMSeniorTitleAtlasEditor.Desctext,
            SEMSeniorTitleAtlasEditor.Showurl,
            SEMSeniorTitleAtlasEditor.Targeturl,
            SEMSeniorTitleAtlasEditor.Subtitleh1_1,
            SEMSeniorTitleAtlasEditor.Subtitleh1_2,
            SEMSeniorTitleAtlasEditor.Subtitleh1_3,
            SEMSeniorTitleAtlasEditor.Pic1img,
            SEMSeniorTitleAtlasEditor.Pic2img,
            SEMSeniorTitleAtlasEditor.Pic3img,
            SEMSeniorTitleAtlasEditor.State,
            SEMSeniorTitleAtlasEditor.Pause,
            SEMSeniorTitleAtlasEditor.ShowMode,
            SEMSeniorTitleAtlasEditor.UpdateTime,
            SEMSeniorTitleAtlasEditor.RepeatTag,
            SEMSeniorTitleAtlasEditor.ImageLibRelations,
            SEMSeniorTitleAtlasEditor.AppLibRelations,
            SEMSeniorTitleAtlasEditor.PhoneLibRelation,
            SEMSeniorTitleAtlasEditor.NegativeReason,
            SEMSeniorTitleAtlasEditor.EditorTag,
            SEMSeniorTitleAtlasEditor.LocalStatus,
            SEMSeniorTitleAtlasEditor.Repeat,
            SEMSeniorTitleAtlasEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// The same content fields, read from the base table SEMSeniorTitleAtlas instead of the
        /// editor table, plus TemplateId from IdeaList. It has no EditorTag, LocalStatus, Repeat or
        /// library-relation columns, and none of the sets here takes those from
        /// SEMSeniorTitleAtlas. The field order also differs from BaseColumns2: Pause comes before
        /// ShowMode and State, and UpdateTime follows State.
        /// </summary>
        static List<SqlColumn> IdeaColumns = new List<SqlColumn>()
        {
            SEMSeniorTitleAtlas.IdeaId,
            SEMSeniorTitleAtlas.Title,
            SEMSeniorTitleAtlas.Desctext,
            SEMSeniorTitleAtlas.Showurl,
            SEMSeniorTitleAtlas.Targeturl,
            SEMSeniorTitleAtlas.Subtitleh1_1,
            SEMSeniorTitleAtlas.Subtitleh1_2,
            SEMSeniorTitleAtlas.Subtitleh1_3,
            SEMSeniorTitleAtlas.Pic1img,
            SEMSeniorTitleAtlas.Pic2img,
            SEMSeniorTitleAtlas.Pic3img,
            SEMSeniorTitleAtlas.Pause,
            SEMSeniorTitleAtlas.ShowMode,
            SEMSeniorTitleAtlas.State,
            SEMSeniorTitleAtlas.UpdateTime,
            SEMSeniorTitleAtlas.RepeatTag,
            SEMSeniorTitleAtlas.NegativeReason,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Holds only the two parent keys of an idea, GroupId and PlanId, both read from IdeaList.
        /// It names no content or status column, so it yields hierarchy alone unless it is combined
        /// with another set.
        /// </summary>
        static List<SqlColumn> AtlasColumns = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId,
        };
        /// <summary>
        /// Public, so it can be reached from outside the class. Like BaseColumns2, it reads the
        /// content, status and relation fields from the editor table. It adds the group key from
        /// GroupList and the group name from GroupEditor, and it leaves out EditorTag, which
        /// BaseColumns2 has. The field holds a mutable List and is not readonly, so any code can
        /// add to it, remove from it or replace it. Every later reader then sees that change for
        /// the rest of the process.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            IdeaList.Title,
            GroupList.GroupId,
            GroupEditor.GroupName,
            IdeaList.IdeaId,
            SEMSeniorTitleAtlasEditor.State,
            SEMSeniorTitleAtlasEditor.Title,
            SEMSeniorTitleAtlasEditor.Desctext,
            SEMSeniorTitleAtlasEditor.Showurl,
            SEMSeniorTitleAtlasEditor.Targeturl,
            SEMSeniorTitleAtlasEditor.Subtitleh1_1,
            SEMSeniorTitleAtlasEditor.Subtitleh1_2,
            SEMSeniorTitleAtlasEditor.Subtitleh1_3,
            SEMSeniorTitleAtlasEditor.Pic1img,
            SEMSeniorTitleAtlasEditor.Pic2img,
            SEMSeniorTitleAtlasEditor.Pic3img,
            SEMSeniorTitleAtlasEditor.Pause,
            SEMSeniorTitleAtlasEditor.ShowMode,
            SEMSeniorTitleAtlasEditor.UpdateTime,
            SEMSeniorTitleAtlasEditor.RepeatTag,
            SEMSeniorTitleAtlasEditor.ImageLibRelations,
            SEMSeniorTitleAtlasEditor.AppLibRelations,
            SEMSeniorTitleAtlasEditor.PhoneLibRelation,
            SEMSeniorTitleAtlasEditor.NegativeReason,
            SEMSeniorTitleAtlasEditor.LocalStatus,
            SEMSeniorTitleAtlasEditor.Repeat,
            SEMSeniorTitleAtlasEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Narrow set over the editor table. IdeaId comes from SEMSeniorTitleAtlasEditor rather
        /// than IdeaList, while Title, PlanId, GroupId and TemplateId come from IdeaList, so a
        /// statement built from it has to reach both sources. It keeps EditorTag, LocalStatus and
        /// RepeatTag along with the text and picture fields. It leaves out State, Pause, ShowMode,
        /// UpdateTime, NegativeReason and the relation columns.
        /// </summary>
        static List<SqlColumn> BaseColumns = new List<SqlColumn>()
        {
            IdeaList.Title,
            SEMSeniorTitleAtlasEditor.EditorTag,
            SEMSeniorTitleAtlasEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            SEMSeniorTitleAtlasEditor.LocalStatus,
            SEMSeniorTitleAtlasEditor.RepeatTag,
            SEMSeniorTitleAtlasEditor.Title,
            SEMSeniorTitleAtlasEditor.Desctext,
            SEMSeniorTitleAtlasEditor.Showurl,
            SEMSeniorTitleAtlasEditor.Targeturl,
            SEMSeniorTitleAtlasEditor.Subtitleh1_1,
            SEMSeniorTitleAtlasEditor.Subtitleh1_2,
            SEMSeniorTitleAtlasEditor.Subtitleh1_3,
            SEMSeniorTitleAtlasEditor.Pic1img,
            SEMSeniorTitleAtlasEditor.Pic2img,
            SEMSeniorTitleAtlasEditor.Pic3img,
            IdeaList.TemplateId
        };
        /// <summary>
        /// These six strings are fetched through StringResources.StringLookup.GetMessage with fixed
        /// numeric ids while the type initializer runs. Static initializers in one file run in
        /// written order, so this happens after the lists above and before DisplayColumn is built.
        /// If a lookup throws here, the type fails to initialize, and every later use of
        /// BSEMSeniorTitleAtlas throws TypeInitializationException. The fields are static but not
        /// readonly, so a reassignment anywhere in the class changes them for all callers.
        /// </summary>
        static string TaskName = StringResources.StringLookup.GetMessage(134346);
        static string ProgressMessage = StringResources.StringLookup.GetMessage(141808);
        static string CacheKeyPrefix = StringResources.StringLookup.GetMessage(141584);
        static string CommandTag = StringResources.StringLookup.GetMessage(141858);
        static string SecondaryText = StringResources.StringLookup.GetMessage(141910);
        static string FooterText = StringResources.StringLookup.GetMessage(120674);
        /// <summary>
        /// Maps a key to the column it stands for. It covers account, plan and group identifiers
        /// and names, the editor-table content and status fields, and report figures from
        /// IdeaReportStatis such as Display, Click, Cost, the conversion counts and their _cvr and
        /// _cpa rates. Most keys are bare field names, but three carry SQL text that names the
        /// aliases pic, p and phone. For example, with FeedIds '12.' and HotFeedIds '34', the p key
        /// concatenates them into '12.34', and REPLACE then drops the dot to give '1234'. Keys must
        /// stay distinct, because a repeated key in this initializer throws ArgumentException
        /// during type initialization.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "AccountId",Account.AccountId},
            { "AccountName",Account.AccountName},
            { "GroupId",GroupList.GroupId},
            { "GroupName",GroupEditor.GroupName},
            { "PlanId", PlanList.PlanId},
            { "PlanName", PlanEditor.PlanName},
            { "RepeatTag", SEMSeniorTitleAtlasEditor.RepeatTag},
            { "LocalStatus", SEMSeniorTitleAtlasEditor.LocalStatus},
            { "EditorTag", SEMSeniorTitleAtlasEditor.EditorTag},
            { "State", SEMSeniorTitleAtlasEditor.State },
            { "Pause",SEMSeniorTitleAtlasEditor.Pause},
            { "REPLACE(CONCAT(pic.Extension1,pic.Extension2,pic.Extension3),'.','')", SEMSeniorTitleAtlasEditor.AppLibRelations },
            { "IdeaId", SEMSeniorTitleAtlasEditor.IdeaId },
            { "UpdateTime", SEMSeniorTitleAtlasEditor.UpdateTime},
            { "REPLACE(CONCAT(p.FeedIds,p.HotFeedIds),'.','')", SEMSeniorTitleAtlasEditor.ImageLibRelations },
            { "phone.UrlId", SEMSeniorTitleAtlasEditor.PhoneLibRelation },
            { "NegativeReason", SEMSeniorTitleAtlasEditor.NegativeReason },
            { "ShowMode", SEMSeniorTitleAtlasEditor.ShowMode },
            { "Title",SEMSeniorTitleAtlasEditor.Title},
            { "Desctext",SEMSeniorTitleAtlasEditor.Desctext},
            { "Showurl",SEMSeniorTitleAtlasEditor.Showurl},
            { "Targeturl",SEMSeniorTitleAtlasEditor.Targeturl},
            { "Subtitleh1_1", SEMSeniorTitleAtlasEditor.Subtitleh1_1 },
            { "Subtitleh1_2", SEMSeniorTitleAtlasEditor.Subtitleh1_2 },
            { "Subtitleh1_3", SEMSeniorTitleAtlasEditor.Subtitleh1_3 },
            { "Pic1img", SEMSeniorTitleAtlasEditor.Pic1img },
            { "Pic2img", SEMSeniorTitleAtlasEditor.Pic2img },
            { "Pic3img", SEMSeniorTitleAtlasEditor.Pic3img },
            { "Display",IdeaReportStatis.Display},
            { "Click",IdeaReportStatis.Click},
            { "Cost",IdeaReportStatis.Cost},
            { "CTR",IdeaReportStatis.CTR },
            { "CPC",IdeaReportStatis.CPC},
            { "CPM",IdeaReportStatis.CPM},
            { "DeepBindingConversion",IdeaReportStatis.DeepBindingConversion},
            { "BindingConversion",IdeaReportStatis.BindingConversion},
            { "DownloadCreate_conversion",IdeaReportStatis.DownloadCreate_conversion},
            { "Downloaded_conversion",IdeaReportStatis.Downloaded_conversion},
            { "Activate_conversion",IdeaReportStatis.Activate_conversion},
            { "CompleteRegistrationApi_conversion",IdeaReportStatis.CompleteRegistrationApi_conversion},
            { "AddToCartApi_conversion",IdeaReportStatis.AddToCartApi_conversion},
            { "PurchaseApi_conversion",IdeaReportStatis.PurchaseApi_conversion},
            { "Retained_conversion",IdeaReportStatis.Retained_conversion},
            { "ViewContent_conversion",IdeaReportStatis.ViewContent_conversion},
            { "Search_conversion",IdeaReportStatis.Search_conversion},
            { "FormSubmit_conversion",IdeaReportStatis.FormSubmit_conversion},
            { "Phone_conversion",IdeaReportStatis.Phone_conversion},
            { "Download_conversion",IdeaReportStatis.Download_conversion},
            { "AddToCart_conversion",IdeaReportStatis.AddToCart_conversion},
            { "AddToWishlist_conversion",IdeaReportStatis.AddToWishlist_conversion},
            { "InitiateCheckout_conversion",IdeaReportStatis.InitiateCheckout_conversion},
            { "Purchase_conversion",IdeaReportStatis.Purchase_conversion},
            { "CompleteRegistration_conversion",IdeaReportStatis.CompleteRegistration_conversion},
            { "Consult_conversion",IdeaReportStatis.Consult_conversion},
            { "Other_conversion", IdeaReportStatis.Other_conversion },
            { "Scheme_schemeNum",IdeaReportStatis.Scheme_schemeNum},
            { "AttachCreative_phoneClick", IdeaReportStatis.AttachCreative_phoneClick },
            { "AttachCreative_formSubmit", IdeaReportStatis.AttachCreative_formSubmit},
            { "SevenDayConsume", IdeaReportStatis.SevenDayConsume },
            { "SevenDayConversion", IdeaReportStatis.SevenDayConversion },
            { "SevenDayCostState", IdeaReportStatis.SevenDayCostState },
            { "SevenDayDeepConversion",IdeaReportStatis.SevenDayDeepConversion},
            { "DayCostState", IdeaReportStatis.DayCostState },
            { "AcceptAmount", IdeaReportStatis.AcceptAmount },
            { "PaidState", IdeaReportStatis.PaidState },
            { "Amount", IdeaReportStatis.Amount},
            { "Video_playNum",IdeaReportStatis.Video_playNum},
            { "Video_effectPlayNum",IdeaReportStatis.Video_effectPlayNum},
            { "Video_p25PlayNum",IdeaReportStatis.Video_p25PlayNum},
            { "Video_p50PlayNum",IdeaReportStatis.Video_p50PlayNum},
            { "Video_p75PlayNum",IdeaReportStatis.Video_p75PlayNum},
            { "Video_p90PlayNum",IdeaReportStatis.Video_p90PlayNum},
            { "Video_p100PlayNum",IdeaReportStatis.Video_p100PlayNum},
            { "Video_viewTimeCvr",IdeaReportStatis.Video_viewTimeCvr},
            { "BindingCvr",IdeaReportStatis.BindingCvr},
            { "BindingCpa",IdeaReportStatis.BindingCpa},
            { "DeepBindingCvr",IdeaReportStatis.DeepBindingCvr},
            { "DeepBindingCpa",IdeaReportStatis.DeepBindingCpa},
            { "DownloadCreate_cvr",IdeaReportStatis.DownloadCreate_cvr},
            { "DownloadCreate_cpa", IdeaReportStatis.DownloadCreate_cpa},
            { "Downloaded_cvr",IdeaReportStatis.Downloaded_cvr},
            { "Downloaded_cpa", IdeaReportStatis.Downloaded_cpa},
            { "Activate_cvr",IdeaReportStatis.Activate_cvr},
            { "Activate_cpa", IdeaReportStatis.Activate_cpa},
            { "CompleteRegistrationApi_cvr",IdeaReportStatis.CompleteRegistrationApi_cvr},
            { "CompleteRegistrationApi_cpa", IdeaReportStatis.CompleteRegistrationApi_cpa},
            { "AddToCartApi_cvr",IdeaReportStatis.AddToCartApi_cvr},
            { "AddToCartApi_cpa",IdeaReportStatis.AddToCartApi_cpa},
            { "PurchaseApi_cvr",IdeaReportStatis.PurchaseApi_cvr},
            { "PurchaseApi_cpa", IdeaReportStatis.PurchaseApi_cpa},
            { "Retained_cvr", IdeaReportStatis.Retained_cvr},
            { "Retained_cpa", IdeaReportStatis.Retained_cpa},
            { "ViewContent_cvr",IdeaReportStatis.ViewContent_cvr},
            { "ViewContent_cpa", IdeaReportStatis.ViewContent_cpa},
            { "Search_cvr",IdeaReportStatis.Search_cvr},
            { "Search_cpa", IdeaReportStatis.Search_cpa},
            { "FormSubmit_cvr",IdeaReportStatis.FormSubmit_cvr},
            { "FormSubmit_cpa", IdeaReportStatis.FormSubmit_cpa},
            { "Phone_cvr", IdeaReportStatis.Phone_cvr},
            { "Phone_cpa", IdeaReportStatis.Phone_cpa},
            { "Download_cvr",IdeaReportStatis.Download_cvr},
            { "Download_cpa", IdeaReportStatis.Download_cpa},
            { "AddToCart_cvr",IdeaReportStatis.AddToCart_cvr},
            { "AddToCart_cpa", IdeaReportStatis.AddToCart_cpa},
            { "AddToWishlist_cvr",IdeaReportStatis.AddToWishlist_cvr},
            { "AddToWishlist_cpa", IdeaReportStatis.AddToWishlist_cpa},
            { "InitiateCheckout_cvr",IdeaReportStatis.InitiateCheckout_cvr},
            { "InitiateCheckout_cpa", IdeaReportStatis.InitiateCheckout_cpa},
            { "Purchase_cvr",IdeaReportStatis.Purchase_cvr},
            { "Purchase_cpa", IdeaReportStatis.Purchase_cpa},
            { "CompleteRegistration_cvr",IdeaReportStatis.CompleteRegistration_cvr},
            { "CompleteRegistration_cpa", IdeaReportStatis.CompleteRegistration_cpa},
            { "Consult_cvr",IdeaReportStatis.Consult_cvr},
            { "Consult_cpa", IdeaReportStatis.Consult_cpa},
            { "Other_cvr", IdeaReportStatis.Other_cvr},
            { "Other_cpa", IdeaReportStatis.Other_cpa},
            { "Scheme_cvr",IdeaReportStatis.Scheme_cvr},
            { "Scheme_cpa", IdeaReportStatis.Scheme_cpa},
            { "SevenDayCvr",IdeaReportStatis.SevenDayCvr},
            { "SevenDayCpa",IdeaReportStatis.SevenDayCpa},
            { "SevenDayDeepCvr",IdeaReportStatis.SevenDayDeepCvr},
            { "SevenDayDeepCpa", IdeaReportStatis.SevenDayDeepCpa},
            { "Video_effectPlayCvr",IdeaReportStatis.Video_effectPlayCvr},
            { "Video_effectPlayCpa", IdeaReportStatis.Video_effectPlayCpa},
            { "Video_finishPlayCvr",IdeaReportStatis.Video_finishPlayCvr},
            { "Video_finishPlayCpa", IdeaReportStatis.Video_finishPlayCpa},
            { "AttachCreative_phoneCtr", IdeaReportStatis.AttachCreative_phoneCtr},
            { "AttachCreative_formCtr", IdeaReportStatis.AttachCreative_formCtr},
        };
        /// <summary>
        /// Report detail columns in the order listed, all written through the HuiChuan alias. The
        /// day comes first, then the account, group, plan and idea identifiers with their names.
        /// Next come Display, Click, Cost and the conversion, seven-day, payment and video figures,
        /// and last the ratios CTR, CPC and CPM followed by each _cvr and _cpa pair. Here the
        /// figures come from IdeaReport, whereas DisplayColumn takes them from IdeaReportStatis.
        /// This list also has PaidRate and PaidReason, which DisplayColumn lacks, and it takes
        /// group and plan names from GroupList and PlanList rather than the editor types.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            HuiChuan.IdeaReport.Day,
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
            HuiChuan.IdeaReport.Cost,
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
            HuiChuan.IdeaReport.AttachCreative_formCtr,
        };
        /// <summary>
        /// Key-to-column map that mixes sources. PlatId and the account fields come from Account,
        /// PlanId from Plan and GroupId from Group, with their names from PlanList and GroupList.
        /// Pause, State and IdeaId come from the base table SEMSeniorTitleAtlas, and the text and
        /// picture fields come from the editor table. A row built from it therefore pairs status
        /// read from the base table with content read from the editor table. It has no report
        /// figures, relation columns, EditorTag or LocalStatus. As with DisplayColumn, each key may
        /// appear only once, or the type initializer throws ArgumentException.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { "PlatId", Account.PlatId},
            { "AccountId",Account.AccountId},
            { "AccountName",Account.AccountName},
            { "PlanId",Plan.PlanId},
            { "PlanName",PlanList.PlanName},
            { "GroupId", Group.GroupId},
            { "GroupName", GroupList.GroupName},
            { "Pause",SEMSeniorTitleAtlas.Pause},
            { "State", SEMSeniorTitleAtlas.State },
            { "IdeaId",SEMSeniorTitleAtlas.IdeaId},
            { "Title",SEMSeniorTitleAtlasEditor.Title},
            { "Desctext",SEMSeniorTitleAtlasEditor.Desctext},
            { "Showurl",SEMSeniorTitleAtlasEditor.Showurl},
            { "Targeturl",SEMSeniorTitleAtlasEditor.Targeturl},
            { "Subtitleh1_1", SEMSeniorTitleAtlasEditor.Subtitleh1_1 },
            { "Subtitleh1_2", SEMSeniorTitleAtlasEditor.Subtitleh1_2 },
            { "Subtitleh1_3", SEMSeniorTitleAtlasEditor.Subtitleh1_3 },
            { "Pic1img", SEMSeniorTitleAtlasEditor.Pic1img },
            { "Pic2img", SEMSeniorTitleAtlasEditor.Pic2img },
            { "Pic3img", SEMSeniorTitleAtlasEditor.Pic3img },
        };
    }
}
