/*
 * Reads and changes banner idea rows held in the editor table of an account's database: it fetches
 * single values or rows, renders rows as copy text, deletes rows, deletes and re-adds them under
 * new ids, sets one column on many rows, and applies word and URL edits. The bulk methods share
 * one path: resolve the DBIndex from the account id, split the id list with ListSplitHelper, run
 * the batches through Parallel.ForEach, select each batch's rows by IdeaId, and build and execute
 * commands. Counters shared across batches change only through Interlocked calls. Cancellation is
 * checked on entry, and each public method catches and logs its own exceptions instead of throwing
 * them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using SemBannerData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Prilarix.HuiChuan.Common.BCommandHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// Resolved once, when the type is first used, and reused as the progress title for every
        /// row in Copy.
        /// </summary>
        private static string CopyProgressTitle = StringResources.StringLookup.GetMessage(120296);
        private static string AuxiliaryTitle;
        private static SqlColumn[] ColumnCache;
        #region CreateDeleteReAdd
        /// <summary>
        /// Returns one column of one idea row, or null when the account id is 0 or the stored value
        /// is DBNull, so callers cannot tell those two cases apart. The plat argument is not read
        /// here.
        /// </summary>
        public static object GetSEMSeniorNebulaBanner(int plat, long accId, long SEMSeniorNebulaBannerId, SqlColumn column)
        {
            // An account id of 0 returns before DBKeyHelper is asked for an index, so no database
            // is opened.
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.SEMSeniorNebulaBanner.Select(column);
            command.WhereBuilder = HuiChuan.SEMSeniorNebulaBanner.IdeaId == SEMSeniorNebulaBannerId;
            object obj = command.ExecuteScalar(_Index);
            // DBNull is turned into null so callers need only one null check.
            if (obj == DBNull.Value)
            {
                return null;
            }
            return obj;
        }
        /// <summary>
        /// Loads every editor column of the row with the given id and returns the first match, or
        /// null when Read() yields null or no rows. If more than one row has that id, only the
        /// first is returned.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select();
            command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == aId;
            // Read() is followed by a null-conditional ToList, so a null enumeration ends in the
            // else branch and not in an exception.
            var reader = command.ExecuteDataReader(_DBIndex).Read();
            var items = reader?.ToList();
            if (items != null && items.Count > 0)
            {
                return items.First();
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region Copy
        /// <summary>
        /// Builds tab-like copy text, one line per selected row: the account name, then each
        /// mCopyColumn value, each followed by the separator from message 26018. For example, two
        /// ids with three copy columns give a builder that starts with a line break and holds two
        /// lines of the form "name S v1 S v2 S v3 S", with a trailing separator. Cancellation
        /// before the query returns the empty builder, while cancellation during the loop returns
        /// null, so callers must handle both.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // This check runs before any query, so a cancelled progress costs no database
                // work.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return builder;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray();
                DataReader reader = command.ExecuteDataReader(_Index);
                // When the account id is not in AppConfig.AccountList, accname is null, and
                // StringBuilder.Append(null) adds nothing, so the line starts directly with the
                // separator.
                string accname = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    // Checked once per row, so a cancel takes effect before the next row is
                    // formatted and discards the text built so far.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // Reports a step of 1 per row, so the progress total should match the number
                    // of rows the query returns.
                    ReportProgress(aProgress, 1, CopyProgressTitle);
                    builder.AppendLine();
                    builder.Append(accname);
                    builder.Append(StringResources.StringLookup.GetMessage(26018));
                    // Columns are written in mCopyColumn order, the same order used in the select,
                    // so the positions in the text stay aligned with the column list.
                    foreach (var column in mCopyColumn)
                    {
                        builder.Append(FormatColumnValue(column, item));
                        builder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return builder;
            }
            catch (Exception e)
            {
                // On failure the partial text built before the exception is still returned, not
                // null.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), e);
                return builder;
            }
        }
        /// <summary>
        /// Formats one cell for Copy. A column whose lowercased name equals message 25744 is turned
        /// into its description through CommonTypeManager.GetPauseDesc; every other column uses the
        /// value's ToString().
        /// </summary>
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // The name is lowercased before the comparison, so a column name differing only in
            // case still takes the description branch.
            if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();

        }
        #endregion
        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="acc">账户id</param>
        /// <param name="list">需要删除的id</param>
        /// <param name="aProgress">控制删除进度信息</param>
        /// <returns>返回删除成功数量，并报告进度和错误信息</returns>
        public static int DeleteSEMSeniorNebulaBanner(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel batches and changed only through Interlocked.Add, so the
            // returned total is the sum of every DeleteAssert result.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumn = new List<SqlColumn> {
                    HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag,
                    HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId,
                    HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus,
                    HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag };
                // EditorColumns is appended to the four listed columns, and the AccountId, UnitId
                // and PlanId reads below depend on that combined list.
                _NeedColumn.AddRange(EditorColumns);
                // Each batch runs its own query and loop on a thread-pool thread. An exception in
                // any batch surfaces as an AggregateException, which the catch below logs, and the
                // method then returns the count reached so far.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (batch) =>
                {
                    Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select(_NeedColumn.ToArray());
                    command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == batch.ToArray();
                    DataReader reader = command.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        long accountId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.AccountId];
                        long unitId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.UnitId];
                        long planId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.PlanId];
                        long Id = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId];
                        ETagType tagType;
                        // An EditorTag text that is not a valid ETagType name makes TryParse
                        // return false, and the delete then gets null instead of a tag.
                        var isFromEditor = Enum.TryParse((string)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag], out tagType);
                        string aLocalStatus = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                        int aRepeatTag = (int)item[HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag];
                        // DeleteAssert's return value is added rather than a fixed 1, so a row it
                        // does not count leaves the total unchanged. The last argument is true
                        // only for a RepeatTag below 4.
                        System.Threading.Interlocked.Add(ref _Count, SMRHelper.DeleteAssert(accountId, unitId, planId, Id, isFromEditor ? tagType : null, aLocalStatus, aRepeatTag < 4));
                    }
                    // Reported once per batch with the running total from all batches, so the
                    // value can jump when several batches finish close together.
                    ReportProgress(aProgress, _Count, StringResources.StringLookup.GetMessage(120452));
                });

                return _Count;
            }
            catch (Exception e)
            {
                // Logs and returns the partial count, so a caller cannot tell a failure from a
                // smaller result.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139632), e);
                return _Count;
            }
        }
        /// <summary>
        /// For each selected row, MISUnit.ReAddSMRAssert decides whether it is re-added. If so, a
        /// new banner element is built from the row's editor values under a freshly allocated idea
        /// id, and DeleteReAddV1 turns the old id plus the new element into commands that run at
        /// once. The result counts the rows re-added, not the rows read.
        /// </summary>
        public static int DeleteReAddSEMSeniorNebulaBanner(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // The batches are built before the DBIndex, and every batch shares the one _Index
                // and _NeedColumn list.
                var lst = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BaseColumns);
                _NeedColumn.AddRange(EditorColumns);
                Parallel.ForEach(lst, (batch) =>
                {
                    Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select(_NeedColumn.ToArray());
                    command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == batch.ToArray();
                    DataReader reader = command.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        long accountId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.AccountId];
                        long unitId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.UnitId];
                        long planId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.PlanId];
                        long Id = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId];
                        ETagType tagType;
                        string aLocalStatus = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                        long parentId = (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.ParentId];
                        int c = (int)item[HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag];
                        _ = (int)item[HuiChuan.SEMSeniorNebulaBannerEditor.UnitState];
                        StateType state = (StateType)(int)item[HuiChuan.SEMSeniorNebulaBannerEditor.State];
                        // The last argument is true only when the repeat tag equals 4. Rows for
                        // which this returns false are skipped without commands and are not
                        // counted.
                        bool isAddCopy = MISUnit.ReAddSMRAssert(acc, parentId, planId, unitId, null, state, StateType.暂停, c == 4);
                        if (isAddCopy)
                        {
                            var editorTagResult = Enum.TryParse((string)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag], out tagType);
                            // Repeated takes the row's repeat tag and Text is set to an empty
                            // string before any field is copied.
                            var aCreateAssert = HuiChuan.SEMSeniorNebulaBanner.Create();
                            aCreateAssert.Repeated = c;
                            aCreateAssert.Text = "";
                            var aAssert = new SMRColumnModel();
                            bool IsReportRequired = false;
                            // Each mAppendColumns entry pairs an editor column with a banner
                            // column. The value read through the editor column is stored under the
                            // banner column's name, and the editor name is recorded in
                            // aAssert.Columns.
                            foreach (var append in mAppendColumns)
                            {
                                object obj = item[append.SEMSeniorNebulaBannerEditor];
                                // A Mobileurl entry among the appended columns is what triggers
                                // the report lookup further down.
                                if (append.SEMSeniorNebulaBannerEditor.Name == HuiChuan.SEMSeniorNebulaBannerEditor.Mobileurl.Name)
                                {
                                    IsReportRequired = true;
                                }
                                aCreateAssert.Element[append.SEMSeniorNebulaBanner.Name] = obj;
                                aAssert.Columns.Add(append.SEMSeniorNebulaBannerEditor.Name);
                                aAssert.Type = EStandeonType.SEMSeniorNebulaBanner;
                            }
                            // The new id is allocated before the commands are built, and it is
                            // used both as aAssert.IdeaId and as the first argument of
                            // DeleteReAddV1, so the attribute model and the commands refer to the
                            // same new row.
                            long AddID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            aAssert.IdeaId = AddID;
                            // The fields below are read straight from the editor row, whichever
                            // columns mAppendColumns lists.
                            aAssert.Tracking = HuiChuan.SEMSeniorNebulaBannerEditor.Tracking.Read(item);
                            aAssert.Url = HuiChuan.SEMSeniorNebulaBannerEditor.Url.Read(item);
                            aAssert.ReportText = HuiChuan.SEMSeniorNebulaBannerEditor.ReportText.Read(item);
                            aAssert.Mobileurl = HuiChuan.SEMSeniorNebulaBannerEditor.Mobileurl.Read(item);
                            aAssert.Showurl = HuiChuan.SEMSeniorNebulaBannerEditor.Showurl.Read(item);
                            aAssert.Pcurl = HuiChuan.SEMSeniorNebulaBannerEditor.Pcurl.Read(item);
                            aAssert.Height = HuiChuan.SEMSeniorNebulaBannerEditor.Height.Read(item);
                            aAssert.Width = HuiChuan.SEMSeniorNebulaBannerEditor.Width.Read(item);
                            aAssert.Image = HuiChuan.SEMSeniorNebulaBannerEditor.Image.Read(item);
                            aAssert.Title = HuiChuan.SEMSeniorNebulaBannerEditor.Title.Read(item);
                            aAssert.Convtitle = HuiChuan.SEMSeniorNebulaBannerEditor.Convtitle.Read(item);
                            aAssert.Convdesc = HuiChuan.SEMSeniorNebulaBannerEditor.Convdesc.Read(item);
                            aAssert.Brand = HuiChuan.SEMSeniorNebulaBannerEditor.Brand.Read(item);
                            aAssert.Btn = HuiChuan.SEMSeniorNebulaBannerEditor.Btn.Read(item);
                            aAssert.RemAci = HuiChuan.SEMSeniorNebulaBannerEditor.RemAci.Read(item);
                            aAssert.Agentimg = HuiChuan.SEMSeniorNebulaBannerEditor.Agentimg.Read(item);
                            aAssert.Planimg = HuiChuan.SEMSeniorNebulaBannerEditor.Planimg.Read(item);
                            // The filled SMRColumnModel is stored inside the element under the
                            // Attr column's name, next to the plain column values.
                            aCreateAssert.Element[HuiChuan.SEMSeniorNebulaBanner.Attr.Name] = aAssert;
                            string aValidResult = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                            // IdartId holds the id of the row being replaced, so the command links
                            // the old row with the new one.
                            DeleteReAddCommand request = new DeleteReAddCommand();
                            request.IdartId = Id;
                            try
                            {
                                // Any exception from the report lookup is swallowed, so the row is
                                // still re-added, just without ReportText and without the paused
                                // state.
                                if (IsReportRequired)
                                {
                                    var report = MMRUnit.GetCrtComment(AddID, promTmplId: 10113);
                                    if (report != null)
                                    {
                                        request.ReportText = report;
                                        request.State = StateType.暂停;
                                    }
                                }
                            }
                            catch { }
                            request.Elements.Add(aCreateAssert);
                            request.AddLocalStatus = aValidResult;
                            request.Tag = ETagType.DeleteReAdd;
                            // The commands for each row are executed right away inside the batch,
                            // not gathered, so a failure later in the batch leaves earlier rows
                            // already re-added.
                            var cmd = DeleteReAddV1(AddID, unitId, planId, accountId, request);
                            SMRHelper.ExecuteCommands(cmd, _Index);
                            // Incremented only after ExecuteCommands returns, so a row whose
                            // execution throws is not counted.
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                    // Progress gets the running total of successful re-adds from all batches once
                    // each batch ends.
                    ReportProgress(aProgress, _SuccessCount, StringResources.StringLookup.GetMessage(120560));
                });
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // Returns the re-add count reached before the failure.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139690), e);
                return _SuccessCount;
            }
        }
        #region 重审
        #endregion
        #region 一键修改
        /// <summary>
        /// Sets one column to aValue on every given row. The value is validated once, then each row
        /// gets an UpdateCommandParam, and its commands are added to a per-batch list that is
        /// flushed in chunks. The result counts rows processed. It is 0 on failure or when
        /// cancellation is seen after the loop.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once for the whole call, and its result text is passed unchanged
                // into every row's parameters.
                string aValid = SEMSeniorNebulaBannerValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Batches run in parallel with no explicit limit here, unlike the word-edit
                // methods, which cap it at 4.
                Parallel.ForEach(lst, (batch) =>
                {
                    Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select(EditorColumns.ToArray());
                    command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == batch.ToArray();
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Command = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // Every column except Tracking is flagged for a report.
                        bool isReport = aColumn.Name != HuiChuan.SEMSeniorNebulaBanner.Tracking.Name;
                        UpdateCommandParam param = GetCommandParam(isReport, ETemplateType.SEMSeniorNebulaBanner, aColumn, aValue, aValid, item, IdeaSelectColumns, CreateDeleteReAdd);
                        MISUnit.UpdateMsgAndAddCommand(_Command, param);
                        // Once the list grows past AppConfig.LargeTaskCount it is executed and
                        // cleared, which bounds memory on large batches. These flushes go through
                        // SMRHelper without progress.
                        if (_Command.Count > AppConfig.LargeTaskCount)
                        {
                            SMRHelper.ExecuteCommands(_Command, _Index);
                            _Command.Clear();
                        }
                        // Counts each row read, whether or not its commands produced changes.
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                    // The commands left after the last flush go through ExCommand with progress,
                    // titled "一键修改".
                    ExCommand(_Index, _Command, aProgress, "一键修改", _Command.Count / 3);
                });
                // Cancellation seen after the loop makes the method return 0, however many batches
                // had already run their commands.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // Unlike the delete methods, a failure here returns 0 and not a partial count.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), e);
                return 0;
            }
        }
        #endregion
        #region 词汇编辑
        /// <summary>
        /// Applies a common word edit to the chosen columns of every given row. The model's columns
        /// are merged first, then each row is edited column by column through WordEditor, turned
        /// into update commands by ItemUpdateUnit, and the commands are executed in chunks. Nothing
        /// is returned, and failures are only logged.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type gives null here, and the MergeColumns call then throws a
                // NullReferenceException that the catch logs.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // MergeColumns is called before any rows are selected, so the query and the edits
                // see the merged column set.
                MergeColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                // At most 4 batches run at once, each with its own command list, so lists are
                // never shared between threads.
                Parallel.ForEach(lst, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (batch) =>
                {
                    Command command = ItemSelectCommand(batch.ToArray(), IdeaSelectColumns);
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        List<long> _ParentId = new List<long>();
                        foreach (var setting in wordCommonEditModel.Columns)
                        {
                            // With IsSplit, each column's result replaces the last, so the parent
                            // ids passed on come from the last column in Columns. Without it, an
                            // empty list is passed.
                            if(wordCommonEditModel.IsSplit)
                            {
                                _ParentId = WordEditor(setting, item, CreateDeleteReAdd);
                            }   
                            else
                            {
                                _ = WordEditor(setting, item, CreateDeleteReAdd);
                            }
                        }
                        // Commands are built after all columns of the row are edited, so one row
                        // yields one update covering every edited column.
                        ItemUpdateUnit(_Commands, item, _ParentId, "编辑创意", CreateDeleteReAdd);
                        foreach (var ParentId in _ParentId.Distinct())
                        {
                            _ParentIds.Add(ParentId);
                        }
                        // Flushing once the list passes AppConfig.LargeTaskCount keeps it bounded.
                        // Commands still pending go out after the loop.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommandNoProgress(_Index, _Commands);
                            _Commands.Clear();
                        }
                    }
                    // Runs even when the batch produced no commands.
                    ExCommandNoProgress(_Index, _Commands);
                });
            }
            catch (Exception e)
            {
                // The exception is logged and not thrown, so a caller cannot tell a partial edit
                // from a full one.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), e);
            }
        }
        /// <summary>
        /// Same flow as WordEditCommon, with a WordDeleteEditModel, and parent ids are not
        /// collected into the bag.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // A model of another type gives null, and this call then throws into the catch
                // below.
                MergeColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(lst, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (batch) =>
                {
                    Command command = ItemSelectCommand(batch.ToArray(), IdeaSelectColumns);
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        List<long> _ParentId = new List<long>();
                        // As in WordEditCommon, with IsSplit only the last column's result is
                        // kept.
                        foreach (var setting in wordDeleteEditModel.Columns)
                        {
                            if (wordDeleteEditModel.IsSplit)
                            {
                                _ParentId = WordEditor(setting, item, CreateDeleteReAdd);
                            }
                            else
                            {
                                _ = WordEditor(setting, item, CreateDeleteReAdd);
                            }
                        }
                        ItemUpdateUnit(_Commands, item, _ParentId, "编辑创意", CreateDeleteReAdd);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommandNoProgress(_Index, _Commands);
                            _Commands.Clear();
                        }
                    }
                    ExCommandNoProgress(_Index, _Commands);
                });
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), e);
            }
        }
        /// <summary>
        /// Replaces matches of FindString with ReplaceString in the chosen columns of every given
        /// row, using a regex built once from FindString and the ROpt options.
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
                MergeColumns(wordReplaceEditModel.Columns);
                // One Regex is built before the loop and shared by every batch. Regex matching is
                // thread-safe, so one instance can serve all parallel batches.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(lst, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (batch) =>
                {
                    Command command = ItemSelectCommand(batch.ToArray(), IdeaSelectColumns);
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        List<long> _ParentId = new List<long>();
                        // Columns are cast to SettingColumn here, so an entry of another type
                        // makes the loop throw into the catch.
                        foreach (SettingColumn setting in wordReplaceEditModel.Columns)
                        {
                            string a = (string)item[setting.SEMSeniorNebulaBanner];
                            if (wordReplaceEditModel.IsSplit)
                            {
                                _ParentId = WordEditor(_Regex, wordReplaceEditModel.ReplaceString, setting, item, CreateDeleteReAdd);
                            }
                            else
                            {
                                _ = WordEditor(_Regex, wordReplaceEditModel.ReplaceString, setting, item, CreateDeleteReAdd);
                            }
                        }
                        ItemUpdateUnit(_Commands, item, _ParentId, "编辑创意", CreateDeleteReAdd);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommandNoProgress(_Index, _Commands);
                            _Commands.Clear();
                        }
                    }
                    ExCommandNoProgress(_Index, _Commands);
                });
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), e);
            }
        }
        /// <summary>
        /// Inserts FindString into the chosen columns, following the model's Way and
        /// InsertPosition, and turns the edited rows into update commands.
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
                MergeColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(lst, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (batch) =>
                {
                    Command command = ItemSelectCommand(batch.ToArray(), IdeaSelectColumns);
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        List<long> _ParentId = new List<long>();
                        // IsSplit is not consulted here: every column's result is kept, and the
                        // last one is passed to ItemUpdateUnit.
                        foreach (var setting in wordInsertEditModel.Columns)
                        {
                            _ParentId = WordEditor(wordInsertEditModel.Way, wordInsertEditModel.InsertPosition, wordInsertEditModel.FindString, setting, item, CreateDeleteReAdd);
                        }
                        ItemUpdateUnit(_Commands, item, _ParentId, "编辑创意", CreateDeleteReAdd);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommandNoProgress(_Index, _Commands);
                            _Commands.Clear();
                        }
                    }
                    ExCommandNoProgress(_Index, _Commands);
                });
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), e);
            }
        }

        #endregion
        #region 添加URL
        /// <summary>
        /// Edits URL columns on every given row. Only rows for which UrlEditor reports a change
        /// produce commands, and their parent ids are collected in the same way as in
        /// WordEditCommon.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Unlike the word-edit methods, the merged column set returned here is kept and
                // handed to UrlEditor for each row.
                var _Columns = MergeColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> lst = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(lst, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (batch) =>
                {
                    Command command = ItemSelectCommand(batch.ToArray(), IdeaSelectColumns);
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // A false result skips the row with no commands and no parent ids, so
                        // untouched rows cause no writes.
                        if (UrlEditor(item, _Columns, aModel.IsSplit, out var _ParentIdList) == false)
                        {
                            continue;
                        }
                        ItemUpdateUnit(_Commands, item, _ParentIdList, "编辑创意", CreateDeleteReAdd);
                        // Distinct keeps a parent id from being added twice for the same row,
                        // though several rows can still add the same id.
                        foreach (var ParentId in _ParentIdList.Distinct())
                        {
                            _ParentIds.Add(ParentId);
                        }
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            ExCommandNoProgress(_Index, _Commands);
                            _Commands.Clear();
                        }
                    }
                    // Executes the commands left after the last threshold flush in this batch.
                    ExCommandNoProgress(_Index, _Commands);
                });
            }
            catch (Exception e)
            {
                // The exception is logged and not thrown, so some batches may already have written
                // their changes.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), e);
            }
        }
        #endregion
    }
}
