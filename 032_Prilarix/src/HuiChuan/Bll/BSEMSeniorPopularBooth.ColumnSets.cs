/*
 * Fills the static column lists and caption-to-column dictionaries of BSEMSeniorPopularBooth
 * inside one static constructor, so every part of the partial class sees a single shared, fully
 * built set. The lists combine IdeaList columns, the SEMSeniorPopularBooth and
 * SEMSeniorPopularBoothEditor column groups, group, plan and account columns, and IdeaReport
 * figures. The dictionaries map either a literal Chinese caption or a column's DisplayName to a
 * SqlColumn. All of this runs during type initialization with no input, so the sets never change
 * between runs, and a bad entry fails before any member of the class can be used.
 */
using System.IO.Compression;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows;
using Prilarix.Data.V3;
using QuaveNor.v3.Common;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// The runtime runs this once per AppDomain, before the first static member access or the
        /// first instance is created, and blocks other threads until it has finished. A class may
        /// have only one static constructor across all of its partial parts, so other files of this
        /// class cannot add another. If anything in here throws, such as a duplicate dictionary
        /// key, each later use of BSEMSeniorPopularBooth throws TypeInitializationException for the
        /// rest of the process. Every list and dictionary below is a single shared instance, so a
        /// change made through any reference is seen by every user of the class.
        /// </summary>
        static BSEMSeniorPopularBooth()
        {
            // Takes the idea id, idea title and TemplateId from IdeaList, and takes the content,
            // status, library relation and tag fields from the SEMSeniorPopularBoothEditor
            // columns. IdeaListColumns draws its content from SEMSeniorPopularBooth instead.
            // Compared with it, this list also adds ImageLibRelations, AppLibRelations,
            // PhoneLibRelation, EditorTag, LocalStatus and Repeat. The two lists also order the
            // status columns differently: here it is State, Pause, ShowMode, and there it is
            // Pause, ShowMode, State. Both lists end with IdeaList.TemplateId. When a content
            // field is added to one of the lists, check whether its counterpart belongs in the
            // other.
            BoothColumns = new List<SqlColumn>()
            { IdeaList.IdeaId, IdeaList.Title, SEMSeniorPopularBoothEditor.Title,
              SEMSeniorPopularBoothEditor.Showurl,  SEMSeniorPopularBoothEditor.Targeturl,
              SEMSeniorPopularBoothEditor.Subpathh1_1, SEMSeniorPopularBoothEditor.Subpathtext_1, SEMSeniorPopularBoothEditor.Subpathurl_1,
              SEMSeniorPopularBoothEditor.Subpathh1_2, SEMSeniorPopularBoothEditor.Subpathtext_2, SEMSeniorPopularBoothEditor.Subpathurl_2,
              SEMSeniorPopularBoothEditor.Subpathh1_3, SEMSeniorPopularBoothEditor.Subpathtext_3, SEMSeniorPopularBoothEditor.Subpathurl_3,
              SEMSeniorPopularBoothEditor.Pic1img, SEMSeniorPopularBoothEditor.Pic2img, SEMSeniorPopularBoothEditor.Pic3img,
              SEMSeniorPopularBoothEditor.State, SEMSeniorPopularBoothEditor.Pause, SEMSeniorPopularBoothEditor.ShowMode,
              SEMSeniorPopularBoothEditor.UpdateTime, SEMSeniorPopularBoothEditor.RepeatTag, SEMSeniorPopularBoothEditor.ImageLibRelations, SEMSeniorPopularBoothEditor.AppLibRelations, SEMSeniorPopularBoothEditor.PhoneLibRelation,
              SEMSeniorPopularBoothEditor.NegativeReason, SEMSeniorPopularBoothEditor.EditorTag, SEMSeniorPopularBoothEditor.LocalStatus,
              SEMSeniorPopularBoothEditor.Repeat, SEMSeniorPopularBoothEditor.RepeatTag, IdeaList.TemplateId};

            // This set begins with SEMSeniorPopularBooth.IdeaId, not IdeaList.IdeaId, and takes
            // all of its content and status from the non-editor SEMSeniorPopularBooth columns.
            // Only TemplateId comes from IdeaList. It has none of the library relation, EditorTag,
            // LocalStatus or Repeat columns that BoothColumns carries. The title, show and target
            // URLs, the three sub-link triples and the three images follow the same order as in
            // BoothColumns. This keeps the two lists aligned for those fields, but not for the
            // status columns.
            IdeaListColumns = new List<SqlColumn>()
            { SEMSeniorPopularBooth.IdeaId,
              SEMSeniorPopularBooth.Title, SEMSeniorPopularBooth.Showurl,  SEMSeniorPopularBooth.Targeturl,
              SEMSeniorPopularBooth.Subpathh1_1, SEMSeniorPopularBooth.Subpathtext_1, SEMSeniorPopularBooth.Subpathurl_1,
              SEMSeniorPopularBooth.Subpathh1_2, SEMSeniorPopularBooth.Subpathtext_2, SEMSeniorPopularBooth.Subpathurl_2,
              SEMSeniorPopularBooth.Subpathh1_3, SEMSeniorPopularBooth.Subpathtext_3, SEMSeniorPopularBooth.Subpathurl_3,
              SEMSeniorPopularBooth.Pic1img, SEMSeniorPopularBooth.Pic2img, SEMSeniorPopularBooth.Pic3img,
              SEMSeniorPopularBooth.Pause, SEMSeniorPopularBooth.ShowMode, SEMSeniorPopularBooth.State,
              SEMSeniorPopularBooth.UpdateTime, SEMSeniorPopularBooth.RepeatTag,
              SEMSeniorPopularBooth.NegativeReason,IdeaList.TemplateId
            };
            // Holds only the two IdeaList columns that tie an idea to its group and plan. The same
            // two columns appear again in SearchColumns.
            CommonColumns = new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };
            // Mixes in the idea's title and id from IdeaList, the group id from GroupList and the
            // group name from GroupEditor. Status and content come from the
            // SEMSeniorPopularBoothEditor columns. Unlike BoothColumns, it carries the group id
            // and group name. It has no EditorTag and no separate IdeaList.Title is missing from
            // it either, since it includes one. The library relation columns, LocalStatus and
            // Repeat are present. TemplateId from IdeaList closes the list, as it does in every
            // column list above.
            mCopyColumn = new List<SqlColumn> {
                IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName,
                IdeaList.IdeaId, SEMSeniorPopularBoothEditor.State,SEMSeniorPopularBoothEditor.Title,
                SEMSeniorPopularBoothEditor.Showurl,  SEMSeniorPopularBoothEditor.Targeturl,
              SEMSeniorPopularBoothEditor.Subpathh1_1, SEMSeniorPopularBoothEditor.Subpathtext_1, SEMSeniorPopularBoothEditor.Subpathurl_1,
              SEMSeniorPopularBoothEditor.Subpathh1_2, SEMSeniorPopularBoothEditor.Subpathtext_2, SEMSeniorPopularBoothEditor.Subpathurl_2,
              SEMSeniorPopularBoothEditor.Subpathh1_3, SEMSeniorPopularBoothEditor.Subpathtext_3, SEMSeniorPopularBoothEditor.Subpathurl_3,
              SEMSeniorPopularBoothEditor.Pic1img, SEMSeniorPopularBoothEditor.Pic2img, SEMSeniorPopularBoothEditor.Pic3img,
              SEMSeniorPopularBoothEditor.Pause, SEMSeniorPopularBoothEditor.ShowMode, SEMSeniorPopularBoothEditor.UpdateTime, SEMSeniorPopularBoothEditor.RepeatTag,
              SEMSeniorPopularBoothEditor.ImageLibRelations, SEMSeniorPopularBoothEditor.AppLibRelations, SEMSeniorPopularBoothEditor.PhoneLibRelation, SEMSeniorPopularBoothEditor.NegativeReason,
              SEMSeniorPopularBoothEditor.LocalStatus, SEMSeniorPopularBoothEditor.Repeat, SEMSeniorPopularBoothEditor.RepeatTag, IdeaList.TemplateId};
            // Includes both IdeaList.Title and SEMSeniorPopularBoothEditor.Title, so a caller
            // working with this set sees the stored title and the editor title side by side. The
            // idea id comes from the editor group, while the plan and group ids come from
            // IdeaList. State, Pause, ShowMode, UpdateTime, NegativeReason and the three library
            // relation columns are left out. Any of them must be added here if it has to be part
            // of this set.
            SearchColumns = new List<SqlColumn>()
            {
                IdeaList.Title,
                SEMSeniorPopularBoothEditor.EditorTag, SEMSeniorPopularBoothEditor.IdeaId, IdeaList.PlanId, IdeaList.GroupId, SEMSeniorPopularBoothEditor.LocalStatus,
                SEMSeniorPopularBoothEditor.RepeatTag,
              SEMSeniorPopularBoothEditor.Title, SEMSeniorPopularBoothEditor.Showurl,  SEMSeniorPopularBoothEditor.Targeturl,
              SEMSeniorPopularBoothEditor.Subpathh1_1, SEMSeniorPopularBoothEditor.Subpathtext_1, SEMSeniorPopularBoothEditor.Subpathurl_1,
              SEMSeniorPopularBoothEditor.Subpathh1_2, SEMSeniorPopularBoothEditor.Subpathtext_2, SEMSeniorPopularBoothEditor.Subpathurl_2,
              SEMSeniorPopularBoothEditor.Subpathh1_3, SEMSeniorPopularBoothEditor.Subpathtext_3, SEMSeniorPopularBoothEditor.Subpathurl_3,
              SEMSeniorPopularBoothEditor.Pic1img, SEMSeniorPopularBoothEditor.Pic2img, SEMSeniorPopularBoothEditor.Pic3img,IdeaList.TemplateId
            };

            // The caption text 标题 (title) is assigned here. It is not one of the literal keys of
            // DisplayColumn or ExportColumn.
            ExCommandTitle = "标题";
            // The text 客户ID is exactly the literal key that DisplayColumn and ExportColumn map to
            // Account.AccountId. For example, DisplayColumn[CopyProgressText] resolves to
            // Account.AccountId. Changing either this string or that key on its own breaks the
            // match.
            CopyProgressText = "客户ID";
            // The text 推广计划ID matches a literal key in both maps. In DisplayColumn it resolves to
            // PlanList.PlanId, but in ExportColumn the same key resolves to Plan.PlanId.
            DefaultTitle = "推广计划ID";
            // The text 推广单元ID matches a literal key in both maps. DisplayColumn maps it to
            // GroupList.GroupId, while ExportColumn maps it to Group.GroupId.
            DefaultMessage = "推广单元ID";
            // 创意ID is not written as a literal key below. Both maps key their idea-id entry by
            // IdeaId.DisplayName, so a lookup with this caption finds that entry only if that
            // display name is this same text.
            IdeaIdCaption = "创意ID";
            // The caption 状态 (status) is assigned here. The State entries in both maps are keyed
            // by State.DisplayName, not by this literal.
            DefaultSeparator = "状态";


            // Maps a caption to the column it shows. Six captions are literal Chinese strings: ids
            // come from GroupList and PlanList, and names come from GroupEditor and PlanEditor.
            // Every other key is the column's own DisplayName. The collection initializer calls
            // Add for each entry, so two equal keys throw ArgumentException while the type
            // initializes, and that includes a DisplayName equal to one of the literals. A caption
            // that is not present throws KeyNotFoundException through the indexer, while
            // TryGetValue returns false instead. The report metrics come from IdeaReportStatis,
            // and there is no Day, PaidRate or PaidReason entry.
            DisplayColumn = new Dictionary<string, SqlColumn>
            {
                {"客户ID",Account.AccountId},
                {"客户名称",Account.AccountName},
                {"推广单元ID",GroupList.GroupId},
                {"推广单元名称",GroupEditor.GroupName},
                {"推广计划ID",PlanList.PlanId},
                {"推广计划名称",PlanEditor.PlanName},
                {SEMSeniorPopularBoothEditor.RepeatTag.DisplayName,SEMSeniorPopularBoothEditor.RepeatTag},
                {SEMSeniorPopularBoothEditor.LocalStatus.DisplayName,SEMSeniorPopularBoothEditor.LocalStatus},
                {SEMSeniorPopularBoothEditor.EditorTag.DisplayName,SEMSeniorPopularBoothEditor.EditorTag},
                {SEMSeniorPopularBoothEditor.State.DisplayName,SEMSeniorPopularBoothEditor.State},
                {SEMSeniorPopularBoothEditor.Pause.DisplayName,SEMSeniorPopularBoothEditor.Pause},
                {SEMSeniorPopularBoothEditor.AppLibRelations.DisplayName,SEMSeniorPopularBoothEditor.AppLibRelations},
                {SEMSeniorPopularBoothEditor.IdeaId.DisplayName,SEMSeniorPopularBoothEditor.IdeaId},
                {SEMSeniorPopularBoothEditor.UpdateTime.DisplayName,SEMSeniorPopularBoothEditor.UpdateTime},
                {SEMSeniorPopularBoothEditor.ImageLibRelations.DisplayName,SEMSeniorPopularBoothEditor.ImageLibRelations},
                {SEMSeniorPopularBoothEditor.PhoneLibRelation.DisplayName,SEMSeniorPopularBoothEditor.PhoneLibRelation},
                {SEMSeniorPopularBoothEditor.NegativeReason.DisplayName,SEMSeniorPopularBoothEditor.NegativeReason},
                {SEMSeniorPopularBoothEditor.ShowMode.DisplayName,SEMSeniorPopularBoothEditor.ShowMode},

                {SEMSeniorPopularBoothEditor.Title.DisplayName,SEMSeniorPopularBoothEditor.Title},
                {SEMSeniorPopularBoothEditor.Showurl.DisplayName,SEMSeniorPopularBoothEditor.Showurl},
                {SEMSeniorPopularBoothEditor.Targeturl.DisplayName,SEMSeniorPopularBoothEditor.Targeturl},
                {SEMSeniorPopularBoothEditor.Subpathh1_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_1},
                {SEMSeniorPopularBoothEditor.Subpathtext_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_1},
                {SEMSeniorPopularBoothEditor.Subpathurl_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_1},
                {SEMSeniorPopularBoothEditor.Subpathh1_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_2},
                {SEMSeniorPopularBoothEditor.Subpathtext_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_2},
                {SEMSeniorPopularBoothEditor.Subpathurl_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_2},
                {SEMSeniorPopularBoothEditor.Subpathh1_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_3},
                {SEMSeniorPopularBoothEditor.Subpathtext_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_3},
                {SEMSeniorPopularBoothEditor.Subpathurl_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_3},
                {SEMSeniorPopularBoothEditor.Pic1img.DisplayName,SEMSeniorPopularBoothEditor.Pic1img},
                {SEMSeniorPopularBoothEditor.Pic2img.DisplayName,SEMSeniorPopularBoothEditor.Pic2img},
                {SEMSeniorPopularBoothEditor.Pic3img.DisplayName,SEMSeniorPopularBoothEditor.Pic3img},
                /*报表数据*/
                { IdeaReportStatis.Display.DisplayName,IdeaReportStatis.Display },
                { IdeaReportStatis.Click.DisplayName,IdeaReportStatis.Click },
                { IdeaReportStatis.Cost.DisplayName,IdeaReportStatis.Cost },
                { IdeaReportStatis.CTR.DisplayName,IdeaReportStatis.CTR },
                { IdeaReportStatis.CPC.DisplayName,IdeaReportStatis.CPC },
                { IdeaReportStatis.CPM.DisplayName,IdeaReportStatis.CPM },
                { IdeaReportStatis.DeepBindingConversion.DisplayName,IdeaReportStatis.DeepBindingConversion },
                { IdeaReportStatis.BindingConversion.DisplayName,IdeaReportStatis.BindingConversion },
                { IdeaReportStatis.DownloadCreate_conversion.DisplayName,IdeaReportStatis.DownloadCreate_conversion },
                { IdeaReportStatis.Downloaded_conversion.DisplayName, IdeaReportStatis.Downloaded_conversion },
                { IdeaReportStatis.Activate_conversion.DisplayName, IdeaReportStatis.Activate_conversion },
                { IdeaReportStatis.CompleteRegistrationApi_conversion.DisplayName, IdeaReportStatis.CompleteRegistrationApi_conversion },
                { IdeaReportStatis.AddToCartApi_conversion.DisplayName, IdeaReportStatis.AddToCartApi_conversion },
                { IdeaReportStatis.PurchaseApi_conversion.DisplayName, IdeaReportStatis.PurchaseApi_conversion },
                { IdeaReportStatis.Retained_conversion.DisplayName, IdeaReportStatis.Retained_conversion },
                { IdeaReportStatis.ViewContent_conversion.DisplayName, IdeaReportStatis.ViewContent_conversion },
                { IdeaReportStatis.Search_conversion.DisplayName, IdeaReportStatis.Search_conversion },
                { IdeaReportStatis.FormSubmit_conversion.DisplayName, IdeaReportStatis.FormSubmit_conversion },
                { IdeaReportStatis.Phone_conversion.DisplayName, IdeaReportStatis.Phone_conversion },
                { IdeaReportStatis.Download_conversion.DisplayName, IdeaReportStatis.Download_conversion },
                { IdeaReportStatis.AddToCart_conversion.DisplayName, IdeaReportStatis.AddToCart_conversion },
                { IdeaReportStatis.AddToWishlist_conversion.DisplayName, IdeaReportStatis.AddToWishlist_conversion },
                { IdeaReportStatis.InitiateCheckout_conversion.DisplayName, IdeaReportStatis.InitiateCheckout_conversion },
                { IdeaReportStatis.Purchase_conversion.DisplayName, IdeaReportStatis.Purchase_conversion },
                { IdeaReportStatis.CompleteRegistration_conversion.DisplayName, IdeaReportStatis.CompleteRegistration_conversion },
                { IdeaReportStatis.Consult_conversion.DisplayName, IdeaReportStatis.Consult_conversion },
                { IdeaReportStatis.Other_conversion.DisplayName, IdeaReportStatis.Other_conversion },
                { IdeaReportStatis.Scheme_schemeNum.DisplayName, IdeaReportStatis.Scheme_schemeNum },
                { IdeaReportStatis.AttachCreative_phoneClick.DisplayName,IdeaReportStatis.AttachCreative_phoneClick },
                { IdeaReportStatis.AttachCreative_formSubmit.DisplayName,IdeaReportStatis.AttachCreative_formSubmit },
                { IdeaReportStatis.SevenDayConsume.DisplayName,IdeaReportStatis.SevenDayConsume },
                { IdeaReportStatis.SevenDayConversion.DisplayName,IdeaReportStatis.SevenDayConversion },
                { IdeaReportStatis.SevenDayCostState.DisplayName,IdeaReportStatis.SevenDayCostState },
                { IdeaReportStatis.SevenDayDeepConversion.DisplayName,IdeaReportStatis.SevenDayDeepConversion },
                { IdeaReportStatis.DayCostState.DisplayName,IdeaReportStatis.DayCostState },
                { IdeaReportStatis.AcceptAmount.DisplayName,IdeaReportStatis.AcceptAmount },
                { IdeaReportStatis.PaidState.DisplayName,IdeaReportStatis.PaidState },
                { IdeaReportStatis.Amount.DisplayName,IdeaReportStatis.Amount },
                { IdeaReportStatis.Video_playNum.DisplayName,IdeaReportStatis.Video_playNum },
                { IdeaReportStatis.Video_effectPlayNum.DisplayName,IdeaReportStatis.Video_effectPlayNum },
                { IdeaReportStatis.Video_p25PlayNum.DisplayName,IdeaReportStatis.Video_p25PlayNum },
                { IdeaReportStatis.Video_p50PlayNum.DisplayName,IdeaReportStatis.Video_p50PlayNum },
                { IdeaReportStatis.Video_p75PlayNum.DisplayName,IdeaReportStatis.Video_p75PlayNum },
                { IdeaReportStatis.Video_p90PlayNum.DisplayName,IdeaReportStatis.Video_p90PlayNum },
                { IdeaReportStatis.Video_p100PlayNum.DisplayName,IdeaReportStatis.Video_p100PlayNum },
                { IdeaReportStatis.Video_viewTimeCvr.DisplayName,IdeaReportStatis.Video_viewTimeCvr },
                { IdeaReportStatis.BindingCvr.DisplayName,IdeaReportStatis.BindingCvr },
                { IdeaReportStatis.BindingCpa.DisplayName,IdeaReportStatis.BindingCpa },
                { IdeaReportStatis.DeepBindingCvr.DisplayName,IdeaReportStatis.DeepBindingCvr },
                { IdeaReportStatis.DeepBindingCpa.DisplayName,IdeaReportStatis.DeepBindingCpa },
                { IdeaReportStatis.DownloadCreate_cvr.DisplayName,IdeaReportStatis.DownloadCreate_cvr },
                { IdeaReportStatis.DownloadCreate_cpa.DisplayName,IdeaReportStatis.DownloadCreate_cpa },
                { IdeaReportStatis.Downloaded_cvr.DisplayName,IdeaReportStatis.Downloaded_cvr },
                { IdeaReportStatis.Downloaded_cpa.DisplayName,IdeaReportStatis.Downloaded_cpa },
                { IdeaReportStatis.Activate_cvr.DisplayName,IdeaReportStatis.Activate_cvr },
                { IdeaReportStatis.Activate_cpa.DisplayName,IdeaReportStatis.Activate_cpa },
                { IdeaReportStatis.CompleteRegistrationApi_cvr.DisplayName,IdeaReportStatis.CompleteRegistrationApi_cvr },
                { IdeaReportStatis.CompleteRegistrationApi_cpa.DisplayName,IdeaReportStatis.CompleteRegistrationApi_cpa },
                { IdeaReportStatis.AddToCartApi_cvr.DisplayName,IdeaReportStatis.AddToCartApi_cvr },
                { IdeaReportStatis.AddToCartApi_cpa.DisplayName,IdeaReportStatis.AddToCartApi_cpa },
                { IdeaReportStatis.PurchaseApi_cvr.DisplayName,IdeaReportStatis.PurchaseApi_cvr },
                { IdeaReportStatis.PurchaseApi_cpa.DisplayName,IdeaReportStatis.PurchaseApi_cpa },
                { IdeaReportStatis.Retained_cvr.DisplayName,IdeaReportStatis.Retained_cvr },
                { IdeaReportStatis.Retained_cpa.DisplayName,IdeaReportStatis.Retained_cpa },
                { IdeaReportStatis.ViewContent_cvr.DisplayName,IdeaReportStatis.ViewContent_cvr },
                { IdeaReportStatis.ViewContent_cpa.DisplayName,IdeaReportStatis.ViewContent_cpa },
                { IdeaReportStatis.Search_cvr.DisplayName,IdeaReportStatis.Search_cvr },
                { IdeaReportStatis.Search_cpa.DisplayName,IdeaReportStatis.Search_cpa },
                { IdeaReportStatis.FormSubmit_cvr.DisplayName,IdeaReportStatis.FormSubmit_cvr },
                { IdeaReportStatis.FormSubmit_cpa.DisplayName,IdeaReportStatis.FormSubmit_cpa },
                { IdeaReportStatis.Phone_cvr.DisplayName,IdeaReportStatis.Phone_cvr },
                { IdeaReportStatis.Phone_cpa.DisplayName,IdeaReportStatis.Phone_cpa },
                { IdeaReportStatis.Download_cvr.DisplayName,IdeaReportStatis.Download_cvr },
                { IdeaReportStatis.Download_cpa.DisplayName,IdeaReportStatis.Download_cpa },
                { IdeaReportStatis.AddToCart_cvr.DisplayName,IdeaReportStatis.AddToCart_cvr },
                { IdeaReportStatis.AddToCart_cpa.DisplayName,IdeaReportStatis.AddToCart_cpa },
                { IdeaReportStatis.AddToWishlist_cvr.DisplayName,IdeaReportStatis.AddToWishlist_cvr },
                { IdeaReportStatis.AddToWishlist_cpa.DisplayName,IdeaReportStatis.AddToWishlist_cpa },
                { IdeaReportStatis.InitiateCheckout_cvr.DisplayName,IdeaReportStatis.InitiateCheckout_cvr },
                { IdeaReportStatis.InitiateCheckout_cpa.DisplayName,IdeaReportStatis.InitiateCheckout_cpa },
                { IdeaReportStatis.Purchase_cvr.DisplayName, IdeaReportStatis.Purchase_cvr },
                { IdeaReportStatis.Purchase_cpa.DisplayName, IdeaReportStatis.Purchase_cpa },
                { IdeaReportStatis.CompleteRegistration_cvr.DisplayName,IdeaReportStatis.CompleteRegistration_cvr },
                { IdeaReportStatis.CompleteRegistration_cpa.DisplayName,IdeaReportStatis.CompleteRegistration_cpa },
                { IdeaReportStatis.Consult_cvr.DisplayName,IdeaReportStatis.Consult_cvr },
                { IdeaReportStatis.Consult_cpa.DisplayName,IdeaReportStatis.Consult_cpa },
                { IdeaReportStatis.Other_cvr.DisplayName,IdeaReportStatis.Other_cvr },
                { IdeaReportStatis.Other_cpa.DisplayName,IdeaReportStatis.Other_cpa },
                { IdeaReportStatis.Scheme_cvr.DisplayName,IdeaReportStatis.Scheme_cvr },
                { IdeaReportStatis.Scheme_cpa.DisplayName,IdeaReportStatis.Scheme_cpa },
                { IdeaReportStatis.SevenDayCvr.DisplayName,IdeaReportStatis.SevenDayCvr },
                { IdeaReportStatis.SevenDayCpa.DisplayName,IdeaReportStatis.SevenDayCpa },
                { IdeaReportStatis.SevenDayDeepCvr.DisplayName,IdeaReportStatis.SevenDayDeepCvr },
                { IdeaReportStatis.SevenDayDeepCpa.DisplayName,IdeaReportStatis.SevenDayDeepCpa },
                { IdeaReportStatis.Video_effectPlayCvr.DisplayName,IdeaReportStatis.Video_effectPlayCvr},
                { IdeaReportStatis.Video_effectPlayCpa.DisplayName,IdeaReportStatis.Video_effectPlayCpa },
                { IdeaReportStatis.Video_finishPlayCvr.DisplayName,IdeaReportStatis.Video_finishPlayCvr },
                { IdeaReportStatis.Video_finishPlayCpa.DisplayName,IdeaReportStatis.Video_finishPlayCpa },
                { IdeaReportStatis.AttachCreative_phoneCtr.DisplayName,IdeaReportStatis.AttachCreative_phoneCtr},
                { IdeaReportStatis.AttachCreative_formCtr.DisplayName,IdeaReportStatis.AttachCreative_formCtr }
            };
            // The list starts with IdeaReport.Day. It then gives the account, group (GroupList),
            // plan (PlanList) and idea (IdeaList) ids and names, followed by the raw IdeaReport
            // counts, and ends with the ratio columns CTR, CPC, CPM and the cvr/cpa pairs. Group
            // and plan names here come from GroupList and PlanList, not the editor tables that
            // DisplayColumn uses. The figures are read from IdeaReport rather than
            // IdeaReportStatis. This list adds PaidRate and PaidReason, which DisplayColumn lacks.
            // List order is the only ordering kept here, so inserting a column shifts the position
            // of every column after it.
            ColumnsReportDetails = new List<SqlColumn> {
                    IdeaReport.Day,
                    Account.AccountId, Account.AccountName,
                    GroupList.GroupId, GroupList.GroupName,
                    PlanList.PlanId, PlanList.PlanName,
                    IdeaList.IdeaId, IdeaList.Title,
                    IdeaReport.Display,IdeaReport.Click,IdeaReport.Cost,IdeaReport.BindingConversion,
                    IdeaReport.DeepBindingConversion,IdeaReport.DownloadCreate_conversion,IdeaReport.Downloaded_conversion,
                    IdeaReport.Activate_conversion,IdeaReport.CompleteRegistrationApi_conversion,IdeaReport.AddToCartApi_conversion,
                    IdeaReport.PurchaseApi_conversion,IdeaReport.Retained_conversion,IdeaReport.ViewContent_conversion,
                    IdeaReport.Search_conversion,IdeaReport.FormSubmit_conversion,IdeaReport.Phone_conversion,
                    IdeaReport.Download_conversion,IdeaReport.AddToCart_conversion,IdeaReport.AddToWishlist_conversion,
                    IdeaReport.InitiateCheckout_conversion,IdeaReport.Purchase_conversion,IdeaReport.CompleteRegistration_conversion,
                    IdeaReport.Consult_conversion,IdeaReport.Other_conversion,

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
                    IdeaReport.AttachCreative_formCtr
                 };

            // This is the export caption map. The same duplicate-key rule applies as in
            // DisplayColumn, and a clash throws while the type initializes. The first key is
            // Account.PlatId's display name (IdeaList holds no PlatId), and its value is that
            // column. Ids are taken from Plan and Group, and names
            // from PlanList and GroupList. Pause, State and IdeaId come from the non-editor
            // SEMSeniorPopularBooth columns, while the title, URLs, sub-link fields and images
            // come from the editor columns. An export therefore mixes the stored status with the
            // locally edited content. No report figures are included.
            ExportColumn = new Dictionary<string, SqlColumn> {
                {  Account.PlatId.DisplayName,Account.PlatId },
                {"客户ID",Account.AccountId},
                {"客户名称",Account.AccountName},
                {"推广计划ID",Plan.PlanId},
                {"推广计划名称",PlanList.PlanName},
                {"推广单元ID",Group.GroupId},
                {"推广单元名称",GroupList.GroupName},
                {SEMSeniorPopularBooth.Pause.DisplayName,SEMSeniorPopularBooth.Pause},
                {SEMSeniorPopularBooth.State.DisplayName,SEMSeniorPopularBooth.State},
                {SEMSeniorPopularBooth.IdeaId.DisplayName,SEMSeniorPopularBooth.IdeaId},
                {SEMSeniorPopularBoothEditor.Title.DisplayName,SEMSeniorPopularBoothEditor.Title},
                {SEMSeniorPopularBoothEditor.Showurl.DisplayName,SEMSeniorPopularBoothEditor.Showurl},
                {SEMSeniorPopularBoothEditor.Targeturl.DisplayName,SEMSeniorPopularBoothEditor.Targeturl},
                {SEMSeniorPopularBoothEditor.Subpathh1_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_1},
                {SEMSeniorPopularBoothEditor.Subpathtext_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_1},
                {SEMSeniorPopularBoothEditor.Subpathurl_1.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_1},
                {SEMSeniorPopularBoothEditor.Subpathh1_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_2},
                {SEMSeniorPopularBoothEditor.Subpathtext_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_2},
                {SEMSeniorPopularBoothEditor.Subpathurl_2.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_2},
                {SEMSeniorPopularBoothEditor.Subpathh1_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathh1_3},
                {SEMSeniorPopularBoothEditor.Subpathtext_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathtext_3},
                {SEMSeniorPopularBoothEditor.Subpathurl_3.DisplayName,SEMSeniorPopularBoothEditor.Subpathurl_3},
                {SEMSeniorPopularBoothEditor.Pic1img.DisplayName,SEMSeniorPopularBoothEditor.Pic1img},
                {SEMSeniorPopularBoothEditor.Pic2img.DisplayName,SEMSeniorPopularBoothEditor.Pic2img},
                {SEMSeniorPopularBoothEditor.Pic3img.DisplayName,SEMSeniorPopularBoothEditor.Pic3img}
            };
        }
    }
}
