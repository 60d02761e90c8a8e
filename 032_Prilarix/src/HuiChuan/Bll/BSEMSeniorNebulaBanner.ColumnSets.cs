/*
 * Defines static column lists for editing, selecting, copying and default views, a set of
 * looked-up texts, two label-to-column dictionaries for display and export, and the ordered column
 * list for detail report rows. Every field is built once at type initialization, in the order
 * written in this file, so the texts exist before the dictionaries. Labels come from
 * StringLookup.GetMessage by id. The same ids serve both dictionaries, though some map to
 * different tables, such as PlanList.PlanId for display and Plan.PlanId for export. If two ids
 * yield the same label text, the dictionary initializer throws on the duplicate key and the type
 * fails to initialize.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// 编辑页默认显示的字段
        /// </summary>
        static List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            IdeaList.IdeaId,IdeaList.Title,
            SEMSeniorNebulaBannerEditor.Title,
            SEMSeniorNebulaBannerEditor.Showurl ,
            SEMSeniorNebulaBannerEditor.Targeturl ,
            SEMSeniorNebulaBannerEditor.Desctext ,
            SEMSeniorNebulaBannerEditor.Subpathh1_1 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_1 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_2 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_2 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_3 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_3 ,
            SEMSeniorNebulaBannerEditor.Picimg ,
            SEMSeniorNebulaBannerEditor.State ,
            SEMSeniorNebulaBannerEditor.Pause ,
            SEMSeniorNebulaBannerEditor.ShowMode ,
            SEMSeniorNebulaBannerEditor.UpdateTime ,
            SEMSeniorNebulaBannerEditor.RepeatTag,
            SEMSeniorNebulaBannerEditor.ImageLibRelations ,
            SEMSeniorNebulaBannerEditor.AppLibRelations ,
            SEMSeniorNebulaBannerEditor.PhoneLibRelation ,
            SEMSeniorNebulaBannerEditor.NegativeReason ,
            SEMSeniorNebulaBannerEditor.EditorTag ,
            SEMSeniorNebulaBannerEditor.LocalStatus ,
            SEMSeniorNebulaBannerEditor.Repeat ,
            SEMSeniorNebulaBannerEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Reads the idea's own fields from the SEMSeniorNebulaBanner columns rather than the
        /// SEMSeniorNebulaBannerEditor columns that BaseColumns uses, and adds only
        /// IdeaList.TemplateId from another table, 19 columns in all. Compared with BaseColumns it
        /// leaves out ImageLibRelations, AppLibRelations, PhoneLibRelation, EditorTag, LocalStatus
        /// and Repeat, so a row fetched with this set carries none of those values. Pause, ShowMode
        /// and State also come in a different order than in BaseColumns. Code that reads a result
        /// by position rather than by column name must follow the order of the list it actually
        /// used.
        /// </summary>
        static List<SqlColumn> IdeaSelectColumns = new List<SqlColumn>
        {
           SEMSeniorNebulaBanner.IdeaId ,SEMSeniorNebulaBanner.Title ,SEMSeniorNebulaBanner.Showurl,
           SEMSeniorNebulaBanner.Targeturl,SEMSeniorNebulaBanner.Desctext ,SEMSeniorNebulaBanner.Subpathh1_1 ,SEMSeniorNebulaBanner.Subpathurl_1 ,
           SEMSeniorNebulaBanner.Subpathh1_2 ,SEMSeniorNebulaBanner.Subpathurl_2 ,SEMSeniorNebulaBanner.Subpathh1_3 ,SEMSeniorNebulaBanner.Subpathurl_3 ,
           SEMSeniorNebulaBanner.Picimg ,SEMSeniorNebulaBanner.Pause ,SEMSeniorNebulaBanner.ShowMode ,SEMSeniorNebulaBanner.State ,
           SEMSeniorNebulaBanner.UpdateTime,SEMSeniorNebulaBanner.RepeatTag,SEMSeniorNebulaBanner.NegativeReason,
           IdeaList.TemplateId
        };
        /// <summary>
        /// Holds only IdeaList.GroupId and IdeaList.PlanId, two columns that appear in neither
        /// BaseColumns nor IdeaSelectColumns. DefaultColumns is the only other list in this file
        /// that carries both of these IdeaList columns. The list is static and mutable, so an Add
        /// or Remove on it changes the set for every later reader in the process, not just for one
        /// query.
        /// </summary>
        static List<SqlColumn> EditorColumns = new List<SqlColumn>
        {
            IdeaList.GroupId,IdeaList.PlanId
        };
        /// <summary>
        /// Carries the same editor columns as BaseColumns except EditorTag, and adds
        /// GroupList.GroupId and GroupEditor.GroupName. The order also differs: IdeaList.IdeaId
        /// comes after the two group columns, and State comes before the editor Title instead of
        /// after Picimg. Among the first five lists it is the only public one, so code outside this
        /// class can read it and also modify it. One static instance is shared, so such a change is
        /// seen by every user of BSEMSeniorNebulaBanner for the rest of the process. A field wanted
        /// in both this list and BaseColumns has to be added to each separately.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            IdeaList.Title,GroupList.GroupId,
            GroupEditor.GroupName,IdeaList.IdeaId ,
            SEMSeniorNebulaBannerEditor.State ,
            SEMSeniorNebulaBannerEditor.Title,
            SEMSeniorNebulaBannerEditor.Showurl ,
            SEMSeniorNebulaBannerEditor.Targeturl ,
            SEMSeniorNebulaBannerEditor.Desctext ,
            SEMSeniorNebulaBannerEditor.Subpathh1_1 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_1 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_2 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_2 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_3 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_3 ,
            SEMSeniorNebulaBannerEditor.Picimg ,
            SEMSeniorNebulaBannerEditor.Pause ,
            SEMSeniorNebulaBannerEditor.ShowMode ,
            SEMSeniorNebulaBannerEditor.UpdateTime ,
            SEMSeniorNebulaBannerEditor.RepeatTag,
            SEMSeniorNebulaBannerEditor.ImageLibRelations ,
            SEMSeniorNebulaBannerEditor.AppLibRelations ,
            SEMSeniorNebulaBannerEditor.PhoneLibRelation ,
            SEMSeniorNebulaBannerEditor.NegativeReason,
            SEMSeniorNebulaBannerEditor.LocalStatus ,
            SEMSeniorNebulaBannerEditor.Repeat ,
            SEMSeniorNebulaBannerEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// Takes the idea id from SEMSeniorNebulaBannerEditor.IdeaId, not from IdeaList.IdeaId as
        /// BaseColumns does. It also mixes in IdeaList.PlanId, IdeaList.GroupId and
        /// IdeaList.TemplateId. It holds 19 columns: the editor title, URL, description, three
        /// subpath pairs and image, plus EditorTag, LocalStatus and RepeatTag. It has no State,
        /// Pause, ShowMode, UpdateTime, NegativeReason, Repeat or relation columns. The trailing
        /// comma after IdeaList.TemplateId is allowed in a C# collection initializer and adds no
        /// element.
        /// </summary>
        static List<SqlColumn> DefaultColumns = new List<SqlColumn>
        {
            IdeaList.Title,
            SEMSeniorNebulaBannerEditor.EditorTag ,SEMSeniorNebulaBannerEditor.IdeaId ,
            IdeaList.PlanId,IdeaList.GroupId,
            SEMSeniorNebulaBannerEditor.LocalStatus,
            SEMSeniorNebulaBannerEditor.RepeatTag,
            SEMSeniorNebulaBannerEditor.Title,
            SEMSeniorNebulaBannerEditor.Showurl ,
            SEMSeniorNebulaBannerEditor.Targeturl ,
            SEMSeniorNebulaBannerEditor.Desctext ,
            SEMSeniorNebulaBannerEditor.Subpathh1_1 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_1 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_2 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_2 ,
            SEMSeniorNebulaBannerEditor.Subpathh1_3 ,
            SEMSeniorNebulaBannerEditor.Subpathurl_3 ,
            SEMSeniorNebulaBannerEditor.Picimg ,
            IdeaList.TemplateId,
        };
        /// <summary>
        /// Each of the six text fields here is looked up once, by a fixed message id, when the type
        /// is initialized. Because they are written above DisplayColumn and ExportColumn, they are
        /// set before either dictionary is built. None is readonly, so other members of the partial
        /// class could still reassign them. Otherwise each keeps the text StringLookup returned at
        /// that first access, and later changes to what the lookup returns are not picked up by
        /// these fields.
        /// </summary>
        static string ProgressTitle = StringResources.StringLookup.GetMessage(134346);
        /// <summary>
        /// Captured the same way as ProgressTitle. The id is the only link to the actual text, so
        /// changing what is shown means editing the resource entry for that id, not this code.
        /// </summary>
        static string PromptText = StringResources.StringLookup.GetMessage(139872);
        /// <summary>
        /// These lookups run inside the type initializer. A GetMessage call that throws here does
        /// not fail a single operation: it surfaces as a TypeInitializationException on the first
        /// access to any static member of BSEMSeniorNebulaBanner, and every later access fails the
        /// same way.
        /// </summary>
        static string DisplayTitle = StringResources.StringLookup.GetMessage(139632);
        static string HintText = StringResources.StringLookup.GetMessage(139926);
        /// <summary>
        /// Holds the text the resources return for its id, not a newline written as a literal in
        /// code. Any splitting or joining done with it follows that resource entry and can differ
        /// between resource sets.
        /// </summary>
        static string LineBreakText = StringResources.StringLookup.GetMessage(139982);
        /// <summary>
        /// Like LineBreakText, this text comes from the resource entry for its id. If it is used to
        /// split joined cells, a cell whose own text contains it would be split apart as well.
        /// </summary>
        static string CellSeparator = StringResources.StringLookup.GetMessage(120674);
        /// <summary>
        /// 报表显示用的字段
		/// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { StringResources.StringLookup.GetMessage(113752), Prilarix.Data.V3.HuiChuan.Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Prilarix.Data.V3.HuiChuan.Account.AccountName },
            { StringResources.StringLookup.GetMessage(120696), GroupList.GroupId },
            { StringResources.StringLookup.GetMessage(3866), GroupEditor.GroupName },
            { StringResources.StringLookup.GetMessage(113800) , PlanList.PlanId },
            { StringResources.StringLookup.GetMessage(4594) , PlanEditor.PlanName },
            {StringResources.StringLookup.GetMessage(134504),SEMSeniorNebulaBannerEditor.RepeatTag },
            { StringResources.StringLookup.GetMessage(26284) , SEMSeniorNebulaBannerEditor.LocalStatus},
            { StringResources.StringLookup.GetMessage(25712) , SEMSeniorNebulaBannerEditor.EditorTag},
            { StringResources.StringLookup.GetMessage(25758) , SEMSeniorNebulaBannerEditor.State},
            { StringResources.StringLookup.GetMessage(25744) , SEMSeniorNebulaBannerEditor.Pause},
            { StringResources.StringLookup.GetMessage(134526) , SEMSeniorNebulaBannerEditor.AppLibRelations},
            { StringResources.StringLookup.GetMessage(26268) , SEMSeniorNebulaBannerEditor.IdeaId},
            { StringResources.StringLookup.GetMessage(134560) , SEMSeniorNebulaBannerEditor.UpdateTime},
            { StringResources.StringLookup.GetMessage(134584) , SEMSeniorNebulaBannerEditor.ImageLibRelations},
            { StringResources.StringLookup.GetMessage(7298) , SEMSeniorNebulaBannerEditor.PhoneLibRelation},
            { StringResources.StringLookup.GetMessage(134622) , SEMSeniorNebulaBannerEditor.NegativeReason},
            { StringResources.StringLookup.GetMessage(25922) , SEMSeniorNebulaBannerEditor.ShowMode},
            { StringResources.StringLookup.GetMessage(4434) , SEMSeniorNebulaBannerEditor.Title},
            { StringResources.StringLookup.GetMessage(4506) , SEMSeniorNebulaBannerEditor.Showurl},
            { StringResources.StringLookup.GetMessage(3716) , SEMSeniorNebulaBannerEditor.Targeturl},
            { StringResources.StringLookup.GetMessage(4486) , SEMSeniorNebulaBannerEditor.Desctext},
            { StringResources.StringLookup.GetMessage(7246) , SEMSeniorNebulaBannerEditor.Subpathh1_1},
            { StringResources.StringLookup.GetMessage(6238) , SEMSeniorNebulaBannerEditor.Subpathurl_1},
            { StringResources.StringLookup.GetMessage(7272) , SEMSeniorNebulaBannerEditor.Subpathh1_2},
            { StringResources.StringLookup.GetMessage(6418) , SEMSeniorNebulaBannerEditor.Subpathurl_2},
            { StringResources.StringLookup.GetMessage(6990) , SEMSeniorNebulaBannerEditor.Subpathh1_3},
            { StringResources.StringLookup.GetMessage(7218) , SEMSeniorNebulaBannerEditor.Subpathurl_3},
            { StringResources.StringLookup.GetMessage(6612) , SEMSeniorNebulaBannerEditor.Picimg},
            /*统计数据替换字段*/
            {StringResources.StringLookup.GetMessage(114314),IdeaReportStatis.Display},{StringResources.StringLookup.GetMessage(114332),IdeaReportStatis.Click},{StringResources.StringLookup.GetMessage(114346),IdeaReportStatis.Cost},{StringResources.StringLookup.GetMessage(115894),IdeaReportStatis.CTR},{StringResources.StringLookup.GetMessage(115904),IdeaReportStatis.CPC},{StringResources.StringLookup.GetMessage(115914),IdeaReportStatis.CPM},{StringResources.StringLookup.GetMessage(114358),IdeaReportStatis.DeepBindingConversion},{StringResources.StringLookup.GetMessage(114404),IdeaReportStatis.BindingConversion},{StringResources.StringLookup.GetMessage(114442),IdeaReportStatis.DownloadCreate_conversion},{StringResources.StringLookup.GetMessage(114496),IdeaReportStatis.Downloaded_conversion},{StringResources.StringLookup.GetMessage(114542),IdeaReportStatis.Activate_conversion},{StringResources.StringLookup.GetMessage(114584),IdeaReportStatis.CompleteRegistrationApi_conversion},{StringResources.StringLookup.GetMessage(114656),IdeaReportStatis.AddToCartApi_conversion},{StringResources.StringLookup.GetMessage(114706),IdeaReportStatis.PurchaseApi_conversion},{StringResources.StringLookup.GetMessage(114754),IdeaReportStatis.Retained_conversion},{StringResources.StringLookup.GetMessage(114796),IdeaReportStatis.ViewContent_conversion},{StringResources.StringLookup.GetMessage(114844),IdeaReportStatis.Search_conversion},{StringResources.StringLookup.GetMessage(114882),IdeaReportStatis.FormSubmit_conversion},{StringResources.StringLookup.GetMessage(114928),IdeaReportStatis.Phone_conversion},{StringResources.StringLookup.GetMessage(114964),IdeaReportStatis.Download_conversion},{StringResources.StringLookup.GetMessage(115006),IdeaReportStatis.AddToCart_conversion},{StringResources.StringLookup.GetMessage(115050),IdeaReportStatis.AddToWishlist_conversion},{StringResources.StringLookup.GetMessage(115102),IdeaReportStatis.InitiateCheckout_conversion},{StringResources.StringLookup.GetMessage(115160),IdeaReportStatis.Purchase_conversion},{StringResources.StringLookup.GetMessage(115202),IdeaReportStatis.CompleteRegistration_conversion},{StringResources.StringLookup.GetMessage(115268),IdeaReportStatis.Consult_conversion},{StringResources.StringLookup.GetMessage(115308),IdeaReportStatis.Other_conversion},{StringResources.StringLookup.GetMessage(115344),IdeaReportStatis.Scheme_schemeNum},{StringResources.StringLookup.GetMessage(115380),IdeaReportStatis.AttachCreative_phoneClick},{StringResources.StringLookup.GetMessage(115434),IdeaReportStatis.AttachCreative_formSubmit},{StringResources.StringLookup.GetMessage(113846),IdeaReportStatis.SevenDayConsume},{StringResources.StringLookup.GetMessage(113880),IdeaReportStatis.SevenDayConversion},{StringResources.StringLookup.GetMessage(115488),IdeaReportStatis.SevenDayCostState},{StringResources.StringLookup.GetMessage(115526),IdeaReportStatis.SevenDayDeepConversion},{StringResources.StringLookup.GetMessage(115574),IdeaReportStatis.DayCostState},{StringResources.StringLookup.GetMessage(113998),IdeaReportStatis.AcceptAmount},{StringResources.StringLookup.GetMessage(114026),IdeaReportStatis.PaidState},{StringResources.StringLookup.GetMessage(114048),IdeaReportStatis.Amount},{StringResources.StringLookup.GetMessage(115602),IdeaReportStatis.Video_playNum},{StringResources.StringLookup.GetMessage(115632),IdeaReportStatis.Video_effectPlayNum},{StringResources.StringLookup.GetMessage(115674),IdeaReportStatis.Video_p25PlayNum},{StringResources.StringLookup.GetMessage(115710),IdeaReportStatis.Video_p50PlayNum},{StringResources.StringLookup.GetMessage(115746),IdeaReportStatis.Video_p75PlayNum},{StringResources.StringLookup.GetMessage(115782),IdeaReportStatis.Video_p90PlayNum},{StringResources.StringLookup.GetMessage(115818),IdeaReportStatis.Video_p100PlayNum},{StringResources.StringLookup.GetMessage(115856),IdeaReportStatis.Video_viewTimeCvr},{StringResources.StringLookup.GetMessage(115924),IdeaReportStatis.BindingCvr},{StringResources.StringLookup.GetMessage(115948),IdeaReportStatis.BindingCpa},{StringResources.StringLookup.GetMessage(115972),IdeaReportStatis.DeepBindingCvr},{StringResources.StringLookup.GetMessage(116004),IdeaReportStatis.DeepBindingCpa},{StringResources.StringLookup.GetMessage(116036),IdeaReportStatis.DownloadCreate_cvr},{StringResources.StringLookup.GetMessage(116076),IdeaReportStatis.DownloadCreate_cpa},{StringResources.StringLookup.GetMessage(116116),IdeaReportStatis.Downloaded_cvr},{StringResources.StringLookup.GetMessage(116148),IdeaReportStatis.Downloaded_cpa},{StringResources.StringLookup.GetMessage(116180),IdeaReportStatis.Activate_cvr},{StringResources.StringLookup.GetMessage(116208),IdeaReportStatis.Activate_cpa},{StringResources.StringLookup.GetMessage(116236),IdeaReportStatis.CompleteRegistrationApi_cvr},{StringResources.StringLookup.GetMessage(116294),IdeaReportStatis.CompleteRegistrationApi_cpa},{StringResources.StringLookup.GetMessage(116352),IdeaReportStatis.AddToCartApi_cvr},{StringResources.StringLookup.GetMessage(116388),IdeaReportStatis.AddToCartApi_cpa},{StringResources.StringLookup.GetMessage(116424),IdeaReportStatis.PurchaseApi_cvr},{StringResources.StringLookup.GetMessage(116458),IdeaReportStatis.PurchaseApi_cpa},{StringResources.StringLookup.GetMessage(116492),IdeaReportStatis.Retained_cvr},{StringResources.StringLookup.GetMessage(116520),IdeaReportStatis.Retained_cpa},{StringResources.StringLookup.GetMessage(116548),IdeaReportStatis.ViewContent_cvr},{StringResources.StringLookup.GetMessage(116582),IdeaReportStatis.ViewContent_cpa},{StringResources.StringLookup.GetMessage(116616),IdeaReportStatis.Search_cvr},{StringResources.StringLookup.GetMessage(116640),IdeaReportStatis.Search_cpa},{StringResources.StringLookup.GetMessage(116664),IdeaReportStatis.FormSubmit_cvr},{StringResources.StringLookup.GetMessage(116696),IdeaReportStatis.FormSubmit_cpa},{StringResources.StringLookup.GetMessage(116728),IdeaReportStatis.Phone_cvr},{StringResources.StringLookup.GetMessage(116750),IdeaReportStatis.Phone_cpa},{StringResources.StringLookup.GetMessage(116772),IdeaReportStatis.Download_cvr},{StringResources.StringLookup.GetMessage(116800),IdeaReportStatis.Download_cpa},{StringResources.StringLookup.GetMessage(116828),IdeaReportStatis.AddToCart_cvr},{StringResources.StringLookup.GetMessage(116858),IdeaReportStatis.AddToCart_cpa},{StringResources.StringLookup.GetMessage(116888),IdeaReportStatis.AddToWishlist_cvr},{StringResources.StringLookup.GetMessage(116926),IdeaReportStatis.AddToWishlist_cpa},{StringResources.StringLookup.GetMessage(116964),IdeaReportStatis.InitiateCheckout_cvr},{StringResources.StringLookup.GetMessage(117008),IdeaReportStatis.InitiateCheckout_cpa},{StringResources.StringLookup.GetMessage(117052),IdeaReportStatis.Purchase_cvr},{StringResources.StringLookup.GetMessage(117080),IdeaReportStatis.Purchase_cpa},{StringResources.StringLookup.GetMessage(117108),IdeaReportStatis.CompleteRegistration_cvr},{StringResources.StringLookup.GetMessage(117160),IdeaReportStatis.CompleteRegistration_cpa},{StringResources.StringLookup.GetMessage(117212),IdeaReportStatis.Consult_cvr},{StringResources.StringLookup.GetMessage(117238),IdeaReportStatis.Consult_cpa},{StringResources.StringLookup.GetMessage(117264),IdeaReportStatis.Other_cvr},{StringResources.StringLookup.GetMessage(117286),IdeaReportStatis.Other_cpa},{StringResources.StringLookup.GetMessage(117308),IdeaReportStatis.Scheme_cvr},{StringResources.StringLookup.GetMessage(117332),IdeaReportStatis.Scheme_cpa},{StringResources.StringLookup.GetMessage(117356),IdeaReportStatis.SevenDayCvr},{StringResources.StringLookup.GetMessage(117382),IdeaReportStatis.SevenDayCpa},{StringResources.StringLookup.GetMessage(117408),IdeaReportStatis.SevenDayDeepCvr},{StringResources.StringLookup.GetMessage(117442),IdeaReportStatis.SevenDayDeepCpa},{StringResources.StringLookup.GetMessage(117476),IdeaReportStatis.Video_effectPlayCvr},{StringResources.StringLookup.GetMessage(117518),IdeaReportStatis.Video_effectPlayCpa},{StringResources.StringLookup.GetMessage(117560),IdeaReportStatis.Video_finishPlayCvr},{StringResources.StringLookup.GetMessage(117602),IdeaReportStatis.Video_finishPlayCpa},{StringResources.StringLookup.GetMessage(117644),IdeaReportStatis.AttachCreative_phoneCtr},{StringResources.StringLookup.GetMessage(117694),IdeaReportStatis.AttachCreative_formCtr}
        };
        /// <summary>
        /// 明细数据查询语句所需的字段
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            {IdeaReport.Day},{Prilarix.Data.V3.HuiChuan.Account.AccountId},{Prilarix.Data.V3.HuiChuan.Account.AccountName},{ GroupList.GroupId },{ GroupList.GroupName },
            {PlanList.PlanId },{PlanList.PlanName },{IdeaList.IdeaId },{IdeaList.Title },
            {IdeaReport.Display},{IdeaReport.Click},{IdeaReport.Cost},{IdeaReport.BindingConversion},{IdeaReport.DeepBindingConversion},
            {IdeaReport.DownloadCreate_conversion},{IdeaReport.Downloaded_conversion},{IdeaReport.Activate_conversion},
            {IdeaReport.CompleteRegistrationApi_conversion},{IdeaReport.AddToCartApi_conversion},{IdeaReport.PurchaseApi_conversion},
            {IdeaReport.Retained_conversion},{IdeaReport.ViewContent_conversion},{IdeaReport.Search_conversion},{IdeaReport.FormSubmit_conversion},
            {IdeaReport.Phone_conversion},{IdeaReport.Download_conversion},{IdeaReport.AddToCart_conversion},
            {IdeaReport.AddToWishlist_conversion},{IdeaReport.InitiateCheckout_conversion},{IdeaReport.Purchase_conversion},
            {IdeaReport.CompleteRegistration_conversion},{IdeaReport.Consult_conversion} ,{IdeaReport.Other_conversion},
            {IdeaReport.Scheme_schemeNum},{IdeaReport.AttachCreative_phoneClick},{IdeaReport.AttachCreative_formSubmit},
            {IdeaReport.SevenDayConsume},{IdeaReport.SevenDayConversion},{IdeaReport.SevenDayCostState},
            {IdeaReport.SevenDayDeepConversion},{IdeaReport.DayCostState},
            {IdeaReport.AcceptAmount},{IdeaReport.PaidState},{IdeaReport.Amount},
            {IdeaReport.PaidRate},{IdeaReport.PaidReason},
            {IdeaReport.Video_playNum},{IdeaReport.Video_effectPlayNum},{IdeaReport.Video_p25PlayNum},{IdeaReport.Video_p50PlayNum},{IdeaReport.Video_p75PlayNum},{IdeaReport.Video_p90PlayNum},{IdeaReport.Video_p100PlayNum},
            {IdeaReport.Video_viewTimeCvr},{IdeaReport.CTR},{IdeaReport.CPC},{IdeaReport.CPM},{IdeaReport.BindingCvr},{IdeaReport.BindingCpa},{IdeaReport.DeepBindingCvr},{IdeaReport.DeepBindingCpa},
            {IdeaReport.DownloadCreate_cvr},{IdeaReport.DownloadCreate_cpa},{IdeaReport.Downloaded_cvr},{IdeaReport.Downloaded_cpa},{IdeaReport.Activate_cvr},{IdeaReport.Activate_cpa},
            {IdeaReport.CompleteRegistrationApi_cvr},{IdeaReport.CompleteRegistrationApi_cpa},{IdeaReport.AddToCartApi_cvr},{IdeaReport.AddToCartApi_cpa},{IdeaReport.PurchaseApi_cvr},{IdeaReport.PurchaseApi_cpa},
            {IdeaReport.Retained_cvr},{IdeaReport.Retained_cpa},{IdeaReport.ViewContent_cvr},{IdeaReport.ViewContent_cpa},{IdeaReport.Search_cvr},{IdeaReport.Search_cpa},{IdeaReport.FormSubmit_cvr},{IdeaReport.FormSubmit_cpa},
            {IdeaReport.Phone_cvr},{IdeaReport.Phone_cpa},{IdeaReport.Download_cvr},{IdeaReport.Download_cpa},{IdeaReport.AddToCart_cvr},{IdeaReport.AddToCart_cpa},{IdeaReport.AddToWishlist_cvr},{IdeaReport.AddToWishlist_cpa},
            {IdeaReport.InitiateCheckout_cvr},{IdeaReport.InitiateCheckout_cpa},{IdeaReport.Purchase_cvr},{IdeaReport.Purchase_cpa},{IdeaReport.CompleteRegistration_cvr},{IdeaReport.CompleteRegistration_cpa},{IdeaReport.Consult_cvr},{IdeaReport.Consult_cpa},
            {IdeaReport.Other_cvr},{IdeaReport.Other_cpa},{IdeaReport.Scheme_cvr},{IdeaReport.Scheme_cpa},{IdeaReport.SevenDayCvr},{IdeaReport.SevenDayCpa},{IdeaReport.SevenDayDeepCvr},{IdeaReport.SevenDayDeepCpa},
            {IdeaReport.Video_effectPlayCvr},{IdeaReport.Video_effectPlayCpa},
            {IdeaReport.Video_finishPlayCvr},{IdeaReport.Video_finishPlayCpa},
            {IdeaReport.AttachCreative_phoneCtr},{IdeaReport.AttachCreative_formCtr}
        };
        /// <summary>
        /// 导出字段
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { StringResources.StringLookup.GetMessage(134654) , Account.PlatId },
            { StringResources.StringLookup.GetMessage(113752) , Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774) , Account.AccountName},
            { StringResources.StringLookup.GetMessage(113800) ,  Plan.PlanId},
            { StringResources.StringLookup.GetMessage(4594) , PlanList.PlanName},
            { StringResources.StringLookup.GetMessage(120696) , Group.GroupId },
            { StringResources.StringLookup.GetMessage(3866) , GroupList.GroupName},
            { StringResources.StringLookup.GetMessage(25744) , SEMSeniorNebulaBanner.Pause },
            { StringResources.StringLookup.GetMessage(25758) , SEMSeniorNebulaBanner.State },
            { StringResources.StringLookup.GetMessage(26268) , SEMSeniorNebulaBanner.IdeaId },
            { StringResources.StringLookup.GetMessage(4434) , SEMSeniorNebulaBannerEditor.Title},
            { StringResources.StringLookup.GetMessage(4506) , SEMSeniorNebulaBannerEditor.Showurl},
            { StringResources.StringLookup.GetMessage(3716) , SEMSeniorNebulaBannerEditor.Targeturl},
            { StringResources.StringLookup.GetMessage(4486) , SEMSeniorNebulaBannerEditor.Desctext},
            { StringResources.StringLookup.GetMessage(7246) , SEMSeniorNebulaBannerEditor.Subpathh1_1},
            { StringResources.StringLookup.GetMessage(6238) , SEMSeniorNebulaBannerEditor.Subpathurl_1},
            { StringResources.StringLookup.GetMessage(7272) , SEMSeniorNebulaBannerEditor.Subpathh1_2},
            { StringResources.StringLookup.GetMessage(6418) , SEMSeniorNebulaBannerEditor.Subpathurl_2},
            { StringResources.StringLookup.GetMessage(6990) , SEMSeniorNebulaBannerEditor.Subpathh1_3},
            { StringResources.StringLookup.GetMessage(7218) , SEMSeniorNebulaBannerEditor.Subpathurl_3},
            { StringResources.StringLookup.GetMessage(6612) , SEMSeniorNebulaBannerEditor.Picimg},
        };
    }
}
