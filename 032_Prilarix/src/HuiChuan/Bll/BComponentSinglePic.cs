/*
 * Runs batch operations on single-picture component rows in an account's editor table. The
 * operations are restore, add, copy to tab-separated text, paste by copy or cut between accounts,
 * delete, delete-and-re-add, text and URL edits, single-field and binding updates, and row
 * lookups. Most batch methods split the ID list with ListSplitHelper.SplitByCount into chunks of
 * AppConfig.TaskCount, run the chunks with Parallel.ForEach, check Progress.IsCancel before each
 * chunk and usually before each row, and add to Progress.Value under one of the static lock
 * strings. Each row's EditorTag decides the action: rows tagged Add are removed outright, while
 * other rows are reset or promoted and get a tag record through BTag. The edit methods share one
 * path: a matching *Valid method fills a ParameterArray and a re-validated LocalStatus JSON list,
 * then the row is updated in place or copied as a new row, and its tag record is inserted or
 * updated.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System.Text;
using System;
using System.Text.RegularExpressions;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.HuiChuan.Bll;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using ComponentEditor;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// Every member is static, so the column lists, lock strings and SelectedColumn are shared by
    /// all callers and by every parallel chunk at once.
    /// </summary>
    public class BComponentSinglePic
    {
        /// <summary>
        /// Columns read by Copy, in output order: Copy writes each row as the account name followed
        /// by these values, each with a trailing tab, so reordering this list reorders the copied
        /// text.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn> { HuiChuan.ComponentSinglePicEditor.ComponentID, HuiChuan.ComponentSinglePicEditor.ImageUrl,
            HuiChuan.ComponentSinglePicEditor.ImageID,HuiChuan.ComponentSinglePicEditor.LocalStatus,
            HuiChuan.ComponentSinglePicEditor.ComponentBindings, HuiChuan.ComponentSinglePicEditor.ComponentLevel,
            HuiChuan.ComponentSinglePicEditor.Pause};

        /// <summary>
        /// Starting set for GetSelectColumn and used nowhere else in this class; the edit loops
        /// read EditorTag, ComponentID, LocalStatus and Repeat from every row, so these must stay
        /// in it.
        /// </summary>
        static List<SqlColumn> mCopyOrPasteColumn = new List<SqlColumn> { HuiChuan.ComponentSinglePicEditor.EditorTag, HuiChuan.ComponentSinglePicEditor.ComponentID,
          HuiChuan.ComponentSinglePicEditor.LocalStatus, HuiChuan.ComponentSinglePicEditor.ImageUrl, HuiChuan.ComponentSinglePicEditor.Repeat };


        /// <summary>
        /// Base-table columns that Restore selects from ComponentList left-joined to
        /// ComponentSinglePic; each returned row is handed to
        /// SinglePicEditorDataAccess.BuildUpdateCommand to rewrite the editor row from these source
        /// values.
        /// </summary>
        static List<SqlColumn> mInsertColumns = new List<SqlColumn> { HuiChuan.ComponentSinglePic.ComponentID, HuiChuan.ComponentSinglePic.ImageUrl,
         HuiChuan.ComponentSinglePic.ImageID, HuiChuan.ComponentSinglePic.ComponentBindings, HuiChuan.ComponentSinglePic.ComponentLevel,
         HuiChuan.ComponentSinglePic.Pause};

        /// <summary>
        /// Full editor column set read by PasteCopy, PasteMove and DeleteReAdd; the rows read with
        /// it are copied under new IDs, so a column left out here would not be carried into the
        /// copy built from the row.
        /// </summary>
        static List<SqlColumn> mUPdateOrDeleteWordEdit = new List<SqlColumn> { HuiChuan.ComponentSinglePicEditor.ComponentID,
         HuiChuan.ComponentSinglePicEditor.EditorTag, HuiChuan.ComponentSinglePicEditor.ImageUrl, HuiChuan.ComponentSinglePicEditor.ImageID,
         HuiChuan.ComponentSinglePicEditor.ComponentBindings, HuiChuan.ComponentSinglePicEditor.ComponentLevel, HuiChuan.ComponentSinglePicEditor.Pause,
            HuiChuan.ComponentSinglePicEditor.Repeat,HuiChuan.ComponentSinglePicEditor.LocalStatus};


        /// <summary>
        /// Each string serves as a lock object for one operation's Progress updates: restore for
        /// Restore, tags for PasteCopy, move for PasteMove, copy for Copy, delete for Delete and
        /// deleteResert for DeleteReAdd.
        /// </summary>
        static string lock_restore = "bcomponent_singlepic_restore";
        static string lock_tags = "bcomponent_singlepic_tags";
        static string lock_moved = "bcomponent_singlepic_move";
        static string lock_copy = "bcomponent_singlepic_copy";
        static string lock_delete = "bcomponent_singlepic_delete";
        static string lock_deleteResert = "bcomponent_singlepic_deleteResert";
        /// <summary>
        /// Shared by all word and URL edits, UpdataEditor and UpdateBindType; in UpdateBindType it
        /// also guards the shared success counter, so those operations serialise their progress
        /// writes against each other.
        /// </summary>
        static string lock_wordEdit = "bcomponent_singlepic_wordedit";

        static Column[] mSelectedColumn;

        /// <summary>
        /// Static, so setting it replaces the array seen by every reader in the process.
        /// </summary>
        public static Column[] SelectedColumn
        {
            get { return mSelectedColumn; }
            set { mSelectedColumn = value; }
        }

        /// <summary>
        /// Maps display keys to columns from three sources: editor-table fields, Account fields and
        /// ComponentReportStatis statistics. The default comparer is case-sensitive, so lookups
        /// must use the exact spelling, including the lowercase "pause" key.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "LocalStatus", HuiChuan.ComponentSinglePicEditor.LocalStatus },
            { "EditorTag", HuiChuan.ComponentSinglePicEditor.EditorTag },
            { "AccountId", HuiChuan.Account.AccountId },
            { "AccountName", HuiChuan.Account.AccountName },
            { "pause", HuiChuan.ComponentSinglePicEditor.Pause },
            { "ComponentID", HuiChuan.ComponentSinglePicEditor.ComponentID },
            { "Status", HuiChuan.ComponentSinglePicEditor.Status },
            { "ComponentLevel", HuiChuan.ComponentSinglePicEditor.ComponentLevel },
            { "ComponentBindings", HuiChuan.ComponentSinglePicEditor.ComponentBindings },
            { "ImageUrl", HuiChuan.ComponentSinglePicEditor.ImageUrl },
            { "ImageID", HuiChuan.ComponentSinglePicEditor.ImageID },
            { "Display", HuiChuan.ComponentReportStatis.Display },
            { "Click", HuiChuan.ComponentReportStatis.Click },
            { "Cost", HuiChuan.ComponentReportStatis.Cost },
            { "DeepBindingConversion", HuiChuan.ComponentReportStatis.DeepBindingConversion },
            { "BindingConversion", HuiChuan.ComponentReportStatis.BindingConversion },
            { "DownloadCreate_conversion", HuiChuan.ComponentReportStatis.DownloadCreate_conversion },
            { "Downloaded_conversion", HuiChuan.ComponentReportStatis.Downloaded_conversion },
            { "Activate_conversion", HuiChuan.ComponentReportStatis.Activate_conversion },
            { "CompleteRegistrationApi_conversion", HuiChuan.ComponentReportStatis.CompleteRegistrationApi_conversion },
            { "AddToCartApi_conversion", HuiChuan.ComponentReportStatis.AddToCartApi_conversion },
            { "PurchaseApi_conversion", HuiChuan.ComponentReportStatis.PurchaseApi_conversion },
            { "Retained_conversion", HuiChuan.ComponentReportStatis.Retained_conversion },
            { "ViewContent_conversion", HuiChuan.ComponentReportStatis.ViewContent_conversion },
            { "Search_conversion", HuiChuan.ComponentReportStatis.Search_conversion },
            { "FormSubmit_conversion", HuiChuan.ComponentReportStatis.FormSubmit_conversion },
            { "Phone_conversion", HuiChuan.ComponentReportStatis.Phone_conversion },
            { "Download_conversion", HuiChuan.ComponentReportStatis.Download_conversion },
            { "AddToCart_conversion", HuiChuan.ComponentReportStatis.AddToCart_conversion },
            { "AddToWishlist_conversion", HuiChuan.ComponentReportStatis.AddToWishlist_conversion },
            { "InitiateCheckout_conversion", HuiChuan.ComponentReportStatis.InitiateCheckout_conversion },
            { "Purchase_conversion", HuiChuan.ComponentReportStatis.Purchase_conversion },
            { "CompleteRegistration_conversion", HuiChuan.ComponentReportStatis.CompleteRegistration_conversion },
            { "Consult_conversion", HuiChuan.ComponentReportStatis.Consult_conversion },
            { "Other_conversion", HuiChuan.ComponentReportStatis.Other_conversion },
            { "Scheme_schemeNum", HuiChuan.ComponentReportStatis.Scheme_schemeNum },
            { "AttachCreative_phoneClick", HuiChuan.ComponentReportStatis.AttachCreative_phoneClick },
            { "AttachCreative_formSubmit", HuiChuan.ComponentReportStatis.AttachCreative_formSubmit },
            { "SevenDayConsume", HuiChuan.ComponentReportStatis.SevenDayConsume },
            { "SevenDayConversion", HuiChuan.ComponentReportStatis.SevenDayConversion },
            { "SevenDayCostState", HuiChuan.ComponentReportStatis.SevenDayCostState },
            { "SevenDayDeepConversion", HuiChuan.ComponentReportStatis.SevenDayDeepConversion },
            { "DayCostState", HuiChuan.ComponentReportStatis.DayCostState },
            { "AcceptAmount", HuiChuan.ComponentReportStatis.AcceptAmount },
            { "PaidState", HuiChuan.ComponentReportStatis.PaidState },
            { "Amount", HuiChuan.ComponentReportStatis.Amount },
            { "Video_playNum", HuiChuan.ComponentReportStatis.Video_playNum },
            { "Video_effectPlayNum", HuiChuan.ComponentReportStatis.Video_effectPlayNum },
            { "Video_p25PlayNum", HuiChuan.ComponentReportStatis.Video_p25PlayNum },
            { "Video_p50PlayNum", HuiChuan.ComponentReportStatis.Video_p50PlayNum },
            { "Video_p75PlayNum", HuiChuan.ComponentReportStatis.Video_p75PlayNum },
            { "Video_p90PlayNum", HuiChuan.ComponentReportStatis.Video_p90PlayNum },
            { "Video_p100PlayNum", HuiChuan.ComponentReportStatis.Video_p100PlayNum },
            { "Video_viewTimeCvr", HuiChuan.ComponentReportStatis.Video_viewTimeCvr },
            { "CTR", HuiChuan.ComponentReportStatis.CTR },
            { "CPC", HuiChuan.ComponentReportStatis.CPC },
            { "CPM", HuiChuan.ComponentReportStatis.CPM },
            { "BindingCvr", HuiChuan.ComponentReportStatis.BindingCvr },
            { "BindingCpa", HuiChuan.ComponentReportStatis.BindingCpa },
            { "DeepBindingCvr", HuiChuan.ComponentReportStatis.DeepBindingCvr },
            { "DeepBindingCpa", HuiChuan.ComponentReportStatis.DeepBindingCpa },
            { "DownloadCreate_cvr", HuiChuan.ComponentReportStatis.DownloadCreate_cvr },
            { "DownloadCreate_cpa", HuiChuan.ComponentReportStatis.DownloadCreate_cpa },
            { "Downloaded_cvr", HuiChuan.ComponentReportStatis.Downloaded_cvr },
            { "Downloaded_cpa", HuiChuan.ComponentReportStatis.Downloaded_cpa },
            { "Activate_cvr", HuiChuan.ComponentReportStatis.Activate_cvr },
            { "Activate_cpa", HuiChuan.ComponentReportStatis.Activate_cpa },
            { "CompleteRegistrationApi_cvr", HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cvr },
            { "CompleteRegistrationApi_cpa", HuiChuan.ComponentReportStatis.CompleteRegistrationApi_cpa },
            { "AddToCartApi_cvr", HuiChuan.ComponentReportStatis.AddToCartApi_cvr },
            { "AddToCartApi_cpa", HuiChuan.ComponentReportStatis.AddToCartApi_cpa },
            { "PurchaseApi_cvr", HuiChuan.ComponentReportStatis.PurchaseApi_cvr },
            { "PurchaseApi_cpa", HuiChuan.ComponentReportStatis.PurchaseApi_cpa },
            { "Retained_cvr", HuiChuan.ComponentReportStatis.Retained_cvr },
            { "Retained_cpa", HuiChuan.ComponentReportStatis.Retained_cpa },
            { "ViewContent_cvr", HuiChuan.ComponentReportStatis.ViewContent_cvr },
            { "ViewContent_cpa", HuiChuan.ComponentReportStatis.ViewContent_cpa },
            { "Search_cvr", HuiChuan.ComponentReportStatis.Search_cvr },
            { "Search_cpa", HuiChuan.ComponentReportStatis.Search_cpa },
            { "FormSubmit_cvr", HuiChuan.ComponentReportStatis.FormSubmit_cvr },
            { "FormSubmit_cpa", HuiChuan.ComponentReportStatis.FormSubmit_cpa },
            { "Phone_cvr", HuiChuan.ComponentReportStatis.Phone_cvr },
            { "Phone_cpa", HuiChuan.ComponentReportStatis.Phone_cpa },
            { "Download_cvr", HuiChuan.ComponentReportStatis.Download_cvr },
            { "Download_cpa", HuiChuan.ComponentReportStatis.Download_cpa },
            { "AddToCart_cvr", HuiChuan.ComponentReportStatis.AddToCart_cvr },
            { "AddToCart_cpa", HuiChuan.ComponentReportStatis.AddToCart_cpa },
            { "AddToWishlist_cvr", HuiChuan.ComponentReportStatis.AddToWishlist_cvr },
            { "AddToWishlist_cpa", HuiChuan.ComponentReportStatis.AddToWishlist_cpa },
            { "InitiateCheckout_cvr", HuiChuan.ComponentReportStatis.InitiateCheckout_cvr },
            { "InitiateCheckout_cpa", HuiChuan.ComponentReportStatis.InitiateCheckout_cpa },
            { "Purchase_cvr", HuiChuan.ComponentReportStatis.Purchase_cvr },
            { "Purchase_cpa", HuiChuan.ComponentReportStatis.Purchase_cpa },
            { "CompleteRegistration_cvr", HuiChuan.ComponentReportStatis.CompleteRegistration_cvr },
            { "CompleteRegistration_cpa", HuiChuan.ComponentReportStatis.CompleteRegistration_cpa },
            { "Consult_cvr", HuiChuan.ComponentReportStatis.Consult_cvr },
            { "Consult_cpa", HuiChuan.ComponentReportStatis.Consult_cpa },
            { "Other_cvr", HuiChuan.ComponentReportStatis.Other_cvr },
            { "Other_cpa", HuiChuan.ComponentReportStatis.Other_cpa },
            { "Scheme_cvr", HuiChuan.ComponentReportStatis.Scheme_cvr },
            { "Scheme_cpa", HuiChuan.ComponentReportStatis.Scheme_cpa },
            { "SevenDayCvr", HuiChuan.ComponentReportStatis.SevenDayCvr },
            { "SevenDayCpa", HuiChuan.ComponentReportStatis.SevenDayCpa },
            { "SevenDayDeepCvr", HuiChuan.ComponentReportStatis.SevenDayDeepCvr },
            { "SevenDayDeepCpa", HuiChuan.ComponentReportStatis.SevenDayDeepCpa },
            { "Video_effectPlayCvr", HuiChuan.ComponentReportStatis.Video_effectPlayCvr },
            { "Video_effectPlayCpa", HuiChuan.ComponentReportStatis.Video_effectPlayCpa },
            { "Video_finishPlayCvr", HuiChuan.ComponentReportStatis.Video_finishPlayCvr },
            { "Video_finishPlayCpa", HuiChuan.ComponentReportStatis.Video_finishPlayCpa },
            { "AttachCreative_phoneCtr", HuiChuan.ComponentReportStatis.AttachCreative_phoneCtr },
            { "AttachCreative_formCtr", HuiChuan.ComponentReportStatis.AttachCreative_formCtr }
        };

        /// <summary>
        /// Per-day report columns: Day comes from ComponentReport, the account pair from Account
        /// and the ID from ComponentList. Unlike DisplayColumn it also carries PaidRate and
        /// PaidReason; it is a public mutable list, so a change made by any caller is seen by all.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            HuiChuan.ComponentReport.Day, HuiChuan.Account.AccountId, HuiChuan.Account.AccountName, HuiChuan.ComponentList.ComponentId,
            HuiChuan.ComponentReport.Display, HuiChuan.ComponentReport.Click, HuiChuan.ComponentReport.Cost,
            HuiChuan.ComponentReport.BindingConversion, HuiChuan.ComponentReport.DeepBindingConversion,
            HuiChuan.ComponentReport.DownloadCreate_conversion, HuiChuan.ComponentReport.Downloaded_conversion,
            HuiChuan.ComponentReport.Activate_conversion, HuiChuan.ComponentReport.CompleteRegistrationApi_conversion,
            HuiChuan.ComponentReport.AddToCartApi_conversion, HuiChuan.ComponentReport.PurchaseApi_conversion,
            HuiChuan.ComponentReport.Retained_conversion, HuiChuan.ComponentReport.ViewContent_conversion,
            HuiChuan.ComponentReport.Search_conversion, HuiChuan.ComponentReport.FormSubmit_conversion,
            HuiChuan.ComponentReport.Phone_conversion, HuiChuan.ComponentReport.Download_conversion,
            HuiChuan.ComponentReport.AddToCart_conversion, HuiChuan.ComponentReport.AddToWishlist_conversion,
            HuiChuan.ComponentReport.InitiateCheckout_conversion, HuiChuan.ComponentReport.Purchase_conversion,
            HuiChuan.ComponentReport.CompleteRegistration_conversion, HuiChuan.ComponentReport.Consult_conversion,
            HuiChuan.ComponentReport.Other_conversion, HuiChuan.ComponentReport.Scheme_schemeNum,
            HuiChuan.ComponentReport.AttachCreative_phoneClick, HuiChuan.ComponentReport.AttachCreative_formSubmit,
            HuiChuan.ComponentReport.SevenDayConsume, HuiChuan.ComponentReport.SevenDayConversion,
            HuiChuan.ComponentReport.SevenDayCostState, HuiChuan.ComponentReport.SevenDayDeepConversion,
            HuiChuan.ComponentReport.DayCostState, HuiChuan.ComponentReport.AcceptAmount,
            HuiChuan.ComponentReport.PaidState, HuiChuan.ComponentReport.Amount,
            HuiChuan.ComponentReport.PaidRate, HuiChuan.ComponentReport.PaidReason,
            HuiChuan.ComponentReport.Video_playNum, HuiChuan.ComponentReport.Video_effectPlayNum,
            HuiChuan.ComponentReport.Video_p25PlayNum, HuiChuan.ComponentReport.Video_p50PlayNum,
            HuiChuan.ComponentReport.Video_p75PlayNum, HuiChuan.ComponentReport.Video_p90PlayNum,
            HuiChuan.ComponentReport.Video_p100PlayNum, HuiChuan.ComponentReport.Video_viewTimeCvr,
            HuiChuan.ComponentReport.CTR, HuiChuan.ComponentReport.CPC, HuiChuan.ComponentReport.CPM,
            HuiChuan.ComponentReport.BindingCvr, HuiChuan.ComponentReport.BindingCpa,
            HuiChuan.ComponentReport.DeepBindingCvr, HuiChuan.ComponentReport.DeepBindingCpa,
            HuiChuan.ComponentReport.DownloadCreate_cvr, HuiChuan.ComponentReport.DownloadCreate_cpa,
            HuiChuan.ComponentReport.Downloaded_cvr, HuiChuan.ComponentReport.Downloaded_cpa,
            HuiChuan.ComponentReport.Activate_cvr, HuiChuan.ComponentReport.Activate_cpa,
            HuiChuan.ComponentReport.CompleteRegistrationApi_cvr, HuiChuan.ComponentReport.CompleteRegistrationApi_cpa,
            HuiChuan.ComponentReport.AddToCartApi_cvr, HuiChuan.ComponentReport.AddToCartApi_cpa,
            HuiChuan.ComponentReport.PurchaseApi_cvr, HuiChuan.ComponentReport.PurchaseApi_cpa,
            HuiChuan.ComponentReport.Retained_cvr, HuiChuan.ComponentReport.Retained_cpa,
            HuiChuan.ComponentReport.ViewContent_cvr, HuiChuan.ComponentReport.ViewContent_cpa,
            HuiChuan.ComponentReport.Search_cvr, HuiChuan.ComponentReport.Search_cpa,
            HuiChuan.ComponentReport.FormSubmit_cvr, HuiChuan.ComponentReport.FormSubmit_cpa,
            HuiChuan.ComponentReport.Phone_cvr, HuiChuan.ComponentReport.Phone_cpa,
            HuiChuan.ComponentReport.Download_cvr, HuiChuan.ComponentReport.Download_cpa,
            HuiChuan.ComponentReport.AddToCart_cvr, HuiChuan.ComponentReport.AddToCart_cpa,
            HuiChuan.ComponentReport.AddToWishlist_cvr, HuiChuan.ComponentReport.AddToWishlist_cpa,
            HuiChuan.ComponentReport.InitiateCheckout_cvr, HuiChuan.ComponentReport.InitiateCheckout_cpa,
            HuiChuan.ComponentReport.Purchase_cvr, HuiChuan.ComponentReport.Purchase_cpa,
            HuiChuan.ComponentReport.CompleteRegistration_cvr, HuiChuan.ComponentReport.CompleteRegistration_cpa,
            HuiChuan.ComponentReport.Consult_cvr, HuiChuan.ComponentReport.Consult_cpa,
            HuiChuan.ComponentReport.Other_cvr, HuiChuan.ComponentReport.Other_cpa,
            HuiChuan.ComponentReport.Scheme_cvr, HuiChuan.ComponentReport.Scheme_cpa,
            HuiChuan.ComponentReport.SevenDayCvr, HuiChuan.ComponentReport.SevenDayCpa,
            HuiChuan.ComponentReport.SevenDayDeepCvr, HuiChuan.ComponentReport.SevenDayDeepCpa,
            HuiChuan.ComponentReport.Video_effectPlayCvr, HuiChuan.ComponentReport.Video_effectPlayCpa,
            HuiChuan.ComponentReport.Video_finishPlayCvr, HuiChuan.ComponentReport.Video_finishPlayCpa,
            HuiChuan.ComponentReport.AttachCreative_phoneCtr, HuiChuan.ComponentReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Export set of four columns; pause and ImageUrl come from the ComponentSinglePic base
        /// table here, not from the editor table that DisplayColumn uses.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { "AccountId", HuiChuan.Account.AccountId },
            { "AccountName", HuiChuan.Account.AccountName },
            { "pause", HuiChuan.ComponentSinglePic.Pause },
            { "ImageUrl", HuiChuan.ComponentSinglePic.ImageUrl }
        };

        /// <summary>
        /// Puts the editor rows of account acc back to their base state, chunk by chunk in
        /// parallel, and returns how many rows were counted as restored. A cancel before the start
        /// returns 0, and an exception is logged and returns the count reached so far.
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                // Checked once up front and again per chunk and per row, so a cancel stops work at
                // the next check, not at once.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // The DBIndex picks account acc's database; every read and write in the chunks
                // below goes to it.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Chunks run concurrently, so the shared _SuccessCount is only changed through
                // Interlocked, while batchSuccess is private to each chunk.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aListIDs =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Only the ID and tag are needed here to sort the chunk's rows into the
                        // three cases.
                        Command aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select(new SqlColumn[] { HuiChuan.ComponentSinglePicEditor.ComponentID, HuiChuan.ComponentSinglePicEditor.EditorTag });
                        if (aListIDs != null && aListIDs.Count > 0)
                        {
                            aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == aListIDs.ToArray();
                        }
                        DataReader aRead = aSelectCommand.ExecuteDataReader(_Index);
                        // The source query is built for every chunk, but its filter is only set
                        // and it is only run when the chunk has rows to rewrite.
                        Command aSourceCommand = HuiChuan.ComponentList.Select(mInsertColumns.ToArray());
                        aSourceCommand.LeftJoin(HuiChuan.ComponentSinglePic, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentSinglePic.ComponentID));
                        List<long> aAddIds = new List<long>();
                        List<long> aUpdateIds = new List<long>();
                        // Local to one chunk and used for its progress step, so a plain increment
                        // is enough.
                        int batchSuccess = 0;
                        foreach (DataReaderItem item in aRead.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // A row tagged None has nothing to undo and counts at once. Example: a
                            // chunk with tags None, None, Add, Update counts 2 here, deletes 1 row
                            // and rewrites 1 row from the base table.
                            if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                batchSuccess++;
                            }
                            else if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.Add)
                            {
                                // Rows tagged Add are collected to be deleted, together with their
                                // ComponentList entries.
                                aAddIds.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                            }
                            else
                            {
                                // Every other tag, Update or Delete, is collected to be
                                // overwritten from the base table.
                                aUpdateIds.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                            }
                        }
                        // The delete count comes from DeleteByIds, so only rows actually removed
                        // are counted, not the size of aAddIds.
                        int aDeleteCount = 0;
                        if (aAddIds.Count > 0)
                        {
                            // A result of zero or less is logged, and the ComponentList delete
                            // below still runs for the same IDs.
                            aDeleteCount = SinglePicEditorDataAccess.DeleteByIds(_Index, aAddIds);
                            if (aDeleteCount <= 0)
                            {
                                AppLogger.Logger.Error("单图恢复删除新增失败");
                            }
                            // Removes the group entries of the deleted Add rows so no
                            // ComponentList entry keeps pointing at them.
                            BComponentList.Delete(_Index, aAddIds);
                            // Other chunks change the same counter, so the addition is atomic.
                            Interlocked.Add(ref _SuccessCount, aDeleteCount);
                            batchSuccess += aDeleteCount;
                        }
                        int aUpdateCount = 0;
                        if (aUpdateIds.Count > 0)
                        {
                            // The filter is on the base table's ComponentID, so an ID with no
                            // base-table row yields no source row and no update command.
                            aSourceCommand.WhereBuilder = HuiChuan.ComponentSinglePic.ComponentID == aUpdateIds.ToArray();
                            DataReader aSourceRead = aSourceCommand.ExecuteDataReader(_Index);
                            List<Command> aCommands = new List<Command>();
                            foreach (DataReaderItem item in aSourceRead.Read())
                            {
                                // BuildUpdateCommand can return null, and such rows are skipped
                                // and not counted.
                                Command aCommand = SinglePicEditorDataAccess.BuildUpdateCommand(item, (long)item[HuiChuan.ComponentSinglePic.ComponentID]);
                                if (aCommand != null)
                                {
                                    aCommands.Add(aCommand);
                                }
                            }
                            if (aCommands.Count > 0)
                            {
                                // All rewrites of the chunk run in one Operation.ExecuteNonQuery
                                // call, and its returned row count is what gets counted.
                                aUpdateCount = Operation.ExecuteNonQuery(_Index, aCommands.ToArray());
                                Interlocked.Add(ref _SuccessCount, aUpdateCount);
                                batchSuccess += aUpdateCount;
                            }
                            // The progress is advanced only when the chunk had Update rows, by
                            // this chunk's own count.
                            lock (lock_restore)
                            {
                                // Reading Value, adding and writing back happen inside the lock so
                                // two chunks cannot read the same old value and lose one of their
                                // additions.
                                int aaa = MyConvert.ToInt(aProgress.Value, 0);
                                aaa += batchSuccess;
                                aProgress.SetValue(aaa);
                            }
                        }
                        // Removes the tag records of every ID in the chunk, including rows that
                        // were already None; a cancel inside the row loop returns earlier and
                        // skips this for that chunk.
                        BTag.DeleteTag(_Index, aListIDs, ELocalMateriayType.ComponentSinglePic, true, null);
                    });
                // Parallel.ForEach returns only after all chunks finish, so this is the total over
                // every chunk.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Chunk work done before the exception stays written; the partial count is
                // returned.
                AppLogger.Logger.Error("单图恢复", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Inserts one new editor row for account accId from column values, plus its ComponentList
        /// entry and an Add tag record. Returns true only when all three steps succeed; a failing
        /// step returns false without undoing the steps already done.
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new ID is taken from AddMaterialID before anything is validated or written.
                long aAddComponentID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // Validates the supplied values and gives the LocalStatus text stored on both the
                // row and its tag.
                string aLocalStatus = ComponentSingleValid.ValidColumns(aColumnDic);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int _SuccessCount = 0;
                int _Count = 0;
                // Converts the dictionary into insert parameters through BTag.GetParameter; if
                // none come out, nothing is inserted and the result is false.
                var aParameter = GetUpdateParameter(aColumnDic);
                var list = new List<Parameter>();
                foreach (var p in aParameter.ToArray())
                {
                    list.Add(p);
                }
                if (list == null || list.Count == 0)
                {
                    return false;
                }
                // ID, Add tag, Status 5 and LocalStatus are appended after the user's values, so
                // they come last in the parameter list.
                list.Add(HuiChuan.ComponentSinglePicEditor.ComponentID == aAddComponentID);
                list.Add(HuiChuan.ComponentSinglePicEditor.EditorTag == (short)ETagType.Add);
                list.Add(HuiChuan.ComponentSinglePicEditor.Status == 5);
                list.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus == aLocalStatus);
                // Only a negative result counts as failure; zero affected rows passes on to the
                // next step.
                if (HuiChuan.ComponentSinglePicEditor.Insert(list.ToArray()).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }
                // Registers the new ID in ComponentList with the same constant that the paste and
                // re-add paths pass.
                if (BComponentList.Insert(_Index, aAddComponentID, 101050) < 0)
                {
                    return false;
                }
                // The tag insert alone decides the result: with one row, _SuccessCount == _Count
                // holds exactly when this returned more than zero.
                int aInsertTagCount = BTag.InsertTag(_Index, aAddComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSinglePic, aLocalStatus);
                if (aInsertTagCount > 0)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                _Count++;
                return _SuccessCount == _Count;
            }
            catch (Exception ex)
            {
                // Exceptions, for example from GetAddID or validation, are logged and give false.
                AppLogger.Logger.Error("新增单图", ex);
                return false;
            }
        }

        /// <summary>
        /// Folds every dictionary entry into one ParameterArray in enumeration order; the final
        /// false argument differs from the true that the single-column overload further down
        /// passes.
        /// </summary>
        private static ParameterArray GetUpdateParameter(Dictionary<SqlColumn, object> a)
        {
            ParameterArray aUpdateValue = new ParameterArray();
            foreach (var aColumnValue in a)
            {
                // The reference is passed by ref, so each call adds to the same array.
                BTag.GetParameter(aColumnValue.Key.Column, aColumnValue.Value, ref aUpdateValue, false);
            }
            return aUpdateValue;
        }


        /// <summary>
        /// Builds tab-separated text for the editor rows in list, one line per row starting with
        /// the account name. Each row is written as a line break, then the name, a tab, and each
        /// mCopyColumn value with a trailing tab, so the text starts with a break. A cancel or an
        /// exception returns the text built so far.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _Builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Builder;
                }
                // Runs in a single pass with no chunking; every ID is put into one IN filter.
                var aIndex = DBKeyHelper.GetDBIndex(acc);

                var aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select(mCopyColumn.ToArray());
                aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray();

                DataReader aRead = aSelectCommand.ExecuteDataReader(aIndex);
                // If acc is not in AppConfig.AccountList, aAccountName is null and Append(null)
                // adds nothing, so those lines start with a tab.
                var aAccount = AppConfig.AccountList.Find(m => m.Aid == acc);
                string aAccountName = aAccount?.AName;
                int _SuccessCount = 0;
                // Row order follows the reader, not the order of the IDs in list.
                foreach (DataReaderItem item in aRead.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return _Builder;
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        // Progress moves in steps of LargeTaskCount rows. Example: with a
                        // threshold of 500, Value rises by 500 at rows 500, 1000 and so on, and
                        // the local counter restarts at 0 after each step.
                        if (_SuccessCount >= AppConfig.LargeTaskCount)
                        {
                            lock (lock_copy)
                            {
                                int aaa = MyConvert.ToInt(aProgress.Value, 0);
                                aaa += _SuccessCount;
                                aProgress.SetValue(aaa);
                                _SuccessCount = 0;
                            }
                        }
                    }
                    // The break comes before each row, not after it: two rows give break, row one,
                    // break, row two.
                    _Builder.AppendLine();
                    _Builder.Append(aAccountName);
                    _Builder.Append("\t");
                    // Values are formatted through GetValidColumnValue, so codes such as pause
                    // come out as descriptions rather than raw values.
                    foreach (SqlColumn aColumn in mCopyColumn)
                    {
                        _Builder.Append(GetValidColumnValue(aColumn, item));
                        _Builder.Append("\t");
                    }
                }
                // Returned to the caller, which owns the text; nothing is put on the clipboard
                // here.
                return _Builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("导出复制单图", ex);
                return _Builder;
            }
        }


        /// <summary>
        /// Turns one column value into display text by matching the column's Name exactly. Names
        /// that differ in case fall through to the default, which is the value's ToString().
        /// </summary>
        private static string GetValidColumnValue(SqlColumn aSqlColumn, DataReaderItem aItem)
        {
            switch (aSqlColumn.Name)
            {
                // Account names are passed through unchanged.
                case "accountname": return aItem[aSqlColumn.Name].ToString();
                case "pause": return CommonTypeManager.GetPauseDesc(aItem[aSqlColumn.Name]);
                // Maps the codes "1", "2" and "3" to three labels; any other value gets the same
                // label as "1".
                case "finance":
                    switch (aItem[aSqlColumn.Name].ToString())
                    {
                        case "1": return "充";
                        case "2": return "提";
                        case "3": return "调";
                        default: return "充";
                    }
                // The description comes back through the out parameter of
                // GetCommonType.GetFinanceStateDesc.
                case "localstatus":
                    {
                        GetCommonType.GetFinanceStateDesc(aItem[aSqlColumn.Name], out string qualificationResult);
                        return qualificationResult;
                    }
                // The value is read as a string and parsed with a default of 0. Exactly -1 gives a
                // fixed label, and anything else is written with two decimals, for example "12"
                // becomes "12.00" and an unparsable value "0.00".
                case "price":
                    {
                        double value = MyConvert.ToDouble((string)aItem[aSqlColumn.Name], 0);
                        if (value == -1)
                        {
                            return "答题跳过";
                        }
                        else
                        {
                            return value.ToString("0.00");
                        }
                    }
                // All other columns, including those of mCopyColumn except pause, are written with
                // ToString().
                default:
                    return aItem[aSqlColumn.Name].ToString();
            }

        }

        /// <summary>
        /// Dispatches a paste into aTargetAccount: Copy leaves the source rows as they are, Cut
        /// also changes them. Any other editType does nothing, and exceptions from either path are
        /// logged here.
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // indexs maps each source account to the IDs selected in it, so one paste can
                // combine several source accounts.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteMove(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("移动 复制粘贴单图", ex);
            }
        }

        /// <summary>
        /// Copies the listed rows from each source account into the target account under new IDs.
        /// Three inserts are queued for every row: the editor row, its ComponentList entry and an
        /// Add tag record. Source rows are not changed.
        /// </summary>
        private static void PasteCopy(long aTargetAccount, Dictionary<long, List<long>> b, Progress aProgress)
        {
            try
            {
                // The target index is resolved once; each source account gets its own index inside
                // the loop.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long aSourceAccount in b.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
                    // Source accounts are handled one after another, and the chunks of each
                    // account run in parallel.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[aSourceAccount], AppConfig.TaskCount), ids =>
                    {
                        // Reads the full editor column set so the copy can carry every field
                        // across.
                        Command aChunkSelect = HuiChuan.ComponentSinglePicEditor.Select(mUPdateOrDeleteWordEdit.ToArray());
                        aChunkSelect.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == ids.ToArray();
                        DataReader aRead = aChunkSelect.ExecuteDataReader(_SourceIndex);
                        List<Command> aCommands = new List<Command>();


                        foreach (DataReaderItem item in aRead.Read())
                        {

                            // A new ID is reserved in the target account for each source row, so
                            // the copy never reuses the source ID.
                            long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

                            // The lambda captures this iteration's item and _NewComponentID, so
                            // each queued command is built with its own row and ID.
                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentSinglePicEditor,
                                () => SinglePicEditorDataAccess.BuildInsertParameters(item, _NewComponentID, null)));

                            // The ComponentList entry is written with the target account ID, not
                            // the source one.
                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList,
                                () => BComponentList.GetParameter(_NewComponentID, 101050, aTargetAccount)));

                            // The tag record gets the source row's LocalStatus, so the copy
                            // carries the same validation state.
                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, () => SinglePicEditorDataAccess.BuildTagParameters(_NewComponentID, ETagType.Add,
                                (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus])));

                            // Each row adds exactly three commands, so the first flush happens at
                            // 10002 commands, which is 3334 rows, and Count / 3 passes the row
                            // count.
                            if (aCommands.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, lock_tags, aCommands.Count / 3);
                                aCommands.Clear();
                            }
                        }
                        // Flushes what is left in the chunk; with no rows the list is empty and
                        // the count passed is 0.
                        BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, lock_tags, aCommands.Count / 3);
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制粘贴单图", ex);
            }
        }

        /// <summary>
        /// Moves the listed rows to the target account. Each row is inserted there under a new ID
        /// with its ComponentList entry and an Add tag record. The source is then changed by tag:
        /// source rows tagged Add are deleted with their tag records, and all other source rows are
        /// reset and get a Delete tag record.
        /// </summary>
        private static void PasteMove(long aTargetAccount, Dictionary<long, List<long>> b, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);

                foreach (long aSourceAccount in b.Keys)
                {
                    // A cancel stops before the next source account; the chunks of accounts
                    // already handled stay moved.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[aSourceAccount], AppConfig.TaskCount), ids =>
                    {
                        // Checked once per chunk only; inside a chunk every row read is moved.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        List<Command> aCommands = new List<Command>();
                        Command aChunkSelect = HuiChuan.ComponentSinglePicEditor.Select(mUPdateOrDeleteWordEdit.ToArray());
                        aChunkSelect.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == ids.ToArray();
                        DataReader aRead = aChunkSelect.ExecuteDataReader(_SourceIndex);
                        // Collects the Delete tag records for the source rows that are not Add
                        // rows; they are written in one call after the inserts.
                        List<Parameters> aMoveTagType = new List<Parameters>();


                        // unaddid holds source IDs to reset and yesaddid source IDs to delete
                        // outright.
                        List<long> unaddid = new List<long>();
                        List<long> yesaddid = new List<long>();
                        foreach (DataReaderItem item in aRead.Read())
                        {
                            long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

                            // The source tag only decides what happens to the source row; the
                            // target copy is always inserted as an Add row.
                            if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.Add)
                            {
                                yesaddid.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                            }
                            else
                            {
                                unaddid.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                                // The Delete record keeps the source row's LocalStatus.
                                aMoveTagType.Add(SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID],
                                ETagType.Delete,
                                 (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus]));
                            }

                            // The third argument is an empty string here and null in PasteCopy; it
                            // is passed on to BuildInsertParameters as it stands.
                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentSinglePicEditor,
                                () => SinglePicEditorDataAccess.BuildInsertParameters(item, _NewComponentID, "")));

                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList,
                                () => BComponentList.GetParameter(_NewComponentID, 101050, aTargetAccount)));

                            aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, () => SinglePicEditorDataAccess.BuildTagParameters(_NewComponentID, ETagType.Add,
                                (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus])));

                            // Same flush rule as PasteCopy: three commands per row, reported as
                            // Count / 3 rows.
                            if (aCommands.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, lock_moved, aCommands.Count / 3);
                                aCommands.Clear();
                            }
                        }
                        // The target inserts all run before the source changes below, so if the
                        // source step fails the rows exist in both accounts.
                        BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, lock_moved, aCommands.Count / 3);

                        // Non-Add source rows are reset by ResetEditorTagForIds and then get the
                        // Delete records collected in aMoveTagType.
                        if (unaddid.Count > 0)
                        {
                            SinglePicEditorDataAccess.ResetEditorTagForIds(_SourceIndex, unaddid);
                            BTag.InsertTag(_SourceIndex, aMoveTagType);
                        }
                        
                        // Add source rows are deleted and their tag records removed.
                        if (yesaddid.Count>0)
                        {
                            SinglePicEditorDataAccess.DeleteByIds(_SourceIndex, yesaddid);
                            BTag.DeleteTag(_SourceIndex, yesaddid, ELocalMateriayType.ComponentSinglePic, true, null);
                        }

                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("剪切粘贴单图", ex);
            }
        }

        /// <summary>
        /// Deletes the listed editor rows of account acc and returns how many rows were handled.
        /// Each row is treated by its tag: Delete rows only count, Add rows are removed outright,
        /// and all other rows are reset by ResetEditorTagForIds and get a Delete tag record. A
        /// cancel at any point returns 0, even when some chunks were already processed.
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // The chunks run with the default degree of parallelism, unlike the edit methods,
                // which cap it at four.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // The success counter and the progress use the same lock.
                string _Lock = lock_delete;
                Parallel.ForEach(_Ids, aListIDs =>
                {
                    // Each chunk has its own try, so an exception in one chunk is logged and the
                    // other chunks go on.
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Command ccc = HuiChuan.ComponentSinglePicEditor.Select(new SqlColumn[]
                        {
                            HuiChuan.ComponentSinglePicEditor.EditorTag,
                            HuiChuan.ComponentSinglePicEditor.ComponentID,
                            HuiChuan.ComponentSinglePicEditor.LocalStatus
                        });
                        ccc.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == aListIDs.ToArray();
                        DataReader aRead = ccc.ExecuteDataReader(_Index);
                        List<long> listAdd = new List<long>();
                        List<long> listUpdate = new List<long>();
                        List<Parameters> aTagList = new List<Parameters>();
                        // Progress advances by one for each row read, before the row is
                        // classified.
                        foreach (DataReaderItem item in aRead.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // Read, increment and write back of Value are all inside the lock
                                // so parallel chunks do not overwrite each other's step.
                                lock (lock_delete)
                                {
                                    int aaa = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref aaa);
                                    aProgress.SetValue(aaa);
                                }
                            }
                            // Here the tag is read as a string and converted with a default of 0.
                            // Example: tags Delete, Add, Add, None count 1 at once, up to 2 after
                            // DeleteByIds and up to 1 after the reset, so 4 when every call
                            // succeeds.
                            ETagType aTagType = (ETagType)MyConvert.ToInt((string)item[HuiChuan.ComponentSinglePicEditor.EditorTag], 0);
                            // A row already tagged Delete needs no change and only counts.
                            if (aTagType == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                            }
                            else if (aTagType == ETagType.Add)
                            {
                                listAdd.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                            }
                            else
                            {
                                listUpdate.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                                aTagList.Add(SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Delete, (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus]));
                            }
                        }
                        // Add rows are removed from the editor table, the count being what
                        // DeleteByIds reports.
                        if (listAdd != null && listAdd.Count > 0)
                        {
                            int _ChangeCount = SinglePicEditorDataAccess.DeleteByIds(_Index, listAdd);
                            lock (_Lock)
                            {
                                _Count += _ChangeCount;
                            }
                            // Their ComponentList entries are removed next.
                            BComponentList.Delete(_Index, listAdd);
                            // The tag records go last, selected by an explicit Tag.Id filter on
                            // the same IDs.
                            BTag.DeleteTag(_Index, listAdd, ELocalMateriayType.ComponentSinglePic, false, HuiChuan.Tag.Id == listAdd.ToArray());
                        }
                        // Rows with any other tag are reset and counted by how many rows the reset
                        // changed.
                        if (listUpdate != null && listUpdate.Count > 0)
                        {
                            int _ChangeCount = SinglePicEditorDataAccess.ResetEditorTagForIds(_Index, listUpdate);
                            lock (_Lock)
                            {
                                _Count += _ChangeCount;
                            }
                            // A difference between rows reset and rows requested is only logged;
                            // the Delete records are still inserted for the whole list.
                            if (listUpdate != null && _ChangeCount < listUpdate.Count)
                            {
                                AppLogger.Logger.Error("单图删除差异");
                            }
                            // The Delete tag records carry each row's own LocalStatus.
                            BTag.InsertTag(_Index, aTagList);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("删除差异", ex);
                    }
                });
                // The cancel check after the join makes a cancelled run report 0, even when some
                // chunks were processed.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除单图", ex);
                return _Count;
            }
        }

        /// <summary>
        /// Recreates each selected row as a new Add row with a fresh ID, then deletes the originals
        /// through Delete. The result counts the rows that were re-added; a row whose insert failed
        /// keeps its original and is not counted. The new IDs are persisted with SetUUID only when the run was not
        /// cancelled.
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                // Each chunk reads, re-adds and then deletes its own rows, so the chunks do not
                // depend on each other.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                  {
                      try
                      {
                          if (aProgress != null && aProgress.IsCancel)
                          {
                              return;
                          }
                          // Reads every editor column so the new row can be an exact copy apart
                          // from its ID.
                          Command aRead = HuiChuan.ComponentSinglePicEditor.Select(mUPdateOrDeleteWordEdit.ToArray());
                          if (ids != null && ids.Count > 0)
                          {
                              aRead.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == ids.ToArray();
                          }
                          List<long> aAddedIDs = new List<long>();
                          // Rows are handled one at a time, and a cancel returns from the chunk
                          // before its delete step.
                          foreach (DataReaderItem item in aRead.ExecuteDataReader(aIndex).Read())
                          {
                              if (aProgress != null && aProgress.IsCancel)
                              {
                                  return;
                              }
                              // A fresh ID is taken for each row in the same account.
                              long aAddComponentID = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                              // Inserts a copy of the row under the new ID without its
                              // LocalStatus; zero or less means the insert failed.
                              if (SinglePicEditorDataAccess.InsertWithoutLocalStatus(aIndex, item, aAddComponentID) <= 0)
                              {
                                  AppLogger.Logger.Error($"重新添加单图创意:{item[HuiChuan.ComponentSinglePicEditor.ImageUrl]}");
                                  // The row is skipped and keeps its original.
                                  continue;
                              }
                              // The row counts as soon as its insert succeeds; failures of the tag
                              // or group insert below are only logged.
                              Interlocked.Increment(ref _SuccessCount);
                              // The original ID is stored, not the new one, because the originals
                              // are what get deleted afterwards.
                              aAddedIDs.Add((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID]);
                              // The new row gets an Add tag record with the original LocalStatus
                              // and a fixed note text.
                              if (BTag.InsertTag(aIndex, aAddComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSinglePic,
                                  (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], "重新添加") <= 0)
                              {
                                  AppLogger.Logger.Error($"接收添加日志失败:{item[HuiChuan.ComponentSinglePicEditor.ImageID]}");
                              }
                              // Registers the new ID in ComponentList, using the same constant as
                              // the other insert paths.
                              if (BComponentList.Insert(aIndex, aAddComponentID, 101050) <= 0)
                              {
                                  AppLogger.Logger.Error($"创意{item[HuiChuan.PlanEditor.PlanName]}，单图，重新添加组关系失败");
                              }
                          }
                          // The originals are deleted only after the whole chunk has been
                          // re-added, and without progress. A cancel therefore cannot leave a
                          // chunk deleted without its copies. Only the re-added rows are deleted.
                          if (aAddedIDs.Count > 0)
                          {
                              // Delete classifies the originals by their own tags: ones tagged Add
                              // are removed with their group entries, others are reset and get a
                              // Delete tag. Its returned count is not used.
                              Delete(acc, aAddedIDs);
                          }
                          // Progress grows by the chunk size, so rows whose insert failed also
                          // count toward it.
                          lock (lock_deleteResert)
                          {
                              int aaa = MyConvert.ToInt(aProgress.Value, 0);
                              aaa += ids.Count;
                              aProgress.SetValue(aaa);
                          }
                      }
                      catch (Exception ex)
                      {
                          AppLogger.Logger.Error($"重新添加单图错误", ex);
                      }
                  });
                // After every chunk has run, a cancelled run reports 0, even though finished
                // chunks were already re-added and deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("重新添加单图", ex);
                return _SuccessCount;
            }
        }

        #region 单图编辑

        /// <summary>
        /// Applies a common-text edit to the chosen columns of each listed row. WordCommonEditValid
        /// builds the new values; with NeedBackup the result goes into a new row through
        /// AddQiwenFromData, and otherwise the row is updated in place and its tag record written.
        /// The three other text edit methods follow the same pattern.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast gives null for any other model type; the access of Columns below
                // then throws, and the outer catch logs it.
                WordCommonEditModel aWordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The chosen columns are read together with the fixed set that the loop itself
                // needs.
                var aColumns = GetSelectColumn(aWordCommonEditModel.Columns);
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reads the chunk's rows with the combined column list.
                    DataReader aRead = SinglePicEditorDataAccess.SelectReader(aIndex, aColumns.ToArray(), HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A fresh array for each row, so values never carry over from one row to
                        // the next.
                        ParameterArray aUpdateValue = new ParameterArray();
                        // The old LocalStatus is the starting point that the validation results
                        // are merged into.
                        string aOldLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        // False means no column changed, and nothing is written for that row.
                        if (WordCommonEditValid(acc, aOldLocalStatus, item, aWordCommonEditModel, ref aUpdateValue))
                        {
                            // The new LocalStatus is taken from the array the validator filled; an
                            // empty list becomes an empty string for the tag.
                            string aNewLocalStatus = GetNewLocalStatus((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], aUpdateValue);
                            // With backup the original row stays untouched, and a new Add row with
                            // the edited values is created instead.
                            if (aWordCommonEditModel.NeedBackup)
                            {
                                // The new row's ID and tag come from AddQiwenFromData, so no
                                // EditorTag entry is added on this branch.
                                AddQiwenFromData(aIndex, aUpdateValue, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aNewLocalStatus);
                            }
                            else
                            {
                                // A row with tag None is promoted to Update so the change is
                                // tracked; Add and Update rows keep their tag.
                                if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                                {
                                    aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                                }
                                // One update writes the edited columns, the new LocalStatus JSON
                                // and, for former None rows, the Update tag.
                                SinglePicEditorDataAccess.UpdateWhere(aIndex, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aUpdateValue);
                                // TagIsAdd looks at the EditorTag read before the update, so it
                                // still sees None for a row promoted just above.
                                if (TagIsAdd(aIndex, item))
                                {
                                    // A former None row gets a new Update tag record carrying the
                                    // new LocalStatus.
                                    BTag.InsertTag(aIndex, SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Update, aNewLocalStatus));
                                }
                                else
                                {
                                    // Other rows get their existing tag record updated with the
                                    // old tag value, the new LocalStatus and the row's Repeat.
                                    BTag.UpdateTag(aIndex, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aNewLocalStatus, (long)item[HuiChuan.ComponentSinglePicEditor.Repeat]);
                                }
                            }
                        }
                    }
                    // Progress advances once per chunk by its ID count; a cancel inside the row
                    // loop returns before this, so that chunk is not counted.
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions outside the chunks, such as the failed cast, end the whole edit and
                // are logged.
                AppLogger.Logger.Error("单图常规修改", ex);
            }
        }

        /// <summary>
        /// Builds the update values for one row's common-text edit and returns whether any column
        /// changed; when true, a re-serialized LocalStatus is also added.
        /// </summary>
        private static bool WordCommonEditValid(long aAccId, string aLocalStatus, DataReaderItem aItem, WordCommonEditModel aWordCommonEditModel, ref ParameterArray aUpdateValue)
        {
            bool isUpdate = false;
            try
            {
                string qualificationResult = null;
                // The stored LocalStatus JSON is the list of per-column validation entries that
                // each change is merged into.
                var list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                // A continue inside the switch moves on to the next chosen column.
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordCommonEditModel.Columns[i].Column;
                    var aName = aColumn.Name;
                    switch (aName.ToLower())
                    {
                        // These three columns use the HTTP variant of the helper, and its NewValue
                        // is written.
                        case "imageurl":
                        case "titles":
                         case "descriptions":
                            // With IsSkipNull set, empty current values are left untouched.
                            if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // The helper decides with Result whether anything changes; unchanged
                            // columns add nothing.
                            var aResult = WordEditHelper.WordEditCommonHttp((string)aItem[aName], aWordCommonEditModel.CommonString);
                            string newValue = aResult.NewValue;
                            if (aResult.Result)
                            {
                                aUpdateValue.Add(aColumn, newValue);
                                list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, newValue), list, aName);
                                isUpdate |= true;
                            }
                            break;
                        // Every other column uses the plain helper.
                        default:
                            if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // Only Result is used here; NewValue from this call is not written.
                            var aResultd = WordEditHelper.WordEditCommon((string)aItem[aName], aWordCommonEditModel.CommonString);
                            if (aResultd.Result)
                            {
                                // The value written is CommonString itself, not the helper's
                                // NewValue as in the branch above.
                                aUpdateValue.Add(aColumn, aWordCommonEditModel.CommonString);
                                list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aWordCommonEditModel.CommonString), list, aName);
                                isUpdate |= true;
                            }
                            break;
                    }
                }
                // With no change, LocalStatus is not added, and the caller skips the row.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                // The merged list is serialized and added as a LocalStatus parameter, which
                // GetNewLocalStatus later reads back.
                qualificationResult = MyJson.SerializeObject(list) ;
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, qualificationResult);
                return isUpdate;
            }
            catch (Exception ex)
            {
                // False makes the caller skip the row, so any entries already added to
                // aUpdateValue are never written.
                AppLogger.Logger.Error("常规修改", ex);
                return false;
            }
        }



        /// <summary>
        /// Clears the chosen non-empty columns of each listed row, following the same write path as
        /// WordEditCommon, including the NeedBackup branch and the Repeat value passed to the tag
        /// update.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Any other model type gives null here, and the access below throws into the outer
                // catch.
                WordDeleteEditModel aWordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var aColumns = GetSelectColumn(aWordDeleteEditModel.Columns);
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader aRead = SinglePicEditorDataAccess.SelectReader(aIndex, aColumns.ToArray(), HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray aUpdateValue = new ParameterArray();
                        string aOldLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        // True only when at least one chosen column held a value to clear.
                        if (WordDeleteEditValid(aOldLocalStatus, item, aWordDeleteEditModel, ref aUpdateValue))
                        {
                            string aNewLocalStatus = GetNewLocalStatus((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], aUpdateValue);
                            // With backup, the cleared values go into a new Add row and the
                            // original keeps its text.
                            if (aWordDeleteEditModel.NeedBackup)
                            {
                                AddQiwenFromData(aIndex, aUpdateValue, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aNewLocalStatus);
                            }
                            else
                            {
                                if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                                {
                                    aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                                }
                                SinglePicEditorDataAccess.UpdateWhere(aIndex, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aUpdateValue);
                                if (TagIsAdd(aIndex, item))
                                {
                                    BTag.InsertTag(aIndex, SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Update, aNewLocalStatus));
                                }
                                else
                                {
                                    BTag.UpdateTag(aIndex, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aNewLocalStatus, (long)item[HuiChuan.ComponentSinglePicEditor.Repeat]);
                                }
                            }
                        }
                    }
                    // Progress advances per chunk, as in the other edits.
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图跳过回答", ex);
            }
        }


        /// <summary>
        /// Sets each chosen column that currently has a value to the empty string, re-validates it,
        /// and returns whether any column was cleared.
        /// </summary>
        private static bool WordDeleteEditValid(string aLocalStatus, DataReaderItem aItem, WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray aUpdateValue)
        {
            bool isUpdate = false;
            try
            {
                string qualificationResult = null;
                var list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordDeleteEditModel.Columns[i].Column;
                    var aName = aColumn.Name;
                    switch (aName.ToLower())
                    {
                        // The switch has only a default case, so every column is cleared the same
                        // way.
                        default:
                            // Empty values are always skipped, whatever the model's IsSkipNull
                            // says, since clearing them would change nothing.
                            if (string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // The empty value is validated as well, so a required column gets an
                            // error entry in LocalStatus.
                            aUpdateValue.Add(aColumn, "");
                            list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, ""), list, aName);
                            isUpdate |= true;
                            break;
                    }
                }
                // When no chosen column had a value, the row is left alone.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                qualificationResult = MyJson.SerializeObject(list);
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, qualificationResult);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图跳过回答", ex);
                return false;
            }
        }


        /// <summary>
        /// Find-and-replace over the chosen columns of each listed row, using the same write path
        /// as WordEditCommon, except that the tag update passes 0 where the other text edits pass
        /// the row's Repeat.
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel aWordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var aColumns = GetSelectColumn(aWordReplaceEditModel.Columns);

                // The regex is built once from FindString and the ROpt options and shared by every
                // chunk; a .NET Regex can be used from several threads at once.
                var aRegex = WordEditHelper.GetWordEditRegex(aWordReplaceEditModel.FindString, aWordReplaceEditModel.ROpt);
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader aRead = SinglePicEditorDataAccess.SelectReader(aIndex, aColumns.ToArray(), HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray aUpdateValue = new ParameterArray();
                        string aOldLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        // The shared regex is passed in, so each row is matched with the same
                        // pattern.
                        if (WordReplaceEditValid(acc, aOldLocalStatus, item, aWordReplaceEditModel, aRegex, ref aUpdateValue))
                        {
                            string aNewLocalStatus = GetNewLocalStatus((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], aUpdateValue);
                            if (aWordReplaceEditModel.NeedBackup)
                            {
                                AddQiwenFromData(aIndex, aUpdateValue, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aNewLocalStatus);
                            }
                            else
                            {
                                if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                                {
                                    aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                                }
                                SinglePicEditorDataAccess.UpdateWhere(aIndex, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aUpdateValue);
                                if (TagIsAdd(aIndex, item))
                                {
                                    BTag.InsertTag(aIndex, SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Update, aNewLocalStatus));
                                }
                                else
                                {
                                    // The last argument is 0 here, not the row's Repeat.
                                    BTag.UpdateTag(aIndex, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aNewLocalStatus, 0);
                                }
                            }
                        }
                    }
                    // Progress advances by the chunk's ID count, whether or not any rows matched.
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图查找替换", ex);
            }
        }

        /// <summary>
        /// Runs the replace on every chosen column and collects the changed ones with their
        /// re-validated LocalStatus; returns whether any column changed.
        /// </summary>
        private static bool WordReplaceEditValid(long aAccId, string aLocalStatus, DataReaderItem aItem, WordReplaceEditModel aWordReplaceEditModel,
            Regex aRegex, ref ParameterArray aUpdateValue)
        {
            bool isUpdate = false;
            try
            {
                string qualificationResult = null;
                var list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                for (int i = 0; i < aWordReplaceEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordReplaceEditModel.Columns[i].Column;
                    var aName = aColumn.Name;
                    switch (aName.ToLower())
                    {
                        default:
                            // There is no IsSkipNull check, so empty values also go through the
                            // replace helper.
                            var aResult = WordEditHelper.WordEditReplace((string)aItem[aName], aWordReplaceEditModel.ReplaceString, aRegex);
                            // A column with no match is skipped.
                            if (!aResult.Result)
                            {
                                continue;
                            }
                            // The replaced text is written and then validated.
                            aUpdateValue.Add(aColumn, aResult.NewValue);
                            list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aResult.NewValue), list, aName);
                            isUpdate |= true;
                            break;
                    }
                }
                if (!isUpdate)
                {
                    return isUpdate;
                }
                qualificationResult = MyJson.SerializeObject(list);
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, qualificationResult);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图查找替换", ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts text into the chosen columns of each listed row, using the same write path as
        /// WordEditCommon, including the NeedBackup branch and the Repeat value passed to the tag
        /// update.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel aWordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var aColumns = GetSelectColumn(aWordInsertEditModel.Columns);
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader aRead = SinglePicEditorDataAccess.SelectReader(aIndex, aColumns.ToArray(), HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray aUpdateValue = new ParameterArray();
                        string aOldLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        // The validator decides per column where the text goes, using the model's
                        // InsertString and Post.
                        if (WordInsertEditValid(acc, aOldLocalStatus, item, aWordInsertEditModel, ref aUpdateValue))
                        {
                            string aNewLocalStatus = GetNewLocalStatus((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], aUpdateValue);
                            // With backup, the original stays and a new Add row carries the
                            // inserted text.
                            if (aWordInsertEditModel.NeedBackup)
                            {
                                AddQiwenFromData(aIndex, aUpdateValue, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aNewLocalStatus);
                            }
                            else
                            {
                                if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                                {
                                    aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                                }
                                SinglePicEditorDataAccess.UpdateWhere(aIndex, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aUpdateValue);
                                if (TagIsAdd(aIndex, item))
                                {
                                    BTag.InsertTag(aIndex, SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Update, aNewLocalStatus));
                                }
                                else
                                {
                                    BTag.UpdateTag(aIndex, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aNewLocalStatus, (long)item[HuiChuan.ComponentSinglePicEditor.Repeat]);
                                }
                            }
                        }
                    }
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图插入", ex);
            }
        }


        /// <summary>
        /// Builds the update values for an insert edit: imageurl uses the HTTP helper, other
        /// columns the plain one, and both write the helper's NewValue. Returns whether any column
        /// changed.
        /// </summary>
        private static bool WordInsertEditValid(long aAccId, string aLocalStatus, DataReaderItem aItem, WordInsertEditModel aWordInsertEditModel, ref ParameterArray aUpdateValue)
        {
            try
            {
                string qualificationResult = null;
                var list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isUpdate = false;
                for (int i = 0; i < aWordInsertEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordInsertEditModel.Columns[i].Column;
                    var aName = aColumn.Name;
                    switch (aName.ToLower())
                    {
                        // Only imageurl takes the HTTP variant here; in the common edit, titles
                        // and descriptions take it as well.
                        case "imageurl":
                            if (aWordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // Post is passed to the helper unchanged, and the helper decides from
                            // it where InsertString goes.
                            var aResult = WordEditHelper.WordEditInsertHttp((string)aItem[aName], aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                            if (aResult.Result)
                            {
                                aUpdateValue.Add(aColumn, aResult.NewValue);
                                list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aResult.NewValue), list, aName);
                                isUpdate = true;
                            }
                            break;
                        default:
                            if (aWordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // Same rule for the other columns through the plain helper.
                            var aResultd = WordEditHelper.WordEditInsert((string)aItem[aName], aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                            if (aResultd.Result)
                            {
                                aUpdateValue.Add(aColumn, aResultd.NewValue);
                                list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aResultd.NewValue), list, aName);
                                // isUpdate stays true once any column has changed.
                                isUpdate = true;
                            }
                            break;
                    }
                }
                if (!isUpdate)
                {
                    return isUpdate;
                }
                qualificationResult = MyJson.SerializeObject(list);
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, qualificationResult);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图插入", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies a URL edit to the chosen columns of each listed row. There is no backup branch:
        /// rows are always updated in place, and the tag update passes 0 as its last argument.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // URLEditModel is typed, so no cast is needed, unlike the text edits.
                var aColumns = GetSelectColumn(aModel.Columns);

                var aIndex = DBKeyHelper.GetDBIndex(acc);
                var aPIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(aPIDs, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader aRead = SinglePicEditorDataAccess.SelectReader(aIndex, aColumns.ToArray(), HuiChuan.ComponentSinglePicEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray aUpdateValue = new ParameterArray();
                        string aOldLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        // True only when at least one URL really changed value.
                        if (UrlEditValid(acc, aOldLocalStatus, item, aModel, ref aUpdateValue))
                        {
                            string aNewLocalStatus = GetNewLocalStatus((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus], aUpdateValue);
                            // Tag promotion and the tag record choice follow the same rules as
                            // WordEditCommon.
                            if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                            {
                                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                            }
                            SinglePicEditorDataAccess.UpdateWhere(aIndex, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID], aUpdateValue);
                            if (TagIsAdd(aIndex, item))
                            {
                                BTag.InsertTag(aIndex, SinglePicEditorDataAccess.BuildTagParameters((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ETagType.Update, aNewLocalStatus));
                            }
                            else
                            {
                                // Rows that already had a tag get their record updated with the
                                // new LocalStatus.
                                BTag.UpdateTag(aIndex, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                                           (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aNewLocalStatus, 0);
                            }
                        }
                    }
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图URL修改", ex);
            }
        }


        /// <summary>
        /// Runs URLEditHelper over each chosen column and keeps only results that succeed and
        /// differ from the current value; returns whether any column changed.
        /// </summary>
        private static bool UrlEditValid(long aAccId, string aLocalStatus, DataReaderItem aItem, URLEditModel aURLEditModel, ref ParameterArray aUpdateValue)
        {
            bool isUpdate = false;
            try
            {
                var list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string qualificationResult = null;
                // A continue inside the switch moves on to the next column of the foreach.
                foreach (var item in aURLEditModel.Columns)
                {
                    var aColumn = item.Column;
                    var aName = aColumn.Name;
                    switch (aName.ToLower())
                    {
                        // landingpageurl uses URLEdit, and every other column uses URLEditHttp.
                        case "landingpageurl":
                            if (aURLEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            var aResult = URLEditHelper.URLEdit((string)aItem[aName], aURLEditModel);
                            // A result equal to the current value is skipped, so an edit with no
                            // effect does not promote the row to Update.
                            if (!aResult.Result || aResult.NewValue.Equals((string)aItem[aName]))
                            {
                                continue;
                            }
                            isUpdate |= true;
                            aUpdateValue.Add(aColumn, aResult.NewValue);
                            list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aResult.NewValue), list, aName);
                            break;
                        default:
                            if (aURLEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[aName]))
                            {
                                continue;
                            }
                            // Same rules for the other columns through URLEditHttp.
                            var aResultd = URLEditHelper.URLEditHttp((string)aItem[aName], aURLEditModel);
                            if (!aResultd.Result || aResultd.NewValue.Equals((string)aItem[aName]))
                            {
                                continue;
                            }
                            isUpdate |= true;
                            aUpdateValue.Add(aColumn, aResultd.NewValue);
                            list = ValidCommon.GetLocalStatusModel(ComponentSingleValid.ValidColumn(aColumn, aResultd.NewValue), list, aName);
                            break;
                    }
                }
                // When no URL changed, no LocalStatus is added and the caller skips the row.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                qualificationResult = MyJson.SerializeObject(list);
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, qualificationResult);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图URL修改", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Gives the LocalStatus text for the tag record: the value the validator added to
        /// aUpdateValue, or the old value if none was added. "[]" and "" both come out as an empty
        /// string.
        /// </summary>
        private static string GetNewLocalStatus(string aLocalStatusValue, ParameterArray aUpdateValue)
        {
            string aNewValue = aLocalStatusValue;
            // The parameter is found by column name, so it matches the LocalStatus entry the
            // validators add.
            Parameter item = aUpdateValue.ToArray().Find(m => m.Column.Name.Equals(HuiChuan.ComponentSinglePicEditor.LocalStatus.Name));
            if (item != null)
            {
                aNewValue = item.Values[0].ToString();
            }
            // Example: when every error entry is cleared, the validator serializes "[]"; the row
            // stores "[]" while the tag gets "".
            if (aNewValue.Equals("[]") || aNewValue.Equals(""))
            {
                aNewValue = string.Empty;
            }
            return aNewValue;
        }

        /// <summary>
        /// Builds the column list that the batch edits read. The columns in mCopyOrPasteColumn
        /// (EditorTag, ComponentID, LocalStatus, ImageUrl, Repeat) always come first, because the
        /// edit loops read them from each row. Columns the user chose are added only when no column with
        /// the same name is already present. The final Distinct() also removes repeated references.
        /// </summary>
        private static List<SqlColumn> GetSelectColumn(List<SqlColumn> columns)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(mCopyOrPasteColumn);
            foreach (SqlColumn item in columns)
            {
                var r = list.Find(m => m.Name.Equals(item.Name));
                if (r == null)
                {
                    list.Add(item);
                }
            }
            return list.Distinct().ToList();
        }

        /// <summary>
        /// Creates a new Add row from an existing row plus its edited values and leaves the source
        /// row untouched. The new ID is taken with aIndex.ID, and the row is registered in
        /// ComponentList with an Add tag record. Return values are not checked.
        /// </summary>
        private static void AddQiwenFromData(DBIndex aIndex, ParameterArray aUpdateValue, long aComponentID, string aLocalStatus)
        {
            // The ID is reserved before the source row is read.
            long aNewComponentID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            // Builds insert parameters from the stored row under the new ID.
            Parameter[] aSourceValues = SinglePicEditorDataAccess.CreateParametersByID(aIndex, aComponentID, aNewComponentID);
            List<Parameter> list = aUpdateValue.ToArray().ToList();
            // Edited values take priority: a source parameter is added only when its column name
            // is not already present. Example: with ImageUrl and LocalStatus edited, the new row
            // gets those two and every other column from the source.
            foreach (Parameter para in aSourceValues)
            {
                if (list.Find(m => m.Column.Name.Equals(para.Column.Name)) == null)
                {
                    list.Add(para);
                }
            }
            // The merged list is inserted as one row.
            HuiChuan.ComponentSinglePicEditor.Insert(list.ToArray()).ExecuteNonQuery(aIndex);
            // The tag record uses the new LocalStatus and the same fixed note as DeleteReAdd.
            BTag.InsertTag(aIndex, aNewComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSinglePic, aLocalStatus, "重新添加");
            BComponentList.Insert(aIndex, aNewComponentID, 101050);
        }

        /// <summary>
        /// Appends the chosen columns of the listed rows from every account to _Builder, one line
        /// per row, each value followed by spltChar. Example: two columns with ',' give "v1,v2,"
        /// and a line break. A cancel or an exception keeps whatever text was already written.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Accounts are read one after another; there is no parallel work here.
                var aKeys = aDic.Keys.ToList();
                int _SuccessCount = 0;
                for (int j = 0; j < aKeys.Count; j++)
                {
                    long aAccid = aKeys[j];
                    DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccid);
                    List<long> ids = aDic[aAccid];
                    // The caller's column list drives both the SELECT and the output order.
                    var aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select(sqlColumns.ToArray());
                    // Inner joins drop a row that has no ComponentList entry or whose account is
                    // not in Account.
                    aSelectCommand.InnerJoin(HuiChuan.ComponentList,
                       new ColumnPair(HuiChuan.ComponentSinglePicEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    aSelectCommand.InnerJoin(HuiChuan.Account,
                   new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == ids.ToArray();
                    DataReader aRead = aSelectCommand.ExecuteDataReader(aIndex);
                    // Row order follows the reader, not the order of the IDs.
                    foreach (DataReaderItem item in aRead.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // SetValue gets the running total over all accounts, not an addition
                            // to the existing Value as in the other methods.
                            Interlocked.Increment(ref _SuccessCount);
                            aProgress.SetValue(_SuccessCount);
                        }
                        // Values go through GetValidColumnValue, so they are formatted the same
                        // way as in Copy.
                        foreach (SqlColumn aColumn in sqlColumns)
                        {
                            _Builder.Append(GetValidColumnValue(aColumn, item));
                            _Builder.Append(spltChar);
                        }
                        // The line break follows each row, so unlike Copy the text ends with a
                        // break.
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("单图数据包导出", ex);
            }
        }

        /// <summary>
        /// Returns one column's value for one editor row, or null when accId is 0 or the stored
        /// value is DBNull.
        /// </summary>
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            // An account ID of 0 returns before any database index is looked up.
            if (accId == 0)
            {
                return null;
            }
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            var cc = HuiChuan.ComponentSinglePicEditor.Select(column);
            cc.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == groupId;
            // ExecuteScalar gives the single value of the first matching row.
            var ret = cc.ExecuteScalar(aIndex);

            // DBNull is turned into null so callers only have to check for null.
            if (ret == DBNull.Value)
            {
                return null;
            }
            return ret;
        }



        /// <summary>
        /// Reads the given columns for every editor row in the account, without any filter.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            return HuiChuan.ComponentSinglePicEditor.Select(groupColumns).ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// Same query as the Select overload above, also without a filter.
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            return HuiChuan.ComponentSinglePicEditor.Select(groupColumns).ExecuteDataReader(aIndex);
        }


        /// <summary>
        /// Returns the first row matching the ID, or null when the reader is null or empty.
        /// </summary>
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            var cc = HuiChuan.ComponentSinglePicEditor.Select(columns);
            cc.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == groupId;
            // Count is checked first so that an empty result gives null instead of reaching
            // FirstOrDefault.
            var r = cc.ExecuteDataReader(aIndex);
            if (r != null && r.Count > 0)
            {
                return r.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Reads the export columns of BComponentStructDescription, not this class's ExportColumn,
        /// for the editor row with the given ID.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex aIndex = DBKeyHelper.GetDBIndex(accId);

            // The column set comes from the ExportColumn of BComponentStructDescription, so
            // changes there change this result.
            var aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select(BComponentStructDescription.ExportColumn.Values.ToArray());
            aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == groupid;
            aSelectCommand.GetSqlText(aIndex);
            return aSelectCommand.ExecuteDataReader(aIndex).Read();
        }

        /// <summary>
        /// Returns the first row matching the ID, or null when there is none or the reader is null.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            DBIndex aIndex = DBKeyHelper.GetDBIndex(accId);

            var aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select(aColumn);
            aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == groupid;
            var aRead = aSelectCommand.ExecuteDataReader(aIndex);
            if (aRead != null)
            {
                // The loop returns on its first pass, so at most one row is ever taken.
                foreach (DataReaderItem item in aRead.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the given columns for the components in searchKey over an inclusive day range,
        /// from the database of searchKey.accId; returns null when there are no keys.
        /// </summary>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // With no keys, no IN filter could be built, so null is returned without a query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are turned into day numbers by DateTimeHelper.GetDay, the form that
            // ComponentReport.Day is compared in.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            List<Value> values = new List<Value>();
            foreach (long item in searchKey.keys) values.Add(item);

            Command a = HuiChuan.ComponentList.Select(columns);
            // The ID filter and both day bounds are joined with AND; both bounds are inclusive, so
            // beginDate equal to endDate reads one day.
            a.WhereBuilder =
                  (HuiChuan.ComponentList.ComponentId == values.ToArray())
                & HuiChuan.ComponentReport.Day >= beginDay & HuiChuan.ComponentReport.Day <= endDay;
            // The database is chosen from searchKey.accId, not from the component IDs.
            return a.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// Builds a SELECT of the requested columns plus ComponentID, LocalStatus and EditorTag,
        /// which UpdataEditor and UpdateBindType read from every row.
        /// </summary>
        private static Command SelectUpdateComponentSinglePicEditor(List<long> _ids, params Column[] aColumn)
        {
            List<SqlColumn> cc = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                cc.Add(item);
            }
            // Appended without a duplicate check, so asking for one of these three columns selects
            // it twice.
            cc.Add(HuiChuan.ComponentSinglePicEditor.ComponentID);
            cc.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus);
            cc.Add(HuiChuan.ComponentSinglePicEditor.EditorTag);

            var result = cc;
            Command a = HuiChuan.ComponentSinglePicEditor.Select(result.ToArray());
            // The ID filter is only set for a non-empty list.
            if (_ids != null && _ids.Count > 0)
            {
                a.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == _ids.ToArray();
            }
            return a;
        }

        /// <summary>
        /// Returns true only when every listed row in every account has EditorTag equal to 1; a
        /// null map, any other tag value or an exception gives false.
        /// </summary>
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null map gives false before any query.
                if (_ids == null)
                {
                    return false;
                }
                foreach (long key in _ids.Keys)
                {
                    DBIndex aIndex = DBKeyHelper.GetDBIndex(key);
                    // Select() without arguments reads all editor columns.
                    Command cc = HuiChuan.ComponentSinglePicEditor.Select();
                    cc.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == _ids[key].ToArray();
                    DataReader r = cc.ExecuteDataReader(aIndex);
                    // First() needs at least one row: an account with no matching rows throws, and
                    // the catch turns that into false.
                    int _pauseCount = (int)r.Read().First()[HuiChuan.ComponentSinglePicEditor.EditorTag];
                    // Any row whose tag is not 1 ends the check with false at once.
                    foreach (DataReaderItem item in r.Read())
                    {
                        if (1 != ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag]))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("check是否全部", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets one column to one value on every listed row and returns how many rows now hold it.
        /// Rows that already hold the value count without a write, and rows that are written count
        /// when the update changed a row. A cancel returns 0.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Validated once, since the value is the same for every row; the result is merged
                // into each row's LocalStatus.
                ValidResult aValid = ComponentSingleValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> aPids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // The chunks run with the default degree of parallelism and are not capped at
                // four.
                Parallel.ForEach(aPids, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var aRead = SelectUpdateComponentSinglePicEditor(list, new Column[] { aColumn });
                    DataReader aReader = aRead.ExecuteDataReader(_Index);
                    // One update command per chunk is reused for each row; this works because the
                    // rows of a chunk are handled one after another on a single thread.
                    Command _UpdateCommand = HuiChuan.ComponentSinglePicEditor.Update();
                    foreach (DataReaderItem item in aReader.Read())
                    {
                        // Progress advances by one per row read, before the row is compared or
                        // written.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (lock_wordEdit)
                            {
                                int aaa = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref aaa);
                                aProgress.SetValue(aaa);
                            }
                        }
                        // The old value is read through the column itself, which
                        // SelectUpdateComponentSinglePicEditor included in the SELECT.
                        object aOldValue = item[aColumn];
                        // Example: old "a" and new "a" count as success with no write and no tag
                        // change. If either value is null, the check is skipped and the row is
                        // always written.
                        if (aOldValue != null && aValue != null && BTag.CheckValue(aColumn, aOldValue, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        // The row's own LocalStatus list is deserialized so the entry for this
                        // column can be replaced.
                        List<LocalStatusModel> aLocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus]);
                        // Gives the merged LocalStatus JSON, or "" when no entries remain.
                        string newValue = GetValidLocalStatus(aValid, aLocalStatusList, aColumn.Name);
                        // Parameters and filter are replaced before each run, so the reused
                        // command never holds a previous row's values.
                        _UpdateCommand.Parameters = new Parameters[] { GetUpdateParameter(aColumn, aValue, (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], newValue) };
                        _UpdateCommand.WhereBuilder =
                                   HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID];
                        // A row counts only when the update reports more than zero rows changed.
                        if (_UpdateCommand.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // The tag is written whether or not the update changed a row, following
                        // the same insert-or-update rule as the edits.
                        if (TagIsAdd(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], 0, 0, ETagType.Update,
                                ELocalMateriayType.ComponentSinglePic, newValue);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], newValue, 0);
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
                AppLogger.Logger.Error("批量修改单图", ex);
                return 0;
            }
        }

        /// <summary>
        /// True only when the row's EditorTag is None; the callers then insert a new tag record
        /// instead of updating the existing one. aIndex is not used in the check.
        /// </summary>
        private static bool TagIsAdd(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merges one validation result into a LocalStatus list and serializes it. A non-null
        /// result replaces the column's entry with its ErrorCode, and null removes the entry.
        /// Example: entries for imageurl and titles, with null for titles, leave only imageurl; an
        /// empty list gives "".
        /// </summary>
        private static string GetValidLocalStatus(ValidResult aValid, List<LocalStatusModel> list, string ValidColumn)
        {
            // A non-null result means this column now has an entry with the result's ErrorCode.
            if (aValid != null)
            {
                if (list == null)
                {
                    list = new List<LocalStatusModel>();
                }
                else
                {
                    // Any old entry for the column is removed first, so the column keeps at most
                    // one entry.
                    list.RemoveAll(e => e.ColumnName == ValidColumn);
                }
                list.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = aValid.ErrorCode });
            }
            else
            {
                // With no result, only the removal is done; a null list stays null and gives "".
                if (list != null)
                {
                    list.RemoveAll(e => e.ColumnName == ValidColumn);
                }
            }
            // Both a null and an empty list give "", the same empty form that GetNewLocalStatus
            // produces.
            if (list == null || list.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(list);
        }

        /// <summary>
        /// Builds the parameters for a single-column update: the value, the promotion of a None row
        /// to Update, and the LocalStatus text.
        /// </summary>
        private static Parameters GetUpdateParameter(Column aColumn, object value, int aEditorTag, string aLocalStatus = null)
        {
            ParameterArray aUpdateValue = new ParameterArray();
            // The final true differs from the false that the dictionary overload passes to
            // BTag.GetParameter.
            BTag.GetParameter(aColumn, value, ref aUpdateValue, true);

            // Only None rows are promoted; Add and Update tags are kept.
            if (aEditorTag == (int)ETagType.None)
            {
                aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
            }
            // LocalStatus is always written, so a null or "" argument overwrites the stored value.
            aUpdateValue.Add(HuiChuan.ComponentSinglePicEditor.LocalStatus, aLocalStatus);
            return aUpdateValue;
        }

        /// <summary>
        /// Sets the binding level and binding IDs on every listed row, queuing updates and tag
        /// commands per chunk and running each group in one call. Returns the total number of rows
        /// updated; a cancel returns 0.
        /// </summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> aPids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(aPids, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reads the two binding columns together with the ID, LocalStatus and
                    // EditorTag.
                    var aRead = SelectUpdateComponentSinglePicEditor(list, HuiChuan.ComponentSinglePicEditor.ComponentBindings,
                         HuiChuan.ComponentSinglePicEditor.ComponentLevel);
                    DataReader Reader = aRead.ExecuteDataReader(_Index);
                    List<Command> aUpdateCommands = new List<Command>();
                    List<Command> aExeTag = new List<Command>();
                    // Commands are only queued here and run after the loop, so a cancel inside the
                    // loop returns before any of the chunk's commands are run.
                    foreach (var item in Reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Reads the stored level to compare with the requested one.
                        object aLocalStatusValue = item[HuiChuan.ComponentSinglePicEditor.ComponentLevel];
                        // A row is skipped only when both level and bindings already match; a
                        // matching level with different bindings still updates both columns.
                        if (BTag.CheckValue(HuiChuan.ComponentSinglePicEditor.ComponentLevel, aLocalStatusValue, (int)aBindLevel))
                        {
                            object aBindIdsValue = item[HuiChuan.ComponentSinglePicEditor.ComponentBindings];
                            if (BTag.CheckValue(HuiChuan.ComponentSinglePicEditor.ComponentBindings, aBindIdsValue, aBindIDs))
                            {
                                continue;
                            }
                        }
                        // Both values go through BTag.GetParameter, like the single-column update.
                        ParameterArray bb = new ParameterArray();
                        BTag.GetParameter(HuiChuan.ComponentSinglePicEditor.ComponentLevel, (int)aBindLevel, ref bb, true);
                        BTag.GetParameter(HuiChuan.ComponentSinglePicEditor.ComponentBindings, aBindIDs, ref bb, true);
                        // Same promotion of None rows to Update as in every other write path.
                        if ((int)item[HuiChuan.ComponentSinglePicEditor.EditorTag] == (int)ETagType.None)
                        {
                            bb.Add(HuiChuan.ComponentSinglePicEditor.EditorTag, (int)ETagType.Update);
                        }
                        // The update command is queued; nothing is written yet.
                        aUpdateCommands.Add(HuiChuan.ComponentSinglePicEditor.Update(bb, HuiChuan.ComponentSinglePicEditor.ComponentID == (string)item[HuiChuan.ComponentSinglePicEditor.ComponentID]));
                        // Decided from the tag read before the update, so a row promoted just
                        // above still gets a new tag record.
                        bool isAdd = TagIsAdd(_Index, item);
                        string aLocalStatus = (string)item[HuiChuan.ComponentSinglePicEditor.LocalStatus];
                        if (isAdd)
                        {
                            // The tag record keeps the row's unchanged LocalStatus, because
                            // binding changes are not re-validated here.
                            aExeTag.Add(BTag.InsertTagCommand((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], 0, 0, ETagType.Update,
                            ELocalMateriayType.ComponentSinglePic, aLocalStatus));
                        }
                        else
                        {
                            aExeTag.Add(BTag.UpdateTagCommand((long)item[HuiChuan.ComponentSinglePicEditor.ComponentID], ELocalMateriayType.ComponentSinglePic,
                               (int)item[HuiChuan.ComponentSinglePicEditor.EditorTag], aLocalStatus, 0));
                        }
                    }
                    // All queued updates of the chunk run in one call, and the rows it reports are
                    // added to the shared count under lock_wordEdit.
                    if (aUpdateCommands.Count > 0)
                    {
                        int aaa = Operation.ExecuteNonQuery(_Index, aUpdateCommands.ToArray());
                        lock (lock_wordEdit)
                        {
                            _SuccessCount += aaa;
                        }
                    }
                    // The tag commands run after the updates, and their result does not affect the
                    // count.
                    if (aExeTag.Count > 0)
                    {
                        int kk = Operation.ExecuteNonQuery(_Index, aExeTag.ToArray());
                    }
                    // Progress grows by the chunk's ID count, including rows that were skipped.
                    lock (lock_wordEdit)
                    {
                        int aaa = MyConvert.ToInt(aProgress.Value, 0);
                        aaa += list.Count;
                        aProgress.SetValue(aaa);
                    }
                });
                // After the join, a cancelled run reports 0 even if some chunks were written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量更改单图绑定类型", ex);
                return 0;
            }
        }

        /// <summary>
        /// Reads all editor columns of one row by ID; callers must pass an ID that exists in the
        /// account.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command aSelectCommand = HuiChuan.ComponentSinglePicEditor.Select();
            aSelectCommand.WhereBuilder = HuiChuan.ComponentSinglePicEditor.ComponentID == aComponentID;
            // Only a null sequence gives the null result below.
            IEnumerable<DataReaderItem> aItems = aSelectCommand.ExecuteDataReader(aIndex).Read();
            if (aItems != null)
            {
                // First() throws InvalidOperationException when no row matches, and this method
                // does not catch it.
                return aItems.ToList().First();
            }
            return null;
        }
    }
}
