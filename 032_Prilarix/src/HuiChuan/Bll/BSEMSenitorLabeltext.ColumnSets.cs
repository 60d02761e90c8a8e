/*
 * Holds the fixed column sets and display texts for BSEMSenitorLabeltext as static readonly
 * fields, built once when the type is first used. The private lists draw on IdeaList and on the
 * editor and non-editor label-text tables, and each private list except EditorColumns ends with
 * IdeaList.TemplateId. The public lists and dictionaries serve copying, search display, detailed
 * reports and export. Dictionary keys are texts looked up by message id, so two ids resolving to
 * identical text make initialization throw. Display and export reuse many ids but map them to
 * different tables, such as GroupEditor.GroupName versus GroupList.GroupName.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// Takes the idea id, idea title and template id from IdeaList and every content field from
        /// the editor table, including the relation, LocalStatus, Repeat and EditorTag columns. One
        /// row therefore carries two separate title columns, IdeaList.Title and
        /// SEMSenitorLabeltextEditor.Title. Only the field reference is readonly. The list itself
        /// can still be changed, so an Add or Remove on it alters the set for every later user in
        /// the process.
        /// </summary>
        private static readonly List<SqlColumn> BaseColumns = new List<SqlColumn>
            {
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.Title,
                HuiChuan.SEMSenitorLabeltextEditor.Title,
                HuiChuan.SEMSenitorLabeltextEditor.Desctext,
                HuiChuan.SEMSenitorLabeltextEditor.Showurl,
                HuiChuan.SEMSenitorLabeltextEditor.Targeturl,
                HuiChuan.SEMSenitorLabeltextEditor.Tag1h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1,
                HuiChuan.SEMSenitorLabeltextEditor.Tag2h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2,
                HuiChuan.SEMSenitorLabeltextEditor.Tag3h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3,
                HuiChuan.SEMSenitorLabeltextEditor.Picimg,
                HuiChuan.SEMSenitorLabeltextEditor.Pause,
                HuiChuan.SEMSenitorLabeltextEditor.ShowMode,
                HuiChuan.SEMSenitorLabeltextEditor.State,
                HuiChuan.SEMSenitorLabeltextEditor.UpdateTime,
                HuiChuan.SEMSenitorLabeltextEditor.ImageLibRelations,
                HuiChuan.SEMSenitorLabeltextEditor.AppLibRelations,
                HuiChuan.SEMSenitorLabeltextEditor.PhoneLibRelation,
                HuiChuan.SEMSenitorLabeltextEditor.NegativeReason,
                HuiChuan.SEMSenitorLabeltextEditor.EditorTag,
                HuiChuan.SEMSenitorLabeltextEditor.LocalStatus,
                HuiChuan.SEMSenitorLabeltextEditor.Repeat,
                HuiChuan.SEMSenitorLabeltextEditor.RepeatTag,
                HuiChuan.IdeaList.TemplateId
            };

        /// <summary>
        /// Has the same content fields as BaseColumns, but reads them from the non-editor
        /// SEMSenitorLabeltext table, including its own IdeaId and Title in place of IdeaList's.
        /// Only TemplateId still comes from IdeaList. It leaves out the image, app and phone
        /// relation columns, EditorTag, LocalStatus and Repeat, and it puts RepeatTag before
        /// NegativeReason. Because of this, a mapping that reads results by position cannot be
        /// shared with BaseColumns.
        /// </summary>
        private static readonly List<SqlColumn> IdeaOnlyColumns = new List<SqlColumn>
            {
                HuiChuan.SEMSenitorLabeltext.IdeaId,
                HuiChuan.SEMSenitorLabeltext.Title,
                HuiChuan.SEMSenitorLabeltext.Desctext,
                HuiChuan.SEMSenitorLabeltext.Showurl,
                HuiChuan.SEMSenitorLabeltext.Targeturl,
                HuiChuan.SEMSenitorLabeltext.Tag1h1,
                HuiChuan.SEMSenitorLabeltext.Subpathtext_1,
                HuiChuan.SEMSenitorLabeltext.Subpathurl_1,
                HuiChuan.SEMSenitorLabeltext.Tag2h1,
                HuiChuan.SEMSenitorLabeltext.Subpathtext_2,
                HuiChuan.SEMSenitorLabeltext.Subpathurl_2,
                HuiChuan.SEMSenitorLabeltext.Tag3h1,
                HuiChuan.SEMSenitorLabeltext.Subpathtext_3,
                HuiChuan.SEMSenitorLabeltext.Subpathurl_3,
                HuiChuan.SEMSenitorLabeltext.Picimg,
                HuiChuan.SEMSenitorLabeltext.Pause,
                HuiChuan.SEMSenitorLabeltext.ShowMode,
                HuiChuan.SEMSenitorLabeltext.State,
                HuiChuan.SEMSenitorLabeltext.UpdateTime,
                HuiChuan.SEMSenitorLabeltext.RepeatTag,
                HuiChuan.SEMSenitorLabeltext.NegativeReason,
                HuiChuan.IdeaList.TemplateId
            };

        /// <summary>
        /// Contains only the group and plan id columns of IdeaList, and neither BaseColumns nor
        /// IdeaOnlyColumns includes those two. It has no idea id column, so this set alone cannot
        /// tie a row back to a specific idea.
        /// </summary>
        private static readonly List<SqlColumn> EditorColumns = new List<SqlColumn>
            {
                HuiChuan.IdeaList.GroupId,
                HuiChuan.IdeaList.PlanId
            };

        /// <summary>
        /// 复制的列
        /// </summary>
        public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            HuiChuan.IdeaList.Title,
            HuiChuan.GroupList.GroupId,
            HuiChuan.GroupEditor.GroupName,
            HuiChuan.IdeaList.IdeaId,
            HuiChuan.SEMSenitorLabeltextEditor.State,
            HuiChuan.SEMSenitorLabeltextEditor.Title,
            HuiChuan.SEMSenitorLabeltextEditor.Desctext,
            HuiChuan.SEMSenitorLabeltextEditor.Showurl,
            HuiChuan.SEMSenitorLabeltextEditor.Targeturl,
            HuiChuan.SEMSenitorLabeltextEditor.Tag1h1,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1,
            HuiChuan.SEMSenitorLabeltextEditor.Tag2h1,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2,
            HuiChuan.SEMSenitorLabeltextEditor.Tag3h1,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3,
            HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3,
            HuiChuan.SEMSenitorLabeltextEditor.Picimg,
            HuiChuan.SEMSenitorLabeltextEditor.Pause,
            HuiChuan.SEMSenitorLabeltextEditor.ShowMode,
            HuiChuan.SEMSenitorLabeltextEditor.UpdateTime,
            HuiChuan.SEMSenitorLabeltextEditor.RepeatTag,
            HuiChuan.SEMSenitorLabeltextEditor.ImageLibRelations,
            HuiChuan.SEMSenitorLabeltextEditor.AppLibRelations,
            HuiChuan.SEMSenitorLabeltextEditor.PhoneLibRelation,
            HuiChuan.SEMSenitorLabeltextEditor.NegativeReason,
            HuiChuan.SEMSenitorLabeltextEditor.LocalStatus,
            HuiChuan.SEMSenitorLabeltextEditor.Repeat,
            HuiChuan.SEMSenitorLabeltextEditor.RepeatTag,
            HuiChuan.IdeaList.TemplateId
        };

        /// <summary>
        /// Puts the idea title, EditorTag, the editor table's IdeaId, the plan and group ids,
        /// LocalStatus and RepeatTag ahead of the content fields. Here the idea id comes from the
        /// editor table rather than from IdeaList, as it does in BaseColumns. It leaves out Pause,
        /// ShowMode, State, UpdateTime, NegativeReason, Repeat and the three relation columns, so a
        /// caller that needs those values must use another set.
        /// </summary>
        private static readonly List<SqlColumn> DefaultColumns = new List<SqlColumn>
            {
                HuiChuan.IdeaList.Title,
                HuiChuan.SEMSenitorLabeltextEditor.EditorTag,
                HuiChuan.SEMSenitorLabeltextEditor.IdeaId,
                HuiChuan.IdeaList.PlanId,
                HuiChuan.IdeaList.GroupId,
                HuiChuan.SEMSenitorLabeltextEditor.LocalStatus,
                HuiChuan.SEMSenitorLabeltextEditor.RepeatTag,
                HuiChuan.SEMSenitorLabeltextEditor.Title,
                HuiChuan.SEMSenitorLabeltextEditor.Desctext,
                HuiChuan.SEMSenitorLabeltextEditor.Showurl,
                HuiChuan.SEMSenitorLabeltextEditor.Targeturl,
                HuiChuan.SEMSenitorLabeltextEditor.Tag1h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1,
                HuiChuan.SEMSenitorLabeltextEditor.Tag2h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2,
                HuiChuan.SEMSenitorLabeltextEditor.Tag3h1,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3,
                HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3,
                HuiChuan.SEMSenitorLabeltextEditor.Picimg,
                HuiChuan.IdeaList.TemplateId
            };

        /// <summary>
        /// Like the five texts after it, this is looked up by message id a single time, during type
        /// initialization. If the lookup later returns different text for the same id, the field
        /// keeps the text it received first for the rest of the process.
        /// </summary>
        public static readonly string TaskTitle = StringResources.StringLookup.GetMessage(134346);

        public static readonly string ProgressMessage = StringResources.StringLookup.GetMessage(143238);

        /// <summary>
        /// A lookup that throws here, or in any other initializer of this type, aborts static
        /// initialization. After that, every later access to BSEMSenitorLabeltext throws
        /// TypeInitializationException instead of retrying the lookup.
        /// </summary>
        public static readonly string EmptyValueText = StringResources.StringLookup.GetMessage(143014);

        public static readonly string NoticeText = StringResources.StringLookup.GetMessage(143288);

        public static readonly string HintText = StringResources.StringLookup.GetMessage(143340);

        /// <summary>
        /// None of these string initializers reads another field, so the order of the six texts can
        /// change freely without affecting their values.
        /// </summary>
        public static readonly string CommandTitle = StringResources.StringLookup.GetMessage(120674);

        /// <summary>
        /// 搜索列表显示属性名
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
            {
                { StringResources.StringLookup.GetMessage(113752), HuiChuan.Account.AccountId },
                { StringResources.StringLookup.GetMessage(113774), HuiChuan.Account.AccountName },
                { StringResources.StringLookup.GetMessage(120696), HuiChuan.GroupList.GroupId },
                { StringResources.StringLookup.GetMessage(3866), HuiChuan.GroupEditor.GroupName },
                { StringResources.StringLookup.GetMessage(113800), HuiChuan.PlanList.PlanId },
                { StringResources.StringLookup.GetMessage(4594), HuiChuan.PlanEditor.PlanName },
                { StringResources.StringLookup.GetMessage(134504), HuiChuan.SEMSenitorLabeltextEditor.RepeatTag },
                { StringResources.StringLookup.GetMessage(26284), HuiChuan.SEMSenitorLabeltextEditor.LocalStatus },
                { StringResources.StringLookup.GetMessage(143396), HuiChuan.SEMSenitorLabeltextEditor.EditorTag },
                { StringResources.StringLookup.GetMessage(25758), HuiChuan.SEMSenitorLabeltextEditor.State },
                { StringResources.StringLookup.GetMessage(25744), HuiChuan.SEMSenitorLabeltextEditor.Pause },
                { StringResources.StringLookup.GetMessage(134526), HuiChuan.SEMSenitorLabeltextEditor.AppLibRelations },
                { StringResources.StringLookup.GetMessage(26268), HuiChuan.SEMSenitorLabeltextEditor.IdeaId },
                { StringResources.StringLookup.GetMessage(134560), HuiChuan.SEMSenitorLabeltextEditor.UpdateTime },
                { StringResources.StringLookup.GetMessage(134584), HuiChuan.SEMSenitorLabeltextEditor.ImageLibRelations },
                { StringResources.StringLookup.GetMessage(7298), HuiChuan.SEMSenitorLabeltextEditor.PhoneLibRelation },
                { StringResources.StringLookup.GetMessage(134622), HuiChuan.SEMSenitorLabeltextEditor.NegativeReason },
                { StringResources.StringLookup.GetMessage(25922), HuiChuan.SEMSenitorLabeltextEditor.ShowMode },
                { StringResources.StringLookup.GetMessage(4434), HuiChuan.SEMSenitorLabeltextEditor.Title },
                { StringResources.StringLookup.GetMessage(4486), HuiChuan.SEMSenitorLabeltextEditor.Desctext },
                { StringResources.StringLookup.GetMessage(4506), HuiChuan.SEMSenitorLabeltextEditor.Showurl },
                { StringResources.StringLookup.GetMessage(3716), HuiChuan.SEMSenitorLabeltextEditor.Targeturl },
                { StringResources.StringLookup.GetMessage(7068), HuiChuan.SEMSenitorLabeltextEditor.Tag1h1 },
                { StringResources.StringLookup.GetMessage(7334), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1 },
                { StringResources.StringLookup.GetMessage(6238), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1 },
                { StringResources.StringLookup.GetMessage(7084), HuiChuan.SEMSenitorLabeltextEditor.Tag2h1 },
                { StringResources.StringLookup.GetMessage(7364), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2 },
                { StringResources.StringLookup.GetMessage(6418), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2 },
                { StringResources.StringLookup.GetMessage(7100), HuiChuan.SEMSenitorLabeltextEditor.Tag3h1 },
                { StringResources.StringLookup.GetMessage(7394), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3 },
                { StringResources.StringLookup.GetMessage(7218), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3 },
                { StringResources.StringLookup.GetMessage(6612), HuiChuan.SEMSenitorLabeltextEditor.Picimg },
                { StringResources.StringLookup.GetMessage(114314), HuiChuan.IdeaReportStatis.Display },
                { StringResources.StringLookup.GetMessage(114332), HuiChuan.IdeaReportStatis.Click },
                { StringResources.StringLookup.GetMessage(114346), HuiChuan.IdeaReportStatis.Cost },
                { StringResources.StringLookup.GetMessage(115894), HuiChuan.IdeaReportStatis.CTR },
                { StringResources.StringLookup.GetMessage(115904), HuiChuan.IdeaReportStatis.CPC },
                { StringResources.StringLookup.GetMessage(115914), HuiChuan.IdeaReportStatis.CPM },
                { StringResources.StringLookup.GetMessage(114358), HuiChuan.IdeaReportStatis.DeepBindingConversion },
                { StringResources.StringLookup.GetMessage(114404), HuiChuan.IdeaReportStatis.BindingConversion },
                { StringResources.StringLookup.GetMessage(114442), HuiChuan.IdeaReportStatis.DownloadCreate_conversion },
                { StringResources.StringLookup.GetMessage(114496), HuiChuan.IdeaReportStatis.Downloaded_conversion },
                { StringResources.StringLookup.GetMessage(114542), HuiChuan.IdeaReportStatis.Activate_conversion },
                { StringResources.StringLookup.GetMessage(114584), HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion },
                { StringResources.StringLookup.GetMessage(114656), HuiChuan.IdeaReportStatis.AddToCartApi_conversion },
                { StringResources.StringLookup.GetMessage(114706), HuiChuan.IdeaReportStatis.PurchaseApi_conversion },
                { StringResources.StringLookup.GetMessage(114754), HuiChuan.IdeaReportStatis.Retained_conversion },
                { StringResources.StringLookup.GetMessage(114796), HuiChuan.IdeaReportStatis.ViewContent_conversion },
                { StringResources.StringLookup.GetMessage(114844), HuiChuan.IdeaReportStatis.Search_conversion },
                { StringResources.StringLookup.GetMessage(114882), HuiChuan.IdeaReportStatis.FormSubmit_conversion },
                { StringResources.StringLookup.GetMessage(114928), HuiChuan.IdeaReportStatis.Phone_conversion },
                { StringResources.StringLookup.GetMessage(114964), HuiChuan.IdeaReportStatis.Download_conversion },
                { StringResources.StringLookup.GetMessage(115006), HuiChuan.IdeaReportStatis.AddToCart_conversion },
                { StringResources.StringLookup.GetMessage(115050), HuiChuan.IdeaReportStatis.AddToWishlist_conversion },
                { StringResources.StringLookup.GetMessage(115102), HuiChuan.IdeaReportStatis.InitiateCheckout_conversion },
                { StringResources.StringLookup.GetMessage(115160), HuiChuan.IdeaReportStatis.Purchase_conversion },
                { StringResources.StringLookup.GetMessage(115202), HuiChuan.IdeaReportStatis.CompleteRegistration_conversion },
                { StringResources.StringLookup.GetMessage(115268), HuiChuan.IdeaReportStatis.Consult_conversion },
                { StringResources.StringLookup.GetMessage(115308), HuiChuan.IdeaReportStatis.Other_conversion },
                { StringResources.StringLookup.GetMessage(115344), HuiChuan.IdeaReportStatis.Scheme_schemeNum },
                { StringResources.StringLookup.GetMessage(115380), HuiChuan.IdeaReportStatis.AttachCreative_phoneClick },
                { StringResources.StringLookup.GetMessage(115434), HuiChuan.IdeaReportStatis.AttachCreative_formSubmit },
                { StringResources.StringLookup.GetMessage(113846), HuiChuan.IdeaReportStatis.SevenDayConsume },
                { StringResources.StringLookup.GetMessage(113880), HuiChuan.IdeaReportStatis.SevenDayConversion },
                { StringResources.StringLookup.GetMessage(115488), HuiChuan.IdeaReportStatis.SevenDayCostState },
                { StringResources.StringLookup.GetMessage(115526), HuiChuan.IdeaReportStatis.SevenDayDeepConversion },
                { StringResources.StringLookup.GetMessage(115574), HuiChuan.IdeaReportStatis.DayCostState },
                { StringResources.StringLookup.GetMessage(113998), HuiChuan.IdeaReportStatis.AcceptAmount },
                { StringResources.StringLookup.GetMessage(114026), HuiChuan.IdeaReportStatis.PaidState },
                { StringResources.StringLookup.GetMessage(114048), HuiChuan.IdeaReportStatis.Amount },
                { StringResources.StringLookup.GetMessage(115602), HuiChuan.IdeaReportStatis.Video_playNum },
                { StringResources.StringLookup.GetMessage(115632), HuiChuan.IdeaReportStatis.Video_effectPlayNum },
                { StringResources.StringLookup.GetMessage(115674), HuiChuan.IdeaReportStatis.Video_p25PlayNum },
                { StringResources.StringLookup.GetMessage(115710), HuiChuan.IdeaReportStatis.Video_p50PlayNum },
                { StringResources.StringLookup.GetMessage(115746), HuiChuan.IdeaReportStatis.Video_p75PlayNum },
                { StringResources.StringLookup.GetMessage(115782), HuiChuan.IdeaReportStatis.Video_p90PlayNum },
                { StringResources.StringLookup.GetMessage(115818), HuiChuan.IdeaReportStatis.Video_p100PlayNum },
                { StringResources.StringLookup.GetMessage(115856), HuiChuan.IdeaReportStatis.Video_viewTimeCvr },
                { StringResources.StringLookup.GetMessage(115924), HuiChuan.IdeaReportStatis.BindingCvr },
                { StringResources.StringLookup.GetMessage(115948), HuiChuan.IdeaReportStatis.BindingCpa },
                { StringResources.StringLookup.GetMessage(115972), HuiChuan.IdeaReportStatis.DeepBindingCvr },
                { StringResources.StringLookup.GetMessage(116004), HuiChuan.IdeaReportStatis.DeepBindingCpa },
                { StringResources.StringLookup.GetMessage(116036), HuiChuan.IdeaReportStatis.DownloadCreate_cvr },
                { StringResources.StringLookup.GetMessage(116076), HuiChuan.IdeaReportStatis.DownloadCreate_cpa },
                { StringResources.StringLookup.GetMessage(116116), HuiChuan.IdeaReportStatis.Downloaded_cvr },
                { StringResources.StringLookup.GetMessage(116148), HuiChuan.IdeaReportStatis.Downloaded_cpa },
                { StringResources.StringLookup.GetMessage(116180), HuiChuan.IdeaReportStatis.Activate_cvr },
                { StringResources.StringLookup.GetMessage(116208), HuiChuan.IdeaReportStatis.Activate_cpa },
                { StringResources.StringLookup.GetMessage(116236), HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr },
                { StringResources.StringLookup.GetMessage(116294), HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa },
                { StringResources.StringLookup.GetMessage(116352), HuiChuan.IdeaReportStatis.AddToCartApi_cvr },
                { StringResources.StringLookup.GetMessage(116388), HuiChuan.IdeaReportStatis.AddToCartApi_cpa },
                { StringResources.StringLookup.GetMessage(116424), HuiChuan.IdeaReportStatis.PurchaseApi_cvr },
                { StringResources.StringLookup.GetMessage(116458), HuiChuan.IdeaReportStatis.PurchaseApi_cpa },
                { StringResources.StringLookup.GetMessage(116492), HuiChuan.IdeaReportStatis.Retained_cvr },
                { StringResources.StringLookup.GetMessage(116520), HuiChuan.IdeaReportStatis.Retained_cpa },
                { StringResources.StringLookup.GetMessage(116548), HuiChuan.IdeaReportStatis.ViewContent_cvr },
                { StringResources.StringLookup.GetMessage(116582), HuiChuan.IdeaReportStatis.ViewContent_cpa },
                { StringResources.StringLookup.GetMessage(116616), HuiChuan.IdeaReportStatis.Search_cvr },
                { StringResources.StringLookup.GetMessage(116640), HuiChuan.IdeaReportStatis.Search_cpa },
                { StringResources.StringLookup.GetMessage(116664), HuiChuan.IdeaReportStatis.FormSubmit_cvr },
                { StringResources.StringLookup.GetMessage(116696), HuiChuan.IdeaReportStatis.FormSubmit_cpa },
                { StringResources.StringLookup.GetMessage(116728), HuiChuan.IdeaReportStatis.Phone_cvr },
                { StringResources.StringLookup.GetMessage(116750), HuiChuan.IdeaReportStatis.Phone_cpa },
                { StringResources.StringLookup.GetMessage(116772), HuiChuan.IdeaReportStatis.Download_cvr },
                { StringResources.StringLookup.GetMessage(116800), HuiChuan.IdeaReportStatis.Download_cpa },
                { StringResources.StringLookup.GetMessage(116828), HuiChuan.IdeaReportStatis.AddToCart_cvr },
                { StringResources.StringLookup.GetMessage(116858), HuiChuan.IdeaReportStatis.AddToCart_cpa },
                { StringResources.StringLookup.GetMessage(116888), HuiChuan.IdeaReportStatis.AddToWishlist_cvr },
                { StringResources.StringLookup.GetMessage(116926), HuiChuan.IdeaReportStatis.AddToWishlist_cpa },
                { StringResources.StringLookup.GetMessage(116964), HuiChuan.IdeaReportStatis.InitiateCheckout_cvr },
                { StringResources.StringLookup.GetMessage(117008), HuiChuan.IdeaReportStatis.InitiateCheckout_cpa },
                { StringResources.StringLookup.GetMessage(117052), HuiChuan.IdeaReportStatis.Purchase_cvr },
                { StringResources.StringLookup.GetMessage(117080), HuiChuan.IdeaReportStatis.Purchase_cpa },
                { StringResources.StringLookup.GetMessage(117108), HuiChuan.IdeaReportStatis.CompleteRegistration_cvr },
                { StringResources.StringLookup.GetMessage(117160), HuiChuan.IdeaReportStatis.CompleteRegistration_cpa },
                { StringResources.StringLookup.GetMessage(117212), HuiChuan.IdeaReportStatis.Consult_cvr },
                { StringResources.StringLookup.GetMessage(117238), HuiChuan.IdeaReportStatis.Consult_cpa },
                { StringResources.StringLookup.GetMessage(117264), HuiChuan.IdeaReportStatis.Other_cvr },
                { StringResources.StringLookup.GetMessage(117286), HuiChuan.IdeaReportStatis.Other_cpa },
                { StringResources.StringLookup.GetMessage(117308), HuiChuan.IdeaReportStatis.Scheme_cvr },
                { StringResources.StringLookup.GetMessage(117332), HuiChuan.IdeaReportStatis.Scheme_cpa },
                { StringResources.StringLookup.GetMessage(117356), HuiChuan.IdeaReportStatis.SevenDayCvr },
                { StringResources.StringLookup.GetMessage(117382), HuiChuan.IdeaReportStatis.SevenDayCpa },
                { StringResources.StringLookup.GetMessage(117408), HuiChuan.IdeaReportStatis.SevenDayDeepCvr },
                { StringResources.StringLookup.GetMessage(117442), HuiChuan.IdeaReportStatis.SevenDayDeepCpa },
                { StringResources.StringLookup.GetMessage(117476), HuiChuan.IdeaReportStatis.Video_effectPlayCvr },
                { StringResources.StringLookup.GetMessage(117518), HuiChuan.IdeaReportStatis.Video_effectPlayCpa },
                { StringResources.StringLookup.GetMessage(117560), HuiChuan.IdeaReportStatis.Video_finishPlayCvr },
                { StringResources.StringLookup.GetMessage(117602), HuiChuan.IdeaReportStatis.Video_finishPlayCpa },
                { StringResources.StringLookup.GetMessage(117644), HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr },
                { StringResources.StringLookup.GetMessage(117694), HuiChuan.IdeaReportStatis.AttachCreative_formCtr },
            };

        /// <summary>
        /// 详细报告导出和选中列
        /// </summary>
        public static readonly List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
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
            HuiChuan.IdeaReport.AttachCreative_formCtr
        };

        /// <summary>
        /// 导出列
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
            {
                { StringResources.StringLookup.GetMessage(134654), HuiChuan.Account.PlatId },
                { StringResources.StringLookup.GetMessage(113752), HuiChuan.Account.AccountId },
                { StringResources.StringLookup.GetMessage(113774), HuiChuan.Account.AccountName },
                { StringResources.StringLookup.GetMessage(113800), HuiChuan.Plan.PlanId },
                { StringResources.StringLookup.GetMessage(4594), HuiChuan.PlanList.PlanName },
                { StringResources.StringLookup.GetMessage(120696), HuiChuan.Group.GroupId },
                { StringResources.StringLookup.GetMessage(3866), HuiChuan.GroupList.GroupName },
                { StringResources.StringLookup.GetMessage(25744), HuiChuan.SEMSenitorLabeltext.Pause },
                { StringResources.StringLookup.GetMessage(25758), HuiChuan.SEMSenitorLabeltext.State },
                { StringResources.StringLookup.GetMessage(26268), HuiChuan.SEMSenitorLabeltext.IdeaId },
                { StringResources.StringLookup.GetMessage(4434), HuiChuan.SEMSenitorLabeltextEditor.Title },
                { StringResources.StringLookup.GetMessage(4486), HuiChuan.SEMSenitorLabeltextEditor.Desctext },
                { StringResources.StringLookup.GetMessage(4506), HuiChuan.SEMSenitorLabeltextEditor.Showurl },
                { StringResources.StringLookup.GetMessage(3716), HuiChuan.SEMSenitorLabeltextEditor.Targeturl },
                { StringResources.StringLookup.GetMessage(7068), HuiChuan.SEMSenitorLabeltextEditor.Tag1h1 },
                { StringResources.StringLookup.GetMessage(7334), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1 },
                { StringResources.StringLookup.GetMessage(6238), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1 },
                { StringResources.StringLookup.GetMessage(7084), HuiChuan.SEMSenitorLabeltextEditor.Tag2h1 },
                { StringResources.StringLookup.GetMessage(7364), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2 },
                { StringResources.StringLookup.GetMessage(6418), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2 },
                { StringResources.StringLookup.GetMessage(7100), HuiChuan.SEMSenitorLabeltextEditor.Tag3h1 },
                { StringResources.StringLookup.GetMessage(7394), HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3 },
                { StringResources.StringLookup.GetMessage(7218), HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3 },
                { StringResources.StringLookup.GetMessage(6612), HuiChuan.SEMSenitorLabeltextEditor.Picimg },
            };
    }
}
