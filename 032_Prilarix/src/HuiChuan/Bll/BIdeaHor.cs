/*
 * Manages the local copies of horizontal-video creatives kept in an account's database. It reads
 * one creative for display, adds creatives, deletes them or marks them deleted, edits one column
 * at a time, restores creatives from the published tables, copies them as text, and pastes, cuts
 * or moves them between plans and accounts. Each operation picks the database with
 * DBKeyHelper.GetDBIndex and writes the editor row, the IdeaList row that places it under a group
 * and plan, and a Tag row for the pending change, plus the plan's IdeaPubEdit row for publish
 * fields. EditorTag chooses the branch: 1, written by Add, leads to outright removal; 0 is skipped
 * by the restore paths and becomes 2 on a first edit; other values go to the restore or
 * mark-deleted paths. Bulk methods split ids into chunks of AppConfig.TaskCount and run them with
 * Parallel.ForEach, sharing a counter and a Progress object that is updated under the static locks
 * and checked for cancellation between rows.
 */
using Diagnostics;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using TableHuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Static members only; the only shared state is the column lists and locks declared below,
    /// seen by every caller at once.
    /// </summary>
    public class BIdeaHor
    {
        public static Prilarix.Data.V3.SqlColumn[] SelectedColumn { get; set; }

        /// <summary>
        /// Maps each column's Name to the column, covering account, group, plan and editor fields
        /// plus the report statistics in the region below. The keys come from Name, so two entries
        /// whose columns share a name would make this initializer throw the first time the class is
        /// used.
        /// </summary>
        public static readonly Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayColumn = new Dictionary<string, Prilarix.Data.V3.SqlColumn>
        {
             { TableHuiChuan.Account.AccountId.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.Account.AccountId},
            { TableHuiChuan.Account.AccountName.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.Account.AccountName},
            { TableHuiChuan.GroupEditor.GroupId.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.GroupEditor.GroupId},
            { TableHuiChuan.GroupEditor.GroupName.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.GroupEditor.GroupName},
            { TableHuiChuan.PlanEditor.PlanId.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.PlanEditor.PlanId},
            { TableHuiChuan.PlanEditor.PlanName.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.PlanEditor.PlanName},
            { TableHuiChuan.IdeaHorVideoEditor.IdeaId.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.IdeaId},
            { TableHuiChuan.IdeaHorVideoEditor.Pic1Img.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.Pic1Img},
            { TableHuiChuan.IdeaHorVideoEditor.VideoId.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.VideoId},
            { TableHuiChuan.IdeaHorVideoEditor.Title.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.Title},
            { TableHuiChuan.IdeaHorVideoEditor.SubTitle.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.SubTitle},
            { TableHuiChuan.IdeaHorVideoEditor.Source.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.Source},
            { TableHuiChuan.IdeaHorVideoEditor.Style.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.Style},
            { TableHuiChuan.IdeaHorVideoEditor.Pause.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.Pause},
            { TableHuiChuan.IdeaHorVideoEditor.State.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.State},
             { TableHuiChuan.IdeaHorVideoEditor.EditorTag.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.EditorTag},
            { TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag},
            { TableHuiChuan.IdeaHorVideoEditor.LocalStatus.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaHorVideoEditor.LocalStatus},
             { TableHuiChuan.GroupEditor.ObjectiveType.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.GroupEditor.ObjectiveType},
            #region 统计列
              { TableHuiChuan.IdeaReportConvertStatis.Display.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Display},
            { TableHuiChuan.IdeaReportConvertStatis.Click.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Click},
            { TableHuiChuan.IdeaReportConvertStatis.Cost.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Cost},
            { TableHuiChuan.IdeaReportConvertStatis.CTR.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CTR},
            { TableHuiChuan.IdeaReportConvertStatis.CPC.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CPC},
            { TableHuiChuan.IdeaReportConvertStatis.CPM.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CPM},
            { TableHuiChuan.IdeaReportConvertStatis.DeepBindingConversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DeepBindingConversion},
            { TableHuiChuan.IdeaReportConvertStatis.BindingConversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.BindingConversion},
            { TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Downloaded_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Downloaded_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Activate_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Activate_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Retained_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Retained_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.ViewContent_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.ViewContent_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Search_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Search_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.FormSubmit_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.FormSubmit_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Phone_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Phone_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Download_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Download_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCart_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCart_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Purchase_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Purchase_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Consult_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Consult_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Other_conversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Other_conversion},
            { TableHuiChuan.IdeaReportConvertStatis.Scheme_schemeNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Scheme_schemeNum},
            { TableHuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick},
            { TableHuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayConsume.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayConsume},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayConversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayConversion},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayCostState.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayCostState},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion},
            { TableHuiChuan.IdeaReportConvertStatis.DayCostState.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DayCostState},
            { TableHuiChuan.IdeaReportConvertStatis.AcceptAmount.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AcceptAmount},
            { TableHuiChuan.IdeaReportConvertStatis.PaidState.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.PaidState},
            { TableHuiChuan.IdeaReportConvertStatis.Amount.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Amount},
            { TableHuiChuan.IdeaReportConvertStatis.Video_playNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_playNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_p25PlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_p25PlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_p50PlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_p50PlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_p75PlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_p75PlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_p90PlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_p90PlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_p100PlayNum.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_p100PlayNum},
            { TableHuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr},
            { TableHuiChuan.IdeaReportConvertStatis.BindingCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.BindingCvr},
            { TableHuiChuan.IdeaReportConvertStatis.BindingCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.BindingCpa},
            { TableHuiChuan.IdeaReportConvertStatis.DeepBindingCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DeepBindingCvr},
            { TableHuiChuan.IdeaReportConvertStatis.DeepBindingCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DeepBindingCpa},
            { TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Downloaded_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Downloaded_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Downloaded_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Downloaded_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Activate_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Activate_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Activate_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Activate_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Retained_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Retained_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Retained_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Retained_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.ViewContent_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.ViewContent_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.ViewContent_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.ViewContent_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Search_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Search_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Search_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Search_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.FormSubmit_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.FormSubmit_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.FormSubmit_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.FormSubmit_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Phone_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Phone_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Phone_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Phone_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Download_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Download_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Download_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Download_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCart_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCart_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.AddToCart_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToCart_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Purchase_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Purchase_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Purchase_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Purchase_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Consult_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Consult_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Consult_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Consult_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Other_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Other_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Other_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Other_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.Scheme_cvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Scheme_cvr},
            { TableHuiChuan.IdeaReportConvertStatis.Scheme_cpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Scheme_cpa},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayCvr},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayCpa},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr},
            { TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa},
            { TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr},
            { TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa},
            { TableHuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr},
            { TableHuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa},
            { TableHuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr},
            { TableHuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr.Name,(Prilarix.Data.V3.SqlColumn)TableHuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr},
            #endregion
        };

        /// <summary>
        /// Editor-side columns read whenever an existing creative is copied: re-add, paste, cut,
        /// plan copy and plan move all select these. The IdeaPubEdit entries mean every query using
        /// this list must join IdeaPubEdit, and the rows carry Title, LocalStatus and RepeatTag
        /// because the paste and tag helpers read them.
        /// </summary>
        private static List<Prilarix.Data.V3.SqlColumn> editorColumn = new List<Prilarix.Data.V3.SqlColumn>
        {
           TableHuiChuan.IdeaHorVideoEditor.IdeaId,
            TableHuiChuan.IdeaHorVideoEditor.EditorTag,
            TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag,

            TableHuiChuan.IdeaHorVideoEditor.Title,
             TableHuiChuan.IdeaHorVideoEditor.SubTitle,
            TableHuiChuan.IdeaHorVideoEditor.Pic1Img,
            TableHuiChuan.IdeaHorVideoEditor.Pic2Img,
            TableHuiChuan.IdeaHorVideoEditor.VideoId,

            TableHuiChuan.IdeaHorVideoEditor.Source,
            TableHuiChuan.IdeaHorVideoEditor.State,
            TableHuiChuan.IdeaHorVideoEditor.Wildcards,
            TableHuiChuan.IdeaHorVideoEditor.InvalidReasonList,
            TableHuiChuan.IdeaHorVideoEditor.Pause,
            TableHuiChuan.IdeaHorVideoEditor.RepeatTag,
            TableHuiChuan.IdeaHorVideoEditor.LocalStatus,
            TableHuiChuan.IdeaHorVideoEditor.Repeat,
            TableHuiChuan.IdeaHorVideoEditor.Style,

            TableHuiChuan.IdeaPubEdit.LogoId,
            TableHuiChuan.IdeaPubEdit.ShowMode,
            TableHuiChuan.IdeaPubEdit.Label,
            TableHuiChuan.IdeaPubEdit.Industry,
            TableHuiChuan.IdeaPubEdit.CommonSource,
            TableHuiChuan.IdeaPubEdit.ClickMonitorUrl,
        };
        /// <summary>
        /// Published-side columns from IdeaList, Idea and IdeaPub, read when an edited creative is
        /// set back to its published content; queries using this list must join Idea on the idea id
        /// and IdeaPub on the plan id.
        /// </summary>
        private static List<Prilarix.Data.V3.SqlColumn> mainColumn = new List<Prilarix.Data.V3.SqlColumn>
        {
            TableHuiChuan.IdeaList.Title,
            TableHuiChuan.Idea.SubTitle,
            TableHuiChuan.Idea.Source,
            TableHuiChuan.IdeaPub.ClickMonitorUrl,
            TableHuiChuan.Idea.IdeaId,
            TableHuiChuan.Idea.State,
            TableHuiChuan.Idea.RefuseReason,
            TableHuiChuan.IdeaPub.ShowMode,
            TableHuiChuan.Idea.Pause,
            TableHuiChuan.Idea.Pic1Img,
            TableHuiChuan.Idea.VideoId,
            TableHuiChuan.IdeaPub.LogoId,
            TableHuiChuan.IdeaPub.Label,
            TableHuiChuan.IdeaPub.Industry,
            TableHuiChuan.IdeaPub.CommonSource,
        };

        /// <summary>
        /// Group and plan ids appended to the column lists in DeleteIdea and DeleteReAddIdea, so
        /// each row read there carries its place in the hierarchy for the tag and list inserts.
        /// </summary>
        private static List<Prilarix.Data.V3.SqlColumn> hierarchicalColumn = new List<Prilarix.Data.V3.SqlColumn>
        {
            TableHuiChuan.IdeaList.GroupId,
            TableHuiChuan.IdeaList.PlanId,
        };

        /// <summary>
        /// Columns, in order, that Copy writes for each creative after the account name; this order
        /// is the order of the tab-separated fields. The query needs IdeaList, PlanList and
        /// PlanEditor joined. The list is public and mutable, so a change made elsewhere alters
        /// both the query and the text layout.
        /// </summary>
        public static List<Prilarix.Data.V3.SqlColumn> mCopyColumn = new List<Prilarix.Data.V3.SqlColumn>
        {
            TableHuiChuan.PlanList.GroupId,
            TableHuiChuan.PlanEditor.PlanName,
            TableHuiChuan.IdeaList.IdeaId,
            TableHuiChuan.IdeaHorVideoEditor.Title,
            TableHuiChuan.IdeaHorVideoEditor.SubTitle,

            TableHuiChuan.IdeaHorVideoEditor.Pic1Img,
            TableHuiChuan.IdeaHorVideoEditor.Pic2Img,
            TableHuiChuan.IdeaHorVideoEditor.VideoId,

            TableHuiChuan.IdeaHorVideoEditor.Source,
            TableHuiChuan.IdeaHorVideoEditor.EditorTag,
            TableHuiChuan.IdeaHorVideoEditor.Pause,
            TableHuiChuan.IdeaHorVideoEditor.RepeatTag,
            TableHuiChuan.IdeaHorVideoEditor.LocalStatus,
            TableHuiChuan.IdeaHorVideoEditor.Style,
            TableHuiChuan.IdeaHorVideoEditor.Repeat,

            TableHuiChuan.IdeaPubEdit.LogoId,
            TableHuiChuan.IdeaPubEdit.ShowMode,
            TableHuiChuan.IdeaPubEdit.Label,
            TableHuiChuan.IdeaPubEdit.Industry,
            TableHuiChuan.IdeaPubEdit.CommonSource,
            TableHuiChuan.IdeaPubEdit.ClickMonitorUrl,
        };

        /// <summary>
        /// Each lock makes the read-increment-write of the shared Progress value one step across
        /// parallel chunks. This one also guards the deleted-row total in DeleteIdea and is shared
        /// with DeleteReAddIdea's progress updates.
        /// </summary>
        private static readonly object DeleteLock = new object();
        /// <summary>
        /// Shared by UpdataEditor and UpdataPubEditor for their progress steps.
        /// </summary>
        private static readonly object UpdateLock = new object();
        /// <summary>
        /// Guards progress in both restore methods and, in RestoreIdea, the success total across
        /// parallel chunks.
        /// </summary>
        private static readonly object RestoreLock = new object();
        private static readonly object CopyLock = new object();
        /// <summary>
        /// Guards the progress step made once per pasted copy in HcIdeaEditorPasteCopy, for both
        /// copy and cut.
        /// </summary>
        private static readonly object PasteLock = new object();


        #region 获取详情
        /// <summary>
        /// Reads one creative by id for display and returns null when no editor row matches.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // The account id selects the database index that holds this account's rows.
            var db = DBKeyHelper.GetDBIndex(aAccId);
            // Mixes editor columns with the plan's IdeaPubEdit publish fields and the material
            // video URL, so each join below is needed for these columns to resolve.
            var command = TableHuiChuan.IdeaHorVideoEditor.Select(
                TableHuiChuan.IdeaHorVideoEditor.IdeaId,
                TableHuiChuan.IdeaHorVideoEditor.EditorTag,
                TableHuiChuan.IdeaHorVideoEditor.Pause,
                TableHuiChuan.IdeaHorVideoEditor.State,
                TableHuiChuan.IdeaHorVideoEditor.Title,
                TableHuiChuan.IdeaHorVideoEditor.Source,
                TableHuiChuan.IdeaHorVideoEditor.Pic1Img,
                TableHuiChuan.IdeaHorVideoEditor.Pic2Img,
                TableHuiChuan.MaterialMcVideo.VideoUrl,
                TableHuiChuan.IdeaPubEdit.ShowMode,
                TableHuiChuan.IdeaHorVideoEditor.LocalStatus,
                TableHuiChuan.IdeaHorVideoEditor.RepeatTag,

                TableHuiChuan.IdeaPubEdit.ClickMonitorUrl,
                TableHuiChuan.IdeaPubEdit.Label,
                TableHuiChuan.IdeaPubEdit.Industry,
                TableHuiChuan.IdeaPubEdit.LogoId,
                TableHuiChuan.IdeaPubEdit.CommonSource,
                TableHuiChuan.IdeaHorVideoEditor.VideoId,
                TableHuiChuan.IdeaHorVideoEditor.ShowMode.As(StringResources.StringLookup.GetMessage(124614)),
                TableHuiChuan.IdeaHorVideoEditor.SubTitle);
            // Left joins keep the editor row even when it has no list entry, publish edit or
            // published idea; the columns from the missing tables are then left without values.
            command.LeftJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaHorVideoEditor.IdeaId, TableHuiChuan.IdeaList.IdeaId));
            // The publish edit belongs to a plan, so it is matched on IdeaList.PlanId rather than
            // on the idea id.
            command.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPubEdit, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPubEdit.PlanId));
            command.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.Idea, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.Idea.IdeaId));
            // The video URL is reached through the published Idea's VideoId, so a creative with no
            // published Idea gets no URL even when its editor row has a VideoId.
            command.LeftJoin(TableHuiChuan.Idea, TableHuiChuan.MaterialMcVideo, new ColumnPair(TableHuiChuan.Idea.VideoId, TableHuiChuan.MaterialMcVideo.HcVideoId));
            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == aIdeaId;
            var reader = command.ExecuteDataReader(db);
            command.GetSqlText(db);
            var list = reader.Read();
            // Casting to the nullable item type lets FirstOrDefault return null when the reader
            // has no rows.
            if (list != null)
                return list.Cast<DataReaderItem?>().FirstOrDefault();
            else
                return null;
        }
        #endregion


        #region 添加
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aValues"></param>
        /// <returns></returns>
        public static bool Add(long acc, IEnumerable<MIdea> aValues)
        {
            // Any exception, including First() on an empty sequence, is logged and turns into
            // false; batches already flushed stay written.
            try
            {
                // Counts processed items; the method succeeds only if this reaches the input
                // count.
                int i = 0;

                // The click-monitor status is worked out once from the first item and written as
                // LocalStatus and tag status for every item. GetEditorTage may also fill that
                // first item's empty ClickMonitorUrl with the account's first allowed domain,
                // which its editor row then stores.
                string editorTag = GetEditorTage(acc, aValues.First());
                Prilarix.Data.V3.DBIndex db = DBKeyHelper.GetDBIndex(acc);
                List<Prilarix.Data.V3.Command> commandsList = new List<Data.V3.Command>();
                // Caches the default logo per plan so the lookup runs once for each distinct plan
                // in the batch.
                Dictionary<long, long?> logoIdDict = new Dictionary<long, long?>();
                foreach (MIdea modelItem in aValues)
                {
                    // A fresh local idea id is drawn per item; AddMaterialID.Update after the loop
                    // records the batch against the account.
                    long id = Common.AddMaterialID.GetAddIDBatch(acc, ELocalMateriayType.Idea);

                    // EditorTag 1 marks the creative as locally added, the value DeleteIdea's
                    // sibling paths, RestoreIdea and Cut treat as removable outright; Style is
                    // written as the fixed value 16 for every item.
                    commandsList.Add(TableHuiChuan.IdeaHorVideoEditor.Insert(

                        TableHuiChuan.IdeaHorVideoEditor.IdeaId == id,
                        TableHuiChuan.IdeaHorVideoEditor.Title == modelItem.IdeaTitle,
                        TableHuiChuan.IdeaHorVideoEditor.Source == modelItem.Source,

                        TableHuiChuan.IdeaHorVideoEditor.SubTitle == modelItem.SubTitle,
                        TableHuiChuan.IdeaHorVideoEditor.Pic1Img == modelItem.Image1,
                        TableHuiChuan.IdeaHorVideoEditor.Pic2Img == modelItem.Image2,
                        TableHuiChuan.IdeaHorVideoEditor.VideoId == modelItem.VideoId,

                        TableHuiChuan.IdeaHorVideoEditor.ClickMonitorUrl == modelItem.ClickMonitorUrl,
                        TableHuiChuan.IdeaHorVideoEditor.Pause == (int)modelItem.Pause,
                        TableHuiChuan.IdeaHorVideoEditor.Wildcards == modelItem.Wildcards,
                        TableHuiChuan.IdeaHorVideoEditor.EditorTag == 1,
                        TableHuiChuan.IdeaHorVideoEditor.Style == 16,

                        TableHuiChuan.IdeaHorVideoEditor.ShowMode == (int)modelItem.ShowMode,

                        TableHuiChuan.IdeaHorVideoEditor.LocalStatus == (editorTag),

                        TableHuiChuan.IdeaHorVideoEditor.LogoId == modelItem.LogoId
                        ));

                    // The IdeaList row places the new id under the item's group and plan, carrying
                    // its title.
                    commandsList.Add(BIdeaList.InsertCommand(id, modelItem.GroupId, modelItem.PlanId,
                        modelItem.IdeaTitle, 0));


                    long? logoid;
                    // Plans already seen reuse the cached value; a null result is cached as well,
                    // because TryGetValue finds the key even when its value is null.
                    if (!logoIdDict.TryGetValue(modelItem.PlanId, out logoid))
                    {
                        logoIdDict[modelItem.PlanId] = logoid = BIdea.GetIdeaLogoDefaultFirst(acc);
                    }

                    // UpdatePublic receives the same command list by ref, so whatever it adds for
                    // the plan's common source and logo runs in the same batch as the inserts.
                    BIdeaPubEdit.UpdatePublic(db, modelItem.PlanId, modelItem.CommonSource, logoid, ref commandsList);
                    // An Add tag with the same status string lists the new creative as a pending
                    // change under its plan and group.
                    commandsList.Add(BTag.InsertTagCommand(id, modelItem.PlanId, modelItem.GroupId,
                        ETagType.Add, ELocalMateriayType.IdeaHorVideo, editorTag, null));

                    // Flushes once more than 10000 commands have built up; with at least three
                    // commands per item a batch covers at most about 3334 items. Each flush is a
                    // separate ExecuteNonQuery, so a later failure leaves earlier batches written.
                    if (commandsList.Count > 10000)
                    {
                        Prilarix.Data.V3.Operation.ExecuteNonQuery(db, commandsList.ToArray());
                        commandsList.Clear();
                    }
                    // i is only touched by this single-threaded loop; it reaches the input count
                    // only if no item threw.
                    Interlocked.Increment(ref i);
                }
                // Sends whatever is left after the last full batch.
                if (commandsList.Count > 0)
                {
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(db, commandsList.ToArray());
                    commandsList.Clear();
                }
                // Records the ids drawn in the loop once all rows are written.
                AddMaterialID.Update(acc, ELocalMateriayType.Idea);


                // ToList enumerates aValues again (it was already enumerated by First and the
                // loop), so the input must yield the same items on every pass.
                return i == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加单个单元的所有多图创意", ex);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// 删除横版创意：新增的直接删除，已发布的标记为删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int DeleteIdea(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // Running total of creatives counted as deleted: already-marked ones, removed ones and
            // newly marked ones. It is returned as is on cancel or error, so it may be partial.
            var _Count = 0;
            try
            {
                // A progress already cancelled returns 0 before touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // EditorTag picks the branch and IdeaId names the row; LocalStatus, RepeatTag and
                // the group and plan ids added next feed the delete tag built for non-added
                // creatives.
                var _NeedColumn = new List<Data.V3.SqlColumn>
                    {
                        TableHuiChuan.IdeaHorVideoEditor.EditorTag,
                        TableHuiChuan.IdeaHorVideoEditor.IdeaId,
                        TableHuiChuan.IdeaHorVideoEditor.LocalStatus,
                        TableHuiChuan.IdeaHorVideoEditor.RepeatTag,
                    };
                _NeedColumn.AddRange(hierarchicalColumn);
                // Chunks of AppConfig.TaskCount ids run in parallel; each chunk has its own try,
                // so a failure is logged and stops only that chunk while the others go on.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                    ( ids) =>
                    {
                        try
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // The select command is built per chunk, so parallel chunks never
                            // share a command object.
                            var command = BIdeaHorVideoEditor.GetJoinSelectCommand(_NeedColumn);
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ids.ToArray();
                            var _AddList = new List<long>();
                            var _DelList = new List<long>();
                            // Delete tags are built while reading and inserted in one call after
                            // the rows are marked.
                            var _TagList = new List<Prilarix.Data.V3.Parameters>();
                            var reader = command.ExecuteDataReader(_Index);
                            foreach (var item in reader.Read())
                            {
                                if (aProgress != null)
                                {
                                    if (aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    // The lock makes reading Value and writing it back one step;
                                    // without it two chunks could read the same value and one step
                                    // would be lost.
                                    lock (DeleteLock)
                                    {
                                        var value = MyConvert.ToInt(aProgress.Value);
                                        Interlocked.Increment(ref value);
                                        aProgress.SetValue(value);
                                    }
                                }
                                // Three outcomes: a creative already tagged Delete counts without
                                // a write, a locally added one goes to _AddList for removal, and
                                // every other one goes to _DelList to be marked deleted with a tag
                                // row.
                                var editorTag = (ETagType)MyConvert.ToInt(item[TableHuiChuan.IdeaHorVideoEditor.EditorTag]);
                                if (editorTag == ETagType.Delete)
                                {
                                    //已删除的不操作
                                    Interlocked.Increment(ref _Count);
                                    continue;
                                }
                                else if (editorTag == ETagType.Add)
                                {
                                    _AddList.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                                }
                                else
                                {
                                    _DelList.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                                    _TagList.Add(BIdeaHorVideoEditor.BuildTagParameters(item, ETagType.Delete));
                                }
                            }
                            // Cancellation is checked again before each write phase, so a
                            // cancelled chunk may have removed its added creatives but not yet
                            // marked the others.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (_AddList != null && _AddList.Count > 0)
                            {

                                // Locally added creatives are removed through
                                // BIdeaHorVideoEditor.Delete, BIdeaList.Delete and BTag.DeleteTag;
                                // only the editor delete's row count is added to the total.
                                var value = BIdeaHorVideoEditor.Delete(_Index, _AddList);

                                // The lock keeps additions from parallel chunks from overwriting
                                // each other.
                                lock (DeleteLock)
                                {
                                    _Count += value;
                                }
                                BIdeaList.Delete(_Index, _AddList);
                                BTag.DeleteTag(_Index, _AddList, ELocalMateriayType.IdeaHorVideo);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (_DelList != null && _DelList.Count > 0)
                            {
                                // The remaining creatives go to UpdateToDelete instead of being
                                // removed, and the count it reports is added to the total.
                                var value = BIdeaHorVideoEditor.UpdateToDelete(_Index, _DelList);
                                lock (DeleteLock)
                                {
                                    _Count += value;
                                }
                                // Fewer marked rows than requested is only logged; the delete tags
                                // are still inserted for the whole list.
                                if (_DelList != null && value < _DelList.Count)
                                {
                                    {
                                        AppLogger.Logger.Error("删除全部错误三");
                                    }
                                }
                                BTag.InsertTag(_Index, _TagList);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error("删除所有比价创意 2021-9-20", ex);
                        }
                    });
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除所有比价创意 2021-9-20", ex);
                return _Count;
            }

        }
        /// <summary>
        /// 重新添加选中的横版创意，并删除原有创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int DeleteReAddIdea(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // Counts re-added copies whose editor insert affected a row; the deletion of the
            // originals does not change it.
            var _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // Each chunk is copied and then deleted in parallel with the others. There is no
                // try inside a chunk, so an exception stops the call through Parallel.ForEach and
                // the outer catch returns the count so far.
                var _Splites = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // editorColumn supplies the fields to copy and hierarchicalColumn the group and
                // plan under which the copy and its tag are placed.
                var _NeedColumns = new List<Data.V3.SqlColumn>();
                _NeedColumns.AddRange(editorColumn);
                _NeedColumns.AddRange(hierarchicalColumn);
                Parallel.ForEach(_Splites,
                    (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var command = BIdeaHorVideoEditor.GetJoinSelectCommand(_NeedColumns);
                        // The id filter is only set for a non-empty chunk.
                        if (ids != null && ids.Count > 0)
                        {
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ids.ToArray();
                        }
                        var reader = command.ExecuteDataReader(_Index);
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // Shares DeleteLock with DeleteIdea for its progress step.
                                lock (DeleteLock)
                                {
                                    var value = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }
                            // Each copy takes a new local id; SetUUID runs once after the chunk's
                            // rows are copied.
                            var new_ideaid = Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            // The copy keeps the original LocalStatus; GetEditorInsertParameter
                            // builds the editor row from the read row under the new id.
                            var r1 = TableHuiChuan.IdeaHorVideoEditor.Insert(
                            BIdeaHorVideoEditor.GetEditorInsertParameter(item,
                            new_ideaid, (string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus])
                            ).ExecuteNonQuery(_Index);
                            if (r1 > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }

                            // The Add tag carries the original status and RepeatTag under the same
                            // plan and group; a failed tag insert is logged and the loop goes on.
                            var r3 = BTag.InsertTag(_Index, new_ideaid, (long)item[TableHuiChuan.IdeaList.PlanId], (long)item[TableHuiChuan.IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaHorVideo, (string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus], (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]);
                            if (r3 <= 0)
                            {
                                {
                                    AppLogger.Logger.Error("删除全部的创意多一");
                                }
                            }

                            // The list row reuses the original group, plan and IdeaList title.
                            BIdeaList.Insert(_Index, new_ideaid, (long)item[TableHuiChuan.IdeaList.GroupId],
                                (long)item[TableHuiChuan.IdeaList.PlanId], (string)item[TableHuiChuan.IdeaList.Title], 0);
                        }
                        Common.AddMaterialID.SetUUID(acc);
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The chunk's originals are deleted only after all its copies were made,
                        // through DeleteIdea without progress. A cancel returns before this, so
                        // copies already made are kept while their originals remain.
                        DeleteIdea(acc, ids, null);

                    });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("子单元删除的对比价创意进行还原", ex);
                return _SuccessCount;
            }

        }

        /// <summary>
        /// 批量修改可编辑中的创意信息  2021-9-20
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, List<long> aId, Prilarix.Data.V3.Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            // No chunk has its own handler, so an exception makes Parallel.ForEach stop and
            // rethrow, and this catch returns 0 although rows already written stay written.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The new value is validated once for the whole call; the result is merged into
                // the LocalStatus of every row that gets written.
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var _Splites = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                Parallel.ForEach(_Splites,
                    (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The reader row carries the edited column's current value, LocalStatus,
                        // EditorTag, RepeatTag and the group and plan ids needed for the tag.
                        var reader = GetJoinSelectCommand(aColumn, ids).ExecuteDataReader(_Index);

                        // One update command per chunk, reused for each row with new parameters
                        // and filter, so parallel chunks never share it.
                        var command = TableHuiChuan.IdeaHorVideoEditor.Update();
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (UpdateLock)
                                {
                                    var progressValue = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref progressValue);
                                    aProgress.SetValue(progressValue);
                                }
                            }
                            // Rows whose stored value already equals the new one count as success
                            // and are skipped, so neither the row nor its tag is touched. If
                            // either value is null, or the column is not listed below, the row is
                            // written.
                            object valueT = item[aColumn];
                            if (valueT != null && aValue != null)
                            {
                                switch (aColumn.Name)
                                {
                                    // Title also rewrites Wildcards from the word package named in
                                    // the new title, and does so before the equality check, so the
                                    // package is applied even when the title itself is unchanged.
                                    case "Title":
                                        {
                                            var value1 = valueT.ToString();
                                            var value2 = aValue.ToString();
                                            var packageName = BIdea.getPackageName(value2);
                                            // The package list is fetched for every Title row; a
                                            // package matches on its Tag text, and its Key, taken
                                            // as 0 when not a number, becomes the Wildcards value.
                                            var package = BIdea.GetWordPackageDataSource(accId).Find(e => e.Tag.ToString() == packageName);
                                            if (package != null)
                                            {
                                                var wildcardsCommand = TableHuiChuan.IdeaHorVideoEditor.Update(
                                                    TableHuiChuan.IdeaHorVideoEditor.Wildcards == MyConvert.ToLong(package.Key, 0));
                                                wildcardsCommand.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];
                                                wildcardsCommand.ExecuteNonQuery(_Index);
                                            }
                                            if (value1.Equals(value2))
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                    case "Source":
                                    case "Pic1Img":
                                    case "SubTitle":
                                        {
                                            var value1 = valueT.ToString();
                                            var value2 = aValue.ToString();
                                            if (value1.Equals(value2))
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                    // Pause compares as short values, so a stored 1 and an
                                    // incoming "1" count as equal and nothing is written.
                                    case "Pause":
                                        {
                                            var value1 = MyConvert.ToShort(valueT);
                                            var value2 = MyConvert.ToShort(aValue);
                                            if (value1 == value2)
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                    // Wildcards compares as long values, so text and numeric forms
                                    // of the same id match.
                                    case "Wildcards":
                                        {
                                            var value1 = MyConvert.ToLong(valueT);
                                            var value2 = MyConvert.ToLong(aValue);
                                            if (value1 == value2)
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                }
                            }

                            // LocalStatus holds per-column errors as JSON; this column's entry is
                            // replaced by the new validation result or removed if there is none,
                            // and other columns' entries are kept.
                            var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus]);
                            var tagString = GetErrorString(_Valid, localStatus, aColumn.Name);
                            // GetParameter also sets EditorTag to 2 when it was 0, so a creative
                            // with no earlier edit becomes an edited one on its first change.
                            command.Parameters = new Data.V3.Parameters[] { GetParameter(aColumn, aValue, (int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag], tagString) };
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];

                            // Success counts only when the update affected a row.
                            var value = command.ExecuteNonQuery(_Index);
                            var text = command.GetSqlText(_Index);
                            if (value > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            // The tag choice uses EditorTag as read before this update: with no
                            // earlier edit a new Update tag is inserted, otherwise the existing
                            // tag is rewritten with the current EditorTag, status and RepeatTag.
                            if (!HasEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId],
                                    (long)item[TableHuiChuan.IdeaList.PlanId], (long)item[TableHuiChuan.IdeaList.GroupId],
                                    ETagType.Update, ELocalMateriayType.IdeaHorVideo, tagString);
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId],
                                    ELocalMateriayType.IdeaHorVideo, (int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag],
                                    tagString, (long)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]);
                            }
                        }
                    });
                // A cancel returns 0 even though rows from finished chunks were already written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量修改可编辑中的新标题  2021-9-20", ex);
                return 0;
            }

        }


        /// <summary>
        /// 批量修改发布中的创意信息  2021-9-22
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static int UpdataPubEditor(long accId, List<long> aId, Prilarix.Data.V3.Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            // As in UpdataEditor, an exception in any chunk ends the whole call with 0 after some
            // rows may already be written.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var _Splites = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                Parallel.ForEach(_Splites,
                    (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var reader = GetJoinSelectCommand(aColumn, ids).ExecuteDataReader(_Index);
                        var command = TableHuiChuan.IdeaHorVideoEditor.Update();
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (UpdateLock)
                                {
                                    var progressValue = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref progressValue);
                                    aProgress.SetValue(progressValue);
                                }
                            }
                            // Unchanged values count as success without any write; the URL,
                            // industry, label and source columns compare as text, ShowMode as
                            // short and LogoId as long.
                            object valueT = item[aColumn];

                            if (valueT != null && aValue != null)
                            {
                                switch (aColumn.Name)
                                {
                                    case "ClickMonitorUrl":
                                    case "Industry":
                                    case "Label":
                                    case "CommonSource":
                                        {
                                            var value1 = valueT.ToString();
                                            var value2 = aValue.ToString();
                                            if (value1.Equals(value2))
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                    case "ShowMode":
                                        {
                                            var value1 = MyConvert.ToShort(valueT);
                                            var value2 = MyConvert.ToShort(aValue);
                                            if (value1 == value2)
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                    case "LogoId":
                                        {
                                            var value1 = MyConvert.ToLong(valueT);
                                            var value2 = MyConvert.ToLong(aValue);
                                            if (value1 == value2)
                                            {
                                                Interlocked.Increment(ref _SuccessCount);
                                                continue;
                                            }
                                        }
                                        break;
                                }
                            }

                            var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus]);
                            var tagString = GetErrorString(_Valid, localStatus, aColumn.Name);
                            // GetPubParameter writes the value and, unless the creative is locally
                            // added (EditorTag 1), sets CommonEditorTag to 4 to flag the
                            // publish-field change.
                            command.Parameters = new Data.V3.Parameters[] { GetPubParameter(aColumn, aValue, (int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag], tagString) };
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];
                            var value = command.ExecuteNonQuery(_Index);
                            var text = command.GetSqlText(_Index);
                            if (value > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            // The plan's publish record is rebuilt from the row: the edited column
                            // takes the new value and every other field keeps what IdeaPubEdit
                            // holds. For example, editing LogoId to "55" gives LogoId 55 while the
                            // URL, industry, label, ShowMode and source come from the stored row.
                            var model = new MIdeaPubEditor
                            {
                                PlanId = (long)item[TableHuiChuan.IdeaList.PlanId],
                                ClickMonitorUrl =
                                    aColumn.Name == Data.V3.HuiChuan.IdeaHorVideoEditor.ClickMonitorUrl.Name
                                        ? aValue.ToString()
                                        : (string)item[TableHuiChuan.IdeaPubEdit.ClickMonitorUrl],
                                Industry =
                                    aColumn.Name == Data.V3.HuiChuan.IdeaPubEdit.Industry.Name
                                     ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray()
                                     : MyJson.Deserialize<int[]>((string)item[TableHuiChuan.IdeaPubEdit.Industry],
                                         new int[0]),
                                Label  =
                                    aColumn.Name == Data.V3.HuiChuan.IdeaPubEdit.Label.Name
                                        ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray()
                                        : MyJson.Deserialize<string[]>((string)item[TableHuiChuan.IdeaPubEdit.Label],
                                            new string[0]),
                                LogoId =
                                    aColumn.Name == Data.V3.HuiChuan.IdeaPubEdit.LogoId.Name
                                        ? MyConvert.ToLong(aValue, 0)
                                        : (long)item[TableHuiChuan.IdeaPubEdit.LogoId],
                                ShowMode =
                                    (EShowMode)
                                    (aColumn.Name == Data.V3.HuiChuan.IdeaPubEdit.ShowMode.Name
                                        ? MyConvert.ToInt(aValue)
                                        : MyConvert.ToInt((string)item[TableHuiChuan.IdeaPubEdit.ShowMode])),
                                CommonSource =
                                    aColumn.Name == Data.V3.HuiChuan.IdeaPubEdit.CommonSource.Name
                                        ? aValue.ToString()
                                        : (string)item[TableHuiChuan.IdeaPubEdit.CommonSource]
                            };
                            // A locally added creative gets its plan's publish record inserted or
                            // updated plus a new Add tag; any other creative gets a CommonUpdate
                            // tag and the same publish upsert.
                            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 1)
                            {
                                //新增创意（本地增加的创意）
                                if (BIdea.SamePlanIsExist(accId, (long)item[TableHuiChuan.IdeaList.PlanId]))
                                {
                                    BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, model);
                                }
                                else
                                {
                                    BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, model);
                                }
                                BTag.InsertTag(_Index, (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId],
                                        (long)item[TableHuiChuan.IdeaList.PlanId],
                                        (long)item[TableHuiChuan.IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaHorVideo, tagString);

                            }
                            else
                            {
                                // This query runs after the update above, so it sees the
                                // CommonEditorTag just written; a missing row also counts as
                                // tagged.
                                if (HasCommonEditorTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index, (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId],
                                        (long)item[TableHuiChuan.IdeaList.PlanId],
                                        (long)item[TableHuiChuan.IdeaList.GroupId], ETagType.CommonUpdate, ELocalMateriayType.IdeaHorVideo, tagString);
                                }
                                if (BIdea.SamePlanIsExist(accId, (long)item[TableHuiChuan.IdeaList.PlanId]))
                                {
                                    BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, model);
                                }
                                else
                                {
                                    BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, model);
                                }
                            }
                        }
                    });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量修改可编辑中的新标题  2021-9-20", ex);
                return 0;
            }

        }

        /// <summary>
        /// 修改主图
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="ideaid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int UpdataPic1img(long accid, long ideaid, string value)
        {
            // Writes only Pic1Img: unlike the batch editors it sets no EditorTag, LocalStatus or
            // tag row, and it returns the affected row count, 0 when the id is unknown.
            var _Index = DBKeyHelper.GetDBIndex(accid);
            var command = TableHuiChuan.IdeaHorVideoEditor.Update(
                    TableHuiChuan.IdeaHorVideoEditor.Pic1Img == value);
            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ideaid;
            return command.ExecuteNonQuery(_Index);
        }



        /// <summary>
        /// 恢复横版创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int RestoreIdeaOld(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // Counts untouched creatives, removed added ones and restored edited ones; returned as
            // is on cancel or error.
            var _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                #region 创意
                var _Index = DBKeyHelper.GetDBIndex(acc);

                // Chunks run in parallel with no try inside, so an exception ends the call through
                // the outer catch with a partial count.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                    (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var command = TableHuiChuan.IdeaHorVideoEditor.Select(
                            TableHuiChuan.IdeaList.PlanId,
                            TableHuiChuan.IdeaHorVideoEditor.IdeaId,
                            TableHuiChuan.IdeaHorVideoEditor.EditorTag,
                            TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag);

                        // The inner join drops editor rows that have no IdeaList entry, so those
                        // are neither restored nor counted.
                        command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.IdeaHorVideoEditor.IdeaId));
                        // Without ids the select has no filter.
                        if (ids != null && ids.Count > 0)
                        {
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ids.ToArray();
                        }
                        var reader = command.ExecuteDataReader(_Index);
                        // The published-content query is built once per chunk and only its filter
                        // changes per row.
                        var command2 = TableHuiChuan.IdeaList.Select(mainColumn.ToArray());
                        command2.LeftJoin(TableHuiChuan.Idea, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.Idea.IdeaId));
                        command2.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPub, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPub.PlanId));
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (RestoreLock)
                                {
                                    var value = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }
                            // A creative with both tags 0 has no pending change and counts as
                            // restored without any write.
                            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 0 && (int)item[TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag] == 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                            // A locally added creative is passed to the editor and list deletes; a
                            // failed editor delete is logged but still counted.
                            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 1)
                            {
                                //增加的创意 直接删除
                                if (BIdeaHorVideoEditor.Delete(_Index,
                                        new List<long> { (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId] }) <= 0)
                                {
                                    {
                                        AppLogger.Logger.Error("IdeaEditor.Delete");
                                    }
                                }
                                BIdeaList.Delete(_Index,
                                    new List<long> { (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId] });
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            else
                            {
                                // Other creatives are set back from their published row; if none
                                // is found the creative is skipped before the tag and publish-edit
                                // cleanup below.
                                command2.WhereBuilder =
                                    TableHuiChuan.Idea.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];
                                var reader2 = command2.ExecuteDataReader(_Index);
                                if (reader2 == null || reader2.Count == 0)
                                {
                                    continue;
                                }
                                var dataReaderItem = reader2.Read().FirstOrDefault();
                                #region recover 创意信息
                                // Counted only when Restore reports affected rows.
                                if (BIdeaHorVideoEditor.Restore(_Index, dataReaderItem,
                                        (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId], (long)item[TableHuiChuan.IdeaList.PlanId]) > 0)
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                }
                                #endregion
                            }

                            #region 删除 相应的标签
                            // Cleanup runs for every creative that got this far, whether removed
                            // or restored.
                            BTag.DeleteTag(_Index,
                                new List<long> { (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId] }, ELocalMateriayType.IdeaHorVideo);
                            #endregion

                            #region 删除 发布信息
                            // The publish edit is deleted by plan id, so the pending publish
                            // fields of the whole plan are dropped, not just those of this
                            // creative.
                            BIdeaPubEdit.Delete(_Index, new List<long> { (long)item[TableHuiChuan.IdeaList.PlanId] });
                            #endregion
                        }
                    });




                return _SuccessCount;
                #endregion
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("恢复横版创意", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 全部恢复 横版创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int RestoreIdea(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // Counts removed added creatives and edited ones that produced restore commands;
            // untouched creatives move progress but are not counted.
            var _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                #region 创意
                var _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                    (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var command = TableHuiChuan.IdeaHorVideoEditor.Select(
                            TableHuiChuan.IdeaList.PlanId,
                            TableHuiChuan.IdeaHorVideoEditor.IdeaId,
                            TableHuiChuan.IdeaHorVideoEditor.EditorTag,
                            TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag);

                        command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.IdeaHorVideoEditor.IdeaId));
                        if (ids != null && ids.Count > 0)
                        {
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ids.ToArray();
                        }
                        var reader = command.ExecuteDataReader(_Index);
                        var command2 = TableHuiChuan.IdeaList.Select(mainColumn.ToArray());
                        command2.LeftJoin(TableHuiChuan.Idea, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.Idea.IdeaId));
                        command2.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPub, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPub.PlanId));
                        // Added creatives are collected for one batched removal and the others for
                        // one batched restore per chunk.
                        var _DelTagIdeaIds = new List<long>();
                        var _RestoreIdeaIds = new List<long>();
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // No pending change: only the progress moves.
                            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 0 && (int)item[TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag] == 0)
                            {
                                lock (RestoreLock)
                                {
                                    if (aProgress != null)
                                    {
                                        var value = MyConvert.ToInt(aProgress.Value);
                                        Interlocked.Increment(ref value);
                                        aProgress.SetValue(value);
                                    }
                                }
                                continue;
                            }
                            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 1)
                            {
                                //增加的创意 直接删除
                                _DelTagIdeaIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                            }
                            else
                            {
                                _RestoreIdeaIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                            }
                            // The plan's publish edit is deleted at once for each creative with a
                            // change, before the batched removals and restores run.
                            BIdeaPubEdit.Delete(_Index, new List<long> { (long)item[TableHuiChuan.IdeaList.PlanId] });
                        }
                        if (_DelTagIdeaIds.Count > 0)
                        {
                            // Success and progress both advance by the number of editor rows
                            // actually deleted, so 5 ids with 4 deleted add 4; BSEMIdeaList.Delete
                            // runs for the same ids whatever the count.
                            var deleted = BIdeaHorVideoEditor.Delete(_Index, _DelTagIdeaIds);
                            if (deleted <= 0)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                            }
                            BSEMIdeaList.Delete(_Index, _DelTagIdeaIds);
                            lock (RestoreLock)
                            {
                                if (aProgress != null)
                                {
                                    var value = MyConvert.ToInt(aProgress.Value);
                                    value += deleted;
                                    aProgress.SetValue(value);
                                }
                                _SuccessCount += deleted;
                            }
                        }
                        if (_RestoreIdeaIds.Count > 0)
                        {
                            // Filtering on Idea.IdeaId keeps only creatives with a published Idea
                            // row; ids without one get no restore commands but still lose their
                            // tags below.
                            command2.WhereBuilder = TableHuiChuan.Idea.IdeaId == _RestoreIdeaIds.ToArray();
                            var reader2 = command2.ExecuteDataReader(_Index);
                            var _Commands = new List<Prilarix.Data.V3.Command>();
                            foreach (var dataReaderItem in reader2.Read())
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                #region recover 创意信息
                                // RestoreCommand returns the commands that rewrite the editor row
                                // from the published data; a creative counts once if it yields
                                // any.
                                var restoreCommands = BIdeaHorVideoEditor.RestoreCommand(dataReaderItem,
                                    (long)dataReaderItem[TableHuiChuan.Idea.IdeaId], (long)dataReaderItem[TableHuiChuan.IdeaList.PlanId]);
                                if (restoreCommands.Count > 0)
                                {
                                    _Commands.AddRange(restoreCommands);
                                    lock (RestoreLock)
                                    {
                                        if (aProgress != null)
                                        {
                                            var value = MyConvert.ToInt(aProgress.Value);
                                            Interlocked.Increment(ref value);
                                            aProgress.SetValue(value);
                                        }
                                        Interlocked.Increment(ref _SuccessCount);
                                    }
                                }
                                #endregion
                                // Flushes once more than AppConfig.LargeTaskCount commands build
                                // up, and again after the loop.
                                if (_Commands.Count > AppConfig.LargeTaskCount)
                                {
                                    Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                                    _Commands.Clear();
                                }
                            }
                            if (_Commands.Count > 0)
                            {
                                Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                            }
                        }
                        #region 删除 相应的标签

                        // Tags are removed for every id in the chunk, untouched ones included; a
                        // cancel returns before this point and leaves the chunk's tags in place.
                        BTag.DeleteTag(_Index,
                            ids, ELocalMateriayType.IdeaHorVideo);
                        #endregion
                    });




                return _SuccessCount;
                #endregion
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("恢复横版创意", ex);
                return _SuccessCount;
            }
        }


        #region 复制 和 粘贴
        /// <summary>
        /// 复制数据
        /// </summary>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // On an early cancel or an error the builder holds what was built so far, but a cancel
            // while reading rows returns null.
            var biuld = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return biuld;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Inner joins to IdeaList, PlanList and PlanEditor leave out any creative missing
                // one of those rows.
                var command = TableHuiChuan.IdeaHorVideoEditor.Select(mCopyColumn.ToArray());
                command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaHorVideoEditor.IdeaId, TableHuiChuan.IdeaList.IdeaId));
                command.InnerJoin(TableHuiChuan.PlanList, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.PlanList.PlanId));
                command.InnerJoin(TableHuiChuan.PlanEditor, new ColumnPair(TableHuiChuan.PlanList.PlanId, TableHuiChuan.PlanEditor.PlanId));
                command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == list.ToArray();
                var reader = command.ExecuteDataReader(_Index);
                // The account name leads every line; when the account is not in
                // AppConfig.AccountList it is null and Append writes nothing for it.
                var userName = AppConfig.AccountList.Find(a => a.Aid == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        lock (CopyLock)
                        {
                            var value = MyConvert.ToInt(aProgress.Value);
                            Interlocked.Increment(ref value);
                            aProgress.SetValue(value);
                        }
                    }
                    // Each creative becomes one line: a line break first, then the account name
                    // and every mCopyColumn value, each followed by a tab. With the 21 columns
                    // listed, a line holds 22 tabs, the last one trailing.
                    biuld.AppendLine();
                    biuld.Append(userName);
                    biuld.Append("\t");
                    foreach (Prilarix.Data.V3.SqlColumn item2 in mCopyColumn)
                    {
                        biuld.Append(GetDisplayText(item2, item));
                        biuld.Append("\t");
                    }

                }

                return biuld;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制数据", ex);
                return biuld;
            }
        }

        /// <summary>
        /// 根据列名返回列的文本
        /// </summary>
        /// <param name="col"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string GetDisplayText(Prilarix.Data.V3.SqlColumn col, DataReaderItem item)
        {
            // Coded columns become descriptions; any other column is written with ToString, so a
            // null there throws, and Copy's catch then returns the text built so far.
            switch (col.Name)
            {
                case "Pause":
                    return CommonTypeManager.GetPauseDesc(item[col.Name]);
                case "ShowMode":
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt(item[col.Name]));
                case "Style":
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EIdeaStyle)MyConvert.ToInt(item[col.Name]));
                case "RepeatTag":
                    return ((ETagType)MyConvert.ToInt(item[col.Name])).ToDesc();
                default:
                    return item[col.Name].ToString();
            }

        }

        /// <summary>
        /// 粘贴数据
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Copy leaves the sources untouched and Cut removes or marks them afterwards; any
            // other paste type does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    Copy(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    Cut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        private static void Copy(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Exceptions from a chunk have no local handler, so Parallel.ForEach rethrows them and
            // this catch logs them and ends the paste; chunks and accounts already written stay.
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Source accounts are handled one at a time, each in its own database, while their
                // id chunks run in parallel; every copy goes to the single target database.
                foreach (var _SourceAccId in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccId);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[_SourceAccId], AppConfig.TaskCount),
                        (ids) =>
                        {
                            // Inner joins to IdeaList, GroupList and PlanList leave out creatives
                            // whose group or plan row is gone; the left join to IdeaPubEdit
                            // supplies the plan's publish fields.
                            var command = TableHuiChuan.IdeaHorVideoEditor.Select(editorColumn.ToArray());
                            command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaHorVideoEditor.IdeaId, TableHuiChuan.IdeaList.IdeaId));
                            command.InnerJoin(TableHuiChuan.IdeaList, TableHuiChuan.GroupList, new ColumnPair(TableHuiChuan.IdeaList.GroupId, TableHuiChuan.GroupList.GroupId));
                            command.InnerJoin(TableHuiChuan.IdeaList, TableHuiChuan.PlanList, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.PlanList.PlanId));
                            command.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPubEdit, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPubEdit.PlanId));
                            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == ids.ToArray();
                            command.GetSqlText(_SourceIndex);
                            var reader = command.ExecuteDataReader(_SourceIndex);
                            // Each chunk has its own command list, so parallel chunks never share
                            // it; HcIdeaEditorPasteCopy may flush it partway.
                            var _CommandList = new List<Prilarix.Data.V3.Command>();
                            foreach (var item in reader.Read())
                            {
                                // Each source row is copied once per target plan, and copy errors
                                // are only logged.
                                HcIdeaEditorPasteCopy(aTargetAcc, item, targetPlans, _CommandList, aProgress, false);
                            }
                            if (_CommandList.Count > 0)
                            {
                                Prilarix.Data.V3.Operation.ExecuteNonQuery(_TargetIndex, _CommandList.ToArray());
                            }
                        });
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制", ex);
            }
        }

        /// <summary>
        /// 剪切后粘贴
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        private static void Cut(long acc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // A paste failure is rethrown from HcIdeaEditorPasteCopy and caught here, ending the
            // cut before the failing account's sources, and those of any later account, are
            // removed or marked.
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(acc);
                // One select command is reused for every source account with only its filter
                // changed, which works because the accounts are handled one after another.
                var _Command = BIdeaHorVideoEditor.GetJoinSelectCommand(editorColumn);
                foreach (var _SourceAccId in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccId);

                    #region 获取id

                    // All ids of one account go into a single query, without chunking.
                    _Command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == sourceDic[_SourceAccId].ToArray();
                    var reader = _Command.ExecuteDataReader(_SourceIndex);
                    var _DelIdeaIds = new List<long>();
                    var _UpdateIds = new List<long>();
                    var _TagList = new List<Prilarix.Data.V3.Parameters>();
                    var _Cmd = new List<Prilarix.Data.V3.Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        #region 操作数据
                        // Each source is classified as it is pasted: added creatives are deleted
                        // afterwards, the others are marked and get a delete tag.
                        var editorTag = (int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag];
                        if (editorTag == 1)
                        {
                            _DelIdeaIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                        }
                        else
                        {
                            _UpdateIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                            _TagList.Add(BIdeaHorVideoEditor.BuildTagParameters(item, ETagType.Delete));
                        }
                        #endregion


                        HcIdeaEditorPasteCopy(acc, item, targetPlans, _Cmd, aProgress, true);



                    }
                    // Target rows are written before any source change, so a failure here also
                    // leaves the sources untouched.
                    if (_Cmd.Count > 0)
                    {
                        Prilarix.Data.V3.Operation.ExecuteNonQuery(_TargetIndex, _Cmd.ToArray());
                    }
                    if (_UpdateIds.Count > 0)
                    {
                        // Non-added sources get EditorTag 3 on the source database and a delete
                        // tag each; RestoreIdea treats tag 3 as edited, so it can bring them back.
                        var command2 = TableHuiChuan.IdeaHorVideoEditor.Update(
                             TableHuiChuan.IdeaHorVideoEditor.EditorTag == 3);
                        command2.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == _UpdateIds.ToArray();
                        command2.ExecuteNonQuery(_SourceIndex);
                        //修改删除标签
                        TableHuiChuan.Tag.Insert(_TagList.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    // Added sources are removed outright from the editor, tag and list tables.
                    if (_DelIdeaIds.Count > 0)
                    {
                        //删除
                        BIdeaHorVideoEditor.Delete(_SourceIndex, _DelIdeaIds);
                        //删除标签
                        BTag.DeleteTag(_SourceIndex, _DelIdeaIds, ELocalMateriayType.IdeaHorVideo);
                        //删除创意
                        BIdeaList.Delete(_SourceIndex, _DelIdeaIds);
                    }
                    #endregion
                }





            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制", ex);
            }
        }

        /// <summary>
        /// 复制或剪切
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aTargetAccId"></param>
        /// <param name="cmds"></param>
        /// <param name="aProgress"></param>
        /// <param name="aCut">True on a cut: an error is rethrown so the sources are kept. On a copy it is only logged.</param>
        private static void HcIdeaEditorPasteCopy(long aTargetAccId, DataReaderItem item
             , Dictionary<long, List<long>> targetPlans, List<Prilarix.Data.V3.Command> cmds, Prilarix.Common.Progress aProgress, bool aCut)
        {
            // The publish record is built once from the source row's IdeaPubEdit fields and reused
            // for every target, changing only PlanId.
            var ideapub = new MIdeaPubEditor();
            ideapub.ClickMonitorUrl = (string)item[TableHuiChuan.IdeaPubEdit.ClickMonitorUrl];
            ideapub.LogoId = (long)item[TableHuiChuan.IdeaPubEdit.LogoId];
            ideapub.CommonSource = (string)item[TableHuiChuan.IdeaPubEdit.CommonSource];
            ideapub.ShowMode = (EShowMode)(int)item[TableHuiChuan.IdeaPubEdit.ShowMode];
            ideapub.Industry = MyJson.Deserialize<List<int>>((string)item[TableHuiChuan.IdeaPubEdit.Industry], new List<int>()).ToArray();
            ideapub.Label = MyJson.Deserialize<List<string>>((string)item[TableHuiChuan.IdeaPubEdit.Label], new List<string>()).ToArray();
            // Reading the publish fields happens before the try, so a bad value there reaches the
            // caller even on a copy; GetErrorString catches its own errors and may fill an empty
            // ClickMonitorUrl with the first allowed domain, which the pasted record then stores.
            var tagString = GetErrorString(aTargetAccId, ideapub);
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAccId);
                // Each key of targetPlans is passed where the list and tag inserts take a group
                // id, and each value lists plan ids; null or empty lists are skipped. Two keys
                // with three plans each make six copies of the source row, each adding four
                // commands.
                foreach (var _LaJiTargetPlanId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (targetPlans[_LaJiTargetPlanId] == null || targetPlans[_LaJiTargetPlanId].Count == 0)
                    {
                        continue;
                    }
                    foreach (var targetPlanId in targetPlans[_LaJiTargetPlanId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each copy gets its own new local id in the target account.
                        var targetId = Common.AddMaterialID.GetAddID(aTargetAccId, ELocalMateriayType.Idea);

                        cmds.Add(BIdeaHorVideoEditor.PasteCommand(item, targetId, tagString));
                        cmds.Add(BIdeaBigPicEditor.PastePubCommand(item, targetPlanId));
                        cmds.Add(BIdeaList.InsertCommand(targetId, _LaJiTargetPlanId, targetPlanId, ((string)item[TableHuiChuan.IdeaHorVideoEditor.Title]), 0));
                        ideapub.PlanId = targetPlanId;
                        // The publish record is written straight away to the target database,
                        // outside the batched commands, once per target plan.
                        BIdeaPubEdit.Insert(targetIndex, ideapub);
                        cmds.Add(BTag.InsertTagCommand(targetId, targetPlanId, _LaJiTargetPlanId, ETagType.Add, ELocalMateriayType.IdeaHorVideo, tagString, (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]));
                        // Progress moves once per pasted copy, not once per source row.
                        lock (PasteLock)
                        {
                            if (aProgress != null)
                            {
                                var value = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // This flush writes the caller's shared list mid-loop; the caller only
                        // sends what is left.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            Prilarix.Data.V3.Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                            cmds.Clear();
                        }
                    }
                }



            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("复制创意高级多图", err);
                if (aCut) throw;
            }
        }


        #endregion

        #region 公共方法
        /// <summary>
        /// 校验发布信息中的点击监测链接，返回错误信息
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aPub"></param>
        /// <returns></returns>
        private static string GetErrorString(long aAccId, MIdeaPubEditor aPub)
        {
            // Returns the click-monitor error status as JSON, null when the URL passes, and an
            // empty string if anything throws, such as an empty allowed-domain list.
            try
            {
                if (string.IsNullOrEmpty(aPub.ClickMonitorUrl))
                {
                    // An empty URL is replaced on the passed record itself before validation, so
                    // the caller later stores that domain.
                    aPub.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(aAccId)[0];
                }
                var statusModel = new List<LocalStatusModel>();
                var valid = IdeaValid.ValidColumn(TableHuiChuan.IdeaHorVideoEditor.ClickMonitorUrl, aPub.ClickMonitorUrl, aAccId);
                if (valid != null)
                {
                    // Starting from an empty list, the result holds at most the one
                    // ClickMonitorUrl entry.
                    statusModel = GetErrorList(valid, statusModel, TableHuiChuan.IdeaHorVideoEditor.ClickMonitorUrl.Name);
                }
                if (statusModel.Count > 0)
                {
                    return MyJson.SerializeObject(statusModel, "");
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(124672), ex);
                return "";
            }
        }

        /// <summary>
        /// 校验新增创意的点击监测链接，返回错误信息
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aIdea"></param>
        /// <returns></returns>
        private static string GetEditorTage(long aAccId, MIdea aIdea)
        {
            // Same check as the publish version, but an empty string rather than null when the URL
            // passes; callers store the result as LocalStatus and tag status of new creatives.
            try
            {
                if (string.IsNullOrEmpty(aIdea.ClickMonitorUrl))
                {
                    // Fills the MIdea passed in, so Add's first item and BatchInsertIdeas' shared
                    // MIdea keep the default domain afterwards.
                    aIdea.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(aAccId)[0];
                }
                var statusModel = new List<LocalStatusModel>();
                var valid = IdeaValid.ValidColumn(TableHuiChuan.IdeaHorVideoEditor.ClickMonitorUrl, aIdea.ClickMonitorUrl, aAccId);
                if (valid != null)
                {
                    statusModel = GetErrorList(valid, statusModel, TableHuiChuan.IdeaHorVideoEditor.ClickMonitorUrl.Name);
                }
                if (statusModel.Count > 0)
                {
                    return MyJson.SerializeObject(statusModel, "");
                }
                return "";
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(124672), ex);
                return "";
            }
        }

        /// <summary>
        /// 更新某列的错误信息
        /// </summary>
        /// <param name="aValid"></param>
        /// <param name="localStatus"></param>
        /// <param name="errorColumn"></param>
        /// <returns></returns>
        private static List<LocalStatusModel> GetErrorList(ValidResult aValid, List<LocalStatusModel> localStatus, string errorColumn)
        {
            // Keeps at most one entry per column: with a validation result the column's old entry
            // is replaced by one with the new error code, without one it is dropped. For example,
            // [Title:e1, Source:e2] with a Title error e3 becomes [Source:e2, Title:e3].
            if (aValid != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(e => e.ColumnName == errorColumn);
                }
                localStatus.Add(new LocalStatusModel { ColumnName = errorColumn, ErrorCode = aValid.ErrorCode });
            }
            else if (localStatus != null)
            {
                localStatus.RemoveAll(e => e.ColumnName == errorColumn);
            }
            // The list passed in is changed in place and also returned; null stays null when there
            // is no validation result.
            return localStatus;
        }

        /// <summary>
        /// 是否已有编辑标记
        /// </summary>
        private static bool HasEditorTag(Prilarix.Data.V3.DBIndex aIndex, DataReaderItem item)
        {
            // Uses the EditorTag already in the row, with no query, so it reflects the value
            // before any update made since the row was read.
            if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否已有公共编辑标记
        /// </summary>
        private static bool HasCommonEditorTag(Prilarix.Data.V3.DBIndex aIndex, DataReaderItem item)
        {
            // Unlike HasEditorTag this queries the database, so it sees writes made after the row
            // was read.
            var command = TableHuiChuan.IdeaHorVideoEditor.Select(TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag);
            command.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];
            var value = command.ExecuteScalar(aIndex);
            // A missing value counts as tagged.
            if (value == null || (int)value != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取错误的信息
        /// </summary>
        /// <param name="_Valid"></param>
        /// <param name="localStatus"></param>
        /// <param name="errorColumn"></param>
        /// <returns></returns>
        private static string GetErrorString(ValidResult _Valid, List<LocalStatusModel> localStatus, string errorColumn)
        {
            // Works like GetErrorList but returns JSON, or an empty string when no entries remain.
            // For example, stored [Title:e1] and a title that now passes leave no entries and give
            // an empty string, which clears LocalStatus.
            List<LocalStatusModel> statusModel = localStatus;
            if (_Valid != null)
            {
                if (localStatus == null)
                {
                    statusModel = new List<LocalStatusModel>();
                }
                else
                {
                    // statusModel is the same list object as localStatus, so the deserialized list
                    // is edited in place.
                    statusModel.RemoveAll(e => e.ColumnName == errorColumn);
                }
                statusModel.Add(new LocalStatusModel { ColumnName = errorColumn, ErrorCode = _Valid.ErrorCode });
            }
            else
            {
                if (statusModel != null)
                {
                    statusModel.RemoveAll(e => e.ColumnName == errorColumn);
                }
            }
            if (statusModel == null || statusModel.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(statusModel, "");
        }
        /// <summary>
        /// 获取公共对应的要操作的列
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        private static Data.V3.Command GetJoinSelectCommand(Prilarix.Data.V3.Column aColumn, List<long> aId)
        {
            // Selects the edited column with what the update loops need: ids for the filter and
            // tags, LocalStatus and EditorTag for the status merge, RepeatTag, and the plan's
            // publish fields for rebuilding its record. The cast means aColumn must be a
            // SqlColumn.
            var command = TableHuiChuan.IdeaList.Select(
                          (Data.V3.SqlColumn)aColumn,
                          TableHuiChuan.IdeaList.GroupId,
                          TableHuiChuan.IdeaList.IdeaId,
                          TableHuiChuan.IdeaList.PlanId,
                            TableHuiChuan.IdeaHorVideoEditor.LocalStatus,
                          TableHuiChuan.IdeaHorVideoEditor.EditorTag,
                            TableHuiChuan.IdeaPubEdit.Industry,
                            TableHuiChuan.IdeaPubEdit.Label,
                            TableHuiChuan.IdeaPubEdit.LogoId,
                            TableHuiChuan.IdeaPubEdit.ShowMode,
                            TableHuiChuan.IdeaPubEdit.ClickMonitorUrl,
                            TableHuiChuan.IdeaPubEdit.CommonSource,
                            TableHuiChuan.IdeaHorVideoEditor.RepeatTag

                          );
            // The inner join keeps only list rows that have an editor row in this table; the left
            // join adds the publish fields when the plan has them.
            command.InnerJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaHorVideoEditor, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.IdeaHorVideoEditor.IdeaId));
            command.LeftJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPubEdit, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPubEdit.PlanId));
            // A null or empty id list leaves the query unfiltered.
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = TableHuiChuan.IdeaList.IdeaId == aId.ToArray();
            }
            return command;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="editorTag"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        private static Data.V3.Parameters GetParameter(Prilarix.Data.V3.Column aColumn, object aValue, int editorTag
           , string errorString = null)
        {
            // Parameters for one editor-row update: the new value, EditorTag 2 when the tag was 0,
            // and LocalStatus always, even when empty. Any other tag is kept, so a locally added
            // creative stays at 1.
            var sqlarray = new ParameterArray();
            GetEditorColumn(aColumn, aValue, sqlarray);
            if (editorTag == 0)
            {
                sqlarray.Add(TableHuiChuan.IdeaHorVideoEditor.EditorTag, (int?)2, false);
            }
            sqlarray.Add(TableHuiChuan.IdeaHorVideoEditor.LocalStatus, errorString, false);
            return (Data.V3.Parameters)sqlarray;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="editorTag"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        private static Data.V3.Parameters GetPubParameter(Prilarix.Data.V3.Column aColumn, object aValue, int editorTag
            , string errorString = null)
        {
            // Same shape for publish fields, but marks CommonEditorTag 4 for every creative except
            // a locally added one; EditorTag itself is not changed.
            var sqlarray = new ParameterArray();
            GetEditorColumn(aColumn, aValue, sqlarray);
            if (editorTag != 1)
            {
                sqlarray.Add(TableHuiChuan.IdeaHorVideoEditor.CommonEditorTag, (int?)4, false);
            }
            sqlarray.Add(TableHuiChuan.IdeaHorVideoEditor.LocalStatus, errorString, false);
            return (Data.V3.Parameters)sqlarray;
        }


        /// <summary>
        /// 可编辑信息
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="sqlarray"></param>
        private static void GetEditorColumn(Prilarix.Data.V3.Column aColumn, object aValue, Prilarix.Data.V3.ParameterArray sqlarray)
        {

            // Converts by column kind: text columns use ToString, Pause, LogoId and ShowMode
            // become int, Wildcards becomes long. Any other column adds nothing, so the update
            // writes only the tag and status; a null value throws on the text columns.
            switch (aColumn.Name)
            {
                case "Title":
                case "SubTitle":
                case "Source":
                case "CommonSource":
                case "ClickMonitorUrl":
                case "Pic1Img":
                case "Industry":
                case "Label":
                    {
                        var value = aValue.ToString();
                        sqlarray.Add(aColumn, value, true);
                    }
                    break;
                case "Pause":
                case "LogoId":
                case "ShowMode":
                    {
                        var value = MyConvert.ToInt(aValue);
                        sqlarray.Add(aColumn, (int?)value, true);
                    }
                    break;
                case "Wildcards":
                    {
                        var value = MyConvert.ToLong(aValue);
                        sqlarray.Add(aColumn, (long?)value, true);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 单元操作
        /// <summary>
        /// 删除单元下的横版创意：新增的删除，已修改的恢复为线上内容
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aProgress"></param>
        internal static void DeleteByPlan(long aAccId, long aPlanId, Prilarix.Common.Progress aProgress)
        {
            // Has no try of its own, so database errors reach the caller, and work already flushed
            // stays.
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            // The plan's idea ids come from IdeaList first; the editor rows are then read for
            // those ids.
            var command = TableHuiChuan.IdeaList.Select(TableHuiChuan.IdeaList.IdeaId);
            command.WhereBuilder = TableHuiChuan.IdeaList.PlanId == aPlanId;
            var reader = command.ExecuteDataReader(_Index);
            var _IdeaIds = new List<long>();
            foreach (var item in reader.Read())
            {
                _IdeaIds.Add((long)item[TableHuiChuan.IdeaList.IdeaId]);
            }
            // A plan without creatives returns without writing.
            if (_IdeaIds.Count == 0)
            {
                return;
            }
            var command2 = TableHuiChuan.IdeaHorVideoEditor.Select(
                TableHuiChuan.IdeaHorVideoEditor.IdeaId,
                TableHuiChuan.IdeaHorVideoEditor.EditorTag);
            command2.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == _IdeaIds.ToArray();
            var reader2 = command2.ExecuteDataReader(_Index);
            var _AddIds = new List<long>();
            var _RestoreCommands = new List<Prilarix.Data.V3.Command>();
            var _TagIds = new List<long>();
            foreach (var item in reader2.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Creatives with EditorTag 0 are left as they are and keep their tags.
                if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 0)
                {
                    continue;
                }
                // Every other creative has its tag removed, whether it is deleted or restored.
                _TagIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 1)
                {
                    _AddIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                }
                else
                {
                    // Edited creatives are set back from the published row; the inner join to
                    // IdeaPub skips any creative whose plan has no published record, which is then
                    // not restored though its tag is still removed.
                    var command3 = TableHuiChuan.IdeaList.Select(mainColumn.ToArray());
                    command3.LeftJoin(TableHuiChuan.Idea, new ColumnPair(TableHuiChuan.IdeaList.IdeaId, TableHuiChuan.Idea.IdeaId));
                    command3.InnerJoin(TableHuiChuan.IdeaPub, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPub.PlanId));
                    command3.WhereBuilder = TableHuiChuan.IdeaList.IdeaId == (string)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId];
                    var reader3 = command3.ExecuteDataReader(_Index);
                    if (reader3 == null || reader3.Count == 0)
                    {
                        continue;
                    }
                    var dataReaderItem = reader3.Read().FirstOrDefault();
                    // This RestoreCommand overload takes only the row and the id and yields one
                    // command.
                    _RestoreCommands.Add(BIdeaHorVideoEditor.RestoreCommand(dataReaderItem, (long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]));
                }
                // Each list is flushed once it passes AppConfig.TaskCount entries, and the rest
                // after the loop.
                if (_AddIds.Count > AppConfig.TaskCount)
                {
                    BIdeaHorVideoEditor.Delete(_Index, _AddIds);
                    BSEMIdeaList.Delete(_Index, _AddIds);
                    _AddIds.Clear();
                }
                if (_RestoreCommands.Count > AppConfig.TaskCount)
                {
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, _RestoreCommands.ToArray());
                    _RestoreCommands.Clear();
                }
                if (_TagIds.Count > AppConfig.TaskCount)
                {
                    BTag.DeleteTag(_Index, _TagIds, ELocalMateriayType.IdeaHorVideo, true, null);
                    _TagIds.Clear();
                }
            }
            if (_AddIds.Count > 0)
            {
                BIdeaHorVideoEditor.Delete(_Index, _AddIds);
                // The plan's IdeaPubEdit row is deleted only here, when added creatives remain for
                // the final flush.
                BIdeaPubEdit.Delete(_Index, new List<long> { aPlanId }, true, null);
                BSEMIdeaList.Delete(_Index, _AddIds);
            }
            if (_RestoreCommands.Count > 0)
            {
                Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, _RestoreCommands.ToArray());
            }
            if (_TagIds.Count > 0)
            {
                BTag.DeleteTag(_Index, _TagIds, ELocalMateriayType.IdeaHorVideo, true, null);
            }
        }

        /// <summary>
        /// 把源单元下的横版创意复制到目标单元
        /// </summary>
        /// <param name="aSourceAccId"></param>
        /// <param name="aSourcePlanId"></param>
        /// <param name="aTargetAccId"></param>
        /// <param name="aTargetPlanId"></param>
        /// <param name="aTargetGroupId"></param>
        internal static void CopyIdeasToPlan(long aSourceAccId, long aSourcePlanId, long aTargetAccId, long aTargetPlanId, long aTargetGroupId)
        {
            // Errors are logged only; batches already flushed to the target stay written.
            try
            {
                var _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccId);
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccId);
                // The inner join to IdeaPubEdit means creatives whose plan has no publish edit are
                // not copied.
                var command = TableHuiChuan.IdeaHorVideoEditor.Select(editorColumn.ToArray());
                command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaHorVideoEditor.IdeaId, TableHuiChuan.IdeaList.IdeaId));
                command.InnerJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPubEdit, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPubEdit.PlanId));
                command.WhereBuilder = TableHuiChuan.IdeaList.PlanId == aSourcePlanId;
                command.GetSqlText(_SourceIndex);
                var reader = command.ExecuteDataReader(_SourceIndex);
                var _CommandList = new List<Prilarix.Data.V3.Command>();
                foreach (var item in reader.Read())
                {
                    // Copies start with an empty LocalStatus instead of the source's, and their
                    // Add tag carries that empty status.
                    var localStatus = "";
                    var newId = Common.AddMaterialID.GetAddID(aTargetAccId, ELocalMateriayType.Idea);
                    _CommandList.Add(TableHuiChuan.IdeaHorVideoEditor.Insert(BIdeaHorVideoEditor.GetEditorInsertParameter(item, newId, localStatus)));
                    // A publish-edit insert is queued for the target plan per copied creative, so
                    // n creatives give n inserts for the same plan.
                    _CommandList.Add(TableHuiChuan.IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, aTargetPlanId)));
                    // BSEMIdeaList places the copy under the target group and plan with the source
                    // title.
                    _CommandList.Add(BSEMIdeaList.InsertCommand(newId, aTargetGroupId, aTargetPlanId, (string)item[TableHuiChuan.IdeaHorVideoEditor.Title], null, 0));
                    _CommandList.Add(BTag.InsertTagCommand(newId, aTargetPlanId, aTargetGroupId, ETagType.Add, ELocalMateriayType.IdeaHorVideo, localStatus, (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]));
                    // Four commands per creative; a flush happens once more than
                    // AppConfig.LargeTaskCount have built up, and the source plan is only read.
                    if (_CommandList.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.Data.V3.Operation.ExecuteNonQuery(_TargetIndex, _CommandList.ToArray());
                        _CommandList.Clear();
                    }
                }
                if (_CommandList.Count > 0)
                {
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(_TargetIndex, _CommandList.ToArray());
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// 批量把源单元下的横版创意移到目标单元，源创意标记为删除
        /// </summary>
        /// <param name="aSourceAccId"></param>
        /// <param name="aSourcePlanId"></param>
        /// <param name="aSourceGroupId"></param>
        /// <param name="aTargetAccId"></param>
        /// <param name="aTargetPlanId"></param>
        /// <param name="aTargetGroupId"></param>
        internal static void BatchInsertIdeas(long aSourceAccId, long aSourcePlanId, long aSourceGroupId, long aTargetAccId, long aTargetPlanId, long aTargetGroupId)
        {
            // One MIdea is reused for every row; its fields are overwritten each time and
            // GetEditorTage may fill its ClickMonitorUrl.
            var idea = new MIdea();
            try
            {
                var _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccId);
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccId);
                var command = TableHuiChuan.IdeaHorVideoEditor.Select(editorColumn.ToArray());
                command.InnerJoin(TableHuiChuan.IdeaList, new ColumnPair(TableHuiChuan.IdeaHorVideoEditor.IdeaId, TableHuiChuan.IdeaList.IdeaId));
                command.InnerJoin(TableHuiChuan.IdeaList, TableHuiChuan.IdeaPubEdit, new ColumnPair(TableHuiChuan.IdeaList.PlanId, TableHuiChuan.IdeaPubEdit.PlanId));
                command.WhereBuilder = TableHuiChuan.IdeaList.PlanId == aSourcePlanId;
                command.GetSqlText(_SourceIndex);
                var reader = command.ExecuteDataReader(_SourceIndex);
                var _EditorList = new List<Prilarix.Data.V3.Parameters>();
                var _PublishList = new List<Prilarix.Data.V3.Parameters>();
                var _IdeaList = new List<Prilarix.Data.V3.Parameters>();
                var _TagAddList = new List<Prilarix.Data.V3.Parameters>();
                var _TagDeleteList = new List<Prilarix.Data.V3.Parameters>();
                var _UpdateIds = new List<long>();
                var _DelIdeaIds = new List<long>();
                foreach (var item in reader.Read())
                {
                    var title = (string)item[TableHuiChuan.IdeaHorVideoEditor.Title];
                    // LogoId is read as text and parsed, becoming 0 when it is not a number.
                    var logoId = (string)item[TableHuiChuan.IdeaPubEdit.LogoId];
                    var clickMonitorUrl = (string)item[TableHuiChuan.IdeaPubEdit.ClickMonitorUrl];
                    var commonSource = (string)item[TableHuiChuan.IdeaPubEdit.CommonSource];
                    idea.IdeaTitle = title;
                    idea.LogoId = MyConvert.ToLong(logoId, 0);
                    idea.ClickMonitorUrl = clickMonitorUrl;
                    idea.CommonSource = commonSource;
                    // The editor copy's LocalStatus is checked against the target account's
                    // allowed domains, while its Add tag keeps the source row's LocalStatus.
                    var localStatus = GetEditorTage(aTargetAccId, idea);
                    var newId = Common.AddMaterialID.GetAddID(aTargetAccId, ELocalMateriayType.Idea);
                    // Added sources are deleted afterwards; the others are marked deleted and get
                    // a delete tag under the source group and plan.
                    if ((int)item[TableHuiChuan.IdeaHorVideoEditor.EditorTag] == 1)
                    {
                        _DelIdeaIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                    }
                    else
                    {
                        _UpdateIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                        _TagDeleteList.Add((Data.V3.Parameters)BTag.GetParameter((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId], aSourceGroupId, aSourcePlanId,
                            ETagType.Delete, ELocalMateriayType.IdeaHorVideo, (string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus], (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]));
                    }
                    // Rows are collected as parameter sets and written as one multi-row insert per
                    // table after the loop.
                    _EditorList.Add((Data.V3.Parameters)BIdeaHorVideoEditor.GetEditorInsertParameter(item, newId, localStatus));
                    _PublishList.Add((Data.V3.Parameters)BIdeaBigPicEditor.GetPubEditorInsertParameter(item, aTargetPlanId));
                    _IdeaList.Add((Data.V3.Parameters)BSEMIdeaList.GetParameter(newId, aTargetGroupId, aTargetPlanId, (string)item[TableHuiChuan.IdeaHorVideoEditor.Title], null, 0));
                    _TagAddList.Add((Data.V3.Parameters)BTag.GetParameter(newId, aTargetGroupId, aTargetPlanId, ETagType.Add, ELocalMateriayType.IdeaHorVideo,
                        (string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus], (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]));
                }
                // The target gets editor, publish, list and tag rows in that order, each as its
                // own statement; a failure stops the later ones and leaves the source untouched,
                // since source changes come last.
                TableHuiChuan.IdeaHorVideoEditor.Insert(_EditorList.ToArray()).ExecuteNonQuery(_TargetIndex);
                TableHuiChuan.IdeaPubEdit.Insert(_PublishList.ToArray()).ExecuteNonQuery(_TargetIndex);
                TableHuiChuan.IdeaList.Insert(_IdeaList.ToArray()).ExecuteNonQuery(_TargetIndex);
                TableHuiChuan.Tag.Insert(_TagAddList.ToArray()).ExecuteNonQuery(_TargetIndex);
                if (_UpdateIds.Count > 0)
                {
                    BIdeaHorVideoEditor.UpdateToDelete(_SourceIndex, _UpdateIds);
                    TableHuiChuan.Tag.Insert(_TagDeleteList.ToArray()).ExecuteNonQuery(_SourceIndex);
                }
                if (_DelIdeaIds.Count > 0)
                {
                    // Added sources lose their editor rows and tags.
                    BIdeaHorVideoEditor.Delete(_SourceIndex, _DelIdeaIds);
                    BTag.DeleteTag(_SourceIndex, _DelIdeaIds, ELocalMateriayType.IdeaHorVideo, true, null);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// 把单元下的横版创意粘贴到目标单元，并删除原有创意
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aSourcePlanId"></param>
        /// <param name="aTargetGroupId"></param>
        /// <param name="aTargetPlanId"></param>
        /// <param name="aProgress"></param>
        internal static void PasteIdeasToPlan(long aAccId, long aSourcePlanId, long aTargetGroupId, long aTargetPlanId, Prilarix.Common.Progress aProgress)
        {
            // Any exception is logged only, and the delete of the sources at the end is then
            // skipped.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Index = DBKeyHelper.GetDBIndex(aAccId);
                // Reads every IdeaList column for the plan but uses only the ids.
                var command = TableHuiChuan.IdeaList.Select();
                command.WhereBuilder = TableHuiChuan.IdeaList.PlanId == aSourcePlanId;
                var reader = command.ExecuteDataReader(_Index);
                var _IdeaIds = new List<long>();
                foreach (var item in reader.Read())
                {
                    _IdeaIds.Add((long)item[TableHuiChuan.IdeaList.IdeaId]);
                }
                // Editor rows for those ids are read in one query through the shared join command.
                var command2 = BIdeaHorVideoEditor.GetJoinSelectCommand(editorColumn);
                command2.WhereBuilder = TableHuiChuan.IdeaHorVideoEditor.IdeaId == _IdeaIds.ToArray();
                bool insertFailed = false;
                var copiedIds = new List<long>();
                foreach (var item in command2.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    // The id is recorded before its copy is attempted, so on a cancel only sources
                    // that reached this point are deleted.
                    copiedIds.Add((long)item[TableHuiChuan.IdeaHorVideoEditor.IdeaId]);
                    var newId = Common.AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);
                    // Past and PastPub write straight away, one row at a time. Failures are
                    // logged and the loop goes on; a failed copy keeps the originals.
                    var editorCount = BIdeaHorVideoEditor.Past(_Index, item, newId, "");
                    // A failed publish copy is logged but does not set insertFailed, so it does
                    // not keep the sources from being deleted.
                    var pubCount = BIdeaHorVideoEditor.PastPub(_Index, item, aTargetPlanId);
                    if (editorCount <= 0)
                    {
                        AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(124826), item[TableHuiChuan.IdeaHorVideoEditor.Title]));
                        insertFailed = true;
                    }
                    if (pubCount <= 0)
                    {
                        AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(124882), item[TableHuiChuan.IdeaHorVideoEditor.Title]));
                    }
                    var tagCount = BTag.InsertTag(_Index, newId, aTargetPlanId, aTargetGroupId, ETagType.Add, ELocalMateriayType.IdeaHorVideo,
                        (string)item[TableHuiChuan.IdeaHorVideoEditor.LocalStatus], (string)item[TableHuiChuan.IdeaHorVideoEditor.RepeatTag]);
                    if (tagCount <= 0)
                    {
                        AppLogger.Logger.Error("删除全部的创意多一");
                        insertFailed = true;
                    }
                    // A failed list insert also counts as a failed copy.
                    insertFailed |= BSEMIdeaList.Insert(_Index, newId, aTargetGroupId, aTargetPlanId, (string)item[TableHuiChuan.IdeaHorVideoEditor.Title], "", 0) <= 0;
                    if (tagCount <= 0)
                    {
                        AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(124946), item[TableHuiChuan.IdeaHorVideoEditor.Title]));
                    }
                }
                // SetUUID runs whether or not the loop was cancelled or a copy failed.
                Common.AddMaterialID.SetUUID(aAccId);
                bool cancelled = aProgress != null && aProgress.IsCancel;
                if (insertFailed || (cancelled && copiedIds.Count == 0))
                {
                    return;
                }
                // The source creatives are deleted after the copies are made (on a cancel only those
                // already copied), and this is skipped if nothing was copied or a copy failed.
                DeleteIdea(aAccId, cancelled ? copiedIds : _IdeaIds, null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }
        #endregion
    }
}
