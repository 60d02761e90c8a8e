/*
 * Runs batch operations on short-label components in each account's local database: restore, add,
 * copy to text, paste (copy or cut) across accounts, delete, undo edits, bulk text and URL edits,
 * single-column and binding updates, and lookups plus display, report and export column maps. Each
 * editor-table row carries an EditorTag and a LocalStatus JSON of validation results, and most
 * operations branch on the tag: rows tagged Add are removed outright, while other rows are flagged
 * or re-tagged and mirrored in the Tag table through BTag. Bulk methods split id lists with
 * ListSplitHelper by AppConfig.TaskCount and run the chunks through Parallel.ForEach. They check
 * Progress.IsCancel per chunk and mostly per row, and advance Progress inside lock blocks. Each
 * new component gets an id from AddMaterialID and is written as an editor row, a ComponentList
 * entry typed 105018 and an Add tag.
 */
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    //创意块
    public class BComponentShortLabel
    {
        #region 批量操作
        /// <summary>
        /// Component type code given to BComponentList.Insert and BComponentList.GetParameter when
        /// a new short-label row is registered in ComponentList. AddNew, Paste_Copy, Paste_Cut,
        /// DeleteReAdd and UpdateAndBackUpWithLog all pass it, so changing it changes the type
        /// under which every new row is listed.
        /// </summary>
        private const int ComponentTypeShortLabel = 105018;

        /// <summary>
        /// Base column set that RecheckColumns starts from for each text and URL edit. The edit
        /// loops cast EditorTag, ComponentID and LocalStatus on every row read, so these columns
        /// must stay in this list. The three text columns are here so the validators can read them
        /// whatever columns the user picked.
        /// </summary>
        private static List<SqlColumn> retureListColumns = new List<SqlColumn>()
        {
            ComponentShortLabelEditor.EditorTag,
            ComponentShortLabelEditor.ComponentID,
            ComponentShortLabelEditor.LocalStatus,
            ComponentShortLabelEditor.Label,
            ComponentShortLabelEditor.Text,
            ComponentShortLabelEditor.TargetUrl
        };
        /// <summary>
        /// 需要复制的列
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {            
            ComponentShortLabelEditor.ComponentID,
            ComponentShortLabelEditor.Label,
            ComponentShortLabelEditor.Text,
            ComponentShortLabelEditor.TargetUrl,
            ComponentShortLabelEditor.LocalStatus,
            ComponentShortLabelEditor.ComponentBindings,
            ComponentShortLabelEditor.ComponentLevel,
            ComponentShortLabelEditor.Pause
        };

        /// <summary>
        /// Columns read from the stored ComponentShortLabel table, not from the editor table,
        /// through a left join from ComponentList. Restore passes each row read with them to
        /// CreateUpdateCommand, so any column that command needs must be listed here.
        /// </summary>
        private static List<SqlColumn> ColumnsMyQuery = new List<SqlColumn>()
        {            
            ComponentShortLabel.ComponentID,
            ComponentShortLabel.Label,
            ComponentShortLabel.Text,
            ComponentShortLabel.TargetUrl,
            ComponentShortLabel.ComponentBindings,
            ComponentShortLabel.ComponentLevel,
            ComponentShortLabel.Pause
        };

        /// <summary>
        /// Editor-table columns read by Paste_Copy, Paste_Cut and DeleteReAdd. Those methods cast
        /// EditorTag, ComponentID and LocalStatus directly, and the full row is handed to the
        /// insert-parameter builders, so the list must cover every column a copied row should
        /// carry.
        /// </summary>
        private static List<SqlColumn> mSelectColumn = new List<SqlColumn>()
        {            
            ComponentShortLabelEditor.ComponentID,
            ComponentShortLabelEditor.EditorTag,
            ComponentShortLabelEditor.Label,
            ComponentShortLabelEditor.Text,
            ComponentShortLabelEditor.TargetUrl,
            ComponentShortLabelEditor.ComponentBindings,
            ComponentShortLabelEditor.ComponentLevel,
            ComponentShortLabelEditor.Pause,
            ComponentShortLabelEditor.Repeat,            
            ComponentShortLabelEditor.LocalStatus
        };
        /// <summary>
        /// These strings are used only as monitors for lock blocks that read, change and write back
        /// Progress.Value, or that are handed to BCommandHelper.ExCommand. Each group of operations
        /// has its own monitor, so groups do not wait on one another.
        /// </summary>
        private static string mLockQuery = "Lock_Query";
        private static string mLockUpdate = "Lock_Update";
        private static string mLockPaste = "Lock_Paste";
        /// <summary>
        /// Read through a resource lookup rather than written as a literal, but used the same way:
        /// as the monitor that Paste_Cut hands to ExCommand.
        /// </summary>
        private static string mLockCut = StringResources.StringLookup.GetMessage(126248);
        private static string mLockDelete = "Lock_Delete";
        /// <summary>
        /// Monitor that DeleteReAdd locks while adding a finished chunk's size to the progress
        /// value.
        /// </summary>
        private static string mLockReAdd = StringResources.StringLookup.GetMessage(126342);
        /// <summary>
        /// Shared by all text and URL edits, UpdataEditor and UpdateBindType. It serializes their
        /// progress updates, and in UpdateBindType it also guards the success-count sum, so those
        /// callers queue on one monitor.
        /// </summary>
        private static string mLockWord = "LOCK_Word";

        #region 恢复
        /// <summary>
        /// 恢复通用
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel chunks. Every change goes through Interlocked, so increments
            // from concurrent chunks are not lost.
            int _SuccessCount = 0;
            try
            {
                // A progress already cancelled returns 0 before the account's database is even
                // resolved.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // Resolved once. Every chunk reads from and writes to this same account database.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // The ids are split into chunks by AppConfig.TaskCount and the chunks run at the
                // same time. A return inside the lambda only ends the current chunk; the other
                // chunks keep running.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
                {
                    // A chunk that starts after cancellation does nothing, not even the tag
                    // clean-up at its end.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the id and the tag are needed to pick each row's branch; the values to
                    // write back come later from the stored table.
                    Command mSelectCommand = ComponentShortLabelEditor.Select(
                        new SqlColumn[]
                        {
                            ComponentShortLabelEditor.ComponentID,
                            ComponentShortLabelEditor.EditorTag
                        }
                        );
                    // When a chunk is null or empty the select keeps no id filter.
                    if (ids != null && ids.Count > 0)
                    {
                        mSelectCommand.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();
                    }
                    DataReader mDataReader = mSelectCommand.ExecuteDataReader(_Index);
                    // Prepared once per chunk but run only when the chunk has rows to update. The
                    // left join keeps every ComponentList row and attaches its ComponentShortLabel
                    // columns by component id.
                    Command mSelectTableCommand = ComponentList.Select(ColumnsMyQuery.ToArray());
                    mSelectTableCommand.LeftJoin(ComponentShortLabel,
                        new ColumnPair(ComponentList.ComponentId, ComponentShortLabel.ComponentID));

                    // Rows tagged Add are collected for physical deletion and all other tagged
                    // rows for update. Rows tagged None need no work and are only counted.
                    List<long> deleteIds = new List<long>();
                    List<long> updateIds = new List<long>();
                    // The tag is cast to int and compared with ETagType values. A None row is
                    // already in its stored state, so it counts as one success straight away.
                    foreach (DataReaderItem item in mDataReader.Read())
                    {
                        // Cancelling while rows are being read abandons the chunk. Ids collected
                        // so far are neither deleted nor updated, and their tags stay in place.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.Add)
                        {
                            // Rows tagged Add exist only in the editor table, so restoring them
                            // means removing them; their ids go to the delete list.
                            deleteIds.Add((long)item[ComponentShortLabelEditor.ComponentID]);
                        }
                        else
                        {
                            // Any other tag, such as Update or Delete, means the row has a stored
                            // counterpart to copy back from.
                            updateIds.Add((long)item[ComponentShortLabelEditor.ComponentID]);
                        }
                    }
                    int iTempCount = 0;
                    // Added rows are removed from the editor table and then from ComponentList.
                    // Only the editor-table delete count is added to the success total; when it is
                    // zero or less an error is logged, but the ComponentList delete still runs.
                    if (deleteIds.Count > 0)
                    {
                        iTempCount = ComponentShortLabels.ComponentLabelData.DeleteByIds(_Index, deleteIds);
                        if (iTempCount <= 0)
                        {
                            AppLogger.Logger.Error("删除无效的关键词恢复行时错误");
                        }
                        BComponentList.Delete(_Index, deleteIds);
                        Interlocked.Add(ref _SuccessCount, iTempCount);
                    }


                    iTempCount = 0;
                    if (updateIds.Count > 0)
                    {
                        // Only the rows to update are pulled through the join. Each is turned into
                        // an update command keyed by its component id; when CreateUpdateCommand
                        // returns null that row is skipped and adds nothing to the count.
                        mSelectTableCommand.WhereBuilder = ComponentShortLabel.ComponentID == updateIds.ToArray();
                        DataReader dataReader = mSelectTableCommand.ExecuteDataReader(_Index);
                        List<Command> xCommands = new List<Command>();
                        foreach (DataReaderItem item in dataReader.Read())
                        {
                            Command xCommand = ComponentShortLabels.ComponentLabelData.CreateUpdateCommand(item, (long)item[ComponentShortLabel.ComponentID]);
                            if (xCommand != null)
                            {
                                xCommands.Add(xCommand);
                            }
                        }
                        if (xCommands.Count > 0)
                        {
                            // All update commands of the chunk run in one ExecuteNonQuery call,
                            // and its affected-row total goes into the shared success count.
                            iTempCount = Operation.ExecuteNonQuery(_Index, xCommands.ToArray());
                            Interlocked.Add(ref _SuccessCount, iTempCount);
                        }
                        lock (mLockQuery)
                        {
                            int aValue = MyConvert.ToInt(aProgress.Value);
                            aValue += _SuccessCount;
                            aProgress.SetValue(aValue);
                        }
                    }
                    // Tags are removed for every id in the chunk after both branches, including
                    // ids counted as None and ids whose delete or update wrote nothing.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentShortLabel);
                });
                // The returned total mixes None rows, deleted editor rows and affected update
                // rows. An exception escaping the parallel loop is logged and the partial total is
                // returned instead.
                return _SuccessCount;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("恢复关键词出错", err);
                return _SuccessCount;
            }
        }
        #endregion

        #region 新增
        /// <summary>
        /// Inserts one short-label row built from column/value pairs. It returns true only when the
        /// editor insert and the ComponentList insert do not report a negative result and the Add
        /// tag insert reports a positive count. Any exception returns false.
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The id comes from AddMaterialID under the ComponentIdea kind, and the same value
                // keys the editor row, the ComponentList entry and the tag.
                long lComponentId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // Validation does not stop the insert. Its result becomes the LocalStatus text
                // that is stored both on the row and on its tag.
                string strValidColumn = ComponentShortTextValid.ValidColumns(aColumnDic);

                // iTempCount and successCount count attempted and successful tag inserts for the
                // single row written here.
                DBIndex lIndex = DBKeyHelper.GetDBIndex(accId);
                int iTempCount = 0;
                int successCount = 0;
                // The ParameterArray is converted to a List<Parameter> so the fixed columns can be
                // appended. An empty dictionary gives no parameters, and the method returns false
                // before anything is written.
                var pcParameters = GetAddNew_Parameters(aColumnDic).ToArray().ToList();
                if (pcParameters == null || pcParameters.Count == 0)
                {
                    return false;
                }
                // Appended after the user columns: the reserved id, EditorTag 1, Status 5 and the
                // validation text. These literals mark the row as new.
                pcParameters.Add(ComponentShortLabelEditor.ComponentID == lComponentId);
                pcParameters.Add(ComponentShortLabelEditor.EditorTag == (short)1);
                pcParameters.Add(ComponentShortLabelEditor.Status == 5);
                pcParameters.Add(ComponentShortLabelEditor.LocalStatus == strValidColumn);
                // Only a negative result counts as failure, so an insert that reports zero rows
                // still goes on to the ComponentList insert.
                if (ComponentShortLabelEditor.Insert(pcParameters.ToArray()).ExecuteNonQuery(lIndex) < 0)
                {
                    return false;
                }
                // Registers the new id in ComponentList under the short-label type; a negative
                // result returns false, leaving the editor row already written.
                if (BComponentList.Insert(lIndex, lComponentId, ComponentTypeShortLabel) < 0)
                {
                    return false;
                }
                // Records the row as an Add with the validation text and no note. Among the three
                // writes, only this result is checked for a positive count.
                var mResult = BTag.InsertTag(lIndex, lComponentId, 0, 0, ETagType.Add,
                    ELocalMateriayType.ComponentShortLabel, strValidColumn, null);
                if (mResult > 0)
                {
                    Interlocked.Increment(ref successCount);
                }
                // With one row, iTempCount ends at 1, so the method returns true exactly when the
                // tag insert reported more than zero.
                ++iTempCount;
                return successCount == iTempCount;
            }
            catch (Exception err)
            {
                // Any exception from id allocation, validation or the inserts ends here and gives
                // false, with no clean-up of writes already done.
                AppLogger.Logger.Error("Paste_From_Grid写入新纪录失败", err);
                return false;
            }
        }

        /// <summary>
        /// Each dictionary entry becomes a parameter through BTag.GetParameter with its last flag
        /// false. That is the add-side form; GetUpdate_Parameters passes true.
        /// </summary>
        private static ParameterArray GetAddNew_Parameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray pcParameters = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in aColumnDic)
            {
                // GetParameter appends to pcParameters by reference; an entry it does not accept
                // simply adds nothing.
                BTag.GetParameter(item.Key.Column, item.Value, ref pcParameters, false);
            }
            return pcParameters;
        }

        /// <summary>
        /// Builds the SET list for one row in UpdataEditor. It holds the edited column, plus
        /// EditorTag 2 only when the row's current tag is 0, plus LocalStatus.
        /// </summary>
        private static Parameters GetUpdate_Parameters(Column aColumn, object aValue,
            int aEditorTag, string aLocalStatus = null)
        {
            ParameterArray pcParameters = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref pcParameters, true);
            // A row whose tag is still 0 is marked 2; rows already tagged keep their tag, so an
            // added row stays an add after editing.
            if (aEditorTag == 0)
            {
                pcParameters.Add(ComponentShortLabelEditor.EditorTag, 2);
            }
            // LocalStatus is always written, even when the status is null or empty, which clears
            // the previous text.
            pcParameters.Add(ComponentShortLabelEditor.LocalStatus, aLocalStatus);
            return (Parameters)pcParameters;
        }
        #endregion

        #region 复制

        /// <summary>
        /// Produces tab-separated text of the mCopyColumn values for the given ids in one account.
        /// Each row starts on a new line with the account name. On cancellation or exception the
        /// builder comes back holding the rows written so far.
        /// </summary>
        public static System.Text.StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            System.Text.StringBuilder StrBulider = new StringBuilder();
            try
            {
                // A progress already cancelled returns the empty builder without touching the
                // database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return StrBulider;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // All ids are fetched in a single query; this method does not chunk or run in
                // parallel.
                Command _command = ComponentShortLabelEditor.Select(mCopyColumn.ToArray());
                _command.WhereBuilder = ComponentShortLabelEditor.ComponentID == list.ToArray();
                DataReader r = _command.ExecuteDataReader(_Index);
                // The account name comes from AppConfig.AccountList. When the account is not
                // listed the name is null, and Append writes nothing in its place.
                string mAccName = AppConfig.AccountList.Find(b => b.Aid == acc)?.AName;

                // Progress is reported in batches. The counter rises per row and is flushed into
                // the progress value when it reaches AppConfig.LargeTaskCount, then reset. With a
                // batch size of 100 and 250 rows, progress moves by 100 twice, and the last 50
                // rows are not reported.
                int iProgressValue = 0;
                foreach (DataReaderItem item in r.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return StrBulider;
                        }
                        // Interlocked is used although the loop runs on one thread; the reset
                        // inside the lock keeps the counter below the batch size.
                        Interlocked.Increment(ref iProgressValue);
                        if (iProgressValue >= AppConfig.LargeTaskCount)
                        {
                            lock (mLockUpdate)
                            {
                                int aValue = MyConvert.ToInt(aProgress.Value);
                                aValue += iProgressValue;
                                aProgress.SetValue(aValue);
                                iProgressValue = 0;
                            }
                        }
                    }
                    // AppendLine comes before each row, so the text starts with a line break and
                    // has none after the last row. Every value, the last one included, is followed
                    // by a tab.
                    StrBulider.AppendLine();
                    StrBulider.Append(mAccName);
                    StrBulider.Append("\t");
                    // Columns are written in mCopyColumn order, and each one goes through
                    // GetFormatValue.
                    foreach (SqlColumn column in mCopyColumn)
                    {
                        StrBulider.Append(GetFormatValue(column, item));
                        StrBulider.Append("\t");
                    }
                }
                return StrBulider;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("复制文本创意问题", err);
                return StrBulider;
            }
        }
        /// <summary>
        /// Turns one column value into display text. Two columns matched by resource-provided names
        /// are mapped through resource strings, Pause and LocalStatus go to helper descriptions,
        /// and every other column uses ToString on the raw value.
        /// </summary>
        private static string GetFormatValue(SqlColumn aColumn, DataReaderItem item)
        {
            string name = aColumn.Name;
            // The column whose name equals resource message 3916 is parsed as a double, defaulting
            // to 0. The value -1 returns its own resource text; any other value is formatted with
            // a resource format string.
            if (name == StringResources.StringLookup.GetMessage(3916))
            {
                double dValue = MyConvert.ToDouble((string)item[aColumn.Name], 0d);
                if (dValue == -1d)
                {
                    return StringResources.StringLookup.GetMessage(26010);
                }
                return dValue.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            // For the column named by resource message 25850, the value text is compared with two
            // resource strings. Each match returns its own resource text, and anything else
            // returns a third.
            if (name == StringResources.StringLookup.GetMessage(25850))
            {
                string sValue = item[aColumn.Name].ToString();
                if (sValue == StringResources.StringLookup.GetMessage(125388))
                {
                    return StringResources.StringLookup.GetMessage(248);
                }
                if (sValue == StringResources.StringLookup.GetMessage(125394))
                {
                    return StringResources.StringLookup.GetMessage(262);
                }
                return StringResources.StringLookup.GetMessage(240);
            }
            // The column names below are compared as exact, case-sensitive literals.
            switch (name)
            {

                // Pause text comes from CommonTypeManager, which receives the raw field value.
                case "Pause":
                    return CommonTypeManager.GetPauseDesc(item[aColumn.Name]);

                // GetFinanceStateDesc gives its description through the out parameter, and that
                // text is what is returned.
                case "LocalStatus":
                    string act = "";
                    Prilarix.HuiChuan.Common.GetCommonType.GetFinanceStateDesc(item[aColumn.Name], out act);
                    return act;

                default:
                    return (item[aColumn.Name]).ToString();
            }
        }
        #endregion

        #region 粘贴
        /// <summary>
        /// Dispatches on the clipboard mode. indexs maps each source account id to the component
        /// ids taken from it. Any mode other than Copy or Cut does nothing, and exceptions are
        /// logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        public static void Paste(long aTargetAccount,
            CopyCutPasteType editType,
            Dictionary<long, List<long>> indexs,
            Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        Paste_Copy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        Paste_Cut(aTargetAccount, indexs, progress);
                        break;
                }

            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Paste" + "粘贴问题", err);
            }
        }

        /// <summary>
        /// Duplicates rows from each source account into the target account. For every source row
        /// it reserves a new target id and queues three inserts: the editor row, the ComponentList
        /// entry and an Add tag. Source rows are not changed.
        /// </summary>
        private static void Paste_Copy(long aTargetAccount,
            Dictionary<long, List<long>> indexs,
            Progress _Progress)
        {
            try
            {
                // Every write goes to the target database; reads use the source database resolved
                // per account below.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // Source accounts are processed one after another, and only the chunks within one
                // account run in parallel. This method does not check cancellation.
                foreach (long iSourceAccId in indexs.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(iSourceAccId);
                    // Each chunk builds and flushes its own command list, so parallel chunks never
                    // share one.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[iSourceAccId], AppConfig.TaskCount), (ids) =>
                    {
                        Command _SelectCommand = ComponentShortLabelEditor.Select(mSelectColumn.ToArray());
                        _SelectCommand.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();

                        // The read uses the source database; the queued commands are later run
                        // against the target.
                        DataReader _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                        List<Command> xCommands = new List<Command>();
                        foreach (DataReaderItem item in _DataReader.Read())
                        {
                            // Each copy gets a fresh id from the target account, so copied rows do
                            // not keep their source ids.
                            long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // The lambdas capture item and _NewComponentID, both scoped to this
                            // loop pass, so each command is built from its own row and id even if
                            // the lambda runs later.
                            xCommands.Add(BCommandHelper.GetInsertCommand(ComponentShortLabelEditor,
                                () => { return ComponentShortLabels.ComponentLabelData.BuildInsertParameters(item, _NewComponentID, null); }));

                            // Registers the new id in the target's ComponentList under the
                            // short-label type and the target account.
                            xCommands.Add(BCommandHelper.GetInsertCommand(ComponentList,
                                () => { return BComponentList.GetParameter(_NewComponentID, ComponentTypeShortLabel, aTargetAccount); }));
                            // Tags the copy as an Add and carries over the source row's
                            // LocalStatus.
                            xCommands.Add(BCommandHelper.GetInsertCommand(Tag,
                                () => { return ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters(_NewComponentID, ETagType.Add, (string)item[ComponentShortLabelEditor.LocalStatus]); }));

                            //薄成功数据批量写回数据库 20240507
                            if (xCommands.Count >= 10000)
                            {
                                // Each row adds three commands, and the check runs after each row.
                                // After 3333 rows there are 9999 commands; the 3334th row brings
                                // the list to 10002, which triggers a flush. Count/3 then gives
                                // 3334, the row count passed to ExCommand for progress.
                                BCommandHelper.ExCommand(_TargetIndex, xCommands, _Progress, mLockPaste, xCommands.Count / 3);
                                // Clearing after a flush keeps the final ExCommand call from
                                // sending these commands a second time.
                                xCommands.Clear();
                            }
                        }
                        //最后的数据批量写回数据库 20240507
                        BCommandHelper.ExCommand(_TargetIndex, xCommands, _Progress, mLockPaste, xCommands.Count / 3);
                    });
                }
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Paste_Copy 的问题", err);
            }
        }
        /// <summary>
        /// 这里应该是移动
        /// </summary>
        private static void Paste_Cut(long aTargetAccount,
            Dictionary<long, List<long>> indexs,
            Progress aProgress)
        {
            // Moves rows. Every source row is recreated in the target under a new id with an Add
            // tag, and then the source rows are removed or flagged depending on their tag.
            try
            {
                // Target database, shared by all chunks of all source accounts.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long sourceAccountId in indexs.Keys)
                {
                    // Cancellation is checked per source account and per chunk, but not per row.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAccountId);
                    // The lambda parameter named id holds a whole chunk of ids, not a single id.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccountId], AppConfig.TaskCount), (id) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Per-chunk buffers: target insert commands, Delete-tag parameters for the
                        // source, and the two lists of source ids to clean up afterwards.
                        List<Command> xCommand = new List<Command>();
                        Command _SelectCommand = ComponentShortLabelEditor.Select(mSelectColumn.ToArray());
                        _SelectCommand.WhereBuilder = ComponentShortLabelEditor.ComponentID == id.ToArray();
                        DataReader _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                        // Source rows tagged 1 are later deleted outright. All other rows are
                        // flagged through FlagEditorTagByIdList and get a Delete tag built from
                        // their own source id and LocalStatus.
                        List<Parameters> xTagPara = new List<Parameters>();
                        List<long> xInsertIds = new List<long>();
                        List<long> xDeleteIds = new List<long>();
                        foreach (DataReaderItem item in _DataReader.Read())
                        {
                            // The id is reserved before the tag branch, so every source row is
                            // recreated in the target whatever its tag.
                            long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // The tag is compared with the literal 1 rather than with an ETagType
                            // member.
                            if ((int)item[ComponentShortLabelEditor.EditorTag] == 1)
                            {
                                xInsertIds.Add((long)item[ComponentShortLabelEditor.ComponentID]);
                            }
                            else
                            {
                                xDeleteIds.Add((long)item[ComponentShortLabelEditor.ComponentID]);
                                xTagPara.Add((Parameters)ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Delete, (string)item[ComponentShortLabelEditor.LocalStatus]));
                            }
                            // Same insert as Paste_Copy except that "" is passed as the third
                            // argument of BuildInsertParameters where Paste_Copy passes null.
                            xCommand.Add(BCommandHelper.GetInsertCommand(ComponentShortLabelEditor,
                                () => { return ComponentShortLabels.ComponentLabelData.BuildInsertParameters(item, _NewComponentID, ""); }));

                            xCommand.Add(BCommandHelper.GetInsertCommand(ComponentList,
                                () => { return BComponentList.GetParameter(_NewComponentID, ComponentTypeShortLabel, aTargetAccount); }));
                            xCommand.Add(BCommandHelper.GetInsertCommand(Tag,
                                () => { return ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters(_NewComponentID, ETagType.Add, (string)item[ComponentShortLabelEditor.LocalStatus]); }));

                            //薄成功数据批量写回数据库 20240507
                            if (xCommand.Count >= 10000)
                            {
                                // Same 10000-command threshold and Count/3 row count as
                                // Paste_Copy, but ExCommand is given mLockCut.
                                BCommandHelper.ExCommand(_TargetIndex, xCommand, aProgress, mLockCut, xCommand.Count / 3);
                                xCommand.Clear();
                            }
                        }
                        //最后的数据批量写回数据库 20240507
                        BCommandHelper.ExCommand(_TargetIndex, xCommand, aProgress, mLockCut, xCommand.Count / 3);
                        // Source clean-up runs only after the chunk's target writes have been
                        // sent, so an exception while writing the target skips it and the source
                        // rows stay as they were.
                        if (xDeleteIds.Count > 0)
                        {
                            // Rows with stored counterparts are flagged in the source, and their
                            // Delete tags are inserted in one call.
                            ComponentShortLabels.ComponentLabelData.FlagEditorTagByIdList(_SourceIndex, xDeleteIds);
                            BTag.InsertTag(_SourceIndex, xTagPara);
                        }
                        // Rows tagged 1 are removed from the source editor table, and their tags
                        // are deleted.
                        if (xInsertIds.Count > 0)
                        {
                            ComponentShortLabels.ComponentLabelData.DeleteByIds(_SourceIndex, xInsertIds);
                            BTag.DeleteTag(_SourceIndex, xInsertIds, ELocalMateriayType.ComponentShortLabel);
                        }
                    });
                }
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Paste_Cut 的问题", err);
            }
        }

        #endregion
        #region 删除
        /// <summary>
        /// Deletes rows of one account. Rows already tagged Delete count as done, rows tagged Add
        /// are removed with their ComponentList entries and tags, and all other rows are flagged
        /// through FlagEditorTagByIdList and given a Delete tag. It returns the total, or 0 when
        /// cancellation is seen at the end.
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Changed by several chunks: the Delete-tag branch uses Interlocked, the other two use
            // the local lock.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // All chunks share one account database.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Monitor for adding each chunk's delete and flag counts to _Count.
                string _Lock = "DeleteComponentShortLabel";
                // Chunks run in parallel; a return only ends the current chunk.
                Parallel.ForEach(_Ids, (ids) =>
                {
                    // An exception inside one chunk is logged and skips only that chunk; the other
                    // chunks go on and are still counted.
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Only tag, id and LocalStatus are needed: the tag picks the branch and
                        // LocalStatus goes into the Delete tag.
                        Command _Command = ComponentShortLabelEditor.Select(new SqlColumn[]
                            {
                            ComponentShortLabelEditor.EditorTag,
                            ComponentShortLabelEditor.ComponentID,
                            ComponentShortLabelEditor.LocalStatus
                            }
                            );
                        _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();

                        DataReader _DataReader = (_Command.ExecuteDataReader(_Index));
                        List<long> itemDeleteBerfore_ids = new List<long>();
                        List<long> itemDeleteAfter_ids = new List<long>();
                        List<Parameters> tagsPara = new List<Parameters>();
                        int iProgressValue;
                        // iProgressValue is a per-chunk scratch copy filled from the shared
                        // progress value inside the lock.
                        foreach (DataReaderItem item in _DataReader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // Progress moves by one per row. The read, increment and write
                                // happen under mLockDelete so parallel chunks do not overwrite
                                // each other's steps.
                                lock (mLockDelete)
                                {
                                    iProgressValue = aProgress.Value.ToInt();
                                    Interlocked.Increment(ref iProgressValue);
                                    aProgress.SetValue(iProgressValue);
                                }
                            }
                            // Here the tag is read as a string and converted, and 0 is used when
                            // conversion fails.
                            ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[ComponentShortLabelEditor.EditorTag], 0);
                            if (eTagType == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                            }
                            else if (eTagType == ETagType.Add)
                            {
                                itemDeleteBerfore_ids.Add((long)item[(ComponentShortLabelEditor.ComponentID)]);
                            }
                            else
                            {
                                itemDeleteAfter_ids.Add((long)item[(ComponentShortLabelEditor.ComponentID)]);
                                tagsPara.Add((Parameters)ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[(ComponentShortLabelEditor.ComponentID)], ETagType.Delete, (string)item[ComponentShortLabelEditor.LocalStatus]));
                            }
                        }
                        // Order of the physical delete: editor rows, then ComponentList entries,
                        // then tags matched by Tag.Id over the same ids.
                        if (itemDeleteBerfore_ids != null && itemDeleteBerfore_ids.Count > 0)
                        {
                            // Only the editor-table delete count adds to the total; the
                            // ComponentList and tag deletes are not counted.
                            int _iCount = ComponentShortLabels.ComponentLabelData.DeleteByIds(_Index, itemDeleteBerfore_ids);
                            lock (_Lock)
                            {
                                _Count += _iCount;
                            }
                            BComponentList.Delete(_Index, itemDeleteBerfore_ids);
                            BTag.DeleteTag(_Index, itemDeleteBerfore_ids, ELocalMateriayType.ComponentShortLabel, false,
                                Tag.Id == itemDeleteBerfore_ids.ToArray());
                        }
                        // Rows with stored counterparts are flagged rather than removed, and the
                        // flag count adds to the total.
                        if (itemDeleteAfter_ids != null && itemDeleteAfter_ids.Count > 0)
                        {
                            int _iCount = ComponentShortLabels.ComponentLabelData.FlagEditorTagByIdList(_Index, itemDeleteAfter_ids);

                            lock (_Lock)
                            {
                                _Count += _iCount;
                            }
                            // A shortfall between flagged and requested rows is only logged. The
                            // Delete tags for every collected row are still inserted.
                            if (itemDeleteAfter_ids != null && _iCount < itemDeleteAfter_ids.Count)
                            {
                                AppLogger.Logger.Error("存在部分关键词没有被清除");
                            }
                            BTag.InsertTag(_Index, tagsPara);
                        }
                    }
                    catch (Exception err)
                    {
                        AppLogger.Logger.Error("关键词批量删除时出错", err);
                    }
                });
                // Cancellation seen after all chunks returns 0, even though some rows may already
                // have been deleted or flagged.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("批量删除关键词时失败.", err);
                return _Count;
            }
        }

        /// <summary>
        /// 适合批量撤回编辑
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // Counts rows re-inserted under new ids; a row whose insert fails adds nothing.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Chunks run in parallel; each chunk resolves the database index for itself.
                Parallel.ForEach<List<long>>(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                        Command _Command = ComponentShortLabelEditor.Select(mSelectColumn.ToArray());
                        // A null or empty chunk leaves the select without an id filter.
                        if (ids != null && ids.Count > 0)
                        {
                            _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();
                        }
                        DataReader _DataReader = (_Command.ExecuteDataReader(_Index));
                        List<long> _AddedIds = new List<long>();
                        foreach (DataReaderItem item in _DataReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // For each row a new id is reserved, and a copy without the old
                            // LocalStatus is inserted. The copy then gets an Add tag carrying the
                            // old LocalStatus and a resource note, and a ComponentList entry.
                            long _NewComponentID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Plan);
                            int iCount = 0;
                            // A failed insert is logged with the row's label and the row is
                            // skipped, so it is neither counted nor passed to the delete below.
                            iCount = ComponentShortLabels.ComponentLabelData.InsertWithoutLocalStatus(_Index, item, _NewComponentID);
                            if (iCount <= 0)
                            {
                                AppLogger.Logger.Error(string.Format("删除时->恢复重新添加计划行失败:{0}", item[ComponentShortLabelEditor.Label]));
                                // The row is skipped and keeps its original.
                                continue;
                            }
                            // Success is counted as soon as the copy is inserted. From then on the
                            // original id is queued for deletion whether or not the tag and list
                            // inserts succeed.
                            Interlocked.Increment(ref _SuccessCount);
                            _AddedIds.Add((long)item[ComponentShortLabelEditor.ComponentID]);
                            iCount = 0;
                            // Tag failures here are only logged; the row still counts as a
                            // success.
                            iCount = BTag.InsertTag(
                                _Index,
                                _NewComponentID,
                                0,
                                0,
                                ETagType.Add,
                                ELocalMateriayType.ComponentShortLabel,
                                (string)item[ComponentShortLabelEditor.LocalStatus],
                                StringResources.StringLookup.GetMessage(25322));
                            if (iCount <= 0)
                            {
                                AppLogger.Logger.Error(string.Format("删除时->恢复重新添加计划标记失败:{0}", item[ComponentShortLabelEditor.Label]));
                            }
                            iCount = 0;
                            //自动插入
                            iCount = BComponentList.Insert(_Index, _NewComponentID, ComponentTypeShortLabel);
                            if (iCount <= 0)
                            {
                                AppLogger.Logger.Error(string.Format("删除时->恢复重新添加列表行失败:{0}", item[PlanEditor.PlanName]));
                            }
                        }
                        //删除(上传计划.恢复行.链接)
                        if (_AddedIds.Count > 0)
                        {
                            // The originals of the re-added rows go through Delete, which branches
                            // on their tags and runs its own parallel loop inside this chunk. No
                            // progress is passed to it, so it does not move the bar.
                            Delete(acc, _AddedIds);
                        }
                        // Progress advances by the whole chunk size, including rows skipped after
                        // a failed insert.
                        if (aProgress != null)
                        {
                            lock (mLockReAdd)
                            {
                                int aValue = MyConvert.ToInt(aProgress.Value);
                                aValue += ids.Count;
                                aProgress.SetValue(aValue);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        AppLogger.Logger.Error("批量编辑撤回时出错", err);
                    }
                });
                // Cancellation seen after all chunks returns 0 and skips the SetUUID call,
                // although rows may already have been re-added.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                //iUUID将发生改变
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("批量编辑撤回失败", err);
                return _SuccessCount;
            }
        }
        #endregion

        #region 文本批量编辑
        /// <summary>
        /// Applies a common text edit to the chosen columns of each row. aEditMode is cast with as,
        /// so a different model type gives null, and the first member access throws into the catch,
        /// which logs and returns.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Adds the columns the loop and validator cast to the ones the user chose, so
                // every row read carries its tag, id, status and each edited column.
                List<SqlColumn> _Columns = RecheckColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at the same time.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4//20240419 因并发问题引起，暂时关闭启用并发
                }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each chunk reads its rows through SelectReader with the rechecked columns
                    // and an id filter for that chunk.
                    DataReader _DataReader = ComponentShortLabels.ComponentLabelData.SelectReader(_Index, _Columns.ToArray(),
                        ComponentShortLabelEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray pcWordPara = new ParameterArray();
                        // The row's LocalStatus before the edit. The validator parses it, merges
                        // in the new check results and appends the result as a LocalStatus
                        // parameter.
                        string previousStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                        // Rows where no column changed get no write and no tag change.
                        if (Valid_WordCommon(acc, previousStatus, item, wordCommonEditModel, ref pcWordPara))
                        {
                            // Uses the new LocalStatus parameter when there is one and turns "{}"
                            // or "null" into an empty string. This normalized text goes to the
                            // tag, while the row keeps the serialized value.
                            string sLocalStatus = GetLocalStatus(previousStatus, pcWordPara);
                            // With NeedBackup the original row is left as it is, and an edited
                            // copy is inserted under a new id as an Add. Without it the row is
                            // updated in place.
                            if (wordCommonEditModel.NeedBackup)
                            {
                                UpdateAndBackUpWithLog(_Index, pcWordPara, (long)item[ComponentShortLabelEditor.ComponentID], sLocalStatus);
                            }
                            else
                            {
                                // A clean row becomes Update; rows already tagged Add, Update or
                                // Delete keep their tag.
                                if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                                {
                                    pcWordPara.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                                }
                                // The update is filtered on the row's own component id.
                                ComponentShortLabels.ComponentLabelData.UpdateWhere(_Index,
                                    ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID],
                                    new Parameters[] { (Parameters)pcWordPara });
                                // CheckLocalEditorTag looks at the tag read before this update. A
                                // clean row gets a new Update tag; an already tagged row has its
                                // existing tag updated with the new status and the row's Repeat
                                // value.
                                if (CheckLocalEditorTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index,
                                        ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Update, sLocalStatus)
                                        );
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                        ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                        sLocalStatus, (long)item[ComponentShortLabelEditor.Repeat]);
                                }
                            }
                        }
                    }
                    // Progress adds the chunk's size once the chunk finishes.
                    lock (mLockWord)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value);
                        aValue += list.Count;
                        aProgress.SetValue(aValue);
                    }
                });

            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("提交了单词列的文本编辑", err);
            }
        }
        /// <summary>
        /// Builds the SET parameters for one row. text, label and targeturl go through
        /// WordEditCommonHttp and store its NewValue; other columns go through WordEditCommon and
        /// store model.CommonString itself. Each accepted column is checked again and its
        /// LocalStatus entry replaced. Returns true when at least one column changed, and false on
        /// an exception, so that row is skipped.
        /// </summary>
        private static bool Valid_WordCommon(long acc, string currentStatus, DataReaderItem item, WordCommonEditModel model, ref ParameterArray pcWordPara)
        {
            // bUpdateFlag is never changed, so each OR below turns bmUpdateFlag true as soon as
            // one column is accepted.
            bool bUpdateFlag = true;
            try
            {
                string sLocalStatus = null;
                // Current validation entries; GetLocalStatusModel returns the list with the edited
                // column's entry replaced.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(currentStatus);
                bool bmUpdateFlag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    string name = column.Name;
                    // The switch lowercases the column name, so the case labels work whatever
                    // casing the name has.
                    switch (name.ToLower())
                    {
                        case "text":
                        case "label":
                        case "targeturl":
                            // With IsSkipNull an empty cell is left alone, and continue moves on
                            // to the next column.
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                //0329 BUG修复：跳过空值
                                continue;
                            }
                            // The helper's NewValue is what gets written, so the helper decides
                            // the final text.
                            var wresultModel = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string)item[name],
                                model.CommonString);
                            var value = wresultModel.NewValue;
                            if (wresultModel.Result)
                            {
                                pcWordPara.Add(column, value);
                                // The new value is validated for its column and the result merged
                                // into the status list under the column name.
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, value),
                                    localStatusModels, name);
                                bmUpdateFlag |= bUpdateFlag;
                            }
                            break;
                        // For other columns a successful check writes the common string itself as
                        // the new value.
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                //0329 BUG修复：跳过空值
                                continue;
                            }
                            if (Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)item[name],
                                model.CommonString).Result)
                            {
                                pcWordPara.Add(column, model.CommonString);
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, model.CommonString),
                                    localStatusModels, name);
                                bmUpdateFlag |= bUpdateFlag;
                            }
                            break;
                    }
                }
                // No accepted column means the parameters stay empty and the caller skips the row.
                if (!bmUpdateFlag)
                {
                    return bmUpdateFlag;
                }
                // The merged list is serialized and appended as the LocalStatus parameter, which
                // GetLocalStatus later finds by column name.
                sLocalStatus = MyJson.SerializeObject(localStatusModels, "");
                pcWordPara.Add(ComponentShortLabelEditor.LocalStatus, sLocalStatus);
                return bmUpdateFlag;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Valid_WordCommon" + "对文本列进行文本替换错误:", err);
                return false;
            }
        }
        #endregion

        #region 文本批量删除
        /// <summary>
        /// Clears the chosen columns of each row to empty strings. Backup, tagging and progress
        /// follow the same flow as WordEditCommon.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // As in WordEditCommon, a model of another type becomes null and ends in the
                // catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = RecheckColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4//20240419 因并发问题引起，暂时关闭启用并发
                }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader _DataReader = ComponentShortLabels.ComponentLabelData.SelectReader(_Index, _Columns.ToArray(),
                        ComponentShortLabelEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray pcWordPara = new ParameterArray();
                        string previousStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                        // The row is written only when at least one chosen column was non-empty
                        // and has been cleared.
                        if (Valid_WordDelete(previousStatus, item, wordDeleteEditModel, ref pcWordPara))
                        {
                            string sLocalStatus = GetLocalStatus(previousStatus, pcWordPara);
                            if (wordDeleteEditModel.NeedBackup)
                            {
                                UpdateAndBackUpWithLog(_Index, pcWordPara, (long)item[ComponentShortLabelEditor.ComponentID], sLocalStatus);
                            }
                            else
                            {
                                if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                                {
                                    pcWordPara.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                                }
                                ComponentShortLabels.ComponentLabelData.UpdateWhere(_Index,
                                    ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID],
                                    new Parameters[] { (Parameters)pcWordPara });

                                if (CheckLocalEditorTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index,
                                        ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Update, sLocalStatus)
                                        );
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                        ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                        sLocalStatus, (long)item[ComponentShortLabelEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (mLockWord)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value);
                        aValue += Ids.Count;
                        aProgress.SetValue(aValue);
                    }
                });

            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("提交批量删除关键词", err);
            }
        }
        /// <summary>
        /// Sets each chosen column that is non-empty in the row to "" and validates it again with
        /// "". Empty cells are always skipped here; IsSkipNull is not consulted. Returns true when
        /// at least one column was cleared.
        /// </summary>
        private static bool Valid_WordDelete(string currentStatus, DataReaderItem item, WordDeleteEditModel model, ref ParameterArray pcWordPara)
        {
            bool bUpdateFlag = true;
            try
            {
                string sLocalStatus = null;
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(currentStatus);
                bool bmUpdateFlag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    string name = column.Name;
                    // Only non-empty values are cleared, so clearing a column twice changes
                    // nothing the second time.
                    if (string.IsNullOrEmpty((string)item[name]))
                    {
                        //跳过空值
                        continue;
                    }

                    // An empty string is written rather than null.
                    pcWordPara.Add(column, "");
                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, ""),
                        localStatusModels, name);
                    // Marks the row as changed once any column has been cleared.
                    bmUpdateFlag |= bUpdateFlag;
                }
                if (!bmUpdateFlag)
                {
                    return bmUpdateFlag;
                }
                sLocalStatus = MyJson.SerializeObject(localStatusModels, "");
                pcWordPara.Add(ComponentShortLabelEditor.LocalStatus, sLocalStatus);
                return bmUpdateFlag;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Valid_WordDelete" + "对文本列进行文本删除字符错误:", err);
                return false;
            }
        }
        #endregion
        #region 文本替换
        /// <summary>
        /// Finds and replaces text in the chosen columns of each row with one Regex built from the
        /// model. Backup and tagging follow the same flow as WordEditCommon.
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = RecheckColumns(wordReplaceEditModel.Columns);
                // Built once before the loop and shared by every chunk and row. A Regex instance
                // may be used for matching from several threads at once.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4//20240419 因并发问题引起，暂时关闭启用并发
                }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader _DataReader = ComponentShortLabels.ComponentLabelData.SelectReader(_Index, _Columns.ToArray(),
                        ComponentShortLabelEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray pcWordPara = new ParameterArray();
                        string previousStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                        // The compiled Regex is passed in so the validator does not rebuild it for
                        // each row.
                        if (Valid_WordReplace(acc, previousStatus, item, wordReplaceEditModel, _Regex, ref pcWordPara))
                        {
                            // Reads LocalStatus from the row again; it holds the same value as
                            // previousStatus.
                            string sLocalStatus = GetLocalStatus((string)item[ComponentShortLabelEditor.LocalStatus], pcWordPara);
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                UpdateAndBackUpWithLog(_Index, pcWordPara, (long)item[ComponentShortLabelEditor.ComponentID],
                                    sLocalStatus);
                            }
                            else
                            {
                                if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                                {
                                    pcWordPara.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                                }
                                ComponentShortLabels.ComponentLabelData.UpdateWhere(_Index,
                                    ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID],
                                    new Parameters[] { (Parameters)pcWordPara });
                                if (CheckLocalEditorTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index,
                                        ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Update, sLocalStatus)
                                        );
                                }
                                else
                                {
                                    // On this path the tag update gets 0 as its last argument
                                    // instead of the row's Repeat value.
                                    BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                        ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                        sLocalStatus, 0);
                                }
                            }
                        }
                    }

                    lock (mLockWord)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value);
                        aValue += Ids.Count;
                        aProgress.SetValue(aValue);
                    }
                });

            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("提交批量替换关键词", err);
            }
        }
        /// <summary>
        /// Runs the replace helper on every chosen column and writes the result only when the
        /// helper reports success. This path has no IsSkipNull check, so empty cells go to the
        /// helper too.
        /// </summary>
        private static bool Valid_WordReplace(long acc, string currentStatus, DataReaderItem item, WordReplaceEditModel model, Regex _Regex, ref ParameterArray pcWordPara)
        {
            bool bUpdateFlag = true;
            try
            {
                string sLocalStatus = null;
                // Current validation entries, which are updated for each replaced column.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(currentStatus);
                bool bmUpdateFlag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    string name = column.Name;
                    // The helper applies the shared Regex and ReplaceString to the current cell
                    // text.
                    var wresultModel = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace((string)item[name],
                        model.ReplaceString, _Regex);
                    // A column whose replacement was not accepted is left unchanged.
                    if (!wresultModel.Result)
                    {
                        continue;
                    }
                    // The replaced text is written and then validated for its column.
                    pcWordPara.Add(column, wresultModel.NewValue);
                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, wresultModel.NewValue),
                        localStatusModels, name);
                    bmUpdateFlag |= bUpdateFlag;
                }
                if (!bmUpdateFlag)
                {
                    return bmUpdateFlag;
                }
                sLocalStatus = MyJson.SerializeObject(localStatusModels, "");
                pcWordPara.Add(ComponentShortLabelEditor.LocalStatus, sLocalStatus);
                return bmUpdateFlag;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Valid_WordReplace" + "对文本列进行文本替换错误:", err);
                return false;
            }
        }
        #endregion

        #region 文本插入
        /// <summary>
        /// Inserts text into the chosen columns of each row at the position given by the model.
        /// Backup and tagging follow the same flow as WordEditCommon.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = RecheckColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4//20240419 因并发问题引起，暂时关闭启用并发
                }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader _DataReader = ComponentShortLabels.ComponentLabelData.SelectReader(_Index, _Columns.ToArray(),
                        ComponentShortLabelEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray pcWordPara = new ParameterArray();
                        string previousStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                        // The row is written only when at least one column accepted the insertion.
                        if (Valid_WordInsertion(acc, previousStatus, item, wordInsertEditModel, ref pcWordPara))
                        {
                            string sLocalStatus = GetLocalStatus(previousStatus, pcWordPara);
                            if (wordInsertEditModel.NeedBackup)
                            {
                                UpdateAndBackUpWithLog(_Index, pcWordPara, (long)item[ComponentShortLabelEditor.ComponentID], sLocalStatus);
                            }
                            else
                            {
                                if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                                {
                                    pcWordPara.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                                }
                                ComponentShortLabels.ComponentLabelData.UpdateWhere(_Index,
                                    ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID],
                                    new Parameters[] { (Parameters)pcWordPara });
                                if (CheckLocalEditorTag(_Index, item))
                                {
                                    BTag.InsertTag(_Index,
                                        ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Update, sLocalStatus)
                                        );
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                        ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                        sLocalStatus, (long)item[ComponentShortLabelEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (mLockWord)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value);
                        aValue += Ids.Count;
                        aProgress.SetValue(aValue);
                    }
                });

            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("提交批量替换关键词", err);
            }
        }
        /// <summary>
        /// Builds the SET parameters for one insertion. "text" uses WordEditInsertHttp and other
        /// columns use WordEditInsert, both with InsertString and Post. Each accepted value is
        /// validated again. Returns true when at least one column changed, and false on an
        /// exception.
        /// </summary>
        private static bool Valid_WordInsertion(long acc, string currentStatus, DataReaderItem item, WordInsertEditModel model, ref ParameterArray pcWordPara)
        {
            try
            {
                string sLocalStatus = null;
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(currentStatus);
                bool bmUpdateFlag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    string name = column.Name;
                    // The lowercased name selects the helper; only "text" takes the Http variant
                    // here.
                    switch (name.ToLower())
                    {
                        case "text":
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                continue;
                            }
                            // InsertString and Post are passed to the helper, and its NewValue is
                            // what gets stored.
                            var wresultModel = WordEditHelper.WordEditInsertHttp((string)item[name], model.InsertString, model.Post);
                            if (wresultModel.Result)
                            {
                                pcWordPara.Add(column, wresultModel.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, wresultModel.NewValue),
                                    localStatusModels, name);
                                bmUpdateFlag = true;
                            }
                            break;
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                continue;
                            }
                            // Other columns take the same insertion without the Http variant, and
                            // empty cells are still skipped when IsSkipNull is set.
                            var result = WordEditHelper.WordEditInsert((string)item[name], model.InsertString, model.Post);
                            if (result.Result)
                            {
                                pcWordPara.Add(column, result.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, result.NewValue),
                                    localStatusModels, name);
                                bmUpdateFlag = true;
                            }
                            break;
                    }
                }
                if (!bmUpdateFlag)
                {
                    return bmUpdateFlag;
                }
                sLocalStatus = MyJson.SerializeObject(localStatusModels, "");
                pcWordPara.Add(ComponentShortLabelEditor.LocalStatus, sLocalStatus);
                return bmUpdateFlag;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Valid_WordInsertion" + "对文本列进行文本插入错误:", err);
                return false;
            }
        }
        #endregion

        #region URL编辑
        /// <summary>
        /// Applies URL edits to the chosen columns. Unlike the text edits there is no backup
        /// option: every changed row is updated in place and tagged.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = RecheckColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var Items = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // At most four chunks run at the same time, as in the text edits.
                Parallel.ForEach(Items, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4//20240419 因并发问题引起，暂时关闭启用并发
                }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader _DataReader = ComponentShortLabels.ComponentLabelData.SelectReader(_Index, _Columns.ToArray(),
                        ComponentShortLabelEditor.ComponentID == list.ToArray());
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        ParameterArray pcWordPara = new ParameterArray();
                        string previousStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                        // Rows whose URLs end up the same are skipped before any write.
                        if (Valid_UrlEdit(acc, previousStatus, item, aModel, ref pcWordPara))
                        {
                            string sLocalStatus = GetLocalStatus(previousStatus, pcWordPara);

                            // A clean row becomes Update; rows already tagged keep their tag.
                            if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                            {
                                pcWordPara.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                            }
                            // The update is filtered on the row's own component id.
                            ComponentShortLabels.ComponentLabelData.UpdateWhere(_Index,
                                ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID],
                                new Parameters[] { (Parameters)pcWordPara });

                            if (CheckLocalEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index,
                                    ComponentShortLabels.ComponentLabelData.BuildTagKeyParameters((long)item[ComponentShortLabelEditor.ComponentID], ETagType.Update, sLocalStatus)
                                    );
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                    ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                    sLocalStatus, 0);
                            }
                        }
                    }
                    lock (mLockWord)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value);
                        aValue += Ids.Count;
                        aProgress.SetValue(aValue);
                    }
                });
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("提交批量替换关键词", err);
            }
        }
        /// <summary>
        /// Edits URL columns. targeturl uses URLEdit and other columns URLEditHttp. A column counts
        /// only when the helper succeeds and the new value differs from the current text, so an
        /// edit that changes nothing writes nothing. Returns false on an exception.
        /// </summary>
        private static bool Valid_UrlEdit(long acc, string currentStatus, DataReaderItem item, URLEditModel model, ref ParameterArray pcWordPara)
        {
            try
            {
                string sLocalStatus = null;
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(currentStatus);
                bool mbFlag = false;
                // Iterates the model's action columns; each one names the SqlColumn to edit.
                foreach (var actionColumn in model.Columns)
                {
                    var column = actionColumn.Column;
                    string name = column.Name;
                    switch (name.ToLower())
                    {
                        case "targeturl":
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                //跳过空值
                                continue;
                            }
                            // The whole model is passed, so the helper reads the edit rules from
                            // it.
                            var wresultModel = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string)item[name],
                                model);
                            if (!wresultModel.Result)
                            {
                                continue;
                            }
                            // Compares the new value with the current text using ordinal Equals,
                            // so even a change of case counts as a change.
                            if (wresultModel.NewValue.Equals((string)item[name]))
                            {
                                continue;
                            }
                            mbFlag |= true;
                            pcWordPara.Add(column, wresultModel.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, wresultModel.NewValue),
                                localStatusModels, name);
                            break;
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                            {
                                //跳过空值
                                continue;
                            }
                            // Every column other than targeturl goes through the Http variant of
                            // the URL helper.
                            var httpResultModel = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)item[name],
                                model);
                            if (!httpResultModel.Result)
                            {
                                continue;
                            }
                            if (httpResultModel.NewValue.Equals((string)item[name]))
                            {
                                continue;
                            }
                            mbFlag |= true;
                            pcWordPara.Add(column, httpResultModel.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortTextValid.ValidColumn(column, httpResultModel.NewValue),
                                localStatusModels, name);
                            break;
                    }
                }
                // No changed column means no parameters, and the caller skips the row.
                if (!mbFlag)
                {
                    return false;
                }
                sLocalStatus = MyJson.SerializeObject(localStatusModels, "");
                pcWordPara.Add(ComponentShortLabelEditor.LocalStatus, sLocalStatus);
                return mbFlag;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("Valid_Url" + "对平台URL列进行批量替换错误", err);
                return false;
            }
        }
        #endregion
        #region 公用部分
        /// <summary>
        /// Picks the status text for the tag. It uses the LocalStatus parameter appended by a
        /// validator when present and otherwise keeps currentStatus. "{}" or "null" becomes an
        /// empty string; any other text, such as a JSON array, passes through unchanged.
        /// </summary>
        private static string GetLocalStatus(string currentStatus, ParameterArray pcWordPara)
        {
            string aValue = currentStatus;
            // The parameter is matched by column name, not by object identity.
            var mParameter = pcWordPara.ToArray().Find(x => x.Column.Name.Equals(ComponentShortLabelEditor.LocalStatus.Name));
            if (mParameter != null)
            {
                aValue = mParameter.Values[0].ToString();
            }
            // Both placeholder texts are treated as "no status".
            if (aValue.Equals("{}") || aValue.Equals("null"))
            {
                aValue = string.Empty;
            }
            return aValue;
        }

        /// <summary>
        /// Merges the user's columns into the base set, matching by name and keeping the base
        /// columns first. For example, picking Label and Pause gives the six base columns plus
        /// Pause, because Label is already present.
        /// </summary>
        private static List<SqlColumn> RecheckColumns(List<SqlColumn> _Columns)
        {
            List<SqlColumn> lsIdeaLabelCol = new List<SqlColumn>();
            lsIdeaLabelCol.AddRange(retureListColumns);
            foreach (var item in _Columns)
            {
                // A user column whose name is already in the list is dropped, even if it is a
                // different SqlColumn object.
                if (lsIdeaLabelCol.Find(b => b.Name.Equals(item.Name)) == null)
                {
                    lsIdeaLabelCol.Add(item);
                }
            }
            // Distinct only removes duplicates that SqlColumn's equality recognises; the loop
            // above has already removed duplicates by name.
            return lsIdeaLabelCol.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter whose column name matches aColumn as a string,
        /// or currentValue when there is none.
        /// </summary>
        private static string GetParameterValue(string currentValue, ParameterArray pcWordPara, Column aColumn)
        {
            string aValue = currentValue;
            var mParameter = pcWordPara.ToArray().Find(x => x.Column.Name.Equals(aColumn.Name));
            if (mParameter != null)
            {
                aValue = mParameter.Values[0].ToString();
            }
            return aValue;
        }

        #endregion

        /// <summary>
        /// Inserts an edited copy instead of changing the row. The copy's parameters start from the
        /// edited values, and every other column is filled from the existing row, so edited values
        /// win. The copy is then tagged Add with the status and a resource note, and listed in
        /// ComponentList.
        /// </summary>
        private static void UpdateAndBackUpWithLog
            (DBIndex aIndex, ParameterArray pcParameters, long aComponentID, string sLocalStatus)
        {
            // The new id is reserved under the ComponentShortLabel kind, using the database
            // index's ID as the account.
            long _NewComponentID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentShortLabel);
            // Builds insert parameters from the existing row with the new id. These fill every
            // column the edit did not touch.
            Parameter[] pcParameters_Back = ComponentShortLabels.ComponentLabelData.BuildInsertParametersFromExisting(aIndex, aComponentID, _NewComponentID);
            // Copied into a list so the columns from the existing row can be appended.
            List<Parameter> listPara = pcParameters.ToArray().ToList();

            foreach (var para in pcParameters_Back)
            {
                // Matched by column name. For example, if the edit holds Label and LocalStatus,
                // the copy's old Label and LocalStatus are dropped, and its new id, Text and the
                // other columns are added.
                if (listPara.Find(para1 => para1.Column.Name.Equals(para.Column.Name)) == null)
                {
                    listPara.Add(para);
                }
            }

            // The insert result is not checked; the tag and ComponentList inserts run regardless.
            ComponentShortLabelEditor.Insert(listPara.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, _NewComponentID, 0, 0,
                ETagType.Add, ELocalMateriayType.ComponentShortLabel, sLocalStatus, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, _NewComponentID, ComponentTypeShortLabel);
        }


        /// <summary>
        /// Writes the given columns for each account's rows as text, with spltChar after every
        /// value, including the last, and a line break after each row. The builder is passed by ref
        /// but is appended to, not replaced. Exceptions are logged and the text built so far is
        /// kept.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref System.Text.StringBuilder _Builder)
        {
            try
            {
                var keys = aDic.Keys.ToList();
                // A running row count across all accounts, written to the progress as an absolute
                // value rather than added to the existing one.
                int iProgressValue = 0;
                //一个数据库对应一个Account.Id
                for (int i = 0; i < keys.Count; i++)
                {
                    var accoutId = keys[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(accoutId);
                    List<long> Ids = aDic[accoutId];
                    Command _Command = ComponentShortLabelEditor.Select(sqlColumns.ToArray());
                    // The inner joins to ComponentList and then Account drop editor rows that have
                    // no list entry or no matching account, so such rows produce no text.
                    _Command.InnerJoin(ComponentList, new ColumnPair(ComponentShortLabelEditor.ComponentID, ComponentList.ComponentId));
                    _Command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    // Each account's ids are queried against that account's own database.
                    _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == Ids.ToArray();

                    DataReader r = _Command.ExecuteDataReader(_Index);
                    foreach (var item in r.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            Interlocked.Increment(ref iProgressValue);
                            // Set directly, with no lock; this method runs on a single thread.
                            aProgress.SetValue(iProgressValue);
                        }
                        foreach (SqlColumn column in sqlColumns)
                        {
                            _Builder.Append(GetFormatValue(column, item));
                            // Each value goes through GetFormatValue, so resource-mapped and
                            // helper-described columns appear as display text.
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("PasteFromGrid写入关键词数据失败", err);
            }
        }
        #endregion

        #region 报表继承

        /// <summary>
        /// 根据actId和subId获取该计划下的结构信息(根据需要决定是否需要取全)
        /// </summary>
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            // Account id 0 returns null without any database access.
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = ComponentShortLabelEditor.Select(column);
            _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == groupId;
            // Reads the first column of the first row that matches the given component id.
            object result = _Command.ExecuteScalar(_Index);
            // A database null becomes a C# null, so callers need only check for null.
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// Returns all editor-table rows of the account with the given columns; no filter is
        /// applied.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            return ComponentShortLabelEditor.Select(groupColumns).ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Runs the same unfiltered query as Select with columns.
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            return ComponentShortLabelEditor.Select(groupColumns).ExecuteDataReader(_Index);
        }
        /// <summary>
        /// Returns the first row for one component id, or null when the reader is null or holds no
        /// rows.
        /// </summary>
        public static DataReaderItem? Select(long accId, long groupId,
            params SqlColumn[] columns)
        {
            Command _Command = ComponentShortLabelEditor.Select(columns);
            _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == groupId;
            DataReader r = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Count is checked first, so FirstOrDefault is only called when there is at least one
            // row.
            if (r != null && r.Count > 0)
            {
                return r.Read().FirstOrDefault();
            }
            return null;

        }
        /// <summary>
        /// Returns the rows for one component id with the export columns defined in
        /// BComponentStructDescription.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId,
            long groupid)
        {
            DBIndex _index = DBKeyHelper.GetDBIndex(accId);
            // The column set comes from BComponentStructDescription.ExportColumn, not from the
            // ExportColumn map defined here.
            Command _Command = ComponentShortLabelEditor.Select(BComponentStructDescription.ExportColumn.Values.ToArray());
            _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == groupid;
            _Command.GetSqlText(_index);
            return _Command.ExecuteDataReader(_index).Read();
        }
        /// <summary>
        /// 查询指定列
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            Command _Command = ComponentShortLabelEditor.Select(aColumn);
            _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == groupid;
            DataReader _DataReader = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Returns the first row from the loop, or null when the reader is null or yields
            // nothing.
            if (_DataReader != null)
            {
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取指定保存关键词的日报(查询指定列)
        /// </summary>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // With no keys it returns null instead of running an empty query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Dates become day numbers through DateTimeHelper.GetDay, and both ends of the range
            // are included.
            int iBeginDate = DateTimeHelper.GetDay(beginDate);
            int iEndDate = DateTimeHelper.GetDay(endDate);
            DataReader _DataReader = null;
            // The ids are wrapped as Value items so they can be compared with
            // ComponentList.ComponentId as a list.
            List<Value> listValues = new List<Value>();
            foreach (long aKeyId in searchKey.keys)
            {
                listValues.Add(aKeyId);
            }
            Command _command = ComponentList.Select(columns);
            // The filter combines the id list with the inclusive day range on ComponentReport.Day.
            _command.WhereBuilder = ComponentList.ComponentId == listValues.ToArray()
                & ComponentReport.Day >= iBeginDate & ComponentReport.Day <= iEndDate;
            _DataReader = _command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return _DataReader;
        }

        /// <summary>
        /// Builds a select for the caller's columns plus id, LocalStatus and EditorTag, which
        /// UpdataEditor and UpdateBindType cast on every row.
        /// </summary>
        private static Command GetSelectCommand(List<long> aIds, params Column[] aColumn)
        {
            List<SqlColumn> lSqlColumn = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                lSqlColumn.Add(item);
            }
            // Added after the caller's columns, so they are present even when the caller passes
            // none.
            lSqlColumn.Add(ComponentShortLabelEditor.ComponentID);
            lSqlColumn.Add(ComponentShortLabelEditor.LocalStatus);
            lSqlColumn.Add(ComponentShortLabelEditor.EditorTag);
            Command xCommand = ComponentShortLabelEditor.Select(lSqlColumn.ToArray());
            // A null or empty id list leaves the select without a filter.
            if (aIds != null && aIds.Count > 0)
            {
                xCommand.WhereBuilder = ComponentShortLabelEditor.ComponentID == aIds.ToArray();
            }
            return xCommand;
        }
        #endregion
        /// <summary>
        /// 判断关键词结构元素能否执行[暂停]或[恢复]
        /// </summary>
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null map returns false.
                if (_ids == null)
                {
                    return false;
                }
                foreach (long accId in _ids.Keys)
                {
                    DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                    // Selects with an empty column array and filters by each account's ids.
                    Command _Command = ComponentShortLabelEditor.Select(new SqlColumn[] { });
                    _Command.WhereBuilder = ComponentShortLabelEditor.ComponentID == _ids[accId].ToArray();
                    DataReader result = _Command.ExecuteDataReader(_Index);
                    // First throws when no row matches. The catch turns that into false.
                    var rd = result.Read().First();
                    int iEditorTag = (int)rd[ComponentShortLabelEditor.EditorTag];
                    // Any row in the loop that is not tagged Add makes the result false. True
                    // comes back only when every account's rows passed.
                    foreach (var vDr in result.Read())
                    {
                        int vDr_EditorTag = (int)vDr[ComponentShortLabelEditor.EditorTag];
                        if ((int)ETagType.Add != vDr_EditorTag)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("bool BComponentShortLabel.GetComponentStructDescriptionObj", err);
                return false;
            }
        }

        #region 元素基类方法，不同账户 相同Id的行

        /// <summary>
        /// 更新一列
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // A progress already cancelled returns 0 before any work.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is validated once and the result reused for every row.
                ValidResult validResult = ComponentShortTextValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                // Chunks share the success counter through Interlocked.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_Ids, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Reads the edited column plus id, status and tag for this chunk.
                        DataReader _DataReader = GetSelectCommand(ids, aColumn).ExecuteDataReader(_Index);
                        // One update command per chunk is reused row by row; its parameters and
                        // filter are replaced before each run, and parallel chunks never share it.
                        Command _command = ComponentShortLabelEditor.Update();
                        foreach (DataReaderItem item in _DataReader.Read()) //一行一行的赋值
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (mLockWord)
                                {
                                    int iValue = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref iValue);
                                    aProgress.SetValue(iValue);
                                }
                            }
                            // Current value of the edited column, compared below with the
                            // requested value.
                            object currentValue = item[aColumn];
                            // A row that already holds the value, as judged by BTag.CheckValue,
                            // counts as a success with no write and no tag change. When either
                            // side is null the row is always written.
                            if (currentValue != null && aValue != null && BTag.CheckValue(aColumn, currentValue, aValue))
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                            // Replaces this column's entry in the row's status list with the new
                            // validation result, or removes the entry when there is no result.
                            string sLocalStatus = BuilderLocalStatus(validResult,
                                MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentShortLabelEditor.LocalStatus]), aColumn.Name);
                            _command.Parameters = new Parameters[]
                            {
                                GetUpdate_Parameters(aColumn, aValue, (int)item[ComponentShortLabelEditor.EditorTag], sLocalStatus)
                            };
                            // The filter is the row's own id, set anew for each row.
                            _command.WhereBuilder = ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID];
                            if (_command.ExecuteNonQuery(_Index) > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            // The tag is handled whether or not the update affected a row: clean
                            // rows get a new Update tag, and rows already tagged have theirs
                            // updated.
                            if (CheckLocalEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID], 0, 0,
                                    ETagType.Update, ELocalMateriayType.ComponentShortLabel, sLocalStatus, null);
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentShortLabelEditor.ComponentID],
                                    ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag], sLocalStatus, 0);
                            }
                        }
                    });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("修改关键词行单个列失败", err);
                return 0;
            }
        }
        /// <summary>
        /// 将计划重新设置为自主推广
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


                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_Ids, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Reads the level and bindings plus id, status and tag for this chunk.
                        DataReader _DataReader = GetSelectCommand(ids, ComponentShortLabelEditor.ComponentBindings, ComponentShortLabelEditor.ComponentLevel).ExecuteDataReader(_Index);
                        List<Command> _commands = new List<Command>();
                        List<Command> tagCommands = new List<Command>();
                        foreach (DataReaderItem item in _DataReader.Read()) //一行一行的赋值
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // A row is skipped only when both the level and the bindings already
                            // match. A row that matches on just one gets both written.
                            object comLevelVal = item[ComponentShortLabelEditor.ComponentLevel];
                            if (BTag.CheckValue(ComponentShortLabelEditor.ComponentLevel, comLevelVal, (int)aBindLevel))
                            {
                                object comBindingsVal = item[ComponentShortLabelEditor.ComponentBindings];
                                if (BTag.CheckValue(ComponentShortLabelEditor.ComponentBindings, comBindingsVal, aBindIDs))
                                {
                                    continue;
                                }
                            }
                            //将修改放入commands
                            var mParas = new ParameterArray();
                            // Both columns are written together, each through BTag.GetParameter
                            // with its update flag set.
                            BTag.GetParameter(ComponentShortLabelEditor.ComponentLevel, (int)aBindLevel, ref mParas, true);
                            BTag.GetParameter(ComponentShortLabelEditor.ComponentBindings, aBindIDs, ref mParas, true);

                            // A clean row becomes Update; rows already tagged keep their tag.
                            if ((int)item[ComponentShortLabelEditor.EditorTag] == (int)ETagType.None)
                            {
                                mParas.Add(ComponentShortLabelEditor.EditorTag, (int)ETagType.Update);
                            }
                            // Updates are collected and run in one batch per chunk, and the tag
                            // commands run in a second batch after them.
                            _commands.Add(ComponentShortLabelEditor.Update((Parameters)mParas,
                                ComponentShortLabelEditor.ComponentID == (string)item[ComponentShortLabelEditor.ComponentID]));
                            // LocalStatus is not changed here; the tag receives it as read.
                            var sLocalStatus = (string)item[ComponentShortLabelEditor.LocalStatus];
                            if (CheckLocalEditorTag(_Index, item))
                            {
                                tagCommands.Add(BTag.InsertTagCommand((long)item[ComponentShortLabelEditor.ComponentID], 0, 0,
                                ETagType.Update, ELocalMateriayType.ComponentShortLabel, sLocalStatus, null));
                            }
                            else
                            {
                                tagCommands.Add(BTag.UpdateTagCommand((long)item[ComponentShortLabelEditor.ComponentID],
                                    ELocalMateriayType.ComponentShortLabel, (int)item[ComponentShortLabelEditor.EditorTag],
                                    sLocalStatus, 0));
                            }
                        }
                        // The batch's affected-row total is added under mLockWord.
                        if (_commands.Count > 0)
                        {
                            int iCount = Operation.ExecuteNonQuery(_Index, _commands.ToArray());
                            lock (mLockWord)
                            {
                                _SuccessCount += iCount;
                            }
                        }
                        // The result of the tag batch is not counted.
                        if (tagCommands.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                        }
                        lock (mLockWord)
                        {
                            int aValue = MyConvert.ToInt(aProgress.Value);
                            aValue += ids.Count;
                            aProgress.SetValue(aValue);
                        }
                    });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("修改关键词行单个列失败", err);
                return 0;
            }
        }
        /// <summary>
        /// True only when the row's tag is None. Callers then insert a new Update tag; for any
        /// other tag they update the existing one.
        /// </summary>
        private static bool CheckLocalEditorTag(DBIndex aIndex, DataReaderItem xiDataReader)
        {
            ETagType eLocalFlagType = (ETagType)((int)xiDataReader[ComponentShortLabelEditor.EditorTag]);
            if (eLocalFlagType == ETagType.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The inverse of CheckLocalEditorTag: true for any tag other than None.
        /// </summary>
        private static bool CheckLocalReplicationTag(DBIndex aIndex, DataReaderItem xiDataReader)
        {
            ETagType eLocalFlagType = (ETagType)((int)xiDataReader[ComponentShortLabelEditor.EditorTag]);
            if (eLocalFlagType == ETagType.None)
            {
                return false;
            }
            return true;
        }
        private static string BuilderLocalStatus(ValidResult validResult, List<LocalStatusModel> localStatusModels, string ValidColumn)
        {
            //20230829 添加修改或重复时把之前校验过的值进行清除
            if (validResult != null)
            {
                // With a validation result, the column's old entry is replaced by a new one that
                // carries the error code. For example, [{Label,E1},{Text,E2}] with column Label
                // and code E3 becomes [{Text,E2},{Label,E3}].
                if (localStatusModels == null)
                {
                    localStatusModels = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing before adding leaves exactly one entry for the column.
                    localStatusModels.RemoveAll(e => e.ColumnName == ValidColumn);
                }

                // The new entry is appended at the end of the list.
                localStatusModels.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else if (localStatusModels != null)
            {
                // Without a result the column's entry is only removed; with the example above,
                // [{Label,E1},{Text,E2}] becomes [{Text,E2}].
                localStatusModels.RemoveAll(e => e.ColumnName == ValidColumn);
            }

            // An empty or missing list gives "" rather than serialized JSON, which clears the
            // status when written.
            if (localStatusModels == null || localStatusModels.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(localStatusModels, "");
        }
        /// <summary>
        /// Returns the first row for one component id from the account database. No exception is
        /// caught here.
        /// </summary>
        public static System.Nullable<DataReaderItem> GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);
            // Selects with an empty column array.
            Command command = ComponentShortLabelEditor.Select(new SqlColumn[] { });
            command.WhereBuilder = ComponentShortLabelEditor.ComponentID == aComponentID;
            var Items = command.ExecuteDataReader(dBIndex).Read();
            // Items is tested only for null. When there are no rows, First throws
            // InvalidOperationException to the caller.
            if (Items != null)
            {
                return Items.ToList().First();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Static backing field for SelectedColumn, so one value is shared by all callers.
        /// </summary>
        private static Column[] mSelectedColumn;

        /// <summary>
        /// 修改记录对话框中设置的显示列
        /// </summary>
        public static Column[] SelectedColumn
        {

            get
            {
                return mSelectedColumn;
            }
            set
            {
                mSelectedColumn = value;
            }
        }
        /// <summary>
        /// Maps display captions to columns: status and tag, account fields, editor fields and
        /// ComponentReportStatis figures. Captions must be unique, because the initializer throws
        /// on a duplicate key when the class is first used.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            /*类别*/
                    ["修改状态"] = ComponentShortLabelEditor.LocalStatus,
                    ["Tag"] = ComponentShortLabelEditor.EditorTag,
                    ["账户Id"] = Account.AccountId,
                    ["账户名称"] = Account.AccountName,
                    ["计划暂停"] = ComponentShortLabelEditor.Pause,
                    ["计划状态"] = ComponentShortLabelEditor.Status,
                    ["计划预算"] = ComponentShortLabelEditor.ComponentLevel,
                    ["推广目标"] = ComponentShortLabelEditor.ComponentBindings,
                    ["创意块Id"] = ComponentShortLabelEditor.ComponentID,
                    ["创意块标题"] = ComponentShortLabelEditor.Label,
                    ["创意块文本"] = ComponentShortLabelEditor.Text,
                    ["URL"] = ComponentShortLabelEditor.TargetUrl,
                    ["广告位"] = ComponentReportStatis.Display,
                    ["点击数"] = ComponentReportStatis.Click,
                    ["流量"] = ComponentReportStatis.Cost,
                    ["流量账户深度绑定转化"] = ComponentReportStatis.DeepBindingConversion,
                    ["流量账户绑定转化"] = ComponentReportStatis.BindingConversion,
                    ["流量账户安卓APP下载开始转化"] = ComponentReportStatis.DownloadCreate_conversion,
                    ["流量账户安卓APP下载完成转化"] = ComponentReportStatis.Downloaded_conversion,
                    ["流量账户买量成本(API)首次启动转化"] = ComponentReportStatis.Activate_conversion,
                    ["流量账户买量成本(API)授权转化"] = ComponentReportStatis.CompleteRegistrationApi_conversion,
                    ["流量账户买量成本(API)加购物车转化"] = ComponentReportStatis.AddToCartApi_conversion,
                    ["流量账户买量成本(API)购买转化"] = ComponentReportStatis.PurchaseApi_conversion,
                    ["流量账户买量成本(API)次留转化"] = ComponentReportStatis.Retained_conversion,
                    ["流量账户买量成本(API)查看内容页转化"] = ComponentReportStatis.ViewContent_conversion,
                    ["流量账户买量成本(API)搜索转化"] = ComponentReportStatis.Search_conversion,
                    ["流量账户买量成本(API)表单转化"] = ComponentReportStatis.FormSubmit_conversion,
                    ["流量账户买量成本(API)电话咨询转化"] = ComponentReportStatis.Phone_conversion,
                    ["流量账户买量成本(API)下载转化"] = ComponentReportStatis.Download_conversion,
                    ["流量账户买量成本(API)加购转化"] = ComponentReportStatis.AddToCart_conversion,
                    ["流量账户买量成本(API)加收藏转化"] = ComponentReportStatis.AddToWishlist_conversion,
                    ["流量账户买量成本(API)发起支付转化"] = ComponentReportStatis.InitiateCheckout_conversion,
                    ["流量账户买量成本(API)交易转化"] = ComponentReportStatis.Purchase_conversion,
                    ["流量账户买量成本(API)完成注册转化"] = ComponentReportStatis.CompleteRegistration_conversion,
                    ["流量账户买量成本(API)有效线索转化"] = ComponentReportStatis.Consult_conversion,
                    ["流量账户买量成本(API)其他转化"] = ComponentReportStatis.Other_conversion,
                    ["创意块匹配方案个数"] = ComponentReportStatis.Scheme_schemeNum,
                    ["智能创意拨打电话次数"] = ComponentReportStatis.AttachCreative_phoneClick,
                    ["智能创意表单提交次数"] = ComponentReportStatis.AttachCreative_formSubmit,
                    ["7日流量消耗"] = ComponentReportStatis.SevenDayConsume,
                    ["7日流量绑定转化数"] = ComponentReportStatis.SevenDayConversion,
                    ["7日单次绑定转化消耗"] = ComponentReportStatis.SevenDayCostState,
                    ["7日流量深度绑定转化数"] = ComponentReportStatis.SevenDayDeepConversion,
                    ["当日绑定转化单次绑定转化消耗"] = ComponentReportStatis.DayCostState,
                    ["赠送金"] = ComponentReportStatis.AcceptAmount,
                    ["充值金"] = ComponentReportStatis.PaidState,
                    ["付费"] = ComponentReportStatis.Amount,
                    ["流量视频播放数"] = ComponentReportStatis.Video_playNum,
                    ["流量视频有效播放数"] = ComponentReportStatis.Video_effectPlayNum,
                    ["播放进度25%"] = ComponentReportStatis.Video_p25PlayNum,
                    ["播放进度50%"] = ComponentReportStatis.Video_p50PlayNum,
                    ["播放进度75%"] = ComponentReportStatis.Video_p75PlayNum,
                    ["播放进度90%"] = ComponentReportStatis.Video_p90PlayNum,
                    ["播放进度100%"] = ComponentReportStatis.Video_p100PlayNum,
                    ["视频观看时长3s（率）"] = ComponentReportStatis.Video_viewTimeCvr,
                    ["点击率"] = ComponentReportStatis.CTR,
                    ["点击成本"] = ComponentReportStatis.CPC,
                    ["千次展示成本"] = ComponentReportStatis.CPM,
                    ["绑定转化率"] = ComponentReportStatis.BindingCvr,
                    ["绑定转化成本"] = ComponentReportStatis.BindingCpa,
                    ["深度绑定转化率"] = ComponentReportStatis.DeepBindingCvr,
                    ["深度绑定转化成本"] = ComponentReportStatis.DeepBindingCpa,
                    ["流量账户安卓APP下载开始转化率"] = ComponentReportStatis.DownloadCreate_cvr,
                    ["流量账户安卓APP下载开始成本"] = ComponentReportStatis.DownloadCreate_cpa,
                    ["流量账户安卓APP下载完成转化率"] = ComponentReportStatis.Downloaded_cvr,
                    ["流量账户安卓APP下载完成成本"] = ComponentReportStatis.Downloaded_cpa,
                    ["流量账户买量成本(API)首次启动转化率"] = ComponentReportStatis.Activate_cvr,
                    ["流量账户买量成本(API)首次启动成本"] = ComponentReportStatis.Activate_cpa,
                    ["流量账户买量成本(API)授权转化率"] = ComponentReportStatis.CompleteRegistrationApi_cvr,
                    ["流量账户买量成本(API)授权成本"] = ComponentReportStatis.CompleteRegistrationApi_cpa,
                    ["流量账户买量成本(API)加购物车转化率"] = ComponentReportStatis.AddToCartApi_cvr,
                    ["流量账户买量成本(API)加购物车成本"] = ComponentReportStatis.AddToCartApi_cpa,
                    ["流量账户买量成本(API)购买转化率"] = ComponentReportStatis.PurchaseApi_cvr,
                    ["流量账户买量成本(API)购买成本"] = ComponentReportStatis.PurchaseApi_cpa,
                    ["流量账户买量成本(API)次留转化率"] = ComponentReportStatis.Retained_cvr,
                    ["流量账户买量成本(API)次留成本"] = ComponentReportStatis.Retained_cpa,
                    ["流量账户买量成本(API)查看内容页转化率"] = ComponentReportStatis.ViewContent_cvr,
                    ["流量账户买量成本(API)查看内容页成本"] = ComponentReportStatis.ViewContent_cpa,
                    ["流量账户买量成本(API)搜索转化率"] = ComponentReportStatis.Search_cvr,
                    ["流量账户买量成本(API)搜索成本"] = ComponentReportStatis.Search_cpa,
                    ["流量账户买量成本(API)表单转化率"] = ComponentReportStatis.FormSubmit_cvr,
                    ["流量账户买量成本(API)表单成本"] = ComponentReportStatis.FormSubmit_cpa,
                    ["流量账户买量成本(API)电话咨询转化率"] = ComponentReportStatis.Phone_cvr,
                    ["流量账户买量成本(API)电话咨询成本"] = ComponentReportStatis.Phone_cpa,
                    ["流量账户买量成本(API)下载转化率"] = ComponentReportStatis.Download_cvr,
                    ["流量账户买量成本(API)下载成本"] = ComponentReportStatis.Download_cpa,
                    ["流量账户买量成本(API)加购转化率"] = ComponentReportStatis.AddToCart_cvr,
                    ["流量账户买量成本(API)加购转化成本"] = ComponentReportStatis.AddToCart_cpa,
                    ["流量账户买量成本(API)加收藏转化率"] = ComponentReportStatis.AddToWishlist_cvr,
                    ["流量账户买量成本(API)加收藏转化成本"] = ComponentReportStatis.AddToWishlist_cpa,
                    ["流量账户买量成本(API)发起支付转化率"] = ComponentReportStatis.InitiateCheckout_cvr,
                    ["流量账户买量成本(API)发起支付成本"] = ComponentReportStatis.InitiateCheckout_cpa,
                    ["流量账户买量成本(API)交易转化率"] = ComponentReportStatis.Purchase_cvr,
                    ["流量账户买量成本(API)交易成本"] = ComponentReportStatis.Purchase_cpa,
                    ["流量账户买量成本(API)完成注册转化率"] = ComponentReportStatis.CompleteRegistration_cvr,
                    ["流量账户买量成本(API)完成注册成本"] = ComponentReportStatis.CompleteRegistration_cpa,
                    ["流量账户买量成本(API)有效线索转化率"] = ComponentReportStatis.Consult_cvr,
                    ["流量账户买量成本(API)有效线索成本"] = ComponentReportStatis.Consult_cpa,
                    ["流量账户买量成本(API)其他转化率"] = ComponentReportStatis.Other_cvr,
                    ["流量账户买量成本(API)其他成本"] = ComponentReportStatis.Other_cpa,
                    ["流量账户匹配方案转化率"] = ComponentReportStatis.Scheme_cvr,
                    ["流量账户匹配方案成本"] = ComponentReportStatis.Scheme_cpa,
                    ["流量账户7日转化率"] = ComponentReportStatis.SevenDayCvr,
                    ["流量账户7日成本"] = ComponentReportStatis.SevenDayCpa,
                    ["流量账户7日深度绑定转化率"] = ComponentReportStatis.SevenDayDeepCvr,
                    ["流量账户7日深度绑定转化成本"] = ComponentReportStatis.SevenDayDeepCpa,
                    ["流量视频有效播放率"] = ComponentReportStatis.Video_effectPlayCvr,
                    ["流量视频有效播放成本"] = ComponentReportStatis.Video_effectPlayCpa,
                    ["流量视频完播率"] = ComponentReportStatis.Video_finishPlayCvr,
                    ["流量视频完播成本"] = ComponentReportStatis.Video_finishPlayCpa,
                    ["智能创意的电话CTR"] = ComponentReportStatis.AttachCreative_phoneCtr,
                    ["智能创意的表单CTR"] = ComponentReportStatis.AttachCreative_formCtr,
        };
        /// <summary>
        /// Column list for daily report detail rows: day, account, component id, then the
        /// ComponentReport counts, rates and costs. It also lists PaidRate and PaidReason, which
        /// DisplayColumn lacks.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>{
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
                ComponentReport.AttachCreative_formCtr,
    };
        /// <summary>
        /// Export captions mapped to account fields and to columns of the stored
        /// ComponentShortLabel table, not the editor table.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
                    { "账户Id",Account.AccountId},
                    { "账户名称",Account.AccountName},
                    {"计划暂停",ComponentShortLabel.Pause },
                    {"创意块标题",ComponentShortLabel.Label},
                    {"创意块文本",ComponentShortLabel.Text},
                    {"URL",ComponentShortLabel.TargetUrl}
        };

        #endregion


    }

}
