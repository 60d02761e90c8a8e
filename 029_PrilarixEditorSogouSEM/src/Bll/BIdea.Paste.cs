/*
 * Reads and writes idea records in the IdeaList and IdeaEditor tables, which are kept per account
 * and reached through the DBIndex that GetTableIndex returns for the account id. Paste sends the
 * work to Copy or Cut, and each of those walks a dictionary mapping source accounts to idea ids,
 * streams the matching rows with ExecuteDataReader and hands each row to a per-row helper.
 * RestoreIdea and the group-level methods work the same way: commands are queued into a list, run
 * through BTag.ExequteCommand, flushed with a final call that passes 0, and reported through
 * BTag.Report. Most public entry points check Progress.IsCancel before starting, and catch and log
 * exceptions instead of rethrowing them. The smaller helpers turn validation results into JSON
 * local-status strings and build typed update parameters.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Returns 1 on success and 0 when progress is cancelled, when the account is not part of
        /// the selection, or when any exception is thrown. planid is assigned before anything else,
        /// so the caller always gets a list, which stays empty on every path that returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreIdea(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress)
        {
            planid = new List<long>();
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                // An account missing from GetDic is skipped only when the selection is not
                // exclusive; with IsExceptSelected set, every account goes on and the filter from
                // BTag.GetExWhere decides which ideas match.
                if (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                {
                    return 0;
                }
                var _Index = acc.GetTableIndex();
                List<long> _plan = new List<long>();
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                // Reads group, plan, idea id and tag for each idea, filtered by the same selection
                // model that passed the account check above.
                var commad = GetJoinCommand(new List<SqlColumn>() {
                    IdeaList.GroupId,
                    IdeaList.PlanId,
                    IdeaEditor.IdeaId,
                    IdeaEditor.Tag });
                commad.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, list);
                // Built once before the reader starts and reused for every row, as the source of
                // the history insert.
                var _SelectSourceCommand = IdeaList.Select(Y4k0Fj7bIO.ToArray());
                _SelectSourceCommand.LeftJoin(Idea, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, Idea.IdeaId) });

                var commands = new List<Command>();
                int i = 0;
                // Each row queues four commands: the IdeaList status update, the IdeaEditor reset,
                // the history copy and the history delete.
                commad.ExecuteDataReader(_Index, dr =>
                {
                    // The Contains check keeps _plan distinct: rows with plan ids 5, 5 and 7 give
                    // _plan = [5, 7], which is what the caller receives in planid.
                    if (!_plan.Contains((long)dr[IdeaList.PlanId]))
                    {
                        _plan.Add((long)dr[IdeaList.PlanId]);
                    }

                    // The stored tag is converted with ConvertToModelStatus. That status goes into
                    // IdeaList.Status, with ChangeStatus set to 1 to mark the row as changed.
                    var newStatus = dr[IdeaEditor.Tag].ConvertToModelStatus();

                    var paras = new DataParameters();
                    paras.Add(IdeaList.Status, newStatus, false);
                    paras.Add(IdeaList.ChangeStatus, 1, false);
                    commands.Add(IdeaList.UpdateCommand(paras, IdeaList.IdeaId == (long)dr[IdeaList.IdeaId]));
                    // The same parameter object is cleared and refilled for the IdeaEditor update,
                    // which empties LocalStatus and writes the tag back as it was read.
                    paras.Clear();
                    paras.Add(IdeaEditor.LocalStatus, string.Empty, false);
                    paras.Add(IdeaEditor.Tag, dr[IdeaEditor.Tag], false);
                    commands.Add(IdeaEditor.UpdateCommand(paras, IdeaEditor.IdeaId == (long)dr[IdeaEditor.IdeaId]));

                    // Copies the selected source rows into HistoryIdeaList over mAllColumn, with
                    // the Tag parameter, keyed by the history table name plus the tag column,
                    // fixed at 0.
                    commands.Add(_SelectSourceCommand.Insert(TableName.HistoryIdeaList, mAllColumn.ToArray(), true, new DataParameters { { TableName.HistoryIdeaList + IdeaList.Tag, 0 } }));

                    // Removes this idea's rows from L_IDEAHISTORY once its state has been copied
                    // across.
                    commands.Add(TblName.L_IDEAHISTORY.Command().Delete(new WhereBuilder(TblName.L_IDEAHISTORY.IDEAID == (long)dr[IdeaList.IdeaId])));

                    // Called per row with no limit argument, while the call after the reader
                    // passes 0 to run whatever commands are still queued.
                    BTag.ExequteCommand(commands, _Index);
                    BTag.Report(aProgress, e870D233Ms, ref i);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i);
                // Plans are handed to the caller only on the success path, after the final flush.
                planid.AddRange(_plan);
                return 1;
            }
            catch (Exception ex)
            {
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) +/*创意恢复时出错*/ DD.RestoreIdeaError, ex);
                return 0;
            }
        }
        /// <summary>
        /// Any edit type other than Copy or Cut does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Prilarix.Common.Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans
         , Editor.SogouSEM.Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            switch (editType)
            {
                case Editor.SogouSEM.Common.CopyCutPasteType.Copy:
                    Copy(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case Editor.SogouSEM.Common.CopyCutPasteType.Cut:
                    Cut(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// For each source account, selects the IdeaEditor rows whose ids are in that account's
        /// list and copies each row into every target plan. Cancellation is checked once at the
        /// start and once per source account, not per row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Copy(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                var _TargetIndex = aTargetAcc.GetTableIndex();

                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null)
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                    }
                    var _SourceIndex = sourceAcc.GetTableIndex();
                    var _SourceCommand = IdeaEditor.Select(mAllColumn.ToArray());
                    // The id list for the source account limits the select to the ideas chosen in
                    // that account.
                    _SourceCommand.WhereBuilder = (IdeaEditor.IdeaId == sourceDic[sourceAcc].ToArray());
                    int i = 0;
                    _SourceCommand.ExecuteDataReader(_SourceIndex, dr =>
                    {
                        // The target account is passed as since, so CopyDataRowV5 marks a copy as
                        // full only when the source and target accounts are the same.
                        CopyDataRowV5(sourceAcc, dr, targetPlans, "", aTargetAcc);
                        return true;
                    }, 10000, true);
                }
            }
            catch (Exception ex)
            {
                // Errors in one source account end the whole copy here. Errors inside a single row
                // are caught in CopyDataRowV5 instead, so the reader goes on to the next row.
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) + /*创意复制粘贴出错*/ DD.IdeaCopyPasteError, ex);
            }
        }

        /// <summary>
        /// Builds one join select command and reuses it for every source account, reassigning only
        /// its filter, then passes each row with the target plans to CutDataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Cut(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                var _TargetIndex = aTargetAcc.GetTableIndex();
                List<SqlColumn> ALL = new List<SqlColumn>();
                ALL.AddRange(mAllColumn);
                ALL.AddRange(l1W0SMu5jA);
                Command _SelectCommand = BIdeaEditor.GetJoinSelectCommand(mAllColumn);
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null)
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                    }
                    var _SourceIndex = sourceAcc.GetTableIndex();
                    // The filter has to be replaced before each ExecuteDataReader call because the
                    // command object is shared across loop iterations.
                    _SelectCommand.WhereBuilder = (IdeaEditor.IdeaId == sourceDic[sourceAcc].ToArray());
                    List<long> oldId = new List<long>();
                    List<long> newId = new List<long>();
                    var commands = new List<Command>();
                    List<Parameters> _Paras = new List<Parameters>();
                    int i = 0;
                    _SelectCommand.ExecuteDataReader(_SourceIndex, dr =>
                    {
                        CutDataRow(sourceAcc, dr, targetPlans);
                        return true;
                    }, 10000, true);
                    BTag.ExequteCommand(commands, _SourceIndex, 0);
                    // The counter i is never incremented in this method, so each call reports the
                    // value 0.
                    BTag.Report(_Progress, WEw0gYHpbt, ref i);
                }
            }
            catch (Exception ex)
            {
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) + /*创意复制粘贴出错*/ DD.IdeaCopyPasteError, ex);
            }
        }

        /// <summary>
        /// fullCopy is true only when since equals acc, so a row pasted back into its own account
        /// is a full copy and one pasted into another account is not; the flag is passed to
        /// BIdeaEditor.GetEditorInsertParameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyDataRowV5(long acc, DataReaderItem dr, Dictionary<long, List<long>> targetPlans, string fromsource = "", long since = 0)
        {
            try
            {
                bool fullCopy = true;
                if (since != acc)
                {
                    fullCopy = false;
                }
                var _TargetIndex = acc.GetTableIndex();
                // Each target account gets its own command list. A null or empty plan list skips
                // that account without queuing anything.
                foreach (var targetAcc in targetPlans.Keys)
                {
                    var commands = new List<Command>();
                    if (targetPlans[targetAcc] != null)
                    {
                        if (targetPlans[targetAcc].Count == 0) continue;
                        foreach (var plan in targetPlans[targetAcc])
                        {
                            // Every plan gets its own new id, so one source row pasted into 3
                            // plans yields 3 distinct ideas and 9 queued commands.
                            var _NewId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            commands.Add(IdeaEditor.Insert(BIdeaEditor.GetEditorInsertParameter(dr, _NewId, fromsource, fullCopy)));
                            // The IdeaList row stores the target plan and account together with
                            // the title and both descriptions read from the source row.
                            commands.Add(BIdeaList.InsertCommand(_NewId, plan, targetAcc, (string)dr[IdeaEditor.Title], (string)dr[IdeaEditor.Description1], (string)dr[IdeaEditor.Description2], 0));
                            // An Add tag is recorded for the new idea, carrying the source row's
                            // RepeatTag across.
                            commands.Add(BTag.InsertTagCommand(_NewId, plan, targetAcc, ETagType.Add, ELocalMateriayType.Idea, fromsource, (string)dr[IdeaEditor.RepeatTag]));
                            // The limit of 10000 is passed here inside the loop, and after the
                            // loop the call is made with 0 so the remaining commands are
                            // flushed.
                            BTag.ExequteCommand(commands, _TargetIndex, 10000);
                        }
                        BTag.ExequteCommand(commands, _TargetIndex, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching here keeps one failing row from stopping the reader loop in Copy,
                // because that callback still returns true.
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) + DD.IdeaCopyPasteError, ex);
            }
        }

        /// <summary>
        /// True when the Tag column reads 0. The cast requires the stored value to be an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsUntagged(DBIndex aIndex, DataReaderItem dr)
        {
            if ((int)dr[IdeaEditor.Tag] == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Updates the status entry for one column in a list of column errors and returns the list
        /// as JSON. A non-null result replaces any existing entry for that column, and a null
        /// result removes it. For example, [{Title, 3}] with a result of code 5 becomes [{Title,
        /// 5}], and with a null result it becomes empty, so the method returns "". The list passed
        /// in is changed in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SetLocalStatus(ValidResult aValidResult, List<LocalStatusModel> aLocalStatus, string aValidColumn)
        {
            var ValidColumn = aValidColumn;
            if (aValidResult != null)
            {
                // A new list is created only when there is an error to add; with no result and no
                // list there is nothing to remove.
                if (aLocalStatus == null)
                {
                    aLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    aLocalStatus.RemoveAll(x => x.ColumnName == ValidColumn);
                }
                aLocalStatus.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = aValidResult.ErrorCode
                });
            }
            else
            {
                if (aLocalStatus != null)
                {
                    aLocalStatus.RemoveAll(x => x.ColumnName == ValidColumn);
                }
            }
            // An empty list returns "" rather than a serialized empty array, so a cleared status
            // is stored as an empty string.
            if (aLocalStatus == null || aLocalStatus.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(aLocalStatus);
        }
        /// <summary>
        /// Turns every non-null validation result into a column and error-code pair. A null input,
        /// an empty input or one holding only nulls returns string.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLocalStatus(List<ValidResult> aValidResults)
        {
            var localStatus = new List<LocalStatusModel>();
            if (aValidResults == null)
            {
                return string.Empty;
            }
            foreach (var item in aValidResults)
            {
                if (item != null)
                {
                    localStatus.Add(new LocalStatusModel
                    {
                        ColumnName = item.ColumnName,
                        ErrorCode = item.ErrorCode,
                    });
                }
            }
            if (localStatus == null || localStatus.Count == 0)
            {
                return string.Empty;
            }
            return MyJson.SerializeObject(localStatus);
        }
        /// <summary>
        /// Reads the ideas of one group from the join command and passes each row to CutDataRow
        /// without target plans. There is no try/catch here, so failures reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CutIdeasOfGroup(long aSourceAcc, long aSourceGroupId, Prilarix.Common.Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(aSourceAcc);


            var commad = GetJoinCommand(new List<SqlColumn>() {IdeaList.GroupId, IdeaList.PlanId,IdeaEditor.IdeaId, IdeaEditor.Tag,});
            commad.WhereBuilder = (IdeaList.GroupId == aSourceGroupId);

            var commands = new List<Command>();
            int i = 0;
            commad.ExecuteDataReader(_Index, dr =>
            {
                CutDataRow(aSourceAcc, dr);
                if (commands.Count >= 10000)
                {
                    BTag.ExequteCommand(commands, _Index);
                }
                return true;
            }, 10000, true);
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(aProgress, e870D233Ms, ref i);
        }
        /// <summary>
        /// Streams the IdeaList rows of one group, joined to IdeaEditor, from the source account.
        /// Each row goes to MoveDataRow with the new account, group and plan and the old account.
        /// Cancellation is checked only before the read starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveIdeasOfGroup(Prilarix.Common.Progress aProgress, long aAcc, long aGroupLiskId, long aNewAcc, long aNewPlanId, long aNewGroupId)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _SourceIndex = aAcc.GetTableIndex();
                var _TargetIndex = aNewAcc.GetTableIndex();

                var _SourceCommand = IdeaList.Select(mAllColumn.ToArray());
                _SourceCommand.InnerJoin(IdeaEditor, new ColumnPair(IdeaList.IdeaId, IdeaEditor.IdeaId));
                _SourceCommand.WhereBuilder = (IdeaList.GroupId == aGroupLiskId);
                var commands = new List<Command>();


                int i = 0;
                _SourceCommand.ExecuteDataReader(_SourceIndex, dr =>
                {
                    MoveDataRow(aNewAcc, aNewGroupId, aNewPlanId, aAcc, dr);
                    return true;
                }, 10000, true);
                // Flushes against the target account's index and then reports with e870D233Ms.
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                BTag.Report(aProgress, e870D233Ms, ref i);
            }
            catch (Exception ex)
            {
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) +/*创意移动时操作出错*/ DD.IdeaMoveError, ex);
            }
        }

        /// <summary>
        /// Reads the same group join as MoveIdeasOfGroup, but hands each row to CopyDataRow with
        /// both the old and new group ids and the target plan and account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TransferIdeasOfGroup(Prilarix.Common.Progress aProgress, long aSourceAcc, long aSourcePlanId, long aSourceGroupLiskId, long aTargetAcc, long newPlanId, long newGroupId)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _SourceIndex = aSourceAcc.GetTableIndex();
                var _TargetIndex = aTargetAcc.GetTableIndex();
                var _SourceCommand = IdeaList.Select(mAllColumn.ToArray());
                _SourceCommand.InnerJoin(IdeaEditor, new ColumnPair(IdeaList.IdeaId, IdeaEditor.IdeaId));
                _SourceCommand.WhereBuilder = (IdeaList.GroupId == aSourceGroupLiskId);

                var _sourcecommands = new List<Command>();
                var _targetcommands = new List<Command>();
                int i = 0;
                _SourceCommand.ExecuteDataReader(_SourceIndex, dr =>
                {
                    CopyDataRow(aSourceAcc, newGroupId, aSourceGroupLiskId, newPlanId, aTargetAcc, dr);
                    return true;
                }, 10000, true);
                // The source index is flushed before the target index, then progress is reported
                // with GrK0sjcWeZ.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 0);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
                BTag.Report(aProgress, GrK0sjcWeZ, ref i);
            }
            catch (Exception ex)
            {
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) + /*创意移动时操作出错*/ DD.IdeaMoveError, ex);
            }
        }
        /// <summary>
        /// Builds the parameters for an IdeaEditor update in a fixed order: the edited column
        /// converted by its type, Tag narrowed to short, Status only when aStatus is given, and
        /// LocalStatus every time, even when it is null. For example, aTag 2 with no status gives
        /// the column, Tag = 2 and LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters GetUpdateParameters(Column aColumn, object value, int aTag, string aLocalStatus = null, int? aStatus = null)
        {
            var insertParas = new ParameterArray();

            AddColumnParameter(aColumn, value, insertParas);

            insertParas.Add(IdeaEditor.Tag, (short)aTag);
            if (aStatus != null)
            {
                insertParas.Add(IdeaEditor.Status, aStatus);

            }
            insertParas.Add(IdeaEditor.LocalStatus, aLocalStatus);
            return insertParas;
        }
        /// <summary>
        /// Chooses a conversion by column name. Text columns are stored through ToString, flag,
        /// status and id columns through MyConvert.ToInt, and the mobile text, visitor and in-site
        /// columns as JSON that leaves out null members. Any other column adds no parameter, so
        /// GetUpdateParameters then carries only Tag, Status and LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddColumnParameter(Column aColumn, object aValue, ParameterArray aParas)
        {
            switch (aColumn.Name)
            {
                case TblName.L_IDEAEDITOR.AD_TITLE:
                case TblName.L_IDEAEDITOR.AD_DESC1:
                case TblName.L_IDEAEDITOR.AD_DESC2:
                case TblName.L_IDEAEDITOR.DISPLAYDOMAIN:
                case TblName.L_IDEAEDITOR.PAUSEDOMAIN:
                case TblName.L_IDEAEDITOR.MOBILEDISPLAYDOMAIN:
                case TblName.L_IDEAEDITOR.MOBILEPAUSEDOMAIN:
                case TblName.L_IDEAEDITOR.DISPLAYURL:
                case TblName.L_IDEAEDITOR.PAUSEURL:
                case TblName.L_IDEAEDITOR.MOBILEDISPLAYURL:
                case TblName.L_IDEAEDITOR.MOBILEPAUSEURL:
                case TblName.L_IDEAEDITOR.NAME:
                    var ideaValue = aValue.ToString();
                    aParas.Add(aColumn, ideaValue, true);
                    break;
                case TblName.L_IDEAEDITOR.GROUPID:
                case TblName.L_IDEAEDITOR.PLANID:
                case TblName.L_IDEAEDITOR.ACC:
                case TblName.L_IDEAEDITOR.LF_STATUS:
                case TblName.L_IDEAEDITOR.LF_CHANGESTATUS:
                case TblName.L_IDEAEDITOR.NEWADD:
                case TblName.L_IDEAEDITOR.EXCEPTSELECT:
                case TblName.L_IDEAEDITOR.IS_AUDITING:
                case TblName.L_IDEAEDITOR.TYPE:

                case TblName.L_IDEAEDITOR.AD_ORIGINAL_STATUS:
                case TblName.L_IDEAEDITOR.AD_CURRENT_STATUS:
                    int ideaintValue = MyConvert.ToInt(aValue);
                    aParas.Add(aColumn, ideaintValue, true);
                    break;
                case TblName.L_IDEAEDITOR.MOBILEADTITLE:
                case TblName.L_IDEAEDITOR.MOBILEADDESC1:
                case TblName.L_IDEAEDITOR.MOBILEADDECS2:
                case TblName.L_IDEAEDITOR.VISITORINFO:
                case TblName.L_IDEAEDITOR.INSITEINFO:
                    var iideaValue = MyJson.SerializeObjectIgnoreNull(aValue);
                    aParas.Add(aColumn, iideaValue, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the selected IdeaList rows as delimited text into the builder passed by the
        /// caller, one line per row and account after account. Every value is followed by spltChar,
        /// so columns [Title, Desc] with ',' produce "T,D," and then a line break. Cancelling
        /// returns at once and leaves the rows already written in the builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var _Acds = aDic.Keys.ToList();
                int i = 0;
                for (int q = 0; q < _Acds.Count; q++)
                {
                    var _Acc = _Acds[q];
                    var _Index = DBKeyHelper.GetTableIndex(_Acc);
                    var _Datas = aDic[_Acc];
                    var select = IdeaList.Select(sqlColumns.ToArray());
                    select.WhereBuilder = (IdeaList.IdeaId == _Datas.ToArray());

                    foreach (var dr in select.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The counter runs across all accounts, so the progress value is the
                            // total number of rows read so far, not a per-account count.
                            Interlocked.Increment(ref i);
                            aProgress.SetValue(i);
                        }
                        foreach (var item in sqlColumns)
                        {
                            // The columns are written in the order of sqlColumns, which is also
                            // the list the select was built from.
                            _Builder.Append(GetColumnValueString(item, dr));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogger.GetDefaultLogger().Error(nameof(BIdea) + /*copy过程出错*/DD.CopyProgressError, ex);
            }
        }
        /// <summary>
        /// Inner joins run from the idea to its list row, group list and group editor rows, and
        /// from the list row to its plan list and plan editor rows. An idea therefore comes back
        /// only when every one of those rows exists. The filter comes from BTag.GetExWhere, which
        /// receives the selection model as given, including the default null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetEditorJoinCommand(List<SqlColumn> columns, long accId, GetExSelectedModel aGetExSelectedModel = null)
        {
            var cmd = IdeaEditor.Select(columns.ToArray());
            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaEditor.IdeaId, IdeaList.IdeaId));
            cmd.InnerJoin(GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
            cmd.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            cmd.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            cmd.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            cmd.WhereBuilder = BTag.GetExWhere(accId, IdeaEditor.IdeaId, aGetExSelectedModel);
            return cmd;
        }
    }
}
