/*
 * Carries out the business operations on long-label component rows kept in a per-account editor
 * table: add, restore, copy to text, paste across accounts, delete, delete-and-re-add, batch text
 * and URL edits, single-column and binding updates, export and lookups. Each row's EditorTag
 * (Normal, Add, Update, Delete) decides whether an operation removes the row physically, marks it,
 * or inserts or updates a matching Tag-table record. Its LocalStatus JSON holds per-column
 * validation errors, and each edit recomputes it. Bulk methods partition ids by
 * AppConfig.TaskCount, run each group in Parallel.ForEach against the account's DBIndex from
 * DBKeyHelper, and advance a shared Progress under locks on static strings. New rows take ids from
 * AddMaterialID and are written to the editor table, ComponentList and the Tag table together. The
 * bulk and editing methods catch and log exceptions and return a partial count, false, 0 or
 * nothing rather than throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentTagSync;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Newtonsoft.Json;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ControlChars = Microsoft.VisualBasic.ControlChars;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using StringLookup = StringResources.StringLookup;
    /// <summary>
    /// Holds no instance state: every member is static, so the column lists, lock strings and
    /// SelectedColumn are shared by all callers and by all parallel bodies.
    /// </summary>
    public class BComponentLongLabel
    {
        /// <summary>
        /// Base column set for the batch edit selects. GetColumns starts from this list, so each
        /// row read by the WordEdit and UrlEdit loops carries the three text columns plus
        /// EditorTag, ComponentID and LocalStatus. Those loops use the last three to pick the tag
        /// action, to target the update and to rebuild the error JSON.
        /// </summary>
        static List<SqlColumn> mEditorColumn = new List<SqlColumn>()
        {
            ComponentLongLabelEditor.EditorTag,
            ComponentLongLabelEditor.ComponentID,
            ComponentLongLabelEditor.LocalStatus,
            //
            ComponentLongLabelEditor.Label1,
            ComponentLongLabelEditor.Text1,
            ComponentLongLabelEditor.TargetUrl1,
        };
        /// <summary>
        /// Full editor row as read from a source account by PasteCopy, PasteCut and DeleteReAdd. It
        /// includes LocalStatus, which goes into the new Tag record, and EditorTag, which PasteCut
        /// uses to decide whether a source row is deleted outright or marked for deletion.
        /// </summary>
        static List<SqlColumn> mEditorColumnReport = new List<SqlColumn>()
        {
            ComponentLongLabelEditor.ComponentID,
            ComponentLongLabelEditor.EditorTag,
            //
            ComponentLongLabelEditor.Label1,
            ComponentLongLabelEditor.Text1,
            ComponentLongLabelEditor.TargetUrl1,

            ComponentLongLabelEditor.ComponentBindings,
            ComponentLongLabelEditor.ComponentLevel,
            ComponentLongLabelEditor.Pause,
            ComponentLongLabelEditor.Repeat,
            ComponentLongLabelEditor.LocalStatus
        };
        /// <summary>
        /// Columns read in Restore from ComponentLongLabel, left-joined onto ComponentList by
        /// component id. Each returned row is handed to ComponentLabelQueries.CreateUpdateCommand
        /// to overwrite the edited editor row with these values.
        /// </summary>
        static List<SqlColumn> mDisplayColumn = new List<SqlColumn>()
        {
            ComponentLongLabel.ComponentID,
            //
            ComponentLongLabel.Label1,
            ComponentLongLabel.Text1,
            ComponentLongLabel.TargetUrl1,

            ComponentLongLabel.ComponentBindings,
            ComponentLongLabel.ComponentLevel,
            ComponentLongLabel.Pause
        };
        /// <summary>
        /// Serves as both the select list and the output order of Copy: each copied line is the
        /// account name followed by these eight values in this order, each followed by a tab.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            ComponentLongLabelEditor.ComponentID,

            ComponentLongLabelEditor.Label1,
            ComponentLongLabelEditor.Text1,
            ComponentLongLabelEditor.TargetUrl1,

            ComponentLongLabelEditor.LocalStatus,
            ComponentLongLabelEditor.ComponentBindings,
            ComponentLongLabelEditor.ComponentLevel,
            ComponentLongLabelEditor.Pause,
        };

        /// <summary>
        /// Lock targets for progress updates, each fetched once from StringLookup when the type is
        /// initialised. syncRestore serves Restore, syncLocal serves Copy, syncDelete serves
        /// Delete, syncReAdd serves DeleteReAdd, and syncObject serves the batch edits and updates.
        /// Each one guards a read-add-write of Progress.Value so that groups finishing at the same
        /// time do not overwrite each other's increments.
        /// </summary>
        private static string syncRestore = StringLookup.GetMessage(133766);
        private static string syncLocal = StringLookup.GetMessage(129230);
        /// <summary>
        /// Titles handed to BCommandHelper.ExCommand for the copy and cut paste batches.
        /// </summary>
        private static string strPasteCopyTitle = StringLookup.GetMessage(126206);
        private static string strPasteCutTitle = StringLookup.GetMessage(126248);
        private static string syncDelete = StringLookup.GetMessage(129250);
        private static string syncReAdd = StringLookup.GetMessage(126342);
        private static string syncObject = StringLookup.GetMessage(130816);

        /// <summary>
        /// Maps each localized caption to the column it shows, spanning editor columns, Account
        /// columns and ComponentReportStatis metrics. The keys come from StringLookup at type
        /// initialisation, so if two message ids resolve to the same text, the collection
        /// initializer's Add throws and the type fails to initialise.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { StringLookup.GetMessage(26284), ComponentLongLabelEditor.LocalStatus },
            { StringLookup.GetMessage(25712), ComponentLongLabelEditor.EditorTag },
            { StringLookup.GetMessage(113752), Account.AccountId },
            { StringLookup.GetMessage(113774), Account.AccountName },
            { StringLookup.GetMessage(25744), ComponentLongLabelEditor.Pause },
            { StringLookup.GetMessage(26344), ComponentLongLabelEditor.Status },
            { StringLookup.GetMessage(26374), ComponentLongLabelEditor.ComponentLevel },
            { StringLookup.GetMessage(126454), ComponentLongLabelEditor.ComponentBindings },
            { StringLookup.GetMessage(126428), ComponentLongLabelEditor.ComponentID },
            { StringLookup.GetMessage(3590), ComponentLongLabelEditor.Label1 },
            { StringLookup.GetMessage(3606), ComponentLongLabelEditor.Text1 },
            { StringLookup.GetMessage(3620), ComponentLongLabelEditor.TargetUrl1 },
            { StringLookup.GetMessage(114314), ComponentReportStatis.Display },
            { StringLookup.GetMessage(114332), ComponentReportStatis.Click },
            { StringLookup.GetMessage(114346), ComponentReportStatis.Cost },
            { StringLookup.GetMessage(114358), ComponentReportStatis.DeepBindingConversion },
            { StringLookup.GetMessage(114404), ComponentReportStatis.BindingConversion },
            { StringLookup.GetMessage(114442), ComponentReportStatis.DownloadCreate_conversion },
            { StringLookup.GetMessage(114496), ComponentReportStatis.Downloaded_conversion },
            { StringLookup.GetMessage(114542), ComponentReportStatis.Activate_conversion },
            { StringLookup.GetMessage(114584), ComponentReportStatis.CompleteRegistrationApi_conversion },
            { StringLookup.GetMessage(114656), ComponentReportStatis.AddToCartApi_conversion },
            { StringLookup.GetMessage(114706), ComponentReportStatis.PurchaseApi_conversion },
            { StringLookup.GetMessage(114754), ComponentReportStatis.Retained_conversion },
            { StringLookup.GetMessage(114796), ComponentReportStatis.ViewContent_conversion },
            { StringLookup.GetMessage(114844), ComponentReportStatis.Search_conversion },
            { StringLookup.GetMessage(114882), ComponentReportStatis.FormSubmit_conversion },
            { StringLookup.GetMessage(114928), ComponentReportStatis.Phone_conversion },
            { StringLookup.GetMessage(114964), ComponentReportStatis.Download_conversion },
            { StringLookup.GetMessage(115006), ComponentReportStatis.AddToCart_conversion },
            { StringLookup.GetMessage(115050), ComponentReportStatis.AddToWishlist_conversion },
            { StringLookup.GetMessage(115102), ComponentReportStatis.InitiateCheckout_conversion },
            { StringLookup.GetMessage(115160), ComponentReportStatis.Purchase_conversion },
            { StringLookup.GetMessage(115202), ComponentReportStatis.CompleteRegistration_conversion },
            { StringLookup.GetMessage(115268), ComponentReportStatis.Consult_conversion },
            { StringLookup.GetMessage(115308), ComponentReportStatis.Other_conversion },
            { StringLookup.GetMessage(115344), ComponentReportStatis.Scheme_schemeNum },
            { StringLookup.GetMessage(115380), ComponentReportStatis.AttachCreative_phoneClick },
            { StringLookup.GetMessage(115434), ComponentReportStatis.AttachCreative_formSubmit },
            { StringLookup.GetMessage(113846), ComponentReportStatis.SevenDayConsume },
            { StringLookup.GetMessage(113880), ComponentReportStatis.SevenDayConversion },
            { StringLookup.GetMessage(115488), ComponentReportStatis.SevenDayCostState },
            { StringLookup.GetMessage(115526), ComponentReportStatis.SevenDayDeepConversion },
            { StringLookup.GetMessage(115574), ComponentReportStatis.DayCostState },
            { StringLookup.GetMessage(113998), ComponentReportStatis.AcceptAmount },
            { StringLookup.GetMessage(114026), ComponentReportStatis.PaidState },
            { StringLookup.GetMessage(114048), ComponentReportStatis.Amount },
            { StringLookup.GetMessage(115602), ComponentReportStatis.Video_playNum },
            { StringLookup.GetMessage(115632), ComponentReportStatis.Video_effectPlayNum },
            { StringLookup.GetMessage(115674), ComponentReportStatis.Video_p25PlayNum },
            { StringLookup.GetMessage(115710), ComponentReportStatis.Video_p50PlayNum },
            { StringLookup.GetMessage(115746), ComponentReportStatis.Video_p75PlayNum },
            { StringLookup.GetMessage(115782), ComponentReportStatis.Video_p90PlayNum },
            { StringLookup.GetMessage(115818), ComponentReportStatis.Video_p100PlayNum },
            { StringLookup.GetMessage(115856), ComponentReportStatis.Video_viewTimeCvr },
            { StringLookup.GetMessage(115894), ComponentReportStatis.CTR },
            { StringLookup.GetMessage(115904), ComponentReportStatis.CPC },
            { StringLookup.GetMessage(115914), ComponentReportStatis.CPM },
            { StringLookup.GetMessage(115924), ComponentReportStatis.BindingCvr },
            { StringLookup.GetMessage(115948), ComponentReportStatis.BindingCpa },
            { StringLookup.GetMessage(115972), ComponentReportStatis.DeepBindingCvr },
            { StringLookup.GetMessage(116004), ComponentReportStatis.DeepBindingCpa },
            { StringLookup.GetMessage(116036), ComponentReportStatis.DownloadCreate_cvr },
            { StringLookup.GetMessage(116076), ComponentReportStatis.DownloadCreate_cpa },
            { StringLookup.GetMessage(116116), ComponentReportStatis.Downloaded_cvr },
            { StringLookup.GetMessage(116148), ComponentReportStatis.Downloaded_cpa },
            { StringLookup.GetMessage(116180), ComponentReportStatis.Activate_cvr },
            { StringLookup.GetMessage(116208), ComponentReportStatis.Activate_cpa },
            { StringLookup.GetMessage(116236), ComponentReportStatis.CompleteRegistrationApi_cvr },
            { StringLookup.GetMessage(116294), ComponentReportStatis.CompleteRegistrationApi_cpa },
            { StringLookup.GetMessage(116352), ComponentReportStatis.AddToCartApi_cvr },
            { StringLookup.GetMessage(116388), ComponentReportStatis.AddToCartApi_cpa },
            { StringLookup.GetMessage(116424), ComponentReportStatis.PurchaseApi_cvr },
            { StringLookup.GetMessage(116458), ComponentReportStatis.PurchaseApi_cpa },
            { StringLookup.GetMessage(116492), ComponentReportStatis.Retained_cvr },
            { StringLookup.GetMessage(116520), ComponentReportStatis.Retained_cpa },
            { StringLookup.GetMessage(116548), ComponentReportStatis.ViewContent_cvr },
            { StringLookup.GetMessage(116582), ComponentReportStatis.ViewContent_cpa },
            { StringLookup.GetMessage(116616), ComponentReportStatis.Search_cvr },
            { StringLookup.GetMessage(116640), ComponentReportStatis.Search_cpa },
            { StringLookup.GetMessage(116664), ComponentReportStatis.FormSubmit_cvr },
            { StringLookup.GetMessage(116696), ComponentReportStatis.FormSubmit_cpa },
            { StringLookup.GetMessage(116728), ComponentReportStatis.Phone_cvr },
            { StringLookup.GetMessage(116750), ComponentReportStatis.Phone_cpa },
            { StringLookup.GetMessage(116772), ComponentReportStatis.Download_cvr },
            { StringLookup.GetMessage(116800), ComponentReportStatis.Download_cpa },
            { StringLookup.GetMessage(116828), ComponentReportStatis.AddToCart_cvr },
            { StringLookup.GetMessage(116858), ComponentReportStatis.AddToCart_cpa },
            { StringLookup.GetMessage(116888), ComponentReportStatis.AddToWishlist_cvr },
            { StringLookup.GetMessage(116926), ComponentReportStatis.AddToWishlist_cpa },
            { StringLookup.GetMessage(116964), ComponentReportStatis.InitiateCheckout_cvr },
            { StringLookup.GetMessage(117008), ComponentReportStatis.InitiateCheckout_cpa },
            { StringLookup.GetMessage(117052), ComponentReportStatis.Purchase_cvr },
            { StringLookup.GetMessage(117080), ComponentReportStatis.Purchase_cpa },
            { StringLookup.GetMessage(117108), ComponentReportStatis.CompleteRegistration_cvr },
            { StringLookup.GetMessage(117160), ComponentReportStatis.CompleteRegistration_cpa },
            { StringLookup.GetMessage(117212), ComponentReportStatis.Consult_cvr },
            { StringLookup.GetMessage(117238), ComponentReportStatis.Consult_cpa },
            { StringLookup.GetMessage(117264), ComponentReportStatis.Other_cvr },
            { StringLookup.GetMessage(117286), ComponentReportStatis.Other_cpa },
            { StringLookup.GetMessage(117308), ComponentReportStatis.Scheme_cvr },
            { StringLookup.GetMessage(117332), ComponentReportStatis.Scheme_cpa },
            { StringLookup.GetMessage(117356), ComponentReportStatis.SevenDayCvr },
            { StringLookup.GetMessage(117382), ComponentReportStatis.SevenDayCpa },
            { StringLookup.GetMessage(117408), ComponentReportStatis.SevenDayDeepCvr },
            { StringLookup.GetMessage(117442), ComponentReportStatis.SevenDayDeepCpa },
            { StringLookup.GetMessage(117476), ComponentReportStatis.Video_effectPlayCvr },
            { StringLookup.GetMessage(117518), ComponentReportStatis.Video_effectPlayCpa },
            { StringLookup.GetMessage(117560), ComponentReportStatis.Video_finishPlayCvr },
            { StringLookup.GetMessage(117602), ComponentReportStatis.Video_finishPlayCpa },
            { StringLookup.GetMessage(117644), ComponentReportStatis.AttachCreative_phoneCtr },
            { StringLookup.GetMessage(117694), ComponentReportStatis.AttachCreative_formCtr }
        };

        /// <summary>
        /// Report detail columns: the day, the account id and name, and the component id, followed
        /// by the metric columns read from ComponentReport. The list also includes PaidRate and
        /// PaidReason, which DisplayColumn does not map.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            ComponentReport.Day,
            Account.AccountId,
            Account.AccountName,
            ComponentList.ComponentId,
            ComponentReport.Display,
            ComponentReport.Click,
            ComponentReport.Cost,
            ComponentReport.BindingConversion,
            ComponentReport.DeepBindingConversion,
            ComponentReport.DownloadCreate_conversion,
            ComponentReport.Downloaded_conversion,
            ComponentReport.Activate_conversion,
            ComponentReport.CompleteRegistrationApi_conversion,
            ComponentReport.AddToCartApi_conversion,
            ComponentReport.PurchaseApi_conversion,
            ComponentReport.Retained_conversion,
            ComponentReport.ViewContent_conversion,
            ComponentReport.Search_conversion,
            ComponentReport.FormSubmit_conversion,
            ComponentReport.Phone_conversion,
            ComponentReport.Download_conversion,
            ComponentReport.AddToCart_conversion,
            ComponentReport.AddToWishlist_conversion,
            ComponentReport.InitiateCheckout_conversion,
            ComponentReport.Purchase_conversion,
            ComponentReport.CompleteRegistration_conversion,
            ComponentReport.Consult_conversion,
            ComponentReport.Other_conversion,
            ComponentReport.Scheme_schemeNum,
            ComponentReport.AttachCreative_phoneClick,
            ComponentReport.AttachCreative_formSubmit,
            ComponentReport.SevenDayConsume,
            ComponentReport.SevenDayConversion,
            ComponentReport.SevenDayCostState,
            ComponentReport.SevenDayDeepConversion,
            ComponentReport.DayCostState,
            ComponentReport.AcceptAmount,
            ComponentReport.PaidState,
            ComponentReport.Amount,
            ComponentReport.PaidRate,
            ComponentReport.PaidReason,
            ComponentReport.Video_playNum,
            ComponentReport.Video_effectPlayNum,
            ComponentReport.Video_p25PlayNum,
            ComponentReport.Video_p50PlayNum,
            ComponentReport.Video_p75PlayNum,
            ComponentReport.Video_p90PlayNum,
            ComponentReport.Video_p100PlayNum,
            ComponentReport.Video_viewTimeCvr,
            ComponentReport.CTR,
            ComponentReport.CPC,
            ComponentReport.CPM,
            ComponentReport.BindingCvr,
            ComponentReport.BindingCpa,
            ComponentReport.DeepBindingCvr,
            ComponentReport.DeepBindingCpa,
            ComponentReport.DownloadCreate_cvr,
            ComponentReport.DownloadCreate_cpa,
            ComponentReport.Downloaded_cvr,
            ComponentReport.Downloaded_cpa,
            ComponentReport.Activate_cvr,
            ComponentReport.Activate_cpa,
            ComponentReport.CompleteRegistrationApi_cvr,
            ComponentReport.CompleteRegistrationApi_cpa,
            ComponentReport.AddToCartApi_cvr,
            ComponentReport.AddToCartApi_cpa,
            ComponentReport.PurchaseApi_cvr,
            ComponentReport.PurchaseApi_cpa,
            ComponentReport.Retained_cvr,
            ComponentReport.Retained_cpa,
            ComponentReport.ViewContent_cvr,
            ComponentReport.ViewContent_cpa,
            ComponentReport.Search_cvr,
            ComponentReport.Search_cpa,
            ComponentReport.FormSubmit_cvr,
            ComponentReport.FormSubmit_cpa,
            ComponentReport.Phone_cvr,
            ComponentReport.Phone_cpa,
            ComponentReport.Download_cvr,
            ComponentReport.Download_cpa,
            ComponentReport.AddToCart_cvr,
            ComponentReport.AddToCart_cpa,
            ComponentReport.AddToWishlist_cvr,
            ComponentReport.AddToWishlist_cpa,
            ComponentReport.InitiateCheckout_cvr,
            ComponentReport.InitiateCheckout_cpa,
            ComponentReport.Purchase_cvr,
            ComponentReport.Purchase_cpa,
            ComponentReport.CompleteRegistration_cvr,
            ComponentReport.CompleteRegistration_cpa,
            ComponentReport.Consult_cvr,
            ComponentReport.Consult_cpa,
            ComponentReport.Other_cvr,
            ComponentReport.Other_cpa,
            ComponentReport.Scheme_cvr,
            ComponentReport.Scheme_cpa,
            ComponentReport.SevenDayCvr,
            ComponentReport.SevenDayCpa,
            ComponentReport.SevenDayDeepCvr,
            ComponentReport.SevenDayDeepCpa,
            ComponentReport.Video_effectPlayCvr,
            ComponentReport.Video_effectPlayCpa,
            ComponentReport.Video_finishPlayCvr,
            ComponentReport.Video_finishPlayCpa,
            ComponentReport.AttachCreative_phoneCtr,
            ComponentReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Caption-to-column map for exporting, drawn from the ComponentLongLabel table rather than
        /// the editor table. The Select(accId, groupid) overload below takes its columns from
        /// BComponentStructDescription.ExportColumn, not from this map.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { StringLookup.GetMessage(113752), Account.AccountId },
            { StringLookup.GetMessage(113774), Account.AccountName },
            { StringLookup.GetMessage(25744), ComponentLongLabel.Pause },
            { StringLookup.GetMessage(3590), ComponentLongLabel.Label1 },
            { StringLookup.GetMessage(3606), ComponentLongLabel.Text1 },
            { StringLookup.GetMessage(3620), ComponentLongLabel.TargetUrl1 }
        };

        /// <summary>
        /// Static and settable, so a value assigned here is seen by every caller in the process.
        /// </summary>
        public static Column[] SelectedColumn { get; set; }

        #region Restore

        /// <summary>
        /// Returns each listed row to its last known state and reports how many rows were handled.
        /// Within each group, rows tagged Normal count as already restored, and rows tagged Add are
        /// deleted physically together with their ComponentList entries. All other rows are
        /// overwritten from ComponentLongLabel data, and the group's Tag records are deleted last.
        /// A cancelled Progress stops new groups and rows, and an exception returns the count
        /// reached so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            // _SuccessCount is shared by all parallel bodies and is returned even when an
            // exception interrupts the loop.
            try
            {
                // Cancellation before any work returns 0.
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                // Partitions the ids by AppConfig.TaskCount. Each resulting group becomes one
                // Parallel.ForEach body with its own select, delete and update commands.
                var lstGroup = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(lstGroup, ids =>
                {
                    // Returning here ends only this group's body; groups already running carry on
                    // until they reach their own checks.
                    if (aProgress != null && aProgress.IsCancel) return;
                    // A fresh Command is built per body because the bodies run concurrently. For
                    // an empty group no WHERE is set, and the select reads every editor row of the
                    // account.
                    Command aCommand = ComponentLongLabelEditor.Select(ComponentLongLabelEditor.ComponentID, ComponentLongLabelEditor.EditorTag);
                    if (ids != null && ids.Count > 0)
                        aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();
                    DataReader aReader = aCommand.ExecuteDataReader(_Index);

                    // Built before the read, but given its WHERE and executed only when the group
                    // has rows to restore.
                    Command aDisplayCommand = ComponentList.Select(mDisplayColumn.ToArray());
                    aDisplayCommand.LeftJoin(ComponentLongLabel,
                        new ColumnPair(ComponentList.ComponentId, ComponentLongLabel.ComponentID));

                    // lstAdd collects rows created locally; LstRestore collects rows with every
                    // other non-Normal tag, such as Update or Delete.
                    List<long> lstAdd = new List<long>();
                    List<long> LstRestore = new List<long>();
                    // Rows are sorted by EditorTag into counted, delete and restore sets before
                    // anything is written.
                    foreach (var item in aReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // EditorTag is unboxed as int here. A Normal row has nothing to undo and
                        // counts as a success straight away.
                        if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Add)
                        {
                            lstAdd.Add((long)item[ComponentLongLabelEditor.ComponentID]);
                        }
                        else
                        {
                            LstRestore.Add((long)item[ComponentLongLabelEditor.ComponentID]);
                        }
                    }

                    int iDelete = 0;
                    if (lstAdd.Count > 0)
                    {
                        // Add rows have no earlier state, so restoring them means removing them.
                        // The returned row count is added to the total. A result of 0 or less is
                        // logged, and the ComponentList delete still runs.
                        iDelete = ComponentLabelQueries.DeleteComponentsByIds(_Index, lstAdd);
                        if (iDelete <= 0)
                            AppLogger.Logger.Error(StringLookup.GetMessage(184368));
                        // Drops the component list entries for the same ids, so the removed rows
                        // leave no list entry behind.
                        BComponentList.Delete(_Index, lstAdd);
                        _SuccessCount += iDelete;
                    }

                    int iRestore = 0;
                    if (LstRestore.Count > 0)
                    {
                        // Reads the stored values for the restore ids. The left join keeps
                        // ComponentList rows even when they have no ComponentLongLabel match, and
                        // any row for which CreateUpdateCommand returns null is skipped.
                        aDisplayCommand.WhereBuilder = ComponentLongLabel.ComponentID == LstRestore.ToArray();
                        DataReader aDisplayReader = aDisplayCommand.ExecuteDataReader(_Index);
                        // Updates are gathered first so the whole group is written by one
                        // Operation.ExecuteNonQuery call. The affected-row total from that call is
                        // added to the success count.
                        List<Command> lstCommand = new List<Command>();
                        foreach (var item in aDisplayReader.Read())
                        {
                            Command aUpdate = ComponentLabelQueries.CreateUpdateCommand(item, (long)item[ComponentLongLabel.ComponentID]);
                            if (aUpdate != null)
                                lstCommand.Add(aUpdate);
                        }
                        if (lstCommand.Count > 0)
                        {
                            iRestore = Operation.ExecuteNonQuery(_Index, lstCommand.ToArray());
                            _SuccessCount += iRestore;
                        }
                        // Progress is read, increased and written back under the lock, so two
                        // groups finishing together cannot both write from the same old value. It
                        // is advanced only for groups that had rows to restore.
                        lock (syncRestore)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += _SuccessCount;
                            aProgress.SetValue(value);
                        }
                    }
                    // Clears the Tag records for every id in the group, whichever branch each row
                    // took, so no pending add, update or delete record remains for them.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentLongLabel, true, null);
                });
                // Reached only after every group has finished, because Parallel.ForEach blocks
                // until all bodies complete.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // An exception thrown inside a group reaches this catch wrapped in an
                // AggregateException by Parallel.ForEach, and the count reached so far is
                // returned.
                AppLogger.Logger.Error("Restore" + acc.ToString(), ex);
                return _SuccessCount;
            }
        }

        #endregion Restore

        #region 添加

        /// <summary>
        /// Inserts one new long-label row from column values. The id is drawn from AddMaterialID
        /// first, and the values are validated into a LocalStatus JSON string that is stored on
        /// both the row and its tag. Returns false when the editor or ComponentList insert reports
        /// a negative count; otherwise it returns true only when the Tag insert reports at least
        /// one row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                long materiaId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // Validation does not block the insert: the errors it finds are stored in
                // LocalStatus, and the row is still written.
                string Es = ComponentLongTextValid.ValidColumns(aColumnDic);

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                int iCount = 0;
                int iSucces = 0;
                // Converts each column/value pair through BTag.GetParameter. Copying the result
                // into a List lets the fixed id, tag, status and LocalStatus parameters be
                // appended.
                ParameterArray aP = GetInsertParameter(aColumnDic);
                List<Parameter> aParameterList = new List<Parameter>();
                foreach (var item in aP.ToArray())
                {
                    aParameterList.Add(item);
                }
                // No parameters means nothing was supplied, so nothing is inserted; the id drawn
                // above is not reused.
                if (aParameterList == null || aParameterList.Count == 0) return false;
                // The row is marked as locally added with EditorTag Add and Status Add. Delete and
                // Restore later read that tag to remove the row physically instead of marking it.
                aParameterList.Add(ComponentLongLabelEditor.ComponentID == materiaId);
                aParameterList.Add(ComponentLongLabelEditor.EditorTag == (short)ETagType.Add);
                aParameterList.Add(ComponentLongLabelEditor.Status == (int)EDataStatus.Add);
                aParameterList.Add(ComponentLongLabelEditor.LocalStatus == Es);

                // Only a negative result aborts; a result of 0 rows lets the method continue to
                // the list and tag inserts.
                if (ComponentLongLabelEditor.Insert(aParameterList.ToArray()).ExecuteNonQuery(_Index) < 0) return false;
                if (BComponentList.Insert(_Index, materiaId, (int)ETemplateType.ComponentLableLongText) < 0) return false;
                //插入新增记录
                if (BTag.InsertTag(_Index, materiaId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongLabel, Es) > 0)
                    Interlocked.Increment(ref iSucces);
                // With a single row iCount is 1, so the method returns true exactly when the tag
                // insert was counted.
                iCount++;
                return iSucces == iCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll.排期.添加", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds insert parameters in the dictionary's enumeration order, passing false as
        /// BTag.GetParameter's last argument; the update paths in this class pass true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray GetInsertParameter(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray aPs = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref aPs, false);
            }
            return aPs;
        }

        #endregion 添加

        #region 复制,粘贴

        /// <summary>
        /// Produces tab-separated text for the listed rows of one account. Each row starts with a
        /// line break, so the text begins with an empty line. The break is followed by the account
        /// name, a tab, and each mCopyColumn value formatted by GetDisplayValue with a tab after
        /// it. Cancellation or an exception returns the text built so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _Builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return _Builder;

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                Command aCommand = ComponentLongLabelEditor.Select(mCopyColumn.ToArray());
                // Every listed id goes into one WHERE clause. Unlike the parallel methods, Copy
                // reads all rows in one query and formats them on one thread.
                aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == list.ToArray();
                DataReader aReader = aCommand.ExecuteDataReader(_Index);
                // Looked up once for the whole copy, so every line gets the same account name. An
                // account missing from AppConfig.AccountList gives null, and Append then adds
                // nothing before the first tab.
                string strAccountName = AppConfig.AccountList.Find(m => m.Aid == acc)?.AName;

                // Progress is reported in batches: the counter is added to Progress.Value and
                // reset each time it reaches AppConfig.LargeTaskCount. With LargeTaskCount 100 and
                // 250 rows, Progress rises by 100 after row 100 and again after row 200.
                int iProgress = 0;
                var items = aReader.Read();
                foreach (var item in items)
                {
                    if (aProgress != null)
                    {
                        // Cancellation returns the text built so far rather than an empty builder.
                        if (aProgress.IsCancel) return _Builder;
                        Interlocked.Increment(ref iProgress);
                        if (iProgress >= AppConfig.LargeTaskCount)
                        {
                            lock (syncLocal)
                            {
                                int tmpItems = MyConvert.ToInt(aProgress.Value, 0);
                                tmpItems += iProgress;
                                aProgress.SetValue(tmpItems);
                                iProgress = 0;
                            }
                        }
                    }
                    // The line break comes before each row rather than after it, so the text has
                    // no trailing newline.
                    _Builder.AppendLine();
                    _Builder.Append(strAccountName);
                    _Builder.Append(ControlChars.Tab);

                    // Uses the same column list as the select, so the values line up with the
                    // columns the rows were read with.
                    foreach (SqlColumn aColumn in mCopyColumn)
                    {
                        _Builder.Append(GetDisplayValue(aColumn, item));
                        _Builder.Append(ControlChars.Tab);
                    }
                }

                return _Builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + ELocalMateriayType.ComponentLongLabel + ".复制", ex);
                return _Builder;
            }
        }

        /// <summary>
        /// Turns one cell into display text, chosen by column name. BindingConversion, CPA and CPC
        /// are shown as numbers, and ComponentLevel and Pause are shown as descriptions.
        /// LocalStatus goes through GetFinanceStateDesc, and every other column through ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetDisplayValue(SqlColumn column, DataReaderItem aValue)
        {
            switch (column.Name)
            {
                case EditorFieldName.BindingConversion:
                case EditorFieldName.CPA:
                case EditorFieldName.CPC:
                    // The cell is cast to string before parsing, so these columns must come back
                    // as text. MyConvert gets 0 as its fallback; -1 is shown as "- -", and other
                    // numbers get two decimals, so "3.456" becomes "3.46".
                    double tmpValue = MyConvert.ToDouble((string)aValue[column.Name], 0);
                    if (tmpValue == -1) return "- -";
                    return tmpValue.ToString("0.00");

                case EditorFieldName.ComponentLevel:
                    // ComponentLevel is described through CommonTypeManager.GetPauseDesc.
                    return CommonTypeManager.GetPauseDesc(aValue[column.Name]);

                case EditorFieldName.Pause:

                    // The cell's ToString is compared with Formatter.Boolean0, Boolean1 and
                    // Boolean2. Any other text shows as OpSwitchOn, the same as Boolean0.
                    switch (aValue[column.Name].ToString())
                    {
                        case Formatter.Boolean0:
                            return OriginalData.OpSwitchOn;

                        case Formatter.Boolean1:
                            return OriginalData.OpSwitchOff;

                        case Formatter.Boolean2:
                            return OriginalData.OpOpen;

                        default:
                            return OriginalData.OpSwitchOn;
                    }

                case EditorFieldName.LocalStatus:
                    // GetFinanceStateDesc writes the display text into its out parameter, and that
                    // text is returned.
                    GetCommonType.GetFinanceStateDesc(aValue[column.Name], out string strValue);
                    return strValue;

                default:
                    // Any other column is shown through ToString. A null cell throws
                    // NullReferenceException, which Copy and PasteFromGrid catch and log, keeping
                    // the text built up to that row.
                    return aValue[column.Name].ToString();
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs"></param>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs,
            Progress progress)
        {
            // Dispatches on the edit type. Copy leaves the source rows as they are, while Cut also
            // removes or marks them in their source accounts. Any other CopyCutPasteType does
            // nothing. indexs maps each source account id to its component ids, and every pasted
            // row is created under aTargetAccount.
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;

                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(Paste), ex);
            }
        }

        /// <summary>
        /// Copies rows from one or more source accounts into the target account. For each source
        /// row a new id is drawn for the target account, and three insert commands are queued: the
        /// editor row, a ComponentList entry and an Add tag carrying the source LocalStatus. Source
        /// rows and their tags are not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PasteCopy(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount); //索引

                // One select command, built once, serves every source account. Only its WHERE
                // changes per group, and it runs against each source account's index.
                Command _SelectCommand = ComponentLongLabelEditor.Select(mEditorColumnReport.ToArray());

                foreach (var item in indexs)
                {
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item.Key); //索引

                    // Each source account's ids are partitioned separately, so a group never mixes
                    // rows from two source databases.
                    var lstGroup = ListSplitHelper<long>.SplitByCount(item.Value, AppConfig.TaskCount);
                    Parallel.ForEach(lstGroup, ids =>
                    {
                        _SelectCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();
                        DataReader aReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                        var aCos = new List<Command>();
                        foreach (var itemBuild in aReader.Read())
                        {
                            // A new id is drawn for every row from the target account, so the copy
                            // never reuses the source id, even when source and target are the same
                            // account.
                            long newBuildId = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // The parameter builders are passed as delegates that GetInsertCommand
                            // invokes. itemBuild and newBuildId are declared inside the loop, so
                            // each delegate captures the values of its own row.
                            aCos.Add(BCommandHelper.GetInsertCommand(
                                ComponentLongLabelEditor,
                                () =>
                                {
                                    return ComponentLabelQueries.BuildInsertParameters(itemBuild, newBuildId, null);
                                }
                            ));
                            aCos.Add(BCommandHelper.GetInsertCommand(ComponentList,
                                () =>
                                {
                                    return BComponentList.GetParameter(
                                        newBuildId,
                                        (int)ETemplateType.ComponentLableLongText,
                                        aTargetAccount);
                                }));
                            aCos.Add(BCommandHelper.GetInsertCommand(Tag,
                                () =>
                                {
                                    return
                                        ComponentLabelQueries.BuildTagInsertParameters(newBuildId, ETagType.Add,
                                            (string)itemBuild[ComponentLongLabelEditor.LocalStatus]);
                                }));

                            // Flushes once 10000 commands are queued. With three commands per row
                            // this happens after row 3334, at 10002 commands, and aCos.Count / 3
                            // gives ExCommand 3334 as the batch's row count.
                            if (aCos.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, aCos, aProgress, strPasteCopyTitle, aCos.Count / 3);
                                aCos.Clear();
                            }
                        }
                        // Runs whatever is left after the last flush; for a group with no rows
                        // this is an empty list.
                        BCommandHelper.ExCommand(_TargetIndex, aCos, aProgress, strPasteCopyTitle, aCos.Count / 3);
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(PasteCopy), ex);
            }
        }

        /// <summary>
        /// Moves rows from source accounts into the target account. On the target side it does what
        /// PasteCopy does: a new id, an editor row, a ComponentList entry and an Add tag. On the
        /// source side, rows still tagged Add are deleted physically along with their tags. All
        /// other source rows are marked through ResetEditorTagsForIds and a Delete tag.
        /// Cancellation is checked for each source account and each group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PasteCut(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount); //索引

                Command _SelectCommand = ComponentLongLabelEditor.Select(mEditorColumnReport.ToArray());

                foreach (var item in indexs)
                {
                    // Checked before each source account; a cancel skips all remaining accounts.
                    if (aProgress != null && aProgress.IsCancel) return;
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item.Key); //索引

                    var lstGroup = ListSplitHelper<long>.SplitByCount(item.Value, AppConfig.TaskCount);
                    Parallel.ForEach(lstGroup, ids =>
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        var aComs = new List<Command>();
                        _SelectCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();
                        DataReader aReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                        var lstParameters = new List<Parameters>();
                        var lstCutIds = new List<long>();
                        var lstAddIds = new List<long>();
                        // Each source row is sorted while its target inserts are queued. Add rows
                        // are deleted outright, and all other rows get a Delete tag that carries
                        // their current LocalStatus.
                        foreach (var itemBuild in aReader.Read())
                        {
                            long newBuildId = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            if ((int)itemBuild[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Add)
                            {
                                lstAddIds.Add((long)itemBuild[ComponentLongLabelEditor.ComponentID]);
                            }
                            else
                            {
                                lstCutIds.Add((long)itemBuild[ComponentLongLabelEditor.ComponentID]);
                                lstParameters.Add((Parameters)ComponentLabelQueries.BuildTagInsertParameters(
                                    (long)itemBuild[ComponentLongLabelEditor.ComponentID], ETagType.Delete,
                                    (string)itemBuild[ComponentLongLabelEditor.LocalStatus]));
                            }
                            aComs.Add(BCommandHelper.GetInsertCommand(
                                ComponentLongLabelEditor,
                                () =>
                                {
                                    // Same insert as in PasteCopy, except that "" rather than null
                                    // is passed as the last argument of BuildInsertParameters.
                                    return ComponentLabelQueries.BuildInsertParameters(itemBuild, newBuildId, "");
                                }
                            ));
                            aComs.Add(BCommandHelper.GetInsertCommand(
                                ComponentList,
                                () =>
                                {
                                    return BComponentList.GetParameter(
                                        newBuildId,
                                        (int)ETemplateType.ComponentLableLongText,
                                        aTargetAccount);
                                }
                            ));
                            aComs.Add(BCommandHelper.GetInsertCommand(
                                Tag,
                                () =>
                                {
                                    return
                                    ComponentLabelQueries.BuildTagInsertParameters(newBuildId, ETagType.Add,
                                        (string)itemBuild[ComponentLongLabelEditor.LocalStatus]);
                                }
                            ));


                            // Flushed in batches of at least 10000 commands, three per row, as in
                            // PasteCopy.
                            if (aComs.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, aComs, aProgress, strPasteCutTitle, aComs.Count / 3);
                                aComs.Clear();
                            }
                        }
                        BCommandHelper.ExCommand(_TargetIndex, aComs, aProgress, strPasteCutTitle, aComs.Count / 3);

                        // The source side changes only after all of the group's target inserts
                        // have been handed to ExCommand. An exception before this point leaves the
                        // source rows untouched.
                        if (lstCutIds.Count > 0)
                        {
                            // Updates the editor tag of the cut rows, then records a Delete tag
                            // for each of them from lstParameters, which were built from the
                            // source id and LocalStatus.
                            ComponentLabelQueries.ResetEditorTagsForIds(_SourceIndex, lstCutIds);
                            //插入tag表
                            BTag.InsertTag(_SourceIndex, lstParameters);
                        }
                        if (lstAddIds.Count > 0)
                        {
                            // Add rows are removed outright together with their tags and get no
                            // Delete tag.
                            ComponentLabelQueries.DeleteComponentsByIds(_SourceIndex, lstAddIds);
                            BTag.DeleteTag(_SourceIndex, lstAddIds, ELocalMateriayType.ComponentLongLabel, true, null);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(PasteCut), ex);
            }
        }

        #endregion 复制,粘贴

        #region 删除

        /// <summary>
        /// Deletes the listed rows and returns how many were handled. Rows already tagged Delete
        /// are only counted, and rows tagged Add are deleted physically along with their
        /// ComponentList entries and tags. Every other row is kept and marked through
        /// ResetEditorTagsForIds plus a Delete tag carrying its LocalStatus. Each group catches its
        /// own exceptions, so one failing group does not stop the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                var lstGroup = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // A lock string local to this call, fetched from StringLookup, guards the shared
                // count when groups add their delete and update totals.
                string _Lock = StringLookup.GetMessage(129016);
                Parallel.ForEach(lstGroup, ids =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel) return;

                        // Only the tag, id and LocalStatus are needed: the tag picks the branch,
                        // and LocalStatus goes into the Delete tag.
                        Command aCommand1 = ComponentLongLabelEditor.Select(ComponentLongLabelEditor.EditorTag, ComponentLongLabelEditor.ComponentID, ComponentLongLabelEditor.LocalStatus);
                        aCommand1.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();
                        DataReader aReader = aCommand1.ExecuteDataReader(_Index);

                        List<long> lstEditor = new List<long>();
                        // Rows are sorted into three lists first, so each kind is written in one
                        // batch per group.
                        List<long> lstNormal = new List<long>();
                        List<Parameters> lstParm = new List<Parameters>();
                        foreach (var item in aReader.Read())
                        {
                            // Progress advances once for each row read, under syncDelete, before
                            // that row's deletion runs.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel) return;
                                lock (syncDelete)
                                {
                                    int value = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }

                            // The tag is read through a string cast and parsed with 0 as fallback,
                            // unlike other methods here, which unbox it as int.
                            ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[ComponentLongLabelEditor.EditorTag], 0);
                            // A row already tagged Delete needs no change but still counts toward
                            // the result.
                            if (eTagType == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                            }
                            else if (eTagType == ETagType.Add)
                            {
                                //新增数据, 不用插入"删除数据表",可直接物理删除
                                lstEditor.Add((long)item[ComponentLongLabelEditor.ComponentID]);
                            }
                            else
                            {
                                //需要进行逻辑删除
                                lstNormal.Add((long)item[ComponentLongLabelEditor.ComponentID]);
                                // The Delete tag carries the row's current LocalStatus and is
                                // inserted together with the others after the editor update.
                                lstParm.Add((Parameters)ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Delete,
                                    (string)item[ComponentLongLabelEditor.LocalStatus]));
                            }
                        }


                        //物理删除
                        if (lstEditor != null && lstEditor.Count > 0)
                        {
                            // Physical delete; the deleted-row count is added to the total under
                            // the call's lock.
                            int iCount = ComponentLabelQueries.DeleteComponentsByIds(_Index, lstEditor);
                            lock (_Lock) _Count += iCount;

                            BComponentList.Delete(_Index, lstEditor);
                            // Removes the tags for these ids, passing false plus an explicit
                            // Tag.Id filter; Restore passes true and no filter.
                            BTag.DeleteTag(_Index, lstEditor, ELocalMateriayType.ComponentLongLabel, false,
                                Tag.Id == lstEditor.ToArray());
                        }


                        //逻辑删除
                        if (lstNormal != null && lstNormal.Count > 0)
                        {
                            // Logical delete: the editor rows stay and their tags are reset, and
                            // the updated-row count is what goes into the total.
                            int iCount = ComponentLabelQueries.ResetEditorTagsForIds(_Index, lstNormal);
                            lock (_Lock) _Count += iCount;

                            // Fewer updated rows than requested is logged, but Delete tags are
                            // still inserted for every row in lstNormal.
                            if (lstNormal != null && iCount < lstNormal.Count)
                            {
                                AppLogger.Logger.Error("更新个数没有达到预期");
                            }
                            BTag.InsertTag(_Index, lstParm);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("Bll." + nameof(BComponentLongLabel) + "." + nameof(Delete), ex);
                    }
                });

                // Cancellation after the loop returns 0, even though some rows may already have
                // been deleted or marked.
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(BComponentLongLabel) + "." + nameof(Delete), ex);
                return _Count;
            }
        }

        /// <summary>
        /// Recreates each row as a brand-new Add copy and then deletes the originals. This forces a
        /// fresh upload under a new id. A row whose insert failed is logged, keeps its original and
        /// is not counted; only the re-added rows are deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // Cancellation before starting returns 0; once started, each group and each row
                // check again.
                if (aProgress != null && aProgress.IsCancel) return 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Obtained inside each group, so every body works against the same account
                        // database with its own index value.
                        DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                        Command aCommand = ComponentLongLabelEditor.Select(mEditorColumnReport.ToArray());
                        // For an empty group no WHERE is set, and the select reads every editor
                        // row of the account.
                        if (ids != null && ids.Count > 0)
                            aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();

                        DataReader aReader = aCommand.ExecuteDataReader(_Index);
                        List<long> addedIds = new List<long>();
                        foreach (var item in aReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            // The new id is drawn before the insert and is consumed even when the
                            // insert fails.
                            long newMaterialId = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                            // Copies the row's values under the new id through
                            // InsertComponentLabelDefault; a result of 0 or less is treated as
                            // failure.
                            if (ComponentLabelQueries.InsertComponentLabelDefault(_Index, item, newMaterialId) <= 0)
                            {
                                AppLogger.Logger.Error(String.Format("添加素材库失败,ID:{0}", item[ComponentLongLabelEditor.Label1]));
                                // The row is skipped and keeps its original.
                                continue;
                            }
                            // Success is counted once the editor insert succeeds. A tag or list
                            // insert that fails afterwards is logged but leaves the count and
                            // addedIds unchanged.
                            Interlocked.Increment(ref _SuccessCount);
                            addedIds.Add((long)item[ComponentLongLabelEditor.ComponentID]);

                            // The new copy gets an Add tag with the original's LocalStatus and an
                            // extra message from StringLookup.
                            if (BTag.InsertTag(_Index, newMaterialId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongLabel, (string)item[ComponentLongLabelEditor.LocalStatus], StringLookup.GetMessage(25322)) <= 0)
                            {
                                AppLogger.Logger.Error(String.Format("插入Tag表失败,名字:{0}", item[ComponentLongLabelEditor.Label1]));
                            }

                            if (BComponentList.Insert(_Index, newMaterialId, (int)ETemplateType.ComponentLableLongText) <= 0)
                            {
                                AppLogger.Logger.Error(String.Format("插入组件列表失败,名字:{0}", item[ComponentLongLabelEditor.Label1]));
                            }
                        }

                        // The originals are deleted only after their copies were inserted, so a
                        // crash in between leaves duplicates rather than losing rows. Only the
                        // re-added rows are deleted.
                        if (addedIds.Count > 0)
                        {
                            // Calls the public Delete without a Progress, and that call runs its
                            // own parallel loop. Originals tagged Add are removed outright, and
                            // all others are marked with a Delete tag.
                            Delete(acc, addedIds);
                        }
                        // Progress grows by the size of the group, not by the number of rows
                        // re-added.
                        if (aProgress != null)
                        {
                            lock (syncReAdd)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += ids.Count;
                                aProgress.SetValue(value);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("Bll." + nameof(DeleteReAdd), ex);
                    }
                });
                if (aProgress != null && aProgress.IsCancel) return 0;
                // Runs only when the loop finished without cancellation, after every new id for
                // the call has been drawn.
                AddMaterialID.SetUUID(acc);

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(DeleteReAdd), ex);
                return _SuccessCount;
            }
        }

        #endregion 删除

        #region 批量编辑

        /// <summary>
        /// Sets the selected columns of each listed row to one common value. Each row is read with
        /// the GetColumns set and passed to the private overload, which builds the update
        /// parameters and a recomputed LocalStatus. When something changed, the row is either
        /// written back in place with a tag change, or, with NeedBackup, stored as a new Add row
        /// through the private Copy. Groups run at most four at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // aEditMode arrives as object. If it is not a WordCommonEditModel, the as cast
                // gives null, and the first member access throws an exception that the catch logs.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                // The edit columns are merged with mEditorColumn, so each row also carries
                // EditorTag, ComponentID and LocalStatus.
                var aColumns = GetColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                // MaxDegreeOfParallelism 4 caps how many groups query and update the database at
                // the same time.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var aReader = ComponentLabelQueries.SelectComponents(_Index, aColumns.ToArray(),
                        ComponentLongLabelEditor.ComponentID == list.ToArray()).Read();
                    foreach (var item in aReader)
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray aP = new ParameterArray();
                        string strJson = (string)item[ComponentLongLabelEditor.LocalStatus];
                        // The private overload fills aP and returns true only when at least one
                        // column changed.
                        if (WordEditCommon(acc, strJson, item, wordCommonEditModel, out aP))
                        {
                            //添加本地状态检测
                            string es = GetValue_LocalStatus(strJson, aP);
                            // NeedBackup chooses between storing the edit as a new Add row,
                            // leaving this row as read, and writing the edit into this row. es
                            // goes into the tag record either way.
                            if (wordCommonEditModel.NeedBackup)
                            {
                                //备份原来的内容
                                Copy(_Index, aP, (long)item[ComponentLongLabelEditor.ComponentID], es);
                            }
                            else
                            {
                                // A Normal row is retagged Update in the same write; a row with
                                // any other tag keeps it.
                                if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                                {
                                    aP.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                                }

                                ComponentLabelQueries.UpdateComponents(_Index, ComponentLongLabelEditor.ComponentID ==
                                                      (string)item[ComponentLongLabelEditor.ComponentID], new Parameters[] { (Parameters)aP });

                                // item is the snapshot read before the update, so NormalStatus
                                // still sees the old tag. A row that was Normal gets a new Update
                                // tag record. Any other row has its existing tag record updated
                                // with the new LocalStatus and the row's Repeat value.
                                if (NormalStatus(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Update, es));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                        (int)item[ComponentLongLabelEditor.EditorTag], es, (long)item[ComponentLongLabelEditor.Repeat]);
                                }
                            }
                        }
                    }

                    // Advances progress by this group's size once its rows are processed, whether
                    // or not each row changed.
                    lock (syncObject)
                    {
                        int iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += list.Count;
                        aProgress.SetValue(iValue);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditCommon), ex);
            }
        }

        /// <summary>
        /// Builds the update parameters for one row. Each selected column is matched by its
        /// lower-cased name. URL columns go through WordEditCommonHttp and take its NewValue; other
        /// columns go through WordEditCommon and take CommonString itself. With IsSkipNull set,
        /// empty cells are left alone. Each accepted value is validated, and the result is merged
        /// into the row's LocalStatus list by column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditCommon(long accId, string strJson, DataReaderItem item, WordCommonEditModel _model, out ParameterArray aP)
        {
            // IsChecked never changes, so each isChecked |= IsChecked below simply sets isChecked
            // to true.
            bool IsChecked = true;
            aP = new ParameterArray();
            try
            {
                string LocalStatus = null;

                // The row's current per-column errors. GetLocalStatusModel replaces or adds the
                // entry for each edited column.
                List<LocalStatusModel> lstModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(strJson);
                bool isChecked = false;
                //修改
                for (int rowIndex = 0; rowIndex < _model.Columns.Count; rowIndex++)
                {
                    var aColumn = _model.Columns[rowIndex].Column;
                    string strFileName = aColumn.Name;

                    // The switch compares the lower-cased column name with the EditorFieldName
                    // constants, so a case matches only when its constant is lower-case text.
                    switch (strFileName.ToLower())
                    {
                        case EditorFieldName.LPUrl:
                        case EditorFieldName.TargetUrl1:
                        case EditorFieldName.OriginalLPUrl:
                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            // The cell is cast to string first, so these columns must hold text.
                            // The helper's Result tells whether a new value should be written.
                            WordEditResult result = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string)item[strFileName], _model.CommonString);
                            string tmpResultValue = result.NewValue;
                            if (result.Result)
                            {
                                aP.Add(aColumn, tmpResultValue);
                                lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, tmpResultValue),
                                    lstModel, strFileName);
                                isChecked |= IsChecked;
                            }
                            break;

                        default:
                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            if (ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)item[strFileName], _model.CommonString).Result)
                            {
                                // For non-URL columns the stored value is CommonString itself, not
                                // a helper output; the helper only decides whether the column is
                                // written.
                                aP.Add(aColumn, _model.CommonString);
                                lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, _model.CommonString),
                                    lstModel, strFileName);
                                isChecked |= IsChecked;
                            }

                            break;
                    }
                }
                // Returning false here leaves aP without a LocalStatus parameter, and the caller
                // skips the row.
                if (!isChecked) return isChecked;


                // Serialized only after all columns are processed, so a row edited in several
                // columns carries every new error in one LocalStatus value. The exception path
                // returns false, so a row that throws is not updated.
                LocalStatus = MyJson.SerializeObject(lstModel);
                aP.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
                return isChecked;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditCommon), exception);
                return false;
            }
        }

        /// <summary>
        /// Clears the selected columns of each listed row, using the same read, backup, update and
        /// tag steps as WordEditCommon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var aColumns = GetColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var aReader = ComponentLabelQueries.SelectComponents(_Index, aColumns.ToArray(),
                        ComponentLongLabelEditor.ComponentID == list.ToArray()).Read();
                    foreach (var item in aReader)
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray aP = new ParameterArray();
                        string strJson = (string)item[ComponentLongLabelEditor.LocalStatus];
                        // True only when at least one selected column held text to clear.
                        if (WordEditDelete(strJson, item, wordDeleteEditModel, out aP))
                        {
                            //添加本地状态检测
                            string es = GetValue_LocalStatus(strJson, aP);
                            if (wordDeleteEditModel.NeedBackup)
                            {
                                //备份原来的内容
                                Copy(_Index, aP, (long)item[ComponentLongLabelEditor.ComponentID], es);
                            }
                            else
                            {
                                if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                                {
                                    aP.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                                }

                                ComponentLabelQueries.UpdateComponents(_Index, ComponentLongLabelEditor.ComponentID ==
                                                      (string)item[ComponentLongLabelEditor.ComponentID], new Parameters[] { (Parameters)aP });

                                if (NormalStatus(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Update, es));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                        (int)item[ComponentLongLabelEditor.EditorTag], es, (long)item[ComponentLongLabelEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (syncObject)
                    {
                        int iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += Ids.Count;
                        aProgress.SetValue(iValue);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditDelete), ex);
            }
        }

        /// <summary>
        /// Sets every selected column that currently holds text to an empty string and revalidates
        /// it against "", so LocalStatus reflects the cleared value. Empty cells are always
        /// skipped, since there is nothing to clear. Returns false with no LocalStatus parameter
        /// when no column changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditDelete(string strJson, DataReaderItem item, WordDeleteEditModel _model, out ParameterArray aP)
        {
            bool IsChecked = true;
            aP = new ParameterArray();
            try
            {
                string LocalStatus = null;

                List<LocalStatusModel> lstModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(strJson);

                bool isChecked = false;
                //修改
                for (int rowIndex = 0; rowIndex < _model.Columns.Count; rowIndex++)
                {
                    var aColumn = _model.Columns[rowIndex].Column;
                    string strFileName = aColumn.Name;

                    switch (strFileName.ToLower())
                    {
                        default:
                            if (string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }

                            aP.Add(aColumn, "");
                            lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, ""),
                                lstModel, strFileName);
                            isChecked |= IsChecked;
                            break;
                    }
                }

                if (!isChecked) return isChecked;

                LocalStatus = MyJson.SerializeObject(lstModel);
                aP.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
                return isChecked;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditDelete), exception);
                return false;
            }
        }

        /// <summary>
        /// Finds and replaces text in the selected columns of each listed row, using the same read,
        /// backup, update and tag steps as WordEditCommon. The one difference is that an existing
        /// tag record is updated with 0 rather than the row's Repeat value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var aColumns = GetColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and reused for every row in
                // every group.
                var regex = ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var aReader = ComponentLabelQueries.SelectComponents(_Index, aColumns.ToArray(),
                        ComponentLongLabelEditor.ComponentID == list.ToArray()).Read();
                    foreach (var item in aReader)
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray aP = new ParameterArray();
                        string strJson = (string)item[ComponentLongLabelEditor.LocalStatus];
                        // regex is passed in, so every row uses the one instance built before the
                        // loop.
                        if (WordEditReplace(acc, strJson, item, wordReplaceEditModel, regex, out aP))
                        {
                            //添加本地状态检测
                            string es = GetValue_LocalStatus((string)item[ComponentLongLabelEditor.LocalStatus], aP);
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                //备份原来的内容
                                Copy(_Index, aP, (long)item[ComponentLongLabelEditor.ComponentID], es);
                            }
                            else
                            {
                                if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                                {
                                    aP.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                                }

                                ComponentLabelQueries.UpdateComponents(_Index, ComponentLongLabelEditor.ComponentID ==
                                                      (string)item[ComponentLongLabelEditor.ComponentID], new Parameters[] { (Parameters)aP });

                                if (NormalStatus(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Update, es));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                        (int)item[ComponentLongLabelEditor.EditorTag], es, 0);
                                }
                            }
                        }
                    }

                    lock (syncObject)
                    {
                        int iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += Ids.Count;
                        aProgress.SetValue(iValue);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditReplace), ex);
            }
        }

        /// <summary>
        /// Applies the regex replacement to every selected column, skipping any column where the
        /// helper reports no result. There is no IsSkipNull check here, so empty cells are passed
        /// to the helper too. Each new value is revalidated and merged into LocalStatus as in the
        /// common edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditReplace(long accId, string strJson, DataReaderItem item, WordReplaceEditModel _model, Regex regex, out ParameterArray aP)
        {
            bool IsChecked = true;
            aP = new ParameterArray();
            try
            {
                string LocalStatus = null;

                var lstModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(strJson);
                //替换
                bool isChecked = false;
                for (int rowIndex = 0; rowIndex < _model.Columns.Count; rowIndex++)
                {
                    var aColumn = _model.Columns[rowIndex].Column;
                    string strFileName = aColumn.Name;

                    switch (strFileName.ToLower())
                    {
                        default:
                            WordEditResult result = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace((string)item[strFileName], _model.ReplaceString, regex);
                            if (!result.Result)
                            {
                                break;
                            }

                            aP.Add(aColumn, result.NewValue);
                            lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, result.NewValue), lstModel, strFileName);
                            isChecked |= IsChecked;
                            break;
                    }
                }
                if (!isChecked) return isChecked;

                LocalStatus = MyJson.SerializeObject(lstModel);
                aP.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
                return isChecked;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditReplace), exception);
                return false;
            }
        }

        /// <summary>
        /// Inserts InsertString into the selected columns of each listed row, using the same read,
        /// backup, update and tag steps as WordEditCommon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var aColumns = GetColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var aReader = ComponentLabelQueries.SelectComponents(_Index, aColumns.ToArray(),
                        ComponentLongLabelEditor.ComponentID == list.ToArray()).Read();
                    foreach (var item in aReader)
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray aP = new ParameterArray();
                        string strJson = (string)item[ComponentLongLabelEditor.LocalStatus];
                        if (WordEditInsert(acc, strJson, item, wordInsertEditModel, out aP))
                        {
                            //添加本地状态检测
                            string es = GetValue_LocalStatus((string)item[ComponentLongLabelEditor.LocalStatus], aP);
                            if (wordInsertEditModel.NeedBackup)
                            {
                                //备份原来的内容
                                Copy(_Index, aP, (long)item[ComponentLongLabelEditor.ComponentID], es);
                            }
                            else
                            {
                                if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                                {
                                    aP.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                                }

                                ComponentLabelQueries.UpdateComponents(_Index, ComponentLongLabelEditor.ComponentID ==
                                                      (string)item[ComponentLongLabelEditor.ComponentID], new Parameters[] { (Parameters)aP });

                                if (NormalStatus(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Update, es));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                        (int)item[ComponentLongLabelEditor.EditorTag], es, (long)item[ComponentLongLabelEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (syncObject)
                    {
                        int iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += Ids.Count;
                        aProgress.SetValue(iValue);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditInsert), ex);
            }
        }

        /// <summary>
        /// LPUrl goes through WordEditInsertHttp, and every other column goes through
        /// WordEditInsert. A column changes only when the helper reports success; its NewValue is
        /// then stored and revalidated. Unlike the other edits, isChecked is set directly to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditInsert(long accId, string strJson, DataReaderItem item, WordInsertEditModel _model, out ParameterArray aP)
        {
            aP = new ParameterArray();
            try
            {
                string LocalStatus = null;

                List<LocalStatusModel> lstModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(strJson);
                bool isChecked = false;
                //修改
                for (int rowIndex = 0; rowIndex < _model.Columns.Count; rowIndex++)
                {
                    var aColumn = _model.Columns[rowIndex].Column;
                    string strFileName = aColumn.Name;

                    switch (strFileName.ToLower())
                    {
                        case EditorFieldName.LPUrl:

                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            // Both helpers get the same InsertString and Post values; only the
                            // helper differs between URL and non-URL columns.
                            WordEditResult result = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsertHttp((string)item[strFileName], _model.InsertString, _model.Post);
                            if (result.Result)
                            {
                                aP.Add(aColumn, result.NewValue);
                                lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, result.NewValue),
                                    lstModel, strFileName);
                                isChecked = true;
                            }
                            break;

                        default:
                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            WordEditResult result2 = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsert((string)item[strFileName], _model.InsertString, _model.Post);
                            if (result2.Result)
                            {
                                aP.Add(aColumn, result2.NewValue);
                                lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, result2.NewValue),
                                    lstModel, strFileName);
                                isChecked = true;
                            }

                            break;
                    }
                }
                if (!isChecked) return isChecked;
                LocalStatus = MyJson.SerializeObject(lstModel);
                aP.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
                return isChecked;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("Bll." + nameof(WordEditInsert), exception);
                return false;
            }
        }

        /// <summary>
        /// Edits URL values in the selected columns of each listed row. There is no backup branch:
        /// a changed row is always updated in place and retagged Update if it was Normal. It then
        /// gets a new Update tag record, or its existing record is updated with 0 as the last
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;

                var aColumns = GetColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc); //索引
                var groupIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(groupIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var aReader = ComponentLabelQueries.SelectComponents(_Index, aColumns.ToArray(),
                        ComponentLongLabelEditor.ComponentID == list.ToArray()).Read();
                    foreach (var item in aReader)
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray aP = new ParameterArray();
                        string strJson = (string)item[ComponentLongLabelEditor.LocalStatus];
                        // Unlike the word edits, UrlEdit receives its model already typed, so no
                        // cast is needed.
                        if (UrlEdit(acc, strJson, item, aModel, out aP))
                        {
                            //添加本地状态检测
                            string es = GetValue_LocalStatus(strJson, aP);

                            if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                            {
                                aP.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                            }

                            ComponentLabelQueries.UpdateComponents(_Index, ComponentLongLabelEditor.ComponentID ==
                                                  (string)item[ComponentLongLabelEditor.ComponentID], new Parameters[] { (Parameters)aP });

                            // item's tag is the one read before the update, so a row that was
                            // Normal gets a new Update tag record.
                            if (NormalStatus(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentLabelQueries.BuildTagInsertParameters((long)item[ComponentLongLabelEditor.ComponentID], ETagType.Update, es));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                    (int)item[ComponentLongLabelEditor.EditorTag], es, 0);
                            }
                        }
                    }

                    lock (syncObject)
                    {
                        int iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += Ids.Count;
                        aProgress.SetValue(iValue);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(UrlEdit), ex);
            }
        }

        /// <summary>
        /// LPUrl is edited with URLEdit, and every other selected column with URLEditHttp. A column
        /// counts as changed only when the helper succeeds and its NewValue differs from the
        /// current text, so an edit that returns the same URL leaves the row and its tag untouched.
        /// Unless IsSkipNull skips it, a null current value never equals NewValue and so always
        /// counts as a change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UrlEdit(long accId, string strJson, DataReaderItem item, URLEditModel _model, out ParameterArray aP)
        {
            aP = new ParameterArray();
            try
            {
                string LocalStatus = null;

                List<LocalStatusModel> lstModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(strJson);
                bool isChecked = false;
                //修改
                foreach (SqlColumn sqlColumn in _model.Columns)
                {
                    var aColumn = sqlColumn.Column;
                    string strFileName = aColumn.Name;

                    switch (strFileName.ToLower())
                    {
                        case EditorFieldName.LPUrl:
                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            URLEditResult result = ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string)item[strFileName], _model);
                            if (result.Result)
                            {
                                // Comparison is ordinal and case-sensitive, so a change in letter
                                // case alone still counts as an edit.
                                if (!result.NewValue.Equals((string)item[strFileName]))
                                {
                                    aP.Add(aColumn, result.NewValue);
                                    lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, result.NewValue),
                                        lstModel, strFileName);
                                    isChecked = true;
                                }
                            }
                            break;

                        default:

                            if (_model.IsSkipNull && string.IsNullOrEmpty((string)item[strFileName]))
                            {
                                break;
                            }
                            URLEditResult result2 = ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)item[strFileName], _model);
                            if (result2.Result)
                            {
                                if (!result2.NewValue.Equals((string)item[strFileName]))
                                {
                                    aP.Add(aColumn, result2.NewValue);
                                    lstModel = ValidCommon.GetLocalStatusModel(ComponentLongTextValid.ValidColumn(aColumn, result2.NewValue),
                                        lstModel, strFileName);
                                    isChecked = true;
                                }
                            }

                            break;
                    }
                }
                if (!isChecked) return isChecked;

                LocalStatus = MyJson.SerializeObject(lstModel);
                aP.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
                return isChecked;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("Bll." + nameof(UrlEdit), exception);
                return false;
            }
        }

        /// <summary>
        /// Returns the LocalStatus a row will have after an update: the first value of a
        /// LocalStatus parameter in Ps when there is one, otherwise the value passed in. The exact
        /// texts "null" and "NULL" become an empty string; other casings stay as they are. A null
        /// LocalStatusValue with no LocalStatus parameter throws at the Equals call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetValue_LocalStatus(string LocalStatusValue, ParameterArray Ps)
        {
            string LocalStatus = LocalStatusValue;

            Parameter aP = Ps.ToArray().Find(a => a.Column.Name.Equals(ComponentLongLabelEditor.LocalStatus.Name));
            if (aP != null) LocalStatus = aP.Values[0].ToString();
            if (LocalStatus.Equals("null") || LocalStatus.Equals("NULL")) LocalStatus = string.Empty;

            return LocalStatus;
        }

        /// <summary>
        /// Merges the requested columns into a copy of mEditorColumn, adding each one only when no
        /// column of the same name is present. For example, requesting Text1 and Pause gives the
        /// six base columns plus Pause, because Text1 is already there. The static list itself is
        /// not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetColumns(List<SqlColumn> column)
        {
            var hash = new List<SqlColumn>();
            hash.AddRange(mEditorColumn);
            foreach (var item in column)
            {
                if (hash.Find(a => a.Name.Equals(item.Name)) == null)
                    hash.Add(item);
            }

            return hash.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter whose column name matches aColumn, or aParValue
        /// when no parameter matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String GetParameterValue(String aParValue, ParameterArray aParameter, Column aColumn)
        {
            String strEsId = aParValue;
            Parameter aPara = aParameter.ToArray().Find(a => a.Column.Name.Equals(aColumn.Name));
            if (aPara != null)
            {
                //存在参数
                strEsId = aPara.Values[0].ToString();
            }
            return strEsId;
        }

        #region 备份原来的记录

        /// <summary>
        /// Writes the edited values as a new Add row while the row they came from stays unchanged.
        /// It draws a new id and takes the parameters that GetEditorParameters returns for
        /// materialId and that id. Every parameter in aParameter is kept, and a returned one is
        /// added only when its column is not already present, so edited values win. The new row
        /// then gets an Add tag with es and a ComponentList entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Copy(DBIndex accId, ParameterArray aParameter, long materialId, string es)
        {
            long materiaId = AddMaterialID.GetAddID(accId.ID, ELocalMateriayType.ComponentLongLabel);
            Parameter[] aParameters = ComponentLabelQueries.GetEditorParameters(accId, materialId, materiaId);
            List<Parameter> aParameterList = aParameter.ToArray().ToList();
            foreach (var para in aParameters)
            {
                if (aParameterList.Find(a => a.Column.Name.Equals(para.Column.Name)) == null)
                {
                    aParameterList.Add(para);
                }
            }
            ComponentLongLabelEditor.Insert(aParameterList.ToArray()).ExecuteNonQuery(accId);
            BTag.InsertTag(accId, materiaId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongLabel, es, StringLookup.GetMessage(25322));
            BComponentList.Insert(accId, materiaId, (int)ETemplateType.ComponentLableLongText);
        }

        #endregion 备份原来的记录

        #endregion 批量编辑

        #region 导出

        /// <summary>
        /// 这是导出的
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aDic"></param>
        /// <param name="sqlColumns"></param>
        /// <param name="_Builder"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            // Appends the requested columns of the listed rows to the caller's builder, one line
            // per row, with spltChar after every value including the last. Each account is read
            // separately. The inner joins to ComponentList and Account drop editor rows that have
            // no list entry, or whose list entry has no account.
            try
            {
                var accountIds = aDic.Keys.ToList();
                int iProgress = 0;
                for (int i = 0; i < accountIds.Count; i++)
                {
                    var accountId = accountIds[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(accountId); //索引
                    var ids = aDic[accountId];
                    // A fresh command is built for each account, since the WHERE differs each
                    // time.
                    Command aCommand = ComponentLongLabelEditor.Select(sqlColumns.ToArray());
                    aCommand.InnerJoin(ComponentList,
                        new ColumnPair(ComponentLongLabelEditor.ComponentID, ComponentList.ComponentId));
                    aCommand.InnerJoin(Account,
                        new ColumnPair(ComponentList.AccountId,
                            Account.AccountId));
                    aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == ids.ToArray();
                    foreach (var item in aCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            Interlocked.Increment(ref iProgress);
                            // SetValue receives the absolute row count so far across all accounts,
                            // not an increment. Cancellation returns at once and leaves the lines
                            // already written in the builder.
                            aProgress.SetValue(iProgress);
                        }

                        // Values are written in the order the caller supplied the columns,
                        // matching the select list.
                        foreach (var column in sqlColumns)
                        {
                            _Builder.Append(GetDisplayValue(column, item));
                            _Builder.Append(spltChar);
                        }

                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Bll." + nameof(PasteFromGrid), ex);
            }
        }

        #endregion 导出

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null without touching a database. Otherwise the single
            // column of the row with id groupId is read, and a database null is returned as null.
            if (accId == 0) return null;
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId); //索引
            Command aCommand = ComponentLongLabelEditor.Select(column);
            aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == groupId;
            var tmp = aCommand.ExecuteScalar(_Index);
            if (tmp == DBNull.Value) return null;
            return tmp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No WHERE is set, so this returns the given columns for every editor row in the
            // account.
            return ComponentLongLabelEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Reads the given columns of every editor row in the account, with no filter.
            return ComponentLongLabelEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            // Returns the row with id groupId, or null when the reader is null or reports no rows.
            Command aCommand = ComponentLongLabelEditor.Select(columns);
            aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == groupId;
            var aReader = aCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (aReader != null && aReader.Count > 0)
                return aReader.Read().FirstOrDefault();
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Takes its columns from BComponentStructDescription.ExportColumn rather than from
            // this class's ExportColumn, and filters to the single id groupid.
            Command aReader = ComponentLongLabelEditor.Select(BComponentStructDescription.ExportColumn.Values.ToArray());
            aReader.WhereBuilder = ComponentLongLabelEditor.ComponentID == groupid;
            string strP = aReader.GetSqlText(_Index);
            return aReader.ExecuteDataReader(_Index).Read();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            // Returns the first row read, or null when the reader is null or has no rows.
            Command aCommand = ComponentLongLabelEditor.Select(aColumn);
            aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == groupid;
            DataReader reader = aCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                foreach (DataReaderItem item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 查询报告
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="searchKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Returns null when the search has no ids. Otherwise both dates are turned into day
            // numbers with DateTimeHelper.GetDay and used as an inclusive range on
            // ComponentReport.Day. The query matches any of the ids and runs against the database
            // of searchKey.accId.
            if (searchKey.keys == null || searchKey.keys.Count <= 0) return null;
            int iBeginTime = DateTimeHelper.GetDay(beginDate);
            int iEndTime = DateTimeHelper.GetDay(endDate);

            // Each id is converted to Value so the array can be compared with ComponentId.
            List<Value> pLPMIds = new List<Value>();
            foreach (long lPMId in searchKey.keys)
            {
                pLPMIds.Add(lPMId);
            }

            // The select starts from ComponentList, and the columns passed in decide what each row
            // carries.
            Command aCommand = ComponentList.Select(columns);
            aCommand.WhereBuilder = ComponentList.ComponentId == pLPMIds.ToArray() &
                 ComponentReport.Day >= (Value)iBeginTime &
                  ComponentReport.Day <= (Value)iEndTime;

            var aReader = aCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return aReader;
        }

        /// <summary>
        /// 根据条件查询-第一层
        /// </summary>
        /// <param name="aIds"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command Select(List<long> aIds, params Column[] aColumn)
        {
            // Builds, without running, a select of the given columns plus ComponentID, LocalStatus
            // and EditorTag, which UpdataEditor and UpdateBindType read from every row. Null or
            // empty aIds leaves the select unfiltered.
            List<SqlColumn> aColumns = new List<SqlColumn>();
            foreach (Column Col in aColumn)
            {
                aColumns.Add(Col);
            }
            aColumns.Add(ComponentLongLabelEditor.ComponentID);
            aColumns.Add(ComponentLongLabelEditor.LocalStatus);
            aColumns.Add(ComponentLongLabelEditor.EditorTag);
            Command aReader = ComponentLongLabelEditor.Select(aColumns.ToArray());
            if (aIds != null && aIds.Count > 0)
            {
                aReader.WhereBuilder = ComponentLongLabelEditor.ComponentID == aIds.ToArray();
            }
            return aReader;
        }

        /// <summary>
        /// 获取编辑次数
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            // Returns true only when every listed row in every account is tagged Add. A null
            // dictionary returns false, and an empty one returns true. An account whose ids match
            // no row makes First throw, and the catch turns that into false; any row with another
            // tag returns false at once.
            try
            {
                if (_ids == null) return false;
                foreach (var key in _ids.Keys)
                {
                    DBIndex _Index = DBKeyHelper.GetDBIndex(key); //索引
                    Command aCommand = ComponentLongLabelEditor.Select();
                    aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == _ids[key].ToArray();
                    DataReader aReader = aCommand.ExecuteDataReader(_Index);
                    int aP = (int)aReader.Read().First()[ComponentLongLabelEditor.EditorTag];
                    foreach (var item in aReader.Read())
                    {
                        if ((int)ETagType.Add != (int)item[ComponentLongLabelEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetComponentStructDescriptionObj:", ex);
                return false;
            }
        }

        #region 修改

        /// <summary>
        /// Sets one column to one value for each listed row and returns how many rows were updated
        /// or already held that value. For each row, an existing equal value is counted and
        /// skipped. Otherwise the row's LocalStatus is recomputed for that column, and the column,
        /// tag and LocalStatus are written. A Tag record is then inserted for a row that was
        /// Normal, or updated for any other row. Cancellation returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                // Validated once, since every row gets the same value; only the merge into each
                // row's own LocalStatus differs per row.
                var es = ComponentLongTextValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId); //索引
                var lstGroup = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(lstGroup, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // The private Select adds ComponentID, LocalStatus and EditorTag to aColumn;
                    // the loop needs them for the WHERE, the error merge and the tag choice.
                    DataReader aReader = Select(ids, aColumn).ExecuteDataReader(_Index);
                    // One update command per group, reused row by row with new parameters and a
                    // new WHERE; each body handles its rows one after another.
                    Command aUpdate = ComponentLongLabelEditor.Update(new Parameter[0]);
                    foreach (var item in aReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            lock (syncObject)
                            {
                                int iValue = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref iValue);
                                aProgress.SetValue(iValue);
                            }
                        }
                        // The equality check runs only when both the stored value and the new
                        // value are non-null; if either is null, the row is always written.
                        object tmpValue = item[aColumn];
                        if (tmpValue != null && aValue != null && BTag.CheckValue(aColumn, tmpValue, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }

                        // If the stored LocalStatus deserializes to null, ProcessErrorCode starts
                        // a new list.
                        var StatusModels = MyJson.Deserialize<List<LocalStatusModel>>((String)item[ComponentLongLabelEditor.LocalStatus]);

                        // Example: the stored LocalStatus has errors for Text1 and Label1, and the
                        // new Text1 value validates with no error. ProcessErrorCode drops the
                        // Text1 entry, and the row keeps only the Label1 error.
                        string es2 = ProcessErrorCode(es, StatusModels, aColumn.Name);

                        aUpdate.Parameters = new Parameters[] { GetParameter(aColumn, aValue, (int)item[ComponentLongLabelEditor.EditorTag], es2) };
                        aUpdate.WhereBuilder = ComponentLongLabelEditor.ComponentID == (String)item[ComponentLongLabelEditor.ComponentID];
                        // Counted only when the update touches a row; the tag step below runs
                        // either way.
                        if (aUpdate.ExecuteNonQuery(_Index) > 0)
                            Interlocked.Increment(ref _SuccessCount);

                        // item holds the tag read before the update, so a row that was Normal gets
                        // a new Update tag record, and any other row has its existing record
                        // updated.
                        if (NormalStatus(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentLongLabel, es2);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                (int)item[ComponentLongLabelEditor.EditorTag], es2, 0);
                        }
                    }
                });

                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdatePlan", ex);
                return 0;
            }
        }

        /// <summary>
        /// Sets the component level and the bindings together for each listed row and returns the
        /// number of editor rows updated. A row is skipped only when both its level and its
        /// bindings already match. Otherwise an update is queued, moving the tag to Update if it
        /// was Normal, together with a Tag insert or update command. Each group runs its updates in
        /// one batch and then its tag commands in another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId); //索引
                var lstGroup = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(lstGroup, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Reads bindings and level, plus the id, LocalStatus and EditorTag that the
                    // private Select always adds.
                    DataReader aReader = Select(ids, ComponentLongLabelEditor.ComponentBindings,
                        ComponentLongLabelEditor.ComponentLevel).ExecuteDataReader(_Index);

                    List<Command> lstU = new List<Command>();
                    List<Command> lstIn = new List<Command>();
                    foreach (var item in aReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        object aLevel = item[ComponentLongLabelEditor.ComponentLevel];
                        // Example: the stored level equals aBindLevel but the bindings differ, so
                        // the inner check fails and the row is updated. If the level differs, the
                        // bindings are not compared at all.
                        if (BTag.CheckValue(ComponentLongLabelEditor.ComponentLevel, aLevel, (int)aBindLevel))
                        {
                            object aIds = item[ComponentLongLabelEditor.ComponentBindings];
                            if (BTag.CheckValue(ComponentLongLabelEditor.ComponentBindings, aIds, aBindIDs))
                            {
                                continue;
                            }
                        }

                        ParameterArray aPs = new ParameterArray();
                        // Both values are added with true as the last GetParameter argument, the
                        // same flag that GetParameter uses for single-column updates.
                        BTag.GetParameter(ComponentLongLabelEditor.ComponentLevel, (int)aBindLevel, ref aPs, true);
                        BTag.GetParameter(ComponentLongLabelEditor.ComponentBindings, aBindIDs, ref aPs, true);
                        if ((int)item[ComponentLongLabelEditor.EditorTag] == (int)ETagType.Normal)
                        {
                            aPs.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
                        }

                        // Commands are only queued here; nothing is written until the batches run
                        // after the loop.
                        lstU.Add(ComponentLongLabelEditor.Update((Parameters)aPs, ComponentLongLabelEditor.ComponentID == (string)item[ComponentLongLabelEditor.ComponentID]));

                        bool requestStatus = NormalStatus(_Index, item);
                        // The tag keeps the row's existing LocalStatus, since level and bindings
                        // are not revalidated here.
                        string esValue = (string)item[ComponentLongLabelEditor.LocalStatus];
                        if (requestStatus)
                        {
                            lstIn.Add(BTag.InsertTagCommand((long)item[ComponentLongLabelEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentLongLabel, esValue));
                        }
                        else
                        {
                            lstIn.Add(BTag.UpdateTagCommand((long)item[ComponentLongLabelEditor.ComponentID], ELocalMateriayType.ComponentLongLabel,
                                 (int)item[ComponentLongLabelEditor.EditorTag], esValue, 0));
                        }
                    }
                    if (lstU.Count > 0)
                    {
                        // The affected-row count from the update batch is what goes into the
                        // result; the result of the tag batch is not counted.
                        int iCount = Operation.ExecuteNonQuery(_Index, lstU.ToArray());
                        lock (syncObject)
                        {
                            _SuccessCount += iCount;
                        }
                    }
                    if (lstIn.Count > 0)
                    {
                        Operation.ExecuteNonQuery(_Index, lstIn.ToArray());
                    }
                    // Progress grows by the group size once both batches have run.
                    lock (syncObject)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += ids.Count;
                        aProgress.SetValue(value);
                    }
                });
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
                return 0;
            }
        }

        /// <summary>
        /// True when the row's EditorTag is Normal. The edit and update callers use it to choose
        /// between inserting a new Update tag record for a Normal row and updating the existing tag
        /// record for any other row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NormalStatus(DBIndex _Index, DataReaderItem item)
        {
            int iEditTag = (int)item[ComponentLongLabelEditor.EditorTag];
            if (iEditTag == (int)ETagType.Normal) return true;
            return false;
        }

        /// <summary>
        /// The opposite of NormalStatus: true for any EditorTag other than Normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NoStatus(DBIndex _Index, DataReaderItem item)
        {
            int iEditTag = (int)item[ComponentLongLabelEditor.EditorTag];
            if (iEditTag == (int)ETagType.Normal) return false;
            return true;
        }

        /// <summary>
        /// Rebuilds a row's LocalStatus after one column is validated, changing the passed list in
        /// place. A validation result replaces any earlier entries for that column with one holding
        /// its ErrorCode, and creates the list if it was null; no result removes that column's
        /// entries. The remaining list is serialized, or "" is returned when no entries remain.
        /// Example: entries for Text1 and Label1, with Text1 now valid, leave only Label1 in the
        /// JSON; if Text1 was the only entry, the result is "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ProcessErrorCode(ValidResult vf, List<LocalStatusModel> StatusModels, string ValidColumn)
        {
            string es2 = null;
            if (vf != null)
            {
                if (StatusModels == null)
                {
                    StatusModels = new List<LocalStatusModel>();
                }
                else
                {
                    StatusModels.RemoveAll(a => a.ColumnName == ValidColumn);
                }
                StatusModels.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = vf.ErrorCode,
                });
            }
            else
            {
                if (StatusModels != null)
                {
                    StatusModels.RemoveAll(e => e.ColumnName == ValidColumn);
                }
            }
            if (StatusModels != null && StatusModels.Count > 0)
                es2 = MyJson.SerializeObject(StatusModels);
            else es2 = "";
            return es2;
        }

        /// <summary>
        /// Builds the update parameters for UpdataEditor: the column value through
        /// BTag.GetParameter with true as the last argument, EditorTag moved to Update when it was
        /// Normal, and LocalStatus always set, even to null when no status is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters GetParameter(Column col, object aValue, int EditTag, String LocalStatus = null)
        {
            ParameterArray aQs = new ParameterArray();

            BTag.GetParameter(col, aValue, ref aQs, true);

            if (EditTag == (int)ETagType.Normal)
            {
                aQs.Add(ComponentLongLabelEditor.EditorTag, (int)ETagType.Update);
            }
            aQs.Add(ComponentLongLabelEditor.LocalStatus, LocalStatus);
            return (Parameters)aQs;
        }

        #endregion 修改

        /// <summary>
        /// Reads every column of the row with id aComponentID. When the id matches no row, First
        /// throws InvalidOperationException, and with no catch here the exception reaches the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId); //索引
            Command aCommand = ComponentLongLabelEditor.Select();
            aCommand.WhereBuilder = ComponentLongLabelEditor.ComponentID == aComponentID;
            IEnumerable<DataReaderItem> items = aCommand.ExecuteDataReader(_Index).Read();
            if (items != null)
                return items.ToList().First();
            return null;
        }
    }
}
