/*
 * Defines static column data for BIdea: plain lists of SqlColumn values drawn from editor tables
 * (IdeaBigPicEditor, IdeaPubEdit, PlanEditor), from tables such as Idea, IdeaPub, IdeaList,
 * PlanList and GroupList, and from report and material tables, plus string-keyed maps from a key
 * to a column. Every member is a static field set by its initializer, so each is built once, in
 * the order written, during BIdea's type initialization, together with one MemoryCache and five
 * strings fetched through GetMessage. Concepts such as Title, Pause or ClickMonitorUrl appear in
 * several sets taken from different tables, so changing one column usually means checking every
 * set that names it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using static StringResources.StringLookup;
namespace Prilarix.HuiChuan.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Twenty columns: fourteen from IdeaBigPicEditor followed by six from IdeaPubEdit, so
        /// every entry comes from these two editor tables and none from Idea or IdeaPub. Compared
        /// with mCopyColumn it also carries CommonEditorTag, State, Wildcards and
        /// InvalidReasonList, and it takes IdeaId from IdeaBigPicEditor instead of IdeaList. As a
        /// List it keeps this order, so anything that walks it sees IdeaId first and
        /// ClickMonitorUrl last. The field is not readonly, so a reassignment anywhere in the
        /// partial class replaces the set for every later reader.
        /// </summary>
        private static List<SqlColumn> EditorColumns = new List<SqlColumn>
        {
            IdeaBigPicEditor.IdeaId,
            IdeaBigPicEditor.EditorTag,
            IdeaBigPicEditor.CommonEditorTag,
            IdeaBigPicEditor.Title,
            IdeaBigPicEditor.Pic1Img,
            IdeaBigPicEditor.Source,
            IdeaBigPicEditor.State,
            IdeaBigPicEditor.Wildcards,
            IdeaBigPicEditor.InvalidReasonList,
            IdeaBigPicEditor.Pause,
            IdeaBigPicEditor.RepeatTag,
            IdeaBigPicEditor.LocalStatus,
            IdeaBigPicEditor.Repeat,
            IdeaBigPicEditor.Style,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
            IdeaPubEdit.ClickMonitorUrl ,
        };


        /// <summary>
        /// Fourteen columns that parallel EditorColumns but come from other tables: Title from
        /// IdeaList, seven more from Idea, and six from IdeaPub with the same names EditorColumns
        /// takes from IdeaPubEdit. It has RefuseReason where the editor set has InvalidReasonList,
        /// and it holds none of EditorTag, CommonEditorTag, RepeatTag, LocalStatus, Wildcards or
        /// Repeat. Adding a column to one of the two sets without the other makes them differ in
        /// that column.
        /// </summary>
        private static List<SqlColumn> exportColumnBuffer = new List<SqlColumn>
        {
            IdeaList.Title,
            Idea.SubTitle,
            Idea.Source,
            Idea.IdeaId,
            Idea.State,
            Idea.RefuseReason,
            Idea.Pause,
            Idea.Pic1Img,

            IdeaPub.LogoId,
            IdeaPub.ShowMode,
            IdeaPub.Label,
            IdeaPub.Industry,
            IdeaPub.CommonSource,
            IdeaPub.ClickMonitorUrl ,

        };
        /// <summary>
        /// Two parent keys, GroupId and PlanId, both from IdeaList. Of the other lists here only
        /// detailColumnBuffer names these same two IdeaList columns; mCopyColumn takes GroupId from
        /// PlanList instead, and neither EditorColumns nor exportColumnBuffer has any group or plan
        /// key.
        /// </summary>
        private static List<SqlColumn> ExtraColumns = new List<SqlColumn> {
                IdeaList.GroupId,
                IdeaList.PlanId,
        };
        /// <summary>
        /// Eighteen columns, and one of only two public lists here, the other being
        /// ColumnsReportDetails, so code outside BIdea can read it; because List is mutable and the
        /// field is not readonly, any change made to it is seen by every caller in the application
        /// domain. It starts with GroupId from PlanList and PlanName from PlanEditor, then IdeaId
        /// from IdeaList, nine IdeaBigPicEditor columns and the same six IdeaPubEdit columns as
        /// EditorColumns. Unlike EditorColumns it has no State, CommonEditorTag, Wildcards or
        /// InvalidReasonList, and it lists Style before Repeat.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {

            PlanList.GroupId,
            PlanEditor.PlanName,

            IdeaList.IdeaId,
            IdeaBigPicEditor.Title,
            IdeaBigPicEditor.Pic1Img,
            IdeaBigPicEditor.Source,
            IdeaBigPicEditor.EditorTag,
            IdeaBigPicEditor.Pause,
            IdeaBigPicEditor.RepeatTag,
            IdeaBigPicEditor.LocalStatus,
            IdeaBigPicEditor.Style,
            IdeaBigPicEditor.Repeat,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
             IdeaPubEdit.ClickMonitorUrl ,
        };

        /// <summary>
        /// Nine columns mixing three tables: six from IdeaBigPicEditor, PlanId and GroupId from
        /// IdeaList, and ClickMonitorUrl from IdeaPubEdit. It is the only list here that joins
        /// editor idea columns with the IdeaList group and plan keys, and Pic1Img, Source, State
        /// and Pause are not part of it.
        /// </summary>
        private static List<SqlColumn> detailColumnBuffer = new List<SqlColumn>
        {
            IdeaBigPicEditor.EditorTag,
            IdeaBigPicEditor.CommonEditorTag,
            IdeaBigPicEditor.IdeaId,
            IdeaList.PlanId,
            IdeaList.GroupId,
            IdeaBigPicEditor.LocalStatus,
            IdeaBigPicEditor.RepeatTag,
            IdeaBigPicEditor.Title,
            IdeaPubEdit.ClickMonitorUrl,
        };

        /// <summary>
        /// One cache object for the whole application domain, since the field is static and
        /// assigned once by its initializer; it starts empty. The name passed to MemoryCache is a
        /// fresh GUID string, so it changes each time the type initializer runs and never matches a
        /// fixed name. MemoryCache is IDisposable, and as a static field this instance lives until
        /// the application domain ends.
        /// </summary>
        private static MemoryCache ideaCache = new MemoryCache(Guid.NewGuid().ToString());

        /// <summary>
        /// Fetched once through GetMessage during type initialization, not on each use, so the
        /// value stays fixed unless the field, which is not readonly, is reassigned. Within this
        /// part of the partial class the initializers run top to bottom, so these five lookups
        /// happen after the lists above are built; C# leaves the order relative to initializers in
        /// other parts of BIdea unspecified. If GetMessage throws here, the failure surfaces as a
        /// TypeInitializationException and BIdea cannot be used for the rest of the application
        /// domain.
        /// </summary>
        private static string materialPathTemplate = GetMessage(120136);
        /// <summary>
        /// Looked up the same way as materialPathTemplate, right after it; the message id is a
        /// plain integer, so a wrong id is not caught at compile time and simply yields whatever
        /// GetMessage returns for it.
        /// </summary>
        private static string fileNameTemplate = GetMessage(120632);
        /// <summary>
        /// Same one-time lookup as the two fields above; the text is stored as returned, with no
        /// formatting or check applied at this point.
        /// </summary>
        private static string urlTemplate = GetMessage(120314);
        /// <summary>
        /// A plain string from GetMessage, fetched once at type initialization like the fields
        /// above; its type is string, so it carries text only and is not itself a synchronization
        /// object.
        /// </summary>
        private static string CopyLock = GetMessage(120654);
        /// <summary>
        /// Paired with CopyLock and fetched the same way from its own message id, right after it in
        /// initialization order.
        /// </summary>
        private static string PasteLock = GetMessage(120674);

        #region export
        /// <summary>
        /// Maps a key either to an editor-side column or to a metric column of
        /// IdeaReportConvertStatis. Keys come from two sources: nameof yields the bare member name,
        /// so nameof(GroupEditor.GroupId) is "GroupId" and nameof(IdeaBigPicEditor.Pic1Img) is
        /// "Pic1Img", while every other key is text from GetMessage. The collection initializer
        /// calls Add for each pair, so a GetMessage result that is null or equals another key
        /// throws during type initialization and leaves BIdea unusable. The default comparer is
        /// case-sensitive, so a lookup must use a key exactly as built here.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { nameof(Account.AccountId), Account.AccountId },
            { nameof(Account.AccountName), Account.AccountName },
            { nameof(GroupEditor.GroupId), GroupEditor.GroupId },
            { nameof(GroupEditor.GroupName), GroupEditor.GroupName },
            { nameof(PlanEditor.PlanId), PlanEditor.PlanId },
            { nameof(PlanEditor.PlanName), PlanEditor.PlanName },
            { nameof(IdeaBigPicEditor.IdeaId), IdeaBigPicEditor.IdeaId },
            { nameof(IdeaBigPicEditor.Pic1Img), IdeaBigPicEditor.Pic1Img },
            { nameof(IdeaBigPicEditor.Title), IdeaBigPicEditor.Title },
            { nameof(IdeaBigPicEditor.Source), IdeaBigPicEditor.Source },
            { nameof(IdeaBigPicEditor.Style), IdeaBigPicEditor.Style },
            { nameof(IdeaBigPicEditor.Pause), IdeaBigPicEditor.Pause },
            { nameof(IdeaBigPicEditor.State), IdeaBigPicEditor.State },
            { GetMessage(25712), IdeaBigPicEditor.EditorTag },
            { GetMessage(26310), IdeaBigPicEditor.CommonEditorTag },
            { GetMessage(26284), IdeaBigPicEditor.LocalStatus },
            { nameof(GroupEditor.ObjectiveType), GroupEditor.ObjectiveType },

            { GetMessage(114314), IdeaReportConvertStatis.Display },
            { GetMessage(114332), IdeaReportConvertStatis.Click },
            { GetMessage(114346), IdeaReportConvertStatis.Cost },

            { GetMessage(115894), IdeaReportConvertStatis.CTR },
            { GetMessage(115904), IdeaReportConvertStatis.CPC },
            { GetMessage(115914), IdeaReportConvertStatis.CPM },

            { GetMessage(114358), IdeaReportConvertStatis.DeepBindingConversion },
            { GetMessage(114404), IdeaReportConvertStatis.BindingConversion },
            { GetMessage(114442), IdeaReportConvertStatis.DownloadCreate_conversion },
            { GetMessage(114496), IdeaReportConvertStatis.Downloaded_conversion },
            { GetMessage(114542), IdeaReportConvertStatis.Activate_conversion },
            { GetMessage(114584), IdeaReportConvertStatis.CompleteRegistrationApi_conversion },
            { GetMessage(114656), IdeaReportConvertStatis.AddToCartApi_conversion },
            { GetMessage(114706), IdeaReportConvertStatis.PurchaseApi_conversion },
            { GetMessage(114754), IdeaReportConvertStatis.Retained_conversion },

            { GetMessage(114796), IdeaReportConvertStatis.ViewContent_conversion },
            { GetMessage(114844), IdeaReportConvertStatis.Search_conversion },
            { GetMessage(114882), IdeaReportConvertStatis.FormSubmit_conversion },
            { GetMessage(114928), IdeaReportConvertStatis.Phone_conversion },
            { GetMessage(114964), IdeaReportConvertStatis.Download_conversion },
            { GetMessage(115006), IdeaReportConvertStatis.AddToCart_conversion },
            { GetMessage(115050), IdeaReportConvertStatis.AddToWishlist_conversion },
            { GetMessage(115102), IdeaReportConvertStatis.InitiateCheckout_conversion },
            { GetMessage(115160), IdeaReportConvertStatis.Purchase_conversion },

            { GetMessage(115202), IdeaReportConvertStatis.CompleteRegistration_conversion },
            { GetMessage(115268), IdeaReportConvertStatis.Consult_conversion },
            { GetMessage(115308), IdeaReportConvertStatis.Other_conversion },

            { GetMessage(115344), IdeaReportConvertStatis.Scheme_schemeNum },
            { GetMessage(115380), IdeaReportConvertStatis.AttachCreative_phoneClick },
            { GetMessage(115434), IdeaReportConvertStatis.AttachCreative_formSubmit },
            { GetMessage(113846), IdeaReportConvertStatis.SevenDayConsume },
            { GetMessage(113880), IdeaReportConvertStatis.SevenDayConversion },
            { GetMessage(115488), IdeaReportConvertStatis.SevenDayCostState },
            { GetMessage(115526), IdeaReportConvertStatis.SevenDayDeepConversion },
            { GetMessage(115574), IdeaReportConvertStatis.DayCostState },

            { GetMessage(113998), IdeaReportConvertStatis.AcceptAmount },
            { GetMessage(114026), IdeaReportConvertStatis.PaidState },
            { GetMessage(114048), IdeaReportConvertStatis.Amount },

            { GetMessage(115602), IdeaReportConvertStatis.Video_playNum },
            { GetMessage(115632), IdeaReportConvertStatis.Video_effectPlayNum },
            { GetMessage(115674), IdeaReportConvertStatis.Video_p25PlayNum },
            { GetMessage(115710), IdeaReportConvertStatis.Video_p50PlayNum },
            { GetMessage(115746), IdeaReportConvertStatis.Video_p75PlayNum },
            { GetMessage(115782), IdeaReportConvertStatis.Video_p90PlayNum },
            { GetMessage(115818), IdeaReportConvertStatis.Video_p100PlayNum },
            { GetMessage(115856), IdeaReportConvertStatis.Video_viewTimeCvr },

            { GetMessage(115924), IdeaReportConvertStatis.BindingCvr },
            { GetMessage(115948), IdeaReportConvertStatis.BindingCpa },
            { GetMessage(115972), IdeaReportConvertStatis.DeepBindingCvr },
            { GetMessage(116004), IdeaReportConvertStatis.DeepBindingCpa },
            { GetMessage(116036), IdeaReportConvertStatis.DownloadCreate_cvr },
            { GetMessage(116076), IdeaReportConvertStatis.DownloadCreate_cpa },

            { GetMessage(116116), IdeaReportConvertStatis.Downloaded_cvr },
            { GetMessage(116148), IdeaReportConvertStatis.Downloaded_cpa },
            { GetMessage(116180), IdeaReportConvertStatis.Activate_cvr },
            { GetMessage(116208), IdeaReportConvertStatis.Activate_cpa },
            { GetMessage(116236), IdeaReportConvertStatis.CompleteRegistrationApi_cvr },
            { GetMessage(116294), IdeaReportConvertStatis.CompleteRegistrationApi_cpa },
            { GetMessage(116352), IdeaReportConvertStatis.AddToCartApi_cvr },
            { GetMessage(116388), IdeaReportConvertStatis.AddToCartApi_cpa },
            { GetMessage(116424), IdeaReportConvertStatis.PurchaseApi_cvr },
            { GetMessage(116458), IdeaReportConvertStatis.PurchaseApi_cpa },
            { GetMessage(116492), IdeaReportConvertStatis.Retained_cvr },
            { GetMessage(116520), IdeaReportConvertStatis.Retained_cpa },

            { GetMessage(116548), IdeaReportConvertStatis.ViewContent_cvr },
            { GetMessage(116582), IdeaReportConvertStatis.ViewContent_cpa },
            { GetMessage(116616), IdeaReportConvertStatis.Search_cvr },
            { GetMessage(116640), IdeaReportConvertStatis.Search_cpa },
            { GetMessage(116664), IdeaReportConvertStatis.FormSubmit_cvr },
            { GetMessage(116696), IdeaReportConvertStatis.FormSubmit_cpa },
            { GetMessage(116728), IdeaReportConvertStatis.Phone_cvr },
            { GetMessage(116750), IdeaReportConvertStatis.Phone_cpa },
            { GetMessage(116772), IdeaReportConvertStatis.Download_cvr },
            { GetMessage(116800), IdeaReportConvertStatis.Download_cpa },
            { GetMessage(116828), IdeaReportConvertStatis.AddToCart_cvr },
            { GetMessage(116858), IdeaReportConvertStatis.AddToCart_cpa },
            { GetMessage(116888), IdeaReportConvertStatis.AddToWishlist_cvr },
            { GetMessage(116926), IdeaReportConvertStatis.AddToWishlist_cpa },
            { GetMessage(116964), IdeaReportConvertStatis.InitiateCheckout_cvr },
            { GetMessage(117008), IdeaReportConvertStatis.InitiateCheckout_cpa },
            { GetMessage(117052), IdeaReportConvertStatis.Purchase_cvr },
            { GetMessage(117080), IdeaReportConvertStatis.Purchase_cpa },

            { GetMessage(117108), IdeaReportConvertStatis.CompleteRegistration_cvr },
            { GetMessage(117160), IdeaReportConvertStatis.CompleteRegistration_cpa },
            { GetMessage(117212), IdeaReportConvertStatis.Consult_cvr },
            { GetMessage(117238), IdeaReportConvertStatis.Consult_cpa },
            { GetMessage(117264), IdeaReportConvertStatis.Other_cvr },
            { GetMessage(117286), IdeaReportConvertStatis.Other_cpa },

            { GetMessage(117308), IdeaReportConvertStatis.Scheme_cvr },
            { GetMessage(117332), IdeaReportConvertStatis.Scheme_cpa },
            { GetMessage(117356), IdeaReportConvertStatis.SevenDayCvr },
            { GetMessage(117382), IdeaReportConvertStatis.SevenDayCpa },
            { GetMessage(117408), IdeaReportConvertStatis.SevenDayDeepCvr },
            { GetMessage(117442), IdeaReportConvertStatis.SevenDayDeepCpa },

            { GetMessage(117476), IdeaReportConvertStatis.Video_effectPlayCvr },
            { GetMessage(117518), IdeaReportConvertStatis.Video_effectPlayCpa },
            { GetMessage(117560), IdeaReportConvertStatis.Video_finishPlayCvr },
            { GetMessage(117602), IdeaReportConvertStatis.Video_finishPlayCpa },
            { GetMessage(117644), IdeaReportConvertStatis.AttachCreative_phoneCtr },
            { GetMessage(117694), IdeaReportConvertStatis.AttachCreative_formCtr },
        };

        /// <summary>
        /// Shares fourteen nameof keys with DisplayColumn, from AccountId through ObjectiveType,
        /// but maps most of them to columns from GroupList, PlanList, Idea and IdeaList rather than
        /// GroupEditor, PlanEditor and IdeaBigPicEditor; only the Account columns and
        /// GroupEditor.ObjectiveType are the same in both maps. So the same key, for example
        /// "Title", resolves to IdeaList.Title here and to IdeaBigPicEditor.Title there. In place
        /// of DisplayColumn's three GetMessage-keyed editor columns it adds SubTitle, Label and
        /// Industry under nameof keys. Its metric entries repeat DisplayColumn's exactly, same
        /// message ids and same columns, so a metric added to one map stays absent from the other
        /// until added there too.
        /// </summary>
        public static Dictionary<string, SqlColumn> OnlieDisplayColumn = new Dictionary<string, SqlColumn>
        {
            { nameof(Account.AccountId), Account.AccountId },
            { nameof(Account.AccountName), Account.AccountName },
            { nameof(GroupList.GroupId), GroupList.GroupId },
            { nameof(GroupList.GroupName), GroupList.GroupName },
            { nameof(PlanList.PlanId), PlanList.PlanId },
            { nameof(PlanList.PlanName), PlanList.PlanName },
            { nameof(Idea.IdeaId), Idea.IdeaId },
            { nameof(Idea.Pic1Img), Idea.Pic1Img },
            { nameof(IdeaList.Title), IdeaList.Title },
            { nameof(Idea.SubTitle), Idea.SubTitle },
            { nameof(Idea.Source), Idea.Source },
            { nameof(Idea.Style), Idea.Style },
            { nameof(Idea.Pause), Idea.Pause },
            { nameof(Idea.State), Idea.State },
            { nameof(Idea.Label), Idea.Label },
            { nameof(Idea.Industry), Idea.Industry },
            { nameof(GroupEditor.ObjectiveType), GroupEditor.ObjectiveType },

            { GetMessage(114314), IdeaReportConvertStatis.Display },
            { GetMessage(114332), IdeaReportConvertStatis.Click },
            { GetMessage(114346), IdeaReportConvertStatis.Cost },

            { GetMessage(115894), IdeaReportConvertStatis.CTR },
            { GetMessage(115904), IdeaReportConvertStatis.CPC },
            { GetMessage(115914), IdeaReportConvertStatis.CPM },

            { GetMessage(114358), IdeaReportConvertStatis.DeepBindingConversion },
            { GetMessage(114404), IdeaReportConvertStatis.BindingConversion },
            { GetMessage(114442), IdeaReportConvertStatis.DownloadCreate_conversion },
            { GetMessage(114496), IdeaReportConvertStatis.Downloaded_conversion },
            { GetMessage(114542), IdeaReportConvertStatis.Activate_conversion },
            { GetMessage(114584), IdeaReportConvertStatis.CompleteRegistrationApi_conversion },
            { GetMessage(114656), IdeaReportConvertStatis.AddToCartApi_conversion },
            { GetMessage(114706), IdeaReportConvertStatis.PurchaseApi_conversion },
            { GetMessage(114754), IdeaReportConvertStatis.Retained_conversion },

            { GetMessage(114796), IdeaReportConvertStatis.ViewContent_conversion },
            { GetMessage(114844), IdeaReportConvertStatis.Search_conversion },
            { GetMessage(114882), IdeaReportConvertStatis.FormSubmit_conversion },
            { GetMessage(114928), IdeaReportConvertStatis.Phone_conversion },
            { GetMessage(114964), IdeaReportConvertStatis.Download_conversion },
            { GetMessage(115006), IdeaReportConvertStatis.AddToCart_conversion },
            { GetMessage(115050), IdeaReportConvertStatis.AddToWishlist_conversion },
            { GetMessage(115102), IdeaReportConvertStatis.InitiateCheckout_conversion },
            { GetMessage(115160), IdeaReportConvertStatis.Purchase_conversion },

            { GetMessage(115202), IdeaReportConvertStatis.CompleteRegistration_conversion },
            { GetMessage(115268), IdeaReportConvertStatis.Consult_conversion },
            { GetMessage(115308), IdeaReportConvertStatis.Other_conversion },

            { GetMessage(115344), IdeaReportConvertStatis.Scheme_schemeNum },
            { GetMessage(115380), IdeaReportConvertStatis.AttachCreative_phoneClick },
            { GetMessage(115434), IdeaReportConvertStatis.AttachCreative_formSubmit },
            { GetMessage(113846), IdeaReportConvertStatis.SevenDayConsume },
            { GetMessage(113880), IdeaReportConvertStatis.SevenDayConversion },
            { GetMessage(115488), IdeaReportConvertStatis.SevenDayCostState },
            { GetMessage(115526), IdeaReportConvertStatis.SevenDayDeepConversion },
            { GetMessage(115574), IdeaReportConvertStatis.DayCostState },

            { GetMessage(113998), IdeaReportConvertStatis.AcceptAmount },
            { GetMessage(114026), IdeaReportConvertStatis.PaidState },
            { GetMessage(114048), IdeaReportConvertStatis.Amount },

            { GetMessage(115602), IdeaReportConvertStatis.Video_playNum },
            { GetMessage(115632), IdeaReportConvertStatis.Video_effectPlayNum },
            { GetMessage(115674), IdeaReportConvertStatis.Video_p25PlayNum },
            { GetMessage(115710), IdeaReportConvertStatis.Video_p50PlayNum },
            { GetMessage(115746), IdeaReportConvertStatis.Video_p75PlayNum },
            { GetMessage(115782), IdeaReportConvertStatis.Video_p90PlayNum },
            { GetMessage(115818), IdeaReportConvertStatis.Video_p100PlayNum },
            { GetMessage(115856), IdeaReportConvertStatis.Video_viewTimeCvr },

            { GetMessage(115924), IdeaReportConvertStatis.BindingCvr },
            { GetMessage(115948), IdeaReportConvertStatis.BindingCpa },
            { GetMessage(115972), IdeaReportConvertStatis.DeepBindingCvr },
            { GetMessage(116004), IdeaReportConvertStatis.DeepBindingCpa },
            { GetMessage(116036), IdeaReportConvertStatis.DownloadCreate_cvr },
            { GetMessage(116076), IdeaReportConvertStatis.DownloadCreate_cpa },

            { GetMessage(116116), IdeaReportConvertStatis.Downloaded_cvr },
            { GetMessage(116148), IdeaReportConvertStatis.Downloaded_cpa },
            { GetMessage(116180), IdeaReportConvertStatis.Activate_cvr },
            { GetMessage(116208), IdeaReportConvertStatis.Activate_cpa },
            { GetMessage(116236), IdeaReportConvertStatis.CompleteRegistrationApi_cvr },
            { GetMessage(116294), IdeaReportConvertStatis.CompleteRegistrationApi_cpa },
            { GetMessage(116352), IdeaReportConvertStatis.AddToCartApi_cvr },
            { GetMessage(116388), IdeaReportConvertStatis.AddToCartApi_cpa },
            { GetMessage(116424), IdeaReportConvertStatis.PurchaseApi_cvr },
            { GetMessage(116458), IdeaReportConvertStatis.PurchaseApi_cpa },
            { GetMessage(116492), IdeaReportConvertStatis.Retained_cvr },
            { GetMessage(116520), IdeaReportConvertStatis.Retained_cpa },

            { GetMessage(116548), IdeaReportConvertStatis.ViewContent_cvr },
            { GetMessage(116582), IdeaReportConvertStatis.ViewContent_cpa },
            { GetMessage(116616), IdeaReportConvertStatis.Search_cvr },
            { GetMessage(116640), IdeaReportConvertStatis.Search_cpa },
            { GetMessage(116664), IdeaReportConvertStatis.FormSubmit_cvr },
            { GetMessage(116696), IdeaReportConvertStatis.FormSubmit_cpa },
            { GetMessage(116728), IdeaReportConvertStatis.Phone_cvr },
            { GetMessage(116750), IdeaReportConvertStatis.Phone_cpa },
            { GetMessage(116772), IdeaReportConvertStatis.Download_cvr },
            { GetMessage(116800), IdeaReportConvertStatis.Download_cpa },
            { GetMessage(116828), IdeaReportConvertStatis.AddToCart_cvr },
            { GetMessage(116858), IdeaReportConvertStatis.AddToCart_cpa },
            { GetMessage(116888), IdeaReportConvertStatis.AddToWishlist_cvr },
            { GetMessage(116926), IdeaReportConvertStatis.AddToWishlist_cpa },
            { GetMessage(116964), IdeaReportConvertStatis.InitiateCheckout_cvr },
            { GetMessage(117008), IdeaReportConvertStatis.InitiateCheckout_cpa },
            { GetMessage(117052), IdeaReportConvertStatis.Purchase_cvr },
            { GetMessage(117080), IdeaReportConvertStatis.Purchase_cpa },

            { GetMessage(117108), IdeaReportConvertStatis.CompleteRegistration_cvr },
            { GetMessage(117160), IdeaReportConvertStatis.CompleteRegistration_cpa },
            { GetMessage(117212), IdeaReportConvertStatis.Consult_cvr },
            { GetMessage(117238), IdeaReportConvertStatis.Consult_cpa },
            { GetMessage(117264), IdeaReportConvertStatis.Other_cvr },
            { GetMessage(117286), IdeaReportConvertStatis.Other_cpa },

            { GetMessage(117308), IdeaReportConvertStatis.Scheme_cvr },
            { GetMessage(117332), IdeaReportConvertStatis.Scheme_cpa },
            { GetMessage(117356), IdeaReportConvertStatis.SevenDayCvr },
            { GetMessage(117382), IdeaReportConvertStatis.SevenDayCpa },
            { GetMessage(117408), IdeaReportConvertStatis.SevenDayDeepCvr },
            { GetMessage(117442), IdeaReportConvertStatis.SevenDayDeepCpa },

            { GetMessage(117476), IdeaReportConvertStatis.Video_effectPlayCvr },
            { GetMessage(117518), IdeaReportConvertStatis.Video_effectPlayCpa },
            { GetMessage(117560), IdeaReportConvertStatis.Video_finishPlayCvr },
            { GetMessage(117602), IdeaReportConvertStatis.Video_finishPlayCpa },
            { GetMessage(117644), IdeaReportConvertStatis.AttachCreative_phoneCtr },
            { GetMessage(117694), IdeaReportConvertStatis.AttachCreative_formCtr },
        };

        /// <summary>
        /// An ordered list rather than a map: IdeaReport.Day comes first, then nine identifying
        /// columns from Account, GroupList, PlanList, IdeaList and Idea, then metric columns
        /// starting with Display, Click and Cost. Its metrics come from IdeaReport, not from
        /// IdeaReportConvertStatis as in the two maps above, and it includes PaidRate and
        /// PaidReason, which neither map has. Its order also differs from theirs: BindingConversion
        /// precedes DeepBindingConversion, and CTR, CPC and CPM follow the video columns. A List
        /// keeps this order, so anything that walks it in sequence sees the columns exactly as
        /// listed.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {

            IdeaReport.Day,
            Account.AccountId,
            Account.AccountName,
            GroupList.GroupId,
            GroupList.GroupName,
            PlanList.PlanId,
            PlanList.PlanName,
            IdeaList.IdeaId,
            IdeaList.Title,
            Idea.Style,
            IdeaReport.Display,
            IdeaReport.Click,
            IdeaReport.Cost,


           IdeaReport.BindingConversion,
           IdeaReport.DeepBindingConversion,
           IdeaReport.DownloadCreate_conversion,
           IdeaReport.Downloaded_conversion,
           IdeaReport.Activate_conversion,
           IdeaReport.CompleteRegistrationApi_conversion,
           IdeaReport.AddToCartApi_conversion,
           IdeaReport.PurchaseApi_conversion,
           IdeaReport.Retained_conversion,
           IdeaReport.ViewContent_conversion,
           IdeaReport.Search_conversion,
           IdeaReport.FormSubmit_conversion,
           IdeaReport.Phone_conversion,
           IdeaReport.Download_conversion,
           IdeaReport.AddToCart_conversion,
           IdeaReport.AddToWishlist_conversion,
           IdeaReport.InitiateCheckout_conversion,
           IdeaReport.Purchase_conversion,

           IdeaReport.CompleteRegistration_conversion,
           IdeaReport.Consult_conversion,
           IdeaReport.Other_conversion,

           IdeaReport.Scheme_schemeNum,
           IdeaReport.AttachCreative_phoneClick,
           IdeaReport.AttachCreative_formSubmit,
           IdeaReport.SevenDayConsume,
           IdeaReport.SevenDayConversion,
           IdeaReport.SevenDayCostState,
           IdeaReport.SevenDayDeepConversion,
           IdeaReport.DayCostState,

           IdeaReport.AcceptAmount,
           IdeaReport.PaidState,
           IdeaReport.Amount,
           IdeaReport.PaidRate,
           IdeaReport.PaidReason,



           IdeaReport.Video_playNum,
           IdeaReport.Video_effectPlayNum,
           IdeaReport.Video_p25PlayNum,
           IdeaReport.Video_p50PlayNum,
           IdeaReport.Video_p75PlayNum,
           IdeaReport.Video_p90PlayNum,
           IdeaReport.Video_p100PlayNum,
           IdeaReport.Video_viewTimeCvr,


           IdeaReport.CTR,
           IdeaReport.CPC,
           IdeaReport.CPM,


           IdeaReport.BindingCvr,
           IdeaReport.BindingCpa,
           IdeaReport.DeepBindingCvr,
           IdeaReport.DeepBindingCpa,
           IdeaReport.DownloadCreate_cvr,
           IdeaReport.DownloadCreate_cpa,

           IdeaReport.Downloaded_cvr,
           IdeaReport.Downloaded_cpa,
           IdeaReport.Activate_cvr,
           IdeaReport.Activate_cpa,
           IdeaReport.CompleteRegistrationApi_cvr,
           IdeaReport.CompleteRegistrationApi_cpa,
           IdeaReport.AddToCartApi_cvr,
           IdeaReport.AddToCartApi_cpa,
           IdeaReport.PurchaseApi_cvr,
           IdeaReport.PurchaseApi_cpa,
           IdeaReport.Retained_cvr,
           IdeaReport.Retained_cpa,


           IdeaReport.ViewContent_cvr,
           IdeaReport.ViewContent_cpa,
           IdeaReport.Search_cvr,
           IdeaReport.Search_cpa,
           IdeaReport.FormSubmit_cvr,
           IdeaReport.FormSubmit_cpa,
           IdeaReport.Phone_cvr,
           IdeaReport.Phone_cpa,
           IdeaReport.Download_cvr,
           IdeaReport.Download_cpa,
           IdeaReport.AddToCart_cvr,
           IdeaReport.AddToCart_cpa,
           IdeaReport.AddToWishlist_cvr,
           IdeaReport.AddToWishlist_cpa,
           IdeaReport.InitiateCheckout_cvr,
           IdeaReport.InitiateCheckout_cpa,
           IdeaReport.Purchase_cvr,
           IdeaReport.Purchase_cpa,

           IdeaReport.CompleteRegistration_cvr,
           IdeaReport.CompleteRegistration_cpa,
           IdeaReport.Consult_cvr,
           IdeaReport.Consult_cpa,
           IdeaReport.Other_cvr,
           IdeaReport.Other_cpa,

           IdeaReport.Scheme_cvr,
           IdeaReport.Scheme_cpa,
           IdeaReport.SevenDayCvr,
           IdeaReport.SevenDayCpa,
           IdeaReport.SevenDayDeepCvr,
           IdeaReport.SevenDayDeepCpa,


           IdeaReport.Video_effectPlayCvr,
           IdeaReport.Video_effectPlayCpa,
           IdeaReport.Video_finishPlayCvr,
           IdeaReport.Video_finishPlayCpa,
           IdeaReport.AttachCreative_phoneCtr,
           IdeaReport.AttachCreative_formCtr,


       };
        /// <summary>
        /// Maps keys to columns mostly from Account, Plan, Group and Idea, with names from
        /// PlanList, GroupList and IdeaList and two material columns. Style is keyed here by
        /// GetMessage text, whereas the two maps above key their Style column as "Style" through
        /// nameof, so the key for Style depends on the map. Among the sets shown it alone includes
        /// Account.PlatId, Description, Pic2Img, Pic3Img and ExposureMonitorUrl, plus
        /// MaterialMcVideo.VideoUrl and MaterialMcLogo.LogoName under GetMessage keys; ShowMode and
        /// ClickMonitorUrl come from Idea rather than an IdeaPub table. The same rule as
        /// DisplayColumn applies: a null or duplicate key aborts type initialization.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {

            {nameof(Account.PlatId), Account.PlatId },
            {nameof(Account.AccountId), Account.AccountId },
            {nameof(Account.AccountName), Account.AccountName },

            {nameof(Plan.PlanId), Plan.PlanId },
            {nameof(PlanList.PlanName), PlanList.PlanName },

            {nameof(Group.GroupId), Group.GroupId },
            {nameof(GroupList.GroupName), GroupList.GroupName },

            {nameof(Idea.Pause), Idea.Pause },
            {nameof(Idea.State), Idea.State },
            {nameof(Idea.IdeaId), Idea.IdeaId },
            {nameof(IdeaList.Title), IdeaList.Title },
            {GetMessage(180222), Idea.Style },
            {nameof(Idea.ShowMode), Idea.ShowMode },
            {nameof(Idea.ClickMonitorUrl), Idea.ClickMonitorUrl },
            {nameof(Idea.Label), Idea.Label },
            {nameof(Idea.Industry), Idea.Industry },
            {nameof(Idea.SubTitle), Idea.SubTitle },
            {nameof(Idea.Description), Idea.Description },
            {nameof(Idea.Source), Idea.Source },
            {nameof(Idea.Pic1Img), Idea.Pic1Img },
            {nameof(Idea.Pic2Img), Idea.Pic2Img },
            {nameof(Idea.Pic3Img), Idea.Pic3Img },
            {GetMessage(180268), MaterialMcVideo.VideoUrl },
            {GetMessage(180288), MaterialMcLogo.LogoName },
            {nameof(Idea.ExposureMonitorUrl), Idea.ExposureMonitorUrl },
        };
        #endregion
    }
}
