/*
 * Static business operations over each account's locally stored component highlight drafts:
 * restoring, adding, deleting, re-adding, copying to text, pasting between accounts, bulk text
 * edits, single-column and binding edits, and lookups. Every operation maps the account id to a
 * DBIndex through DBKeyHelper, splits the id list into chunks of AppConfig.TaskCount and usually
 * processes the chunks with Parallel.ForEach. Each draft row carries an EditorTag state (Default,
 * Add, Update or Delete) and a LocalStatus JSON list of per-column validation errors. Writes to
 * the editor table are paired with a tag row through BTag and, for newly created drafts, a
 * component list entry through BComponentList. Shared static column lists fix what each operation
 * reads, and static string fields serve as locks for progress updates from parallel workers.
 */
using ComponentHighlightsData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// Has only static members and holds no per-call state; any state shared between calls lives in
    /// the static column lists, the lock strings and SelectedColumn.
    /// </summary>
    public class BComponentHighLights
    {
        #region 静态字段
        /// <summary>
        /// Base columns that RemoveDupColumn puts first for every bulk text and URL edit; the edit
        /// loops read EditorTag, ComponentID and LocalStatus on every row, so removing one of those
        /// here makes the row reads fail.
        /// </summary>
        static List<SqlColumn> ColumnsCommonDefaul =new List<SqlColumn> { HuiChuan.ComponentHighlightsEditor.EditorTag, HuiChuan.ComponentHighlightsEditor.ComponentID,HuiChuan.ComponentHighlightsEditor.LocalStatus, HuiChuan.ComponentHighlightsEditor.ImageUrl };
        /// <summary>
        /// Column order here is the order of the tab-separated fields that Copy writes after the
        /// account name, so reordering it changes the layout of the copied text.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn> { HuiChuan.ComponentHighlightsEditor.ComponentID, HuiChuan.ComponentHighlightsEditor.ImageUrl, HuiChuan.ComponentHighlightsEditor.ImageID,HuiChuan.ComponentHighlightsEditor.LocalStatus, HuiChuan.ComponentHighlightsEditor.ComponentBindings, HuiChuan.ComponentHighlightsEditor.ComponentLevel, HuiChuan.ComponentHighlightsEditor.Pause };
        /// <summary>
        /// Columns read from the synced ComponentHighlights table (reached through ComponentList)
        /// when Restore rewrites drafts from their synced copy.
        /// </summary>
        static List<SqlColumn> mRestoreColumn = new List<SqlColumn> { HuiChuan.ComponentHighlights.ComponentID, HuiChuan.ComponentHighlights.ImageUrl, HuiChuan.ComponentHighlights.ComponentBindings, HuiChuan.ComponentHighlights.ComponentLevel, HuiChuan.ComponentHighlights.Pause };
        /// <summary>
        /// Columns read from the source editor table when pasting, cutting or re-adding; EditorTag
        /// is needed because Cut branches on it, and LocalStatus because each new Add tag takes the
        /// source row's status.
        /// </summary>
        static List<SqlColumn> mSelectPasteColumns = new List<SqlColumn> { HuiChuan.ComponentHighlightsEditor.ComponentID,HuiChuan.ComponentHighlightsEditor.EditorTag, HuiChuan.ComponentHighlightsEditor.ImageUrl, HuiChuan.ComponentHighlightsEditor.ImageID,HuiChuan.ComponentHighlightsEditor.ComponentBindings,HuiChuan.ComponentHighlightsEditor.ComponentLevel, HuiChuan.ComponentHighlightsEditor.Pause, HuiChuan.ComponentHighlightsEditor.Repeat ,HuiChuan.ComponentHighlightsEditor.LocalStatus};
        /// <summary>
        /// These strings are used only as lock objects around progress updates; C# interns string
        /// literals, so any two lock fields with the same text would share one lock.
        /// </summary>
        static string _RestoreLock= "RestoreLock";
        static string _CopyLock = "CopyLock";
        static string _AddLock = "AddLock";
        static string _PasteLock = "PasteLock";
        static string _DeleteLock = "DeleteLock";
        static string _AddAllLock = "AddAllLock";
        static string _EditModeLock = "EditModeLock";
        /// <summary>
        /// Maps a grid column name to its SqlColumn, mixing editor-table, account and
        /// report-statistics columns; lookups need the exact key text, and a duplicate key would
        /// make the static initializer throw when the class is first used.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "LocalStatus",HuiChuan.ComponentHighlightsEditor.LocalStatus},
            {"EditorTag", HuiChuan.ComponentHighlightsEditor.EditorTag },

            { "AccountId", HuiChuan.Account.AccountId},
            { "AccountName", HuiChuan.Account.AccountName},
            { "Pause", HuiChuan.ComponentHighlightsEditor.Pause},
            { "Status", HuiChuan.ComponentHighlightsEditor.Status},
            { "ComponentID", HuiChuan.ComponentHighlightsEditor.ComponentID },
            { "ComponentLevel", HuiChuan.ComponentHighlightsEditor.ComponentLevel},
            { "ComponentBindings", HuiChuan.ComponentHighlightsEditor.ComponentBindings},


            { "ImageUrl", HuiChuan.ComponentHighlightsEditor.ImageUrl},
            { "ImageID", HuiChuan.ComponentHighlightsEditor.ImageID},
            {"Display", HuiChuan.ComponentReportStatis.Display},
            {"Click", HuiChuan.ComponentReportStatis.Click},
            {"Cost", HuiChuan.ComponentReportStatis.Cost},
            {"DeepBindingConversion",HuiChuan.ComponentReportStatis.DeepBindingConversion},
            {"BindingConversion",HuiChuan.ComponentReportStatis.BindingConversion},
            {"DownloadCreate_conversion",HuiChuan.ComponentReportStatis.DownloadCreate_conversion},
            {"Downloaded_conversion",HuiChuan.ComponentReportStatis.Downloaded_conversion},
            {"Activate_conversion",HuiChuan.ComponentReportStatis.Activate_conversion},
            {"CompleteRegistrationApi_conversion",HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion},
            {"AddToCartApi_conversion",HuiChuan.ComponentReportStatis.AddToCartApi_conversion},
            {"PurchaseApi_conversion",HuiChuan.ComponentReportStatis.PurchaseApi_conversion},
            {"Retained_conversion",HuiChuan.ComponentReportStatis.Retained_conversion},
            {"ViewContent_conversion",HuiChuan.ComponentReportStatis.ViewContent_conversion},
            {"Search_conversion",HuiChuan.ComponentReportStatis.Search_conversion},
            {"FormSubmit_conversion",HuiChuan.ComponentReportStatis.FormSubmit_conversion},
            {"Phone_conversion",HuiChuan.ComponentReportStatis.Phone_conversion},
            {"Download_conversion",HuiChuan.ComponentReportStatis.Download_conversion},
            {"AddToCart_conversion",HuiChuan.ComponentReportStatis.AddToCart_conversion},
            {"AddToWishlist_conversion",HuiChuan.ComponentReportStatis.AddToWishlist_conversion},
            {"InitiateCheckout_conversion",HuiChuan.ComponentReportStatis.InitiateCheckout_conversion},
            {"Purchase_conversion",HuiChuan.ComponentReportStatis.Purchase_conversion},
            {"CompleteRegistration_conversion",HuiChuan.ComponentReportStatis.CompleteRegistration_conversion},
            {"Consult_conversion",HuiChuan.ComponentReportStatis.Consult_conversion},
            {"Other_conversion",HuiChuan.ComponentReportStatis.Other_conversion},
            {"Scheme_schemeNum",HuiChuan.ComponentReportStatis.Scheme_schemeNum},
            {"AttachCreative_phoneClick",HuiChuan.ComponentReportStatis.AttachCreative_phoneClick},
            {"AttachCreative_formSubmit",HuiChuan.ComponentReportStatis.AttachCreative_formSubmit},
            {"SevenDayConsume",HuiChuan.ComponentReportStatis.SevenDayConsume},
            {"SevenDayConversion",HuiChuan.ComponentReportStatis.SevenDayConversion},
            {"SevenDayCostState",HuiChuan.ComponentReportStatis.SevenDayCostState},
            {"SevenDayDeepConversion",HuiChuan.ComponentReportStatis.SevenDayDeepConversion},
            {"DayCostState",HuiChuan.ComponentReportStatis.DayCostState},
            {"AcceptAmount", HuiChuan.ComponentReportStatis.AcceptAmount },
            {"PaidState",HuiChuan.ComponentReportStatis.PaidState },
            {"Amount",HuiChuan.ComponentReportStatis.Amount },

            {"Video_playNum",HuiChuan.ComponentReportStatis.Video_playNum },
            {"Video_effectPlayNum",HuiChuan.ComponentReportStatis.Video_effectPlayNum },
            {"Video_p25PlayNum",HuiChuan.ComponentReportStatis.Video_p25PlayNum },
            {"Video_p50PlayNum",HuiChuan.ComponentReportStatis.Video_p50PlayNum },
            {"Video_p75PlayNum",HuiChuan.ComponentReportStatis.Video_p75PlayNum },
            {"Video_p90PlayNum",HuiChuan.ComponentReportStatis.Video_p90PlayNum },
            {"Video_p100PlayNum",HuiChuan.ComponentReportStatis.Video_p100PlayNum },
            {"Video_viewTimeCvr",HuiChuan.ComponentReportStatis.Video_viewTimeCvr },
            {"CTR",  HuiChuan.ComponentReportStatis.CTR},
            {"CPC",  HuiChuan.ComponentReportStatis.CPC},
            {"CPM",  HuiChuan.ComponentReportStatis.CPM},
            {"BindingCvr",  HuiChuan.ComponentReportStatis.BindingCvr},
            {"BindingCpa",  HuiChuan.ComponentReportStatis.BindingCpa},
            {"DeepBindingCvr",  HuiChuan.ComponentReportStatis.DeepBindingCvr},
            {"DeepBindingCpa",  HuiChuan.ComponentReportStatis.DeepBindingCpa},
            {"DownloadCreate_cvr",  HuiChuan.ComponentReportStatis.DownloadCreate_cvr},
            {"DownloadCreate_cpa",  HuiChuan.ComponentReportStatis.DownloadCreate_cpa},
            {"Downloaded_cvr",  HuiChuan.ComponentReportStatis.Downloaded_cvr},
            {"Downloaded_cpa",  HuiChuan.ComponentReportStatis.Downloaded_cpa},
            {"Activate_cvr",  HuiChuan.ComponentReportStatis.Activate_cvr},
            {"Activate_cpa",  HuiChuan.ComponentReportStatis.Activate_cpa},
            {"CompleteRegistrationApi_cvr",  HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr},
            {"CompleteRegistrationApi_cpa",  HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa},
            {"AddToCartApi_cvr",  HuiChuan.ComponentReportStatis.AddToCartApi_cvr},
            {"AddToCartApi_cpa",  HuiChuan.ComponentReportStatis.AddToCartApi_cpa},
            {"PurchaseApi_cvr",  HuiChuan.ComponentReportStatis.PurchaseApi_cvr},
            {"PurchaseApi_cpa",  HuiChuan.ComponentReportStatis.PurchaseApi_cpa},
            {"Retained_cvr",  HuiChuan.ComponentReportStatis.Retained_cvr},
            {"Retained_cpa",  HuiChuan.ComponentReportStatis.Retained_cpa},
            {"ViewContent_cvr",  HuiChuan.ComponentReportStatis.ViewContent_cvr},
            {"ViewContent_cpa",  HuiChuan.ComponentReportStatis.ViewContent_cpa},
            {"Search_cvr",  HuiChuan.ComponentReportStatis.Search_cvr},
            {"Search_cpa",  HuiChuan.ComponentReportStatis.Search_cpa},
            {"FormSubmit_cvr",  HuiChuan.ComponentReportStatis.FormSubmit_cvr},
            {"FormSubmit_cpa",  HuiChuan.ComponentReportStatis.FormSubmit_cpa},
            {"Phone_cvr",  HuiChuan.ComponentReportStatis.Phone_cvr},
            {"Phone_cpa",  HuiChuan.ComponentReportStatis.Phone_cpa},
            {"Download_cvr",  HuiChuan.ComponentReportStatis.Download_cvr},
            {"Download_cpa",  HuiChuan.ComponentReportStatis.Download_cpa},
            {"AddToCart_cvr",  HuiChuan.ComponentReportStatis.AddToCart_cvr},
            {"AddToCart_cpa",  HuiChuan.ComponentReportStatis.AddToCart_cpa},
            {"AddToWishlist_cvr",  HuiChuan.ComponentReportStatis.AddToWishlist_cvr},
            {"AddToWishlist_cpa",  HuiChuan.ComponentReportStatis.AddToWishlist_cpa},
            {"InitiateCheckout_cvr",  HuiChuan.ComponentReportStatis.InitiateCheckout_cvr},
            {"InitiateCheckout_cpa",  HuiChuan.ComponentReportStatis.InitiateCheckout_cpa},
            {"Purchase_cvr",  HuiChuan.ComponentReportStatis.Purchase_cvr},
            {"Purchase_cpa",  HuiChuan.ComponentReportStatis.Purchase_cpa},
            {"CompleteRegistration_cvr",  HuiChuan.ComponentReportStatis.CompleteRegistration_cvr},
            {"CompleteRegistration_cpa",  HuiChuan.ComponentReportStatis.CompleteRegistration_cpa},
            {"Consult_cvr",  HuiChuan.ComponentReportStatis.Consult_cvr},
            {"Consult_cpa",  HuiChuan.ComponentReportStatis.Consult_cpa},
            {"Other_cvr",  HuiChuan.ComponentReportStatis.Other_cvr},
            {"Other_cpa",  HuiChuan.ComponentReportStatis.Other_cpa},
            {"Scheme_cvr",  HuiChuan.ComponentReportStatis.Scheme_cvr},
            {"Scheme_cpa",  HuiChuan.ComponentReportStatis.Scheme_cpa},
            {"SevenDayCvr",  HuiChuan.ComponentReportStatis.SevenDayCvr},
            {"SevenDayCpa",  HuiChuan.ComponentReportStatis.SevenDayCpa},
            {"SevenDayDeepCvr",  HuiChuan.ComponentReportStatis.SevenDayDeepCvr},
            {"SevenDayDeepCpa",  HuiChuan.ComponentReportStatis.SevenDayDeepCpa},
            {"Video_effectPlayCvr",  HuiChuan.ComponentReportStatis.Video_effectPlayCvr},
            {"Video_effectPlayCpa",  HuiChuan.ComponentReportStatis.Video_effectPlayCpa},
            {"Video_finishPlayCvr",  HuiChuan.ComponentReportStatis.Video_finishPlayCvr},
            {"Video_finishPlayCpa",  HuiChuan.ComponentReportStatis.Video_finishPlayCpa},
            {"AttachCreative_phoneCtr",  HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr},
            {"AttachCreative_formCtr",  HuiChuan.ComponentReportStatis.AttachCreative_formCtr},
        };
        /// <summary>
        /// Columns for the daily component report query, led by Day, account id, account name and
        /// component id; their order is the order in which they are selected.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn> {
              HuiChuan.ComponentReport.Day,
              Prilarix.Data.V3.HuiChuan.Account.AccountId,
              Prilarix.Data.V3.HuiChuan.Account.AccountName,
              Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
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
              HuiChuan.ComponentReport.AttachCreative_formCtr,
        };
        /// <summary>
        /// Short map of account and synced-highlight columns, keyed by display name like
        /// DisplayColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { "AccountId", HuiChuan.Account.AccountId},
            { "AccountName", HuiChuan.Account.AccountName},
            { "Pause", HuiChuan.ComponentHighlights.Pause},
            { "ImageUrl", HuiChuan.ComponentHighlights.ImageUrl},
        };
        #endregion
        #region 还原
        /// <summary>
        /// Restore works out each draft by its EditorTag. An untouched (Default) row counts as restored with no
        /// write. An Add row exists only locally, so it is removed together with its component list
        /// entry. Every other row is rewritten from the synced ComponentHighlights copy. The return
        /// value is the number of rows counted this way.
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all chunks and changed through Interlocked, so its value is only final
            // after Parallel.ForEach has returned.
            int mSuccessCount = 0;
            try
            {
                // A cancel that is already set returns 0 before any database work.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mSuccessCount;
                }
                // Resolved once and captured by every chunk, so all chunks read and write the same
                // account database.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Parallel.ForEach gathers exceptions from chunks into an AggregateException,
                // which reaches the outer catch; chunks that already finished keep their writes
                // and their part of the count.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the id and the tag are read, because the rows are sorted into groups by
                    // tag before anything is written.
                    var v = HuiChuan.ComponentHighlightsEditor.Select(HuiChuan.ComponentHighlightsEditor.ComponentID, HuiChuan.ComponentHighlightsEditor.EditorTag);
                    // With an empty chunk the filter is left unset, so the select reads every
                    // draft of the account.
                    if (ids != null && ids.Count > 0)
                    {
                        v.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == ids.ToArray();
                    }
                    DataReader dataReader = v.ExecuteDataReader(_Index);
                    // Built once per chunk, but its filter is only set further down when there are
                    // ids to restore, so it never runs unfiltered.
                    var mRestoreCommand = HuiChuan.ComponentList.Select(mRestoreColumn.ToArray());
                    // In a left join from ComponentList, a component with no synced row gets null
                    // highlight columns; the later WHERE on ComponentHighlights.ComponentID keeps
                    // only components that have a synced row.
                    mRestoreCommand.LeftJoin(HuiChuan.ComponentHighlights, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentHighlights.ComponentID));
                    List<long> deleteID = new List<long>();
                    List<long> restoreID = new List<long>();
                    foreach (var item in dataReader.Read())
                    {
                        // A cancel here returns from this chunk only; the ids gathered so far are
                        // neither deleted nor restored, and the tag cleanup at the end of the
                        // chunk is skipped.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // EditorTag is unboxed straight to int here, so the column must come back
                        // as an int for the cast to succeed.
                        var tagValue = (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag];
                        if (tagValue == (int)ETagType.Default)
                        {
                            // Default rows already match the synced copy, so they count without
                            // any write.
                            Interlocked.Increment(ref mSuccessCount);
                        }
                        else if (tagValue == (int)ETagType.Add)
                        {
                            // Add rows have no synced copy to restore from, so they go to the
                            // delete list.
                            deleteID.Add((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]);
                        }
                        else
                        {
                            // Update, Delete and any other tag values are rewritten from the
                            // synced copy.
                            restoreID.Add((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]);
                        }
                    }
                    int s = 0;
                    if (deleteID.Count > 0)
                    {
                        // The count comes from the rows the delete removed. For example, three Add
                        // ids with three rows deleted add 3; zero rows deleted logs an error and
                        // adds nothing.
                        s = ComponentHighlightsDataAccess.DeleteHighlightsByIds(_Index, deleteID);
                        if (s <= 0)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184368));
                        }
                        // Runs whether or not the highlight delete removed rows, so the component
                        // list entries of Add ids are removed in both cases.
                        BComponentList.Delete(_Index, deleteID);
                        Interlocked.Add(ref mSuccessCount, s);
                    }
                    int s2 = 0;
                    if (restoreID.Count > 0)
                    {
                        // Only non-Add, non-Default ids reach this filter, so untouched rows are never
                        // overwritten.
                        mRestoreCommand.WhereBuilder = HuiChuan.ComponentHighlights.ComponentID == restoreID.ToArray();
                        // Reads only ids that reached restoreID, through the joined synced rows.
                        DataReader mRestoreReader = mRestoreCommand.ExecuteDataReader(_Index);
                        List<Command> mCommands = new List<Command>();
                        foreach (var item in mRestoreReader.Read())
                        {
                            // Each synced row becomes an update of the draft that has the same id;
                            // rows for which no command is built are skipped.
                            var mCommand = ComponentHighlightsDataAccess.CreateUpdateHighlight(item, (long)item[HuiChuan.ComponentHighlights.ComponentID]);
                            if (mCommand != null)
                            {
                                mCommands.Add(mCommand);
                            }
                        }
                        if (mCommands.Count > 0)
                        {
                            // All updates of the chunk go in one batch, and the rows it reports as
                            // affected are added to the shared count.
                            s2 = Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, mCommands.ToArray());
                            Interlocked.Add(ref mSuccessCount, s2);
                        }
                        lock (_RestoreLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += mSuccessCount;
                            aProgress.SetValue(curCount);
                        }
                    }
                    // Runs for the whole chunk after both branches, so the tag rows of every id in
                    // it are removed, whether the draft was untouched, deleted or restored.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentHighlights, true, null);
                });
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                // Returns whatever was counted before the exception, so callers get a partial
                // count rather than an error.
                AppLogger.Logger.Error("BComponentHighLights.Restoreaaa", ex);
                return mSuccessCount;
            }
        }
        #endregion
        #region 添加

        /// <summary>
        /// Inserts one Add draft per value, each with a new component id, a component list entry
        /// and an Add tag. aBindType selects what the draft binds to (0 account, 1 group ids, 2
        /// plan ids). It returns true only when all three writes passed for every value.
        /// </summary>
        public static bool AddNew(long acc, IEnumerable<MComponentHighLights> aValues, int aBindType)
        {
            try
            {
                // Counts values whose three writes all passed; the final result compares it with
                // the number of values.
                int mMercurySuccess = 0;
                var mReturnValue = "";
                var aDBIndex = DBKeyHelper.GetDBIndex(acc);

                // For a bind type other than 0, 1 or 2 the level stays 0, and the bindings text is
                // the ToString of a plain object.
                int bLevel = 0;
                object componentBindings = new object();
                switch (aBindType)
                {
                    // Binding to the whole account: level 1, with the account id as the bindings
                    // value.
                    case 0:
                        bLevel = 1;
                        componentBindings = acc;
                        break;
                    // Group binding is level 2 and plan binding (case 2) is level 3; the ids are
                    // serialized to JSON text.
                    case 1:
                        foreach (var item in aValues)
                        {
                            // The level is set here. Each insert below takes the ids of its own
                            // value.
                            bLevel = 2;
                            componentBindings = item.GroupIds.ToList().SerializeObject();
                        }
                        break;
                    case 2:
                        foreach (var item in aValues)
                        {
                            bLevel = 3;
                            componentBindings = item.PlanIds.ToList().SerializeObject();
                        }
                        break;
                }
                // Each value gets its own id and insert; nothing here runs in parallel, so the
                // Interlocked increment below acts as a plain counter.
                foreach (var item in aValues)
                {
                    // A fresh id is taken from this account's id source for each value, so values
                    // that repeat the same image still become separate drafts.
                    var newComponentId = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                    // Bindings are worked out again per value, so each draft gets the group or
                    // plan ids of its own value and not those of the last value.
                    if (aBindType == 1) componentBindings = item.GroupIds.ToList().SerializeObject();
                    else if (aBindType == 2) componentBindings = item.PlanIds.ToList().SerializeObject();
                    Parameter[] parameters = new Parameter[] {
                                          HuiChuan.ComponentHighlightsEditor.ComponentLevel == bLevel,
                                          HuiChuan.ComponentHighlightsEditor.ComponentBindings == componentBindings.ToString(),
                                          HuiChuan.ComponentHighlightsEditor.ComponentID == newComponentId,
                                          HuiChuan.ComponentHighlightsEditor.ImageUrl == item.ImageUrl,
                                          HuiChuan.ComponentHighlightsEditor.ImageID == item.ImageId,
                                          HuiChuan.ComponentHighlightsEditor.EditorTag == (short)ETagType.Add,
                                          HuiChuan.ComponentHighlightsEditor.Status == 5,
                    };
                    // && short-circuits: the component list entry is written only when the draft
                    // insert returned 0 or more, and the tag only when that also passed. Earlier
                    // writes stay if a later one fails.
                    if (HuiChuan.ComponentHighlightsEditor.Insert(parameters).ExecuteNonQuery(aDBIndex) >= 0 && BComponentList.Insert(aDBIndex, newComponentId, 101002) >= 0 && BTag.InsertTag(aDBIndex, newComponentId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentHighlights, mReturnValue, null) > 0)
                        Interlocked.Increment(ref mMercurySuccess);
                }
                // aValues is enumerated again here; an empty sequence gives 0 == 0 and so returns
                // true.
                return mMercurySuccess == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                // Returns false on any exception; drafts inserted before it stay in the database.
                AppLogger.Logger.Error("BProjectIdea.AddNew", ex);
                return false;
            }
        }
        #endregion
        #region 复制粘贴
        /// <summary>
        /// Turns a column-to-value map into a ParameterArray by passing each pair to
        /// BTag.GetParameter with its last argument set to false.
        /// </summary>
        static ParameterArray GetParameter(Dictionary<SqlColumn, object> aValues)
        {
            ParameterArray mParameterArray = new ParameterArray();
            foreach (var item in aValues)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref mParameterArray, false);
            }
            return mParameterArray;
        }
        #endregion
        #region 复制
        /// <summary>
        /// Builds copy text for the given drafts of one account. Each row becomes a line break, the
        /// account name, a tab, and then each mCopyColumn value formatted by GetValue and followed
        /// by a tab. The text therefore starts with a line break, and every row ends with a tab.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder mBuilder = new StringBuilder();
            try
            {
                // A cancel that is already set gives an empty builder.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mBuilder;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var mCommand = HuiChuan.ComponentHighlightsEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray();
                var mDataReader = mCommand.ExecuteDataReader(_Index);
                // Looks up the display name of the account; if it is not in AppConfig.AccountList
                // the name is null, and StringBuilder.Append of a null string adds nothing, so the
                // row starts with the tab.
                var _Account = AppConfig.AccountList.Find(p => p.Aid == acc)?.AName;
                int mCount = 0;
                foreach (var item in mDataReader.Read())
                {
                    //超过取消按钮和导出按钮都要不进行导出操作
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return mBuilder;
                        }
                        System.Threading.Interlocked.Increment(ref mCount);
                        // Progress is raised in steps of LargeTaskCount rows: the local count
                        // builds up, is added to the progress value under the lock, and is then
                        // reset to 0.
                        if (mCount >= AppConfig.LargeTaskCount)
                        {
                            lock (_CopyLock)
                            {
                                var curCount = MyConvert.ToInt(aProgress.Value, 0);
                                curCount += mCount;
                                aProgress.SetValue(curCount);
                                mCount = 0;
                            }
                        }
                    }
                    // The line break comes before each row, so the rows are separated and the text
                    // opens with an empty line.
                    mBuilder.AppendLine();
                    mBuilder.Append(_Account);
                    mBuilder.Append("	");//将账户放在每行的第一列
                    // Fields follow the order of mCopyColumn, which sets the column layout of the
                    // copied text.
                    foreach (var column in mCopyColumn)
                    {
                        mBuilder.Append(GetValue(column, item));
                        mBuilder.Append("	");
                    }
                }
                return mBuilder;

            }
            catch (Exception ex)
            {
                // Returns the text built up to the exception.
                AppLogger.Logger.Error("BComponentHighLights.Copy", ex);
                return mBuilder;
            }

        }


        /// <summary>
        /// Formats one cell by column name. ComponentID and unlisted columns use ToString, Pause
        /// goes through GetPauseDesc, LocalStatus through GetFinanceStateDesc, and one column whose
        /// name equals a looked-up message goes through GetLevelDesc.
        /// </summary>
        static string GetValue(SqlColumn ColumnType, DataReaderItem aValue)
        {
            switch (ColumnType.Name)
            {
                case "ComponentID":
                    return aValue[ColumnType.Name].ToString();
                case "Pause":
                    return CommonTypeManager.GetPauseDesc(aValue[ColumnType.Name]);
                // The value is cast to string before parsing; -1 is shown as the no-limit text,
                // and any other number gets one decimal place, for example "3" becomes "3.0".
                case "ShowTime":
                    var number = MyConvert.ToDouble((string)aValue[ColumnType.Name], 0);
                    if (number == -1)
                    {
                        return "不限";
                    }
                    return number.ToString("f1");
                // The description comes back through the out parameter; the method's own return
                // value is not used.
                case "LocalStatus":
                    Common.GetCommonType.GetFinanceStateDesc(aValue[ColumnType.Name], out string mStatus);
                    return mStatus;
                default:
                    // This column name is a looked-up message and not a literal, so it cannot be a
                    // case label; the check happens before the plain ToString fallback.
                    if (ColumnType.Name == StringResources.StringLookup.GetMessage(25850))
                    {
                        return GetLevelDesc(aValue[ColumnType.Name].ToString());
                    }
                    return aValue[ColumnType.Name].ToString();
            }
        }

        /// <summary>
        /// Compares the level text with two looked-up messages and returns the matching
        /// description; any other text, including empty, gets the third message.
        /// </summary>
        static string GetLevelDesc(string aLevel)
        {
            if (aLevel == StringResources.StringLookup.GetMessage(125388))
            {
                return StringResources.StringLookup.GetMessage(248);
            }
            if (aLevel == StringResources.StringLookup.GetMessage(125394))
            {
                return StringResources.StringLookup.GetMessage(262);
            }
            return StringResources.StringLookup.GetMessage(240);
        }
        #endregion
        #region 粘贴
        /// <summary>
        /// Sends each operation to the Copy or Cut overload below; any other CopyCutPasteType does
        /// nothing. indexs maps each source account id to the component ids chosen in it.
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        Copy(aTargetAccount, indexs, progress);
                        break;

                    case CopyCutPasteType.Cut:
                        Cut(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.Paste", ex);
            }
        }

        /// <summary>
        /// Writes each chosen draft of every source account into the target account as a new Add
        /// draft, with a component list entry and an Add tag. Source rows are left untouched.
        /// </summary>
        private static void Copy(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long i in indexs.Keys)
                {
                    // Rows are read through the source account's index and written through the
                    // target's, so the same component can be copied between two account databases.
                    var _SourceIndex = DBKeyHelper.GetDBIndex(i);
                    // Chunks of one source account run in parallel, each with its own select.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[i], AppConfig.TaskCount), ids =>
                    {
                        // Each chunk builds its own select, because WhereBuilder is set per
                        // command and chunks run at the same time.
                        var _SelectCommand = HuiChuan.ComponentHighlightsEditor.Select(mSelectPasteColumns.ToArray());
                        _SelectCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == ids.ToArray();
                        DataReader mDataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                        var mCommandList = new List<Command>();
                        foreach (var item in mDataReader.Read())
                        {
                            // The new id comes from the target account's id source, so it cannot
                            // clash with ids already issued in the target.
                            var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // Each row yields three insert commands in fixed order: the draft, its
                            // component list entry, and its Add tag.
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentHighlightsEditor, () => ComponentHighlightsDataAccess.BuildHighlightParameters(item, _NewComponentID, null)));
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList, () => BComponentList.GetParameter(_NewComponentID, 101002, aTargetAccount)));
                            // The new tag takes the source row's LocalStatus, so its validation
                            // errors carry over to the copy.
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, () => ComponentHighlightsDataAccess.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus])));
                            // The list grows by three per row, so the first flush comes at 10002
                            // commands after 3334 rows, with 10002 / 3 = 3334 passed as the
                            // progress step.
                            if (mCommandList.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, mCommandList, aProgress, _AddLock, mCommandList.Count / 3);
                                mCommandList.Clear();
                            }
                        }
                        // Flushes the commands left after the last full batch, with the row count
                        // again taken as the list size divided by three.
                        BCommandHelper.ExCommand(_TargetIndex, mCommandList, aProgress, _AddLock, mCommandList.Count / 3);

                    });
                }

            }
            catch (Exception ex)
            {
                // One exception from any chunk is logged here; drafts already written to the
                // target stay.
                AppLogger.Logger.Error("BComponentHighLights.Copy", ex);
            }
        }

        /// <summary>
        /// Moves drafts: each chosen row is written to the target account as a new Add draft, as in
        /// Copy. The source row is then deleted if it was itself an Add draft, or kept, marked and
        /// given a Delete tag otherwise.
        /// </summary>
        private static void Cut(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long i in indexs.Keys)
                {
                    // Checked once per source account before its chunks start; a cancel here ends
                    // the whole Cut.
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(i);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[i], AppConfig.TaskCount), ids =>
                    {
                        // A cancel stops only chunks that have not yet started; chunks that are
                        // running carry on to the end of their source changes.
                        if (progress != null && progress.IsCancel)
                        {
                            return;
                        }
                        // Each chunk has its own command list, so flushes from different chunks
                        // never mix.
                        List<Command> mCommandList = new List<Command>();
                        var _SelectCommand = HuiChuan.ComponentHighlightsEditor.Select(mSelectPasteColumns.ToArray());
                        _SelectCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == ids.ToArray();
                        DataReader mDataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                        List<Parameters> mIDListSource = new List<Parameters>();
                        List<long> mIDListDelete = new List<long>();
                        List<long> mIDListReserve = new List<long>();
                        foreach (var item in mDataReader.Read())
                        {
                            var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

                            // The source tag decides what happens to the source row: a draft that
                            // only exists locally can simply be removed, while a synced one must
                            // be marked for deletion.
                            if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Add)
                            {
                                // Add-tagged source rows are collected here for removal after the
                                // target writes.
                                mIDListReserve.Add(((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]));
                            }
                            else
                            {
                                // The Delete tag parameters are built from the source row's own id
                                // and LocalStatus, and are inserted into the source account
                                // further down.
                                mIDListDelete.Add(((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]));
                                mIDListSource.Add((Parameters)ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Delete, (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus]));
                            }
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentHighlightsEditor, () => ComponentHighlightsDataAccess.BuildHighlightParameters(item, _NewComponentID, "")));
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList, () => BComponentList.GetParameter(_NewComponentID, 101002, aTargetAccount)));
                            mCommandList.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, () => ComponentHighlightsDataAccess.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus])));
                            if (mCommandList.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, mCommandList, progress, _PasteLock, mCommandList.Count / 3);
                                mCommandList.Clear();
                            }
                        }
                        // Every target insert of the chunk has run before any source change below,
                        // so an exception while writing leaves this chunk's source rows as they
                        // were.
                        BCommandHelper.ExCommand(_TargetIndex, mCommandList, progress, _PasteLock, mCommandList.Count / 3);

                        // Synced source rows are marked through SetEditorTagForIdList and given
                        // their Delete tags in one batch insert.
                        if (mIDListDelete.Count > 0)
                        {
                            ComponentHighlightsDataAccess.SetEditorTagForIdList(_SourceIndex, mIDListDelete);
                            BTag.InsertTag(_SourceIndex, mIDListSource);
                        }
                        // Local-only source rows are deleted from the editor table and their tags
                        // removed.
                        if (mIDListReserve.Count > 0)
                        {
                            ComponentHighlightsDataAccess.DeleteHighlightsByIds(_SourceIndex, mIDListReserve);
                            BTag.DeleteTag(_SourceIndex, mIDListReserve, ELocalMateriayType.ComponentHighlights, true, null);
                        }
                    }
                    );
                }
            }
            catch (Exception ex)
            {
                // Chunk exceptions arrive here bundled by Parallel.ForEach; work that chunks had
                // already done stays.
                AppLogger.Logger.Error("BComponentHighLights.Cut", ex);
            }
        }

        #endregion
        #region 删除
        /// <summary>
        /// Deletes drafts according to their tag and returns a count of the ids handled. Rows
        /// already tagged Delete count without a write; Add rows are removed together with their
        /// list entry and tags; any other row is marked and gets a Delete tag. aProgress is
        /// optional.
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int mSuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Chunks of AppConfig.TaskCount ids; each chunk has its own try, so one failing
                // chunk does not stop the others.
                List<List<long>> mIds = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                mSuccessCount = 0;
                // Local lock for adding chunk results to the count, separate from the static
                // _DeleteLock used for row progress.
                string _Lock = "Delete";
                Parallel.ForEach(mIds, ids =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Reads the tag, the id and LocalStatus, which is all that sorting the
                        // rows and building Delete tags needs.
                        var mSelectCommand = HuiChuan.ComponentHighlightsEditor.Select(HuiChuan.ComponentHighlightsEditor.EditorTag, HuiChuan.ComponentHighlightsEditor.ComponentID, HuiChuan.ComponentHighlightsEditor.LocalStatus);
                        mSelectCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == ids.ToArray();
                        DataReader mDataReader = mSelectCommand.ExecuteDataReader(_Index);
                        List<long> mIdAdd = new List<long>();
                        List<long> mIdDel = new List<long>();
                        List<Parameters> mParameters = new List<Parameters>();
                        foreach (var item in mDataReader.Read())
                        {
                            // Progress moves by one for every row read, inside the lock so that
                            // the read and the set from parallel chunks do not interleave.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (_DeleteLock)
                                {
                                    var curCount = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref curCount);
                                    aProgress.SetValue(curCount);
                                }
                            }
                            // Here EditorTag is read as a string and parsed, with 0 as the value
                            // for text that does not parse.
                            var tag = (ETagType)MyConvert.ToInt((string)item[HuiChuan.ComponentHighlightsEditor.EditorTag], 0);
                            // Repeating a delete on an already deleted draft counts as success and
                            // writes no second Delete tag.
                            if (tag == ETagType.Delete)
                            {
                                Interlocked.Increment(ref mSuccessCount);
                            }
                            else if (tag == ETagType.Add)
                            {
                                mIdAdd.Add((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]);
                            }
                            else
                            {
                                // The Delete tag is built from the row's current LocalStatus, so
                                // validation errors stay visible on the deleted draft.
                                mIdDel.Add((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]);
                                mParameters.Add((Parameters)ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Delete, (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus]));
                            }
                        }
                        // Add drafts were never synced, so they are removed outright: the
                        // highlight rows, then the component list entries, then their tag rows.
                        if (mIdAdd != null && mIdAdd.Count > 0)
                        {
                            // Adds the rows the delete reports as removed; because it is taken
                            // under the lock, parallel chunks cannot lose each other's additions.
                            int s = ComponentHighlightsDataAccess.DeleteHighlightsByIds(_Index, mIdAdd);
                            lock (_Lock)
                            {
                                mSuccessCount += s;
                            }
                            BComponentList.Delete(_Index, mIdAdd);
                            BTag.DeleteTag(_Index, mIdAdd, ELocalMateriayType.ComponentHighlights, false, HuiChuan.Tag.Id == mIdAdd.ToArray());
                        }
                        if (mIdDel != null && mIdDel.Count > 0)
                        {
                            // s2 is the number of rows SetEditorTagForIdList changed; for example,
                            // five ids with four rows changed add 4 and log the error below.
                            int s2 = ComponentHighlightsDataAccess.SetEditorTagForIdList(_Index, mIdDel);
                            lock (_Lock)
                            {
                                mSuccessCount += s2;
                            }
                            if (mIdDel != null && s2 < mIdDel.Count)
                            {
                                AppLogger.Logger.Error("草稿组件删除失败");
                            }
                            // The Delete tags are inserted even when fewer rows were marked than
                            // requested.
                            BTag.InsertTag(_Index, mParameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this chunk is abandoned; what it wrote before the exception stays,
                        // as does its part of the count.
                        AppLogger.Logger.Error("BComponentHighLights.Delete", ex);
                    }
                });
                // A cancel that arrives during the run returns 0 even though chunks that finished
                // before it have already written their changes.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.Delete", ex);
                return mSuccessCount;
            }
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除后重添
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // DeleteReAdd copies each selected draft to a new id as an Add draft, with its tag and
            // list entry, and then deletes the originals whose copy was written. The result counts
            // the copies written.
            int mSuccessCount = 0;
            // The id source is reset through SetUUID only after every chunk has finished and no
            // cancel was seen.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Each chunk copies and then deletes its own ids, so one chunk's deletes never
                // wait on another chunk's copies.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The index is resolved inside each chunk; the result is the same for
                        // every chunk, since acc does not change.
                        DBIndex aAccountDBIndex = DBKeyHelper.GetDBIndex(acc);
                        var mSelectCommand = HuiChuan.ComponentHighlightsEditor.Select(mSelectPasteColumns.ToArray());
                        // With an empty chunk no filter is set, so every draft of the account is
                        // read and copied.
                        if (ids != null && ids.Count > 0)
                        {
                            mSelectCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == ids.ToArray();
                        }
                        List<long> failedIds = new List<long>();
                        foreach (var item in mSelectCommand.ExecuteDataReader(aAccountDBIndex).Read())
                        {
                            // A cancel here returns before the delete step, so copies written so
                            // far stay beside their originals.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // Each copy gets a fresh id from the same account, so the original and
                            // its copy live side by side until the delete step.
                            var _NewComponentID = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                            // A copy that is not written is logged with the image url, and its id
                            // is remembered so that its original is kept.
                            if (ComponentHighlightsDataAccess.InsertHighlightWithoutStatus(aAccountDBIndex, item, _NewComponentID) <= 0)
                            {
                                AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184794), item[HuiChuan.ComponentHighlightsEditor.ImageUrl]));
                                failedIds.Add((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID]);
                                continue;
                            }
                            // Counted once the draft row is written, even if its tag or list entry
                            // below then fails.
                            Interlocked.Increment(ref mSuccessCount);
                            // A tag failure is only logged; the copy stays and is still counted.
                            if (BTag.InsertTag(aAccountDBIndex, _NewComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentHighlights, (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus], "") <= 0)
                            {
                                AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[HuiChuan.ComponentHighlightsEditor.ImageID]));
                            }
                            // A failed component list insert is only logged as well; the copy is
                            // not rolled back.
                            if (BComponentList.Insert(aAccountDBIndex, _NewComponentID, 101002) <= 0)
                            {
                                AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(180472), item[HuiChuan.PlanEditor.PlanName]));
                            }
                        }
                        // Delete is given no progress here, so this method reports progress itself
                        // by chunk size after both steps. An original whose copy failed is kept.
                        if (failedIds.Count == 0)
                        {
                            Delete(acc, ids, null);
                        }
                        else if (ids != null)
                        {
                            // Keeps the ids whose copy was written; for example, ids [1, 2, 3]
                            // with id 2 failed give Delete(acc, [1, 3]).
                            List<long> copiedIds = ids.FindAll(id => !failedIds.Contains(id));
                            if (copiedIds.Count > 0)
                            {
                                Delete(acc, copiedIds, null);
                            }
                        }
                        // Progress moves by the full chunk size after both steps, whether or not
                        // some copies failed.
                        if (aProgress != null)
                        {
                            lock (_AddAllLock)
                            {
                                var curCount = MyConvert.ToInt(aProgress.Value, 0);
                                curCount += ids.Count;
                                aProgress.SetValue(curCount);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing chunk is logged with a looked-up message; other chunks
                        // continue.
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                    }
                });
                // As in Delete, a cancel during the run returns 0 and skips SetUUID, while
                // finished chunks keep their changes.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Common.AddMaterialID.SetUUID(acc);
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.DeleteReAdd", ex);
                return mSuccessCount;
            }
        }
        #endregion
        #region 批量编辑
        #region 通用编辑
        /// <summary>
        /// Bulk-sets the chosen columns of the given drafts to the model's CommonString. For each
        /// row, DataDispose builds the changed values and the new LocalStatus. With NeedBackup the
        /// change goes into a new Add copy and the original is left as it was; otherwise the row is
        /// updated in place and its tag is inserted or updated.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast gives null for a model of another type, and using its Columns then
                // throws into the outer catch, so nothing is edited.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The requested columns are merged after the base columns, so the row read always
                // has the tag, id and status fields the loop needs.
                var _Columns = RemoveDupColumn(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once.
                Parallel.ForEach(
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    list =>
                    {
                        //获取所有的数据
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // One read per chunk, filtered to the chunk's ids and limited to the
                        // merged columns.
                        foreach (var item in ComponentHighlightsDataAccess.ReadHighlights(_Index, _Columns.ToArray(), HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // A fresh parameter array per row, so values from one row never leak
                            // into the next row's update.
                            ParameterArray mParameterArray = new ParameterArray();
                            var mlStatus = (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                            // DataDispose returns true only if at least one column changed, and in
                            // that case it has also added the new LocalStatus.
                            if (DataDispose(acc, mlStatus, item, wordCommonEditModel, ref mParameterArray))
                            {
                                // The tag gets the new LocalStatus if DataDispose set one and
                                // otherwise the old one, with "[]" or "null" reduced to empty.
                                var status = GetLocalStatus(mlStatus, mParameterArray);
                                // A backup writes the edit into a new Add draft built from the
                                // original, and the original gets no update and no tag change.
                                if (wordCommonEditModel.NeedBackup)
                                {
                                    DataBackUp(_Index, mParameterArray, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], status);
                                }
                                else
                                {
                                    // An untouched (Default) row that gets edited moves to Update, so it is sent
                                    // again.
                                    if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                                    {
                                        mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                                    }
                                    ComponentHighlightsDataAccess.UpdateHighlights(_Index, HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item[HuiChuan.ComponentHighlightsEditor.ComponentID], new Parameters[] { (Parameters)mParameterArray });
                                    // CheckUpdateTag looks at the EditorTag read before this
                                    // update: a value of 0 inserts a new Update tag, and any other
                                    // value updates the existing tag with the row's tag and Repeat
                                    // values.
                                    if (CheckUpdateTag(_Index, item))
                                    {
                                        BTag.InsertTag(_Index, ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Update, status));
                                    }
                                    else
                                    {
                                        BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag], status, (long)item[HuiChuan.ComponentHighlightsEditor.Repeat]);
                                    }
                                }
                            }
                        }
                        // Progress moves by the chunk size once the chunk's rows are done.
                        lock (_EditModeLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += list.Count;
                            aProgress.SetValue(curCount);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.WordEditCommon", ex);
            }
        }

        /// <summary>
        /// Works out the common-edit changes for one row. For ImageUrl and two looked-up column
        /// names, WordEditCommonHttp produces the value; for other columns WordEditCommon decides
        /// whether CommonString is written. Each written column is validated again and its
        /// LocalStatus entry replaced.
        /// </summary>
        static bool DataDispose(long a, string d, DataReaderItem item, WordCommonEditModel aModel, ref ParameterArray _ParameterArray)
        {
            bool isChange = true;
            try
            {
                string mStatus = null;
                // The row's LocalStatus JSON becomes a list that is changed column by column and
                // serialized once at the end.
                var localStatusModel = d.Deserialize<List<LocalStatusModel>>();
                bool isValueChange = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var Column = aModel.Columns[i].Column;
                    var columnName = Column.Name;
                    var lowerName = columnName.ToLower();
                    // The column name is lower-cased for the literal check, but the two looked-up
                    // messages are compared with that lower-cased text as they are returned.
                    if (lowerName == "imageurl" || lowerName == StringResources.StringLookup.GetMessage(6238) || lowerName == StringResources.StringLookup.GetMessage(6418))
                    {
                        // With IsSkipNull, columns whose current value is null or empty are left
                        // as they are.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        // For these columns the helper returns the value to write, which can
                        // differ from CommonString.
                        var mResult = WordEditHelper.WordEditCommonHttp((string)item[columnName], aModel.CommonString);
                        var newValue = mResult.NewValue;
                        if (mResult.Result)
                        {
                            _ParameterArray.Add(Column, newValue);
                            // The validation result for the new value replaces this column's old
                            // error entry in the status list.
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, newValue), localStatusModel, columnName);
                            isValueChange |= isChange;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        // For other columns the helper only decides whether to write; the written
                        // value is CommonString itself.
                        if (WordEditHelper.WordEditCommon((string)item[columnName], aModel.CommonString).Result)
                        {
                            _ParameterArray.Add(Column, aModel.CommonString);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, aModel.CommonString), localStatusModel, columnName);
                            isValueChange |= isChange;
                        }
                    }
                }
                // With no column changed, no LocalStatus parameter is added and the caller writes
                // nothing.
                if (!isValueChange)
                {
                    return isValueChange;
                }
                // LocalStatus goes in last, after all column values, and GetLocalStatus later
                // picks it up by name.
                mStatus = localStatusModel.SerializeObject();
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, mStatus);
                return isValueChange;
            }
            catch (Exception ex)
            {
                // Returns false on any exception, so the caller skips the row and ignores the
                // half-filled parameter array.
                AppLogger.Logger.Error("BComponentHighLights.DataDispose", ex);
                return false;
            }
        }
        #endregion
        #region 删除

        /// <summary>
        /// Bulk-clears the chosen columns of the given drafts. It follows the same read, backup or
        /// update, and tag flow as WordEditCommon, but uses the DataDispose overload for
        /// WordDeleteEditModel.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type gives null here, and the next line that uses it throws
                // into the outer catch.
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = RemoveDupColumn(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    list =>
                    {
                        //获取所有的数据
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentHighlightsDataAccess.ReadHighlights(_Index, _Columns.ToArray(), HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray mParameterArray = new ParameterArray();
                            var mlStatus = (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                            // This overload takes no account id, and it only reports a change when
                            // some chosen column was not empty.
                            if (DataDispose(mlStatus, item, wordDeleteEditModel, ref mParameterArray))
                            {
                                var status = GetLocalStatus(mlStatus, mParameterArray);
                                // With NeedBackup the cleared values go into a new Add copy and
                                // the original keeps its content.
                                if (wordDeleteEditModel.NeedBackup)
                                {
                                    DataBackUp(_Index, mParameterArray, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], status);
                                }
                                else
                                {
                                    if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                                    {
                                        mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                                    }
                                    ComponentHighlightsDataAccess.UpdateHighlights(_Index, HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item[HuiChuan.ComponentHighlightsEditor.ComponentID], new Parameters[] { (Parameters)mParameterArray });
                                    if (CheckUpdateTag(_Index, item))
                                    {
                                        BTag.InsertTag(_Index, ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Update, status));
                                    }
                                    else
                                    {
                                        BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag], status, (long)item[HuiChuan.ComponentHighlightsEditor.Repeat]);
                                    }

                                }
                            }
                        }
                        lock (_EditModeLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += Ids.Count;
                            aProgress.SetValue(curCount);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.WordEditCommon", ex);
            }
        }

        /// <summary>
        /// Sets every chosen column that holds text to an empty string and validates that empty
        /// value again. Empty columns are skipped whatever IsSkipNull says, since clearing them
        /// would change nothing.
        /// </summary>
        static bool DataDispose(string d, DataReaderItem item, WordDeleteEditModel aModel, ref ParameterArray _ParameterArray)
        {
            bool isChange = true;
            try
            {
                string mStatus = null;
                var localStatusModel = d.Deserialize<List<LocalStatusModel>>();
                bool isValueChange = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var Column = aModel.Columns[i].Column;
                    var columnName = Column.Name;
                    // The switch has only a default branch, so every column is handled the same
                    // way; a continue inside it moves straight on to the next column.
                    switch (columnName.ToLower())
                    {
                        default:
                            // A column that is already null or empty adds no parameter, so a row
                            // whose chosen columns are all empty returns false.
                            if (string.IsNullOrEmpty((string)item[columnName]))
                            {
                                continue;
                            }
                            // For example, an ImageUrl of "a.png" becomes an empty string, and the
                            // validation below then runs on that empty value.
                            _ParameterArray.Add(Column, string.Empty);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, string.Empty), localStatusModel, columnName);
                            isValueChange |= isChange;
                            break;
                    }
                }
                if (!isValueChange)
                {
                    return isValueChange;
                }
                mStatus = localStatusModel.SerializeObject();
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, mStatus);
                return isValueChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.DataDispose", ex);
                return false;
            }
        }
        #endregion
        #region 查找替换
        /// <summary>
        /// Bulk find-and-replace over the chosen columns of the given drafts, using the same read,
        /// backup or update, and tag flow as WordEditCommon.
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = RemoveDupColumn(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and the options and shared by all
                // chunks; a .NET Regex instance can be used for matching from several threads.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);


                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    list =>
                    {
                        //获取所有的数据
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentHighlightsDataAccess.ReadHighlights(_Index, _Columns.ToArray(), HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray mParameterArray = new ParameterArray();
                            var mlStatus = (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                            // DataDispose returns true only when the pattern matched in at least
                            // one chosen column.
                            if (DataDispose(acc, mlStatus, item, wordReplaceEditModel, _Regex, ref mParameterArray))
                            {
                                var status = GetLocalStatus((string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus], mParameterArray);
                                if (wordReplaceEditModel.NeedBackup)
                                {
                                    DataBackUp(_Index, mParameterArray, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], status);
                                }
                                else
                                {
                                    if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                                    {
                                        mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                                    }
                                    ComponentHighlightsDataAccess.UpdateHighlights(_Index, HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item[HuiChuan.ComponentHighlightsEditor.ComponentID], new Parameters[] { (Parameters)mParameterArray });
                                    if (CheckUpdateTag(_Index, item))
                                    {
                                        BTag.InsertTag(_Index, ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Update, status));
                                    }
                                    else
                                    {

                                        BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag], status, 0);
                                    }
                                }
                            }
                        }
                        lock (_EditModeLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += Ids.Count;
                            aProgress.SetValue(curCount);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.WordEditReplace", ex);
            }
        }

        /// <summary>
        /// Runs WordEditReplace on every chosen column; a column without a match is skipped, and
        /// the replaced value is validated again. This overload has no IsSkipNull check, so empty
        /// columns go to the helper too.
        /// </summary>
        static bool DataDispose(long a, string d, DataReaderItem item, WordReplaceEditModel aModel, Regex _Regex, ref ParameterArray _ParameterArray)
        {
            bool isChange = true;
            try
            {
                string mStatus = null;
                var localStatusModel = d.Deserialize<List<LocalStatusModel>>();
                bool isValueChange = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var Column = aModel.Columns[i].Column;
                    var columnName = Column.Name;
                    // Only a default branch, so the same replace step applies to every column.
                    switch (columnName.ToLower())
                    {
                        default:
                            var mResult = WordEditHelper.WordEditReplace((string)item[columnName], aModel.ReplaceString, _Regex);
                            // No match means no parameter and no status change for this column.
                            if (!mResult.Result)
                            {
                                continue;
                            }
                            _ParameterArray.Add(Column, mResult.NewValue);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, mResult.NewValue), localStatusModel, columnName);
                            isValueChange |= isChange;
                            break;
                    }
                }
                if (!isValueChange)
                {
                    return isValueChange;
                }
                mStatus = localStatusModel.SerializeObject();
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, mStatus);
                return isValueChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.DataDispose", ex);
                return false;
            }
        }
        #endregion
        #region 批量插入
        /// <summary>
        /// Bulk text insertion into the chosen columns of the given drafts, using the same read,
        /// backup or update, and tag flow as WordEditCommon.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = RemoveDupColumn(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    list =>
                    {
                        //获取所有的数据
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentHighlightsDataAccess.ReadHighlights(_Index, _Columns.ToArray(), HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray mParameterArray = new ParameterArray();
                            var mlStatus = (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                            // DataDispose returns true when the insert helper changed at least one
                            // column.
                            if (DataDispose(acc, mlStatus, item, wordInsertEditModel, ref mParameterArray))
                            {
                                var status = GetLocalStatus(mlStatus, mParameterArray);
                                if (wordInsertEditModel.NeedBackup)
                                {
                                    DataBackUp(_Index, mParameterArray, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], status);
                                }
                                else
                                {
                                    if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                                    {
                                        mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                                    }
                                    ComponentHighlightsDataAccess.UpdateHighlights(_Index, HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item[HuiChuan.ComponentHighlightsEditor.ComponentID], new Parameters[] { (Parameters)mParameterArray });
                                    if (CheckUpdateTag(_Index, item))
                                    {
                                        BTag.InsertTag(_Index, ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Update, status));
                                    }
                                    else
                                    {
                                        BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag], status, (long)item[HuiChuan.ComponentHighlightsEditor.Repeat]);
                                    }

                                }
                            }
                        }
                        lock (_EditModeLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += Ids.Count;
                            aProgress.SetValue(curCount);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.WordEditInsert", ex);
            }
        }

        /// <summary>
        /// Works out one row's insert edits: ImageUrl goes through WordEditInsertHttp and every
        /// other column through WordEditInsert, both taking InsertString and the model's Post
        /// setting. Each changed column is validated again and its status entry replaced.
        /// </summary>
        static bool DataDispose(long acc, string beforelocalStatus, DataReaderItem item, WordInsertEditModel aModel, ref ParameterArray _ParameterArray)
        {
            try
            {
                string mStatus = null;
                var localStatusModel = beforelocalStatus.Deserialize<List<LocalStatusModel>>();
                bool isValueChange = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var Column = aModel.Columns[i].Column;
                    var columnName = Column.Name;

                    switch (columnName.ToLower())
                    {
                        // Only the literal name imageurl takes the Http variant here; the common
                        // edit also sends two looked-up column names down its Http path.
                        case "imageurl":
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                            {
                                continue;
                            }
                            // The new value comes from the helper, which is given the existing
                            // text, InsertString and Post.
                            var mResult = WordEditHelper.WordEditInsertHttp((string)item[columnName], aModel.InsertString, aModel.Post);
                            if (mResult.Result)
                            {
                                _ParameterArray.Add(Column, mResult.NewValue);
                                localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, mResult.NewValue), localStatusModel, columnName);
                                isValueChange = true;
                            }
                            break;
                        // Every other column takes the plain insert helper.
                        default:
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                            {
                                continue;
                            }
                            var mExWordEditResult = WordEditHelper.WordEditInsert((string)item[columnName], aModel.InsertString, aModel.Post);
                            if (mExWordEditResult.Result)
                            {
                                _ParameterArray.Add(Column, mExWordEditResult.NewValue);
                                localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, mExWordEditResult.NewValue), localStatusModel, columnName);
                                isValueChange = true;
                            }
                            break;
                    }
                }
                if (!isValueChange)
                {
                    return isValueChange;
                }
                mStatus = localStatusModel.SerializeObject();
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, mStatus);
                return isValueChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.DataDisposes", ex);
                return false;
            }
        }

        #endregion
        #region url批量编辑
        /// <summary>
        /// URL edit of the chosen columns. It has no backup option: every changed row is updated in
        /// place, moved from Default to Update if needed, and tagged.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Columns are merged with the base columns as in the word edits.
                var _Columns = RemoveDupColumn(aModel.Columns);

                var _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    list =>
                    {
                        //获取所有的数据
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentHighlightsDataAccess.ReadHighlights(_Index, _Columns.ToArray(), HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray mParameterArray = new ParameterArray();
                            var mlStatus = (string)item[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                            if (DataDispose(acc, mlStatus, item, aModel, ref mParameterArray))
                            {
                                var status = GetLocalStatus(mlStatus, mParameterArray);
                                // An untouched row moves to Update in the same parameter array
                                // that carries the edited columns.
                                if ((int)item[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                                {
                                    mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                                }
                                // One update per changed row, with the chosen columns and
                                // LocalStatus.
                                ComponentHighlightsDataAccess.UpdateHighlights(_Index, HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item[HuiChuan.ComponentHighlightsEditor.ComponentID], new Parameters[] { (Parameters)mParameterArray });
                                if (CheckUpdateTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentHighlightsDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ETagType.Update, status));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item[HuiChuan.ComponentHighlightsEditor.EditorTag], status, 0);
                                }
                            }
                        }
                        lock (_EditModeLock)
                        {
                            var curCount = MyConvert.ToInt(aProgress.Value, 0);
                            curCount += Ids.Count;
                            aProgress.SetValue(curCount);
                        }
                    });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.UrlEdit", ex);
            }
        }
        /// <summary>
        /// Works out one row's URL edits. ImageUrl goes through URLEdit and every other column
        /// through URLEditHttp. A result that failed, or that equals the old text, is skipped, so
        /// unchanged rows produce no write.
        /// </summary>
        static bool DataDispose(long a, string d, DataReaderItem item, URLEditModel aModel, ref ParameterArray _ParameterArray)
        {
            bool isChange = true;
            try
            {
                bool mResultBool = false;
                var localStatusModel = d.Deserialize<List<LocalStatusModel>>();
                string mStatus = null;
                // Columns are processed in the model's order, and a later column with the same
                // name would add a second parameter for it.
                foreach (var sqlColumn in aModel.Columns)
                {
                    var Column = sqlColumn.Column;
                    var columnName = Column.Name;
                    switch (columnName.ToLower())
                    {
                        // IsSkipNull keeps empty values out of the URL rewrite.
                        case "imageurl":
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                            {
                                continue;
                            }
                            var mResult = URLEditHelper.URLEdit((string)item[columnName], aModel);
                            // For example, an edit that returns the same url text leaves the
                            // column unwritten, and the row's status is left as it was.
                            if (!mResult.Result || mResult.NewValue.Equals((string)item[columnName]))
                            {
                                continue;
                            }
                            mResultBool |= isChange;
                            _ParameterArray.Add(Column, mResult.NewValue);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, mResult.NewValue), localStatusModel, columnName);
                            break;

                        // Every column other than imageurl goes through the Http variant of the
                        // URL helper.
                        default:
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                            {
                                continue;
                            }
                            var mUrlEditResult = URLEditHelper.URLEditHttp((string)item[columnName], aModel);
                            if (!mUrlEditResult.Result || mUrlEditResult.NewValue.Equals((string)item[columnName]))
                            {
                                continue;
                            }
                            mResultBool |= isChange;
                            _ParameterArray.Add(Column, mUrlEditResult.NewValue);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentHighLightsValid.ValidColumn(Column, mUrlEditResult.NewValue), localStatusModel, columnName);
                            break;
                    }
                }
                // If no column changed, LocalStatus is not added and the caller skips the row.
                if (!mResultBool)
                {
                    return mResultBool;
                }
                mStatus = localStatusModel.SerializeObject();
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, mStatus);
                return mResultBool;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.DataDispose", ex);
                return false;
            }
        }
        #endregion
        #endregion
        #region 辅助方法
        /// <summary>
        /// Picks the LocalStatus the row will have after the edit: the pending LocalStatus
        /// parameter if there is one, otherwise the value read before. The JSON texts "[]" and
        /// "null" become an empty string.
        /// </summary>
        static string GetLocalStatus(string beforelocalStatus, ParameterArray _ParameterArray)
        {
            var LocalStatus = beforelocalStatus;
            // Matches the parameter by column name and takes its first value.
            var LocalStatusOut = _ParameterArray.ToArray().Find(p => p.Column.Name.Equals(HuiChuan.ComponentHighlightsEditor.LocalStatus.Name));
            if (LocalStatusOut != null)
                LocalStatus = LocalStatusOut.Values[0].ToString();
            // For example, a status list that has become empty serializes to "[]" and is passed on
            // to tags as an empty string.
            if (LocalStatus.Equals("[]") || LocalStatus.Equals("null"))
            {
                LocalStatus = string.Empty;
            }
            return LocalStatus;
        }
        /// <summary>
        /// Puts the base columns first and then each requested column whose name is not already
        /// there. Duplicates are compared by name only, so same-named columns of different tables
        /// collapse into the first one.
        /// </summary>
        static List<SqlColumn> RemoveDupColumn(List<SqlColumn> cols)
        {
            List<SqlColumn> mColumns = new List<SqlColumn>();
            mColumns.AddRange(ColumnsCommonDefaul);
            foreach (var item in cols)
            {
                // For example, a request [ImageUrl, Pause] gives [EditorTag, ComponentID,
                // LocalStatus, ImageUrl, Pause], since ImageUrl is already one of the base
                // columns.
                if (mColumns.Find((a) => a.Name.Equals(item.Name)) == null)
                {
                    mColumns.Add(item);
                }
            }
            // Distinct here goes by the column objects' equality; the name check above has already
            // removed name duplicates.
            return mColumns.Distinct().ToList();
        }
        /// <summary>
        /// Returns the pending value for aColumn from the parameter array, matched by name, or
        /// aValue if the column is not being changed.
        /// </summary>
        static string GetStringValue(string aValue, ParameterArray _ParameterArray, Prilarix.Data.V3.Column aColumn)
        {
            string str = aValue;
            var para = _ParameterArray.ToArray().Find(a => a.Column.Name.Equals(aColumn.Name));

            if (para != null)
            {
                str = para.Values[0].ToString();
            }
            return str;
        }
        /// <summary>
        /// 组件备份
        /// </summary>
        static void DataBackUp(DBIndex aAccountDBIndex, ParameterArray _ParameterArray, long id, string status)
        {
            // The copy gets a fresh id from the account's own id source.
            var newComponentId = AddMaterialID.GetAddID(aAccountDBIndex.ID, ELocalMateriayType.ComponentIdea);
            // Parameters for every stored column of the original row, with newComponentId in place
            // of its id.
            Parameter[] mParaValueEditor = ComponentHighlightsDataAccess.BuildHighlightParametersById(aAccountDBIndex, id, newComponentId);

            // Edited values come first, and original values fill in only the columns that were not
            // edited; for example, an edited ImageUrl wins over the original one, while Pause is
            // copied from the original.
            List<Parameter> mParameters = _ParameterArray.ToArray().ToList();
            foreach (var item in mParaValueEditor)
            {
                if (mParameters.Find(a => a.Column.Name.Equals(item.Column.Name)) == null)
                {
                    mParameters.Add(item);
                }
            }
            // The copy is written as a new draft; the original row is not touched, so it keeps its
            // old values and tag.
            HuiChuan.ComponentHighlightsEditor.Insert(mParameters.ToArray()).ExecuteNonQuery(aAccountDBIndex);
            // The copy is tagged Add with the LocalStatus worked out for the edit.
            BTag.InsertTag(aAccountDBIndex, newComponentId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentHighlights, status, "");
            BComponentList.Insert(aAccountDBIndex, newComponentId, 101002);
        }
        #endregion
        #region 从grid选中行粘贴
        /// <summary>
        /// Writes the chosen columns of each chosen draft into the caller's builder as text, one
        /// line per row, with spltChar after each cell. Inner joins with ComponentList and Account
        /// leave out drafts that have no component list entry or account.
        /// </summary>
        public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var accounts = aDic.Keys.ToList();
                // One count across all accounts, so progress is set to the total number of rows
                // written so far; for example, accounts with 3 and 2 rows end at 5.
                int mCount = 0;
                for (int i = 0; i < accounts.Count; i++)
                {
                    var item = accounts[i];
                    //账户
                    var _Index = DBKeyHelper.GetDBIndex(item);
                    var list = aDic[item];
                    var mCommand = HuiChuan.ComponentHighlightsEditor.Select(sqlColumns.ToArray());
                    // The joins give access to account columns such as AccountName in sqlColumns.
                    mCommand.InnerJoin(HuiChuan.ComponentList,
                        new ColumnPair(HuiChuan.ComponentHighlightsEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    mCommand.InnerJoin(HuiChuan.Account,
                        new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    mCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == list.ToArray();
                    var mDataReader = mCommand.ExecuteDataReader(_Index);
                    foreach (var mCommandList in mDataReader.Read())
                    {
                        //超过取消按钮和导出按钮都要不进行导出操作
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            System.Threading.Interlocked.Increment(ref mCount);
                            // Progress is set to the running total and not increased, so each row
                            // replaces the previous value.
                            aProgress.SetValue(mCount);
                        }
                        // Cells go through GetValue, so Pause, LocalStatus and level columns
                        // appear as descriptions and not as raw values.
                        foreach (var column in sqlColumns)
                        {
                            _Builder.Append(GetValue(column, mCommandList));
                            _Builder.Append(spltChar);
                        }
                        // Each row ends with Environment.NewLine after its last separator, unlike
                        // Copy, which puts the break before each row.
                        _Builder.Append(Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentHighLights.PasteFromGrid", ex);
            }
        }
        #endregion
        #region 查
        /// <summary>
        /// Reads one column of one draft as a scalar; groupId is matched against ComponentID. An
        /// account id of 0 gives null without a query.
        /// </summary>
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var mCommand = HuiChuan.ComponentHighlightsEditor.Select(column);
            mCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == groupId;
            var mValue = mCommand.ExecuteScalar(_Index);
            // A database null becomes a C# null, so callers only need to check for null.
            if (mValue == DBNull.Value)
            {
                return null;
            }
            return mValue;
        }
        /// <summary>
        /// No filter is set, so this returns the chosen columns of every draft in the account.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.ComponentHighlightsEditor.Select(groupColumns);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

        }

        /// <summary>
        /// Same query as Select(accId, columns): every draft, with no filter.
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.ComponentHighlightsEditor.Select(groupColumns);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// 查询单个状态的组件
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var v = HuiChuan.ComponentHighlightsEditor.Select(columns);
            v.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == groupId;
            var command = v.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Only reads the first row when the reader reports rows, so no match gives null.
            if (command != null && command.Count > 0)
            {
                return command.Read().FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);
            // The selected columns are the values of BComponentStructDescription.ExportColumn,
            // read from the highlight editor table.
            var _MetadataCommand = BComponentStructDescription.ExportColumn.Values.ToArray();
            var v = HuiChuan.ComponentHighlightsEditor.Select(_MetadataCommand);
            v.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == groupid;
            v.GetSqlText(_Index);
            var reader = v.ExecuteDataReader(_Index);
            return reader.Read();
        }
        /// <summary>
        /// Returns the first matching row, or null when the reader is null or has no rows.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var v = HuiChuan.ComponentHighlightsEditor.Select(aColumn);
            v.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == groupid;
            var command = v.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (command != null)
            {
                // Returning from inside foreach stops after the first item, so only one row is
                // taken.
                foreach (var item in command.Read())
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 获组件报表数据
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="searchKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, QuaveNor.Ellanix.SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {

            // With no component ids there is nothing to filter on, so null is returned rather than
            // an empty reader.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates become day numbers through DateTimeHelper.GetDay, and both ends of the
            // range are included, so equal dates select a single day.
            int begin = (int)Prilarix.Common.DateTimeHelper.GetDay(beginDate);
            int end = (int)Prilarix.Common.DateTimeHelper.GetDay(endDate);
            List<Value> aComponentIDs = new List<Value>();
            foreach (long item in searchKey.keys)
            {
                aComponentIDs.Add(item);
            }
            var cmd = HuiChuan.ComponentList.Select(columns);
            // Filters by the listed component ids and by ComponentReport.Day between begin and
            // end, against the database of searchKey.accId.
            cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == aComponentIDs.ToArray() & HuiChuan.ComponentReport.Day >= begin & HuiChuan.ComponentReport.Day <= end;
            DataReader dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return dataReader;
        }
        /// <summary>
        /// Builds, but does not run, a select of the given columns plus ComponentID, LocalStatus
        /// and EditorTag, filtered to aId when it has ids. Callers run the command against their
        /// own account index.
        /// </summary>
        static Command GetSelectReportByTags(List<long> aId, params Column[] aColumn)
        {

            var accId = 13830915;
            var _Index = DBKeyHelper.GetDBIndex(accId);

            List<SqlColumn> mlist = new List<SqlColumn>();
            foreach (var aItem in aColumn)
            {
                mlist.Add(aItem);
            }
            // These three are always added because the edit loops read them on every row; if a
            // caller also asks for one of them it is selected twice.
            mlist.Add(HuiChuan.ComponentHighlightsEditor.ComponentID);
            mlist.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus);
            mlist.Add(HuiChuan.ComponentHighlightsEditor.EditorTag);
            var v = HuiChuan.ComponentHighlightsEditor.Select(mlist.ToArray());

            // A null or empty id list leaves the select unfiltered.
            if (aId != null && aId.Count > 0)
            {
                v.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == aId.ToArray();
            }
            v.GetSqlText(_Index);
            return v;
        }
        /// <summary>
        /// 批量读取并校验组件结构是否可以删除
        /// </summary>
        /// <param name="_ids"></param>
        /// <returns></returns>
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null map returns false, which stops the caller.
                if (_ids == null)
                {
                    return false;
                }
                foreach (var item in _ids.Keys)
                {
                    var _Index = DBKeyHelper.GetDBIndex(item);

                    var mCommand = HuiChuan.ComponentHighlightsEditor.Select();

                    mCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == _ids[item].ToArray();
                    var mDataReader = mCommand.ExecuteDataReader(_Index);
                    var mFirstValue = (int)mDataReader.Read().First()[HuiChuan.ComponentHighlightsEditor.EditorTag];
                    foreach (var mValue in mDataReader.Read())
                    {

                        // Any row not tagged Add makes the whole check false, so deletion is
                        // allowed only when every chosen draft is local-only.
                        if ((int)ETagType.Add != (int)mValue[HuiChuan.ComponentHighlightsEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetComponentStructDescriptionObj", ex);
                return false;
            }
        }
        #endregion
        #region 编辑
        #region 编辑列固定
        /// <summary>
        /// Sets one column to aValue on the given drafts, validating the value and updating each
        /// row's LocalStatus and tag. Rows whose value already equals aValue count as success
        /// without a write. Returns the count, or 0 on cancel or error.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Prilarix.Data.V3.Column aColumn, object aValue, Progress aProgress)
        {
            try
            {

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is the same for every row, so it is validated once and the result
                // reused for each row's status.
                var mResultValue = ComponentHighLightsValid.ValidColumn(aColumn, aValue);
                DBIndex mDBIndex = DBKeyHelper.GetDBIndex(accId);
                var mIDList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int mSuccessCount = 0;
                Parallel.ForEach(mIDList, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader mDataReader = GetSelectReportByTags(ids, new Column[] { aColumn }).ExecuteDataReader(mDBIndex);
                    // One update command per chunk, reused for each row: Parameters and
                    // WhereBuilder are replaced before every execute, so the command must not be
                    // shared between chunks.
                    var mLocalStatusCommand = HuiChuan.ComponentHighlightsEditor.Update();
                    foreach (var item2 in mDataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (_EditModeLock)
                            {
                                var curCount = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref curCount);
                                aProgress.SetValue(curCount);
                            }
                        }
                        //编辑值相同的情况就不更新赋值了，当然也增加值，防止影响标签态下的筛选
                        object mOldValue = item2[aColumn];
                        // The no-write shortcut needs both values to be non-null; a null old or
                        // new value always leads to a write.
                        if (mOldValue != null && aValue != null && BTag.CheckValue(aColumn, mOldValue, aValue))
                        {
                            Interlocked.Increment(ref mSuccessCount);
                            continue;
                        }
                        // The row's LocalStatus JSON is read, and the helper below replaces only
                        // this column's entry.
                        var mLocalStatus = ((string)item2[HuiChuan.ComponentHighlightsEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                        var mResultStatus = GetLocalStatusModel(mResultValue, mLocalStatus, aColumn.Name);

                        // GetParameters adds the value, moves a Default row to Update, and sets
                        // LocalStatus, which is cleared when the status list ends up empty.
                        mLocalStatusCommand.Parameters = new Parameters[] { GetParameters(aColumn, aValue, (int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag], mResultStatus) };
                        mLocalStatusCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item2[HuiChuan.ComponentHighlightsEditor.ComponentID];
                        // Only rows the update actually changed add to the count.
                        if (mLocalStatusCommand.ExecuteNonQuery(mDBIndex) > 0)
                        {
                            Interlocked.Increment(ref mSuccessCount);
                        }
                        // Based on the tag read before the update: a tag value of 0 gets a new
                        // Update tag, and any other value has its existing tag updated with the
                        // new status.
                        if (CheckUpdateTag(mDBIndex, item2))
                        {
                            BTag.InsertTag(mDBIndex, (long)item2[HuiChuan.ComponentHighlightsEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentHighlights, mResultStatus, null);
                        }
                        else
                        {
                            BTag.UpdateTag(mDBIndex, (long)item2[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag], mResultStatus, 0);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
                return 0;
            }
        }

        #region 批量修改组件绑定对象
        /// <summary>
        /// Sets the binding level and binding ids of the given drafts. Rows that already have both
        /// values are skipped. Each chunk's draft updates and tag commands are sent as two batches,
        /// and the count comes from the draft updates only.
        /// </summary>
        public static int UpdateBindType(long accId, List<long> aId, Common.EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex mDBIndex = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> mIDList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int mSuccessCount = 0;
                Parallel.ForEach(mIDList, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reads the two binding columns together with the id, status and tag columns
                    // that GetSelectReportByTags adds.
                    DataReader mDataReader = GetSelectReportByTags(ids, new Column[]
                    {
                        HuiChuan.ComponentHighlightsEditor.ComponentBindings,
                        HuiChuan.ComponentHighlightsEditor.ComponentLevel,
                    }).ExecuteDataReader(mDBIndex);
                    var mCommands1 = new List<Command>();
                    var mCommands2 = new List<Command>();
                    foreach (var item2 in mDataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        //编辑值相同的情况就不更新赋值了，当然也增加值，防止影响标签态下的筛选
                        object mOldValue = item2[HuiChuan.ComponentHighlightsEditor.ComponentLevel];
                        // A row is skipped only when both the level and the bindings match; for
                        // example, a matching level with different ids is still written.
                        if (BTag.CheckValue(HuiChuan.ComponentHighlightsEditor.ComponentLevel, mOldValue, (int)aBindLevel))
                        {
                            object mOldValue2 = item2[HuiChuan.ComponentHighlightsEditor.ComponentBindings];
                            if (BTag.CheckValue(HuiChuan.ComponentHighlightsEditor.ComponentBindings, mOldValue2, aBindIDs)) continue;
                        }
                        // Both columns are written together, so level and ids never get out of
                        // step on a row.
                        ParameterArray mParameterArray = new ParameterArray();
                        BTag.GetParameter(HuiChuan.ComponentHighlightsEditor.ComponentLevel, (int)aBindLevel, ref mParameterArray, true);
                        BTag.GetParameter(HuiChuan.ComponentHighlightsEditor.ComponentBindings, aBindIDs, ref mParameterArray, true);

                        // An untouched row moves to Update so that it is sent again.
                        if ((int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag] == (int)ETagType.Default)
                        {
                            mParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
                        }
                        mCommands1.Add(HuiChuan.ComponentHighlightsEditor.Update(
                        (Parameters)mParameterArray,
                        HuiChuan.ComponentHighlightsEditor.ComponentID == (string)item2[HuiChuan.ComponentHighlightsEditor.ComponentID]
                        ));

                        // Decided from the tag read before the update, as in the other edits.
                        var check = CheckUpdateTag(mDBIndex, item2);
                        // The tag keeps the row's existing LocalStatus, because binding changes
                        // are not validated here.
                        var statu = (string)item2[HuiChuan.ComponentHighlightsEditor.LocalStatus];
                        if (check)
                        {
                            mCommands2.Add(BTag.InsertTagCommand((long)item2[HuiChuan.ComponentHighlightsEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentHighlights, statu, null));
                        }
                        else
                        {
                            mCommands2.Add(BTag.UpdateTagCommand((long)item2[HuiChuan.ComponentHighlightsEditor.ComponentID], ELocalMateriayType.ComponentHighlights, (int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag], statu, 0));
                        }
                    }
                    // Draft updates run before their tag commands, and the rows they affect are
                    // added to the count under the lock.
                    if (mCommands1.Count > 0)
                    {
                        var suc = Prilarix.Data.V3.Operation.ExecuteNonQuery(mDBIndex, mCommands1.ToArray());
                        lock (_EditModeLock)
                            mSuccessCount += suc;
                    }
                    // The tag batch result is not counted, so the return value reflects only the
                    // draft updates.
                    if (mCommands2.Count > 0)
                    {
                        Prilarix.Data.V3.Operation.ExecuteNonQuery(mDBIndex, mCommands2.ToArray());
                    }
                    lock (_EditModeLock)
                    {
                        var curCount = MyConvert.ToInt(aProgress.Value, 0);
                        curCount += ids.Count;
                        aProgress.SetValue(curCount);
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
                return 0;
            }
        }
        #endregion
        #region 通用平台与核心逻辑判断
        /// <summary>
        /// True when the row's EditorTag value is anything but 0.
        /// </summary>
        static bool CheckAdd(DBIndex aAccountDBIndex, DataReaderItem item2)
        {
            if ((int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag] != 0)
            {
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when the row's EditorTag value is 0; the edit methods then insert a new Update tag
        /// instead of updating an existing one.
        /// </summary>
        static bool CheckUpdateTag(DBIndex aAccountDBIndex, DataReaderItem item2)
        {
            if ((int)item2[HuiChuan.ComponentHighlightsEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 辅助方法
        /// <summary>
        /// Replaces the validation entry for one column in a status list and returns the list as
        /// JSON. A non-null result puts in an entry with its error code, and a null result just
        /// drops the column's entry. An empty list gives an empty string.
        /// </summary>
        static string GetLocalStatusModel(ValidResult aValidResult, List<LocalStatusModel> o, string ValidColumn)
        {
            // A null list starts empty, so a row without any status can still record an error.
            o = o == null ? new List<LocalStatusModel>() : o;
            if (aValidResult != null)
            {
                // Old entries for the column are removed first, so each column has at most one
                // entry; the list passed in is changed in place.
                o.RemoveAll(e => e.ColumnName == ValidColumn);

                o.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = aValidResult.ErrorCode });
            }
            else
            {
                o.RemoveAll(e => e.ColumnName == ValidColumn);
            }
            // For example, [{ImageUrl, e1}] with a null result for ImageUrl ends empty and gives
            // "", which clears LocalStatus on the row.
            if (o == null || o.Count == 0)
            {
                return "";
            }
            return o.SerializeObject();
        }

        /// <summary>
        /// An untouched (Default) row moves to Update. LocalStatus is always set, so passing null or an empty
        /// string clears it.
        /// </summary>
        static Parameters GetParameters(Prilarix.Data.V3.Column aColumn, object aValue, int aTag, string localstatusvalue = null)
        {
            ParameterArray _ParameterArray = new ParameterArray();
            // The edited value goes in first through BTag.GetParameter with its last argument set
            // to true, before the tag and status values.
            BTag.GetParameter(aColumn, aValue, ref _ParameterArray, true);
            if (aTag == (int)ETagType.Default)
            {
                _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.EditorTag, (int)ETagType.Update);
            }
            _ParameterArray.Add(HuiChuan.ComponentHighlightsEditor.LocalStatus, localstatusvalue);
            return (Parameters)_ParameterArray;
        }
        #endregion
        #endregion
        #endregion
        #region 框选编辑
        /// <summary>
        /// Static and settable, so one value is shared by every caller in the process.
        /// </summary>
        public static Prilarix.Data.V3.Column[] SelectedColumn { get; set; }
        /// <summary>
        /// Reads every column of one draft by component id and returns the first row of the result.
        /// </summary>
        public static Nullable<DataReaderItem> GetSelectedItem(long aAccId, long aComponentID)
        {
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            var mCommand = HuiChuan.ComponentHighlightsEditor.Select();
            mCommand.WhereBuilder = HuiChuan.ComponentHighlightsEditor.ComponentID == aComponentID;
            return mCommand.ExecuteDataReader(_Index).Read().FirstOrDefault();
        }
        #endregion
    }
}
