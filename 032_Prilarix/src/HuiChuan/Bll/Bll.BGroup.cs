/*
 * Per-row workers for bulk edits of groups. Each keeps its settings and a command buffer in public
 * fields and exposes a ProcessRow that handles one DataReaderItem. ProcessRow returns false only
 * when the attached Progress is cancelled, and true otherwise, including for skipped rows. The
 * word-edit workers let a BGroup.Apply helper fill a ParameterArray, then queue either backup copy
 * commands or an update plus an insert or update of the row's tag record. The column and
 * delivery-mode updaters skip rows that BTag.CheckValue accepts and queue the same update-and-tag
 * pair for the rest. Buffered workers send their batch to BCommandHelper.ExCommand once 10000
 * commands accumulate, while the senior replace worker executes after every changed row.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using static Prilarix.Data.V3.HuiChuan;
using EDeliveryMode = QuaveNor.Feed.Lanmenia.EDeliveryMode;
using EObjectiveType = QuaveNor.Feed.Lanmenia.EObjectiveType;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 单元
    /// </summary>
    public partial class BGroup
    {
        /// <summary>
        /// 批量编辑单元-非高级
        /// </summary>
        private sealed partial class CommonEditWorker
        {
            /// <summary>
            /// Handles one row for a plain word edit. Cancellation stops at once. A row that
            /// ApplyWordCommonEdit rejects reports one unit of progress right away and is skipped.
            /// Accepted rows are only counted in proGressCount, which is handed to ExCommand at
            /// flush time.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                //3.判断编辑对象状态是否可执行
                var parameterArray = new ParameterArray();
                // ApplyWordCommonEdit both decides whether the row can be edited and fills
                // parameterArray through ref. The tag strings below are looked up in the array it
                // filled.
                if (!BGroup.ApplyWordCommonEdit((string)result[GroupEditor.LocalStatus], result, wordCommonEditModel, ref parameterArray))
                {
                    BCommandHelper.ReportProgress(aProgress, 1, BGroup.CommandLabel);
                    return true;
                }

                //4.清除标签信息
                var repeatTagStr = BGroup.GetParameterOrDefault((string)result[GroupEditor.GroupName], parameterArray);
                var localTagStr = BGroup.GetParameterOrEmpty((string)result[GroupEditor.LocalStatus], parameterArray);

                // With NeedBackup the row is not updated in place: BuildCopyCommands supplies the
                // commands, and none of the EditorTag or tag record handling below runs. The row
                // still counts toward proGressCount.
                if (wordCommonEditModel.NeedBackup)
                    _Commands.AddRange(BGroup.BuildCopyCommands(_Index, parameterArray, (long)result[GroupEditor.GroupId], repeatTagStr, localTagStr));
                else
                {
                    //处理本地编辑对象本身非待发布状态(仅重复标签处理时会状态为待发布)
                    if ((int)result[GroupEditor.EditorTag] == 0)
                    {
                        //编辑状态-更新
                        parameterArray.Add(GroupEditor.EditorTag, (int)ETagType.Update);
                    }

                    // Queued, not executed: the update runs with the batch at the next flush,
                    // keyed on the row's group id.
                    _Commands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, parameterArray, GroupEditor.GroupId == (string)result[GroupEditor.GroupId]));
                    // IsEditorTagSet chooses between creating a tag record of type Update and
                    // updating the existing one. For an update, the type is parsed from the row's
                    // EditorTag, with 0 passed as the default.
                    if (!BGroup.IsEditorTagSet(_Index, result))
                    {
                        //记录被修改的标签
                        _Commands.Add(
                            BGroupEditor.InsertTagCommand(
                                (long)result[GroupEditor.GroupId],
                                ETagType.Update,
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                    else
                    {
                        _Commands.Add(
                            BGroupEditor.UpdateTagCommand(
                                (long)result[GroupEditor.GroupId],
                                (ETagType)MyConvert.ToInt((string)result[GroupEditor.EditorTag], 0),
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                }

                // Counts accepted rows since the last flush. The threshold is on commands, not
                // rows: each non-backup row adds two commands, so a flush follows 5000 such rows
                // and ExCommand receives a count of 5000.
                proGressCount++;
                if (_Commands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                    _Index,
                    _Commands,
                    aProgress,
                    BGroup.CommandLabel,
                    proGressCount);
                    // Clearing and resetting after the flush keeps the same batch from running
                    // twice. Commands left below 10000 when the rows run out stay in _Commands,
                    // because ProcessRow never executes a partial batch.
                    _Commands.Clear();
                    proGressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// 批量删除-非高级
        /// </summary>
        private sealed class DeleteWorker
        {
            /// <summary>
            /// Optional; when null, neither cancellation nor progress reporting happens.
            /// </summary>
            public Progress aProgress;
            public WordDeleteEditModel wordDeleteEditModel;
            /// <summary>
            /// Buffer that persists across calls. Here it holds only tag and backup commands,
            /// because the group update itself is executed directly.
            /// </summary>
            public List<Command> _Commands;
            public DBIndex _Index;
            public int progressCount;

            /// <summary>
            /// Same flow as the common edit worker, driven by ApplyWordDeleteEdit, except that the
            /// group update is not queued.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                //3.判断编辑对象状态是否可执行
                var parameterArray = new ParameterArray();
                if (!BGroup.ApplyWordDeleteEdit((string)result[GroupEditor.LocalStatus], result, wordDeleteEditModel, ref parameterArray))
                {
                    BCommandHelper.ReportProgress(aProgress, 1, BGroup.CommandLabel);
                    return true;
                }

                //4.清除标签信息
                var repeatTagStr = BGroup.GetParameterOrDefault((string)result[GroupEditor.GroupName], parameterArray);
                var localTagStr = BGroup.GetParameterOrEmpty((string)result[GroupEditor.LocalStatus], parameterArray);

                if (wordDeleteEditModel.NeedBackup)
                    _Commands.AddRange(BGroup.BuildCopyCommands(_Index, parameterArray, (long)result[GroupEditor.GroupId], repeatTagStr, localTagStr));
                else
                {
                    //处理本地编辑对象本身非待发布状态(仅重复标签处理时会状态为待发布)
                    if ((int)result[GroupEditor.EditorTag] == 0)
                    {
                        parameterArray.Add(GroupEditor.EditorTag, (int)ETagType.Update);
                    }

                    // Runs immediately through BGroupEditor.Update instead of being queued, so the
                    // row is written before its tag command, which waits in _Commands. The
                    // threshold therefore counts one command per non-backup row, and 10000 such
                    // rows fill a batch.
                    BGroupEditor.Update(_Index, GroupEditor.GroupId == (string)result[GroupEditor.GroupId], new Parameters[] { parameterArray });
                    if (!BGroup.IsEditorTagSet(_Index, result))
                    {
                        //记录被修改的标签
                        _Commands.Add(
                            BGroupEditor.InsertTagCommand(
                                (long)result[GroupEditor.GroupId],
                                ETagType.Update,
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                    else
                    {
                        _Commands.Add(
                            BGroupEditor.UpdateTagCommand(
                                (long)result[GroupEditor.GroupId],
                                (ETagType)MyConvert.ToInt((string)result[GroupEditor.EditorTag], 0),
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                }

                progressCount++;
                if (_Commands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                    _Index,
                    _Commands,
                    aProgress,
                    BGroup.CommandLabel,
                    progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// 批量替换-非高级
        /// </summary>
        private sealed class ReplaceWorker
        {
            public Progress aProgress;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Handed to ApplyWordReplace with each row; the same instance serves every row.
            /// </summary>
            public Regex _Regex;
            public List<Command> _Commands;
            public DBIndex _Index;
            public int progressCount;

            /// <summary>
            /// Same flow as the common edit worker; only the Apply step differs, because it also
            /// takes _Regex.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                //3.判断编辑对象状态是否可执行
                var parameterArray = new ParameterArray();
                if (!BGroup.ApplyWordReplace((string)result[GroupEditor.LocalStatus], result, wordReplaceEditModel, _Regex, ref parameterArray))
                {
                    BCommandHelper.ReportProgress(aProgress, 1, BGroup.CommandLabel);
                    return true;
                }

                //4.清除标签信息
                var repeatTagStr = BGroup.GetParameterOrDefault((string)result[GroupEditor.GroupName], parameterArray);
                var localTagStr = BGroup.GetParameterOrEmpty((string)result[GroupEditor.LocalStatus], parameterArray);

                if (wordReplaceEditModel.NeedBackup)
                    _Commands.AddRange(BGroup.BuildCopyCommands(_Index, parameterArray, (long)result[GroupEditor.GroupId], repeatTagStr, localTagStr));
                else
                {
                    //处理本地编辑对象本身非待发布状态(仅重复标签处理时会状态为待发布)
                    if ((int)result[GroupEditor.EditorTag] == 0)
                    {
                        //编辑状态-更新
                        parameterArray.Add(GroupEditor.EditorTag, (int)ETagType.Update);
                    }

                    _Commands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, parameterArray, GroupEditor.GroupId == (string)result[GroupEditor.GroupId]));
                    if (!BGroup.IsEditorTagSet(_Index, result))
                    {
                        //记录被修改的标签
                        _Commands.Add(
                            BGroupEditor.InsertTagCommand(
                                (long)result[GroupEditor.GroupId],
                                ETagType.Update,
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                    else
                    {
                        _Commands.Add(
                            BGroupEditor.UpdateTagCommand(
                                (long)result[GroupEditor.GroupId],
                                (ETagType)MyConvert.ToInt((string)result[GroupEditor.EditorTag], 0),
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                }

                progressCount++;
                if (_Commands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                    _Index,
                    _Commands,
                    aProgress,
                    BGroup.CommandLabel,
                    progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// 批量插入-非高级
        /// </summary>
        private sealed class InsertWorker
        {
            public Progress aProgress;
            public WordInsertEditModel wordInsertEditModel;
            public List<Command> _Commands;
            public DBIndex _Index;
            public int progressCount;

            /// <summary>
            /// Same flow as the common edit worker, driven by ApplyWordInsert, but progress is
            /// reported at different points. Cancellation reports one unit before returning false,
            /// and a rejected row returns true without reporting anything.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    BCommandHelper.ReportProgress(aProgress, 1, BGroup.CommandLabel);
                    return false;
                }

                //3.判断编辑对象状态是否可执行
                var parameterArray = new ParameterArray();
                if (!BGroup.ApplyWordInsert((string)result[GroupEditor.LocalStatus], result, wordInsertEditModel, ref parameterArray))
                {
                    return true;
                }

                //4.清除标签信息
                var repeatTagStr = BGroup.GetParameterOrDefault((string)result[GroupEditor.GroupName], parameterArray);
                var localTagStr = BGroup.GetParameterOrEmpty((string)result[GroupEditor.LocalStatus], parameterArray);

                if (wordInsertEditModel.NeedBackup)
                    _Commands.AddRange(BGroup.BuildCopyCommands(_Index, parameterArray, (long)result[GroupEditor.GroupId], repeatTagStr, localTagStr));
                else
                {
                    //处理本地编辑对象本身非待发布状态(仅重复标签处理时会状态为待发布)
                    if ((int)result[GroupEditor.EditorTag] == 0)
                    {
                        parameterArray.Add(GroupEditor.EditorTag, (int)ETagType.Update);
                    }

                    _Commands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, parameterArray, GroupEditor.GroupId == (string)result[GroupEditor.GroupId]));

                    if (!BGroup.IsEditorTagSet(_Index, result))
                    {
                        //记录被修改的标签
                        _Commands.Add(
                            BGroupEditor.InsertTagCommand(
                                (long)result[GroupEditor.GroupId],
                                ETagType.Update,
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                    else
                    {
                        _Commands.Add(
                            BGroupEditor.UpdateTagCommand(
                                (long)result[GroupEditor.GroupId],
                                (ETagType)MyConvert.ToInt((string)result[GroupEditor.EditorTag], 0),
                                localTagStr,
                                BTag.ComputeRepeatTag(repeatTagStr).ToString()));
                    }
                }

                progressCount++;
                if (_Commands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                    _Index,
                    _Commands,
                    aProgress,
                    BGroup.CommandLabel,
                    progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// 批量编辑单元高级替换
        /// </summary>
        private sealed class SeniorReplaceWorker
        {
            /// <summary>
            /// Supplies both the columns to scan and the replace settings passed to
            /// WordEditHelper.BatchWordReplace.
            /// </summary>
            public WordReplaceSeniorModel aEditModel;
            public Progress aProgress;
            /// <summary>
            /// Collects the group id, as a string, and the new name for each row whose name column
            /// changed.
            /// </summary>
            public List<KeyValueItem> _Result;
            public int progressCount;
            public List<Command> _Commands;
            public DBIndex _Index;

            /// <summary>
            /// Advanced replace across several columns of one row. Unlike the other workers, it
            /// does no cancellation check before working, builds its own parameters, and executes
            /// the row's commands at once instead of batching them.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                var parameterArray = new ParameterArray();

                // Validation results found below are merged into this list, which is then written
                // back as the row's LocalStatus.
                List<LocalStatusModel> lLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)result[GroupEditor.LocalStatus]);
                bool isupdate = false;
                foreach (SqlColumn item in aEditModel.Columns)
                {
                    // A null result or a false Result leaves the column untouched; only changed
                    // columns add parameters.
                    WordEditResult wordEditResult = WordEditHelper.BatchWordReplace((string)result[item], aEditModel);
                    if ((wordEditResult != null) && (wordEditResult.Result == true))
                    {
                        isupdate = true;
                        string newvalue = wordEditResult.NewValue;
                        // A non-null ValidResult is merged into local status under the column's
                        // Name. The new value is added as a parameter either way.
                        ValidResult checkResult = GroupValid.ValidColumn(item.Column, newvalue);
                        if (checkResult != null)
                        {
                            lLocalStatusModels = ValidCommon.GetLocalStatusModel(checkResult, lLocalStatusModels, item.Name);
                        }
                        BTag.AddPara(item.Column, newvalue, ref parameterArray);
                        // Renaming the group also refreshes its Repeat column from the new name
                        // and records the change in _Result.
                        if (item.Column.Name.Equals(GroupEditor.GroupName.Name))
                        {
                            parameterArray.Add(GroupEditor.Repeat, BTag.ComputeRepeatTag(newvalue));
                            _Result.Add(new KeyValueItem() { Key = (string)result[GroupEditor.GroupId], Value = newvalue });
                        }
                    }
                }

                // Rows with no changed column produce no commands and are not counted.
                if (!isupdate)
                    return true;

                progressCount++;
                var LocalStatusStr = MyJson.SerializeObject(lLocalStatusModels, "");
                parameterArray.Add(GroupEditor.LocalStatus, LocalStatusStr);
                // Only rows with EditorTag 0 get EditorTag set to Update and a new tag record with
                // repeat value 0L. Rows with any other tag keep their tag record untouched by this
                // worker.
                if ((int)result[GroupEditor.EditorTag] == 0)
                {
                    parameterArray.Add(GroupEditor.EditorTag, (int)ETagType.Update);
                    _Commands.Add(Prilarix.Data.V3.HuiChuan.Tag.Insert(BGroupEditor.GetEditorTagParameter(
                                    (long)result[GroupEditor.GroupId],
                                    ETagType.Update,
                                    LocalStatusStr,
                                    0L)));
                }
                var lUpdateCommand = GroupEditor.Update(parameterArray.ToArray());
                lUpdateCommand.WhereBuilder = GroupEditor.GroupId == (string)result[GroupEditor.GroupId];
                _Commands.Add(lUpdateCommand);

                // Executes the whole buffer right away, so each changed row is committed on its
                // own. The count check always passes here, because an update command was just
                // added.
                if (_Commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                    _Commands.Clear();
                }
                if (aProgress != null)
                {
                    // Cancellation is checked only after the row's commands have run, so the row
                    // that observes the cancel is already written.
                    if (aProgress.IsCancel)
                    {
                        return false;
                    }
                    // The lock makes the read, add and SetValue on aProgress one step among
                    // callers that lock the same object; for example, a Value of 40 with
                    // progressCount 1 becomes 41.
                    lock (BGroup.DefaultText)
                    {
                        var value = MyConvert.ToInt(aProgress.Value, 0);
                        value += progressCount;
                        aProgress.SetValue(value);
                        progressCount = 0;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Holds a column to compare against. MatchesName is true when the given column's Name
        /// equals item.Name, using ordinal, case-sensitive string equality.
        /// </summary>
        private sealed class ColumnMatch
        {
            public SqlColumn item;

            internal bool MatchesName(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Holds a parameter to compare against. MatchesColumn is true when both parameters' column
        /// names are equal, using ordinal, case-sensitive string equality.
        /// </summary>
        private sealed class ParameterMatch
        {
            public Parameter para;

            internal bool MatchesColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// 修改出价
        /// </summary>
        private sealed class GroupColumnUpdater
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public long AccountId;
            /// <summary>
            /// Maps each account to the ids of groups whose name is being changed; filled only when
            /// aColumn is the group name.
            /// </summary>
            public ConcurrentDictionary<long, List<long>> aEditDic;
            public int _progresscount;
            /// <summary>
            /// Gets one entry per renamed row, so an account id appears once for each of its
            /// renamed groups.
            /// </summary>
            public ConcurrentBag<long> _AccIds;
            /// <summary>
            /// Ids of every row that receives an update command.
            /// </summary>
            public List<long> groupIds;
            /// <summary>
            /// Merged into each updated row's local status under aColumn.Name.
            /// </summary>
            public ValidResult _Valid;
            public List<Command> _UpdateCommands;
            public DBIndex _Index;

            /// <summary>
            /// Sets one column to aValue on one row and queues the group update and tag commands.
            /// Skipped rows still advance _progresscount, so they are reported at the next flush.
            /// </summary>
            internal bool ProcessRow(DataReaderItem dataReaderItem)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                var _ = (object)dataReaderItem[aColumn];
                // A row is skipped when its current value or aValue is null, or when
                // BTag.CheckValue accepts the pair; nothing is queued for it.
                if ((_ == null) || (aValue == null) || (BTag.CheckValue(aColumn, _, aValue)))
                {
                    _progresscount++;
                    return true;
                }

                if (aColumn.Name.Equals(GroupEditor.ObjectiveType.Name))
                {
                    // For the objective type column, only rows whose EditorTag is 1 are edited, so
                    // those rows always take the UpdateTagCommand branch below.
                    if (1 != (int)dataReaderItem[GroupEditor.EditorTag])
                    {
                        _progresscount++;
                        return true;
                    }
                }

                if (GroupEditor.GroupName.Name.Equals(aColumn.Name))
                {
                    _AccIds.Add(AccountId);
                    List<long> lGroupIds;
                    // Three cases: an absent key or a stored null list gets a fresh list, and
                    // otherwise the id is appended. For example, renaming groups 7 and then 9
                    // under one account leaves [7, 9].
                    if (aEditDic.TryGetValue(AccountId, out lGroupIds))
                    {
                        if (lGroupIds == null)
                        {
                            aEditDic[AccountId] = new List<long>() { (long)dataReaderItem[GroupEditor.GroupId] };
                        }
                        else
                        {
                            aEditDic[AccountId].Add((long)dataReaderItem[GroupEditor.GroupId]);
                        }
                    }
                    else
                    {
                        aEditDic[AccountId] = new List<long>() { (long)dataReaderItem[GroupEditor.GroupId] };
                    }
                }
                groupIds.Add((long)dataReaderItem[GroupEditor.GroupId]);
                List<LocalStatusModel> lLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[GroupEditor.LocalStatus]);
                // UpdateLocalStatus combines the deserialized list with _Valid into the string
                // used both in the update parameters and on the tag record.
                var localStatusString = BGroup.UpdateLocalStatus(_Valid, lLocalStatusModels, aColumn.Name);

                _UpdateCommands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, BGroup.BuildUpdateParameters(aColumn, aValue, (int)dataReaderItem[GroupEditor.EditorTag], localStatusString), GroupEditor.GroupId == (string)dataReaderItem[GroupEditor.GroupId]));
                BGroup.IsEditorTagActive(_Index, dataReaderItem);

                // EditorTag 0 inserts a tag record of type Update; any other value updates the
                // existing record. Both branches reuse the row's RepeatTag.
                if ((int)dataReaderItem[GroupEditor.EditorTag] == 0)
                {
                    _UpdateCommands.Add(BGroupEditor.InsertTagCommand(
                                (long)dataReaderItem[GroupEditor.GroupId],
                                ETagType.Update,
                                localStatusString,
                                (string)dataReaderItem[GroupEditor.RepeatTag]));
                }
                else
                {
                    _UpdateCommands.Add(
                        BGroupEditor.UpdateTagCommand(
                            (long)dataReaderItem[GroupEditor.GroupId],
                            (ETagType)MyConvert.ToInt((string)dataReaderItem[GroupEditor.EditorTag], 0),
                            localStatusString,
                            (string)dataReaderItem[GroupEditor.RepeatTag]));
                }

                _progresscount++;
                // Each edited row adds two commands, so a flush follows 5000 edited rows. The
                // count passed also includes skipped rows; for example, 5000 edited and 300
                // skipped rows pass 5300.
                if (_UpdateCommands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                        _Index
                        , _UpdateCommands,
                        aProgress,
                        BGroup.CommandLabel,
                        _progresscount);
                    _UpdateCommands.Clear();
                    _progresscount = 0;
                }

                //同时更新推广计划的推广目标
                if (aColumn.Name.Equals(GroupEditor.ObjectiveType.Name))
                {
                    var deliveryMode = (int)dataReaderItem[GroupEditor.DeliveryMode];
                    BPlan.ApplyGroupTags(AccountId, (long)dataReaderItem[GroupEditor.GroupId], (EObjectiveType)(int)aValue, (EDeliveryMode)deliveryMode);
                }
                return true;
            }
        }

        /// <summary>
        /// 修改投放方式
        /// </summary>
        private sealed class DeliveryModeEditorState
        {
            public Progress aProgress;
            public object aValue;
            public int progressCount;
            public List<long> groupIds;
            public List<Command> _UpdateCommands;
            public DBIndex _Index;

            /// <summary>
            /// Sets DeliveryMode to aValue on one row, following the same queue-and-flush pattern
            /// as the column updater.
            /// </summary>
            internal bool ProcessRow(DataReaderItem result)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                // Created before the skip check, so a skipped row simply drops it.
                Command lUpdateCommand = GroupEditor.Update();

                var _ = (object)result[GroupEditor.DeliveryMode];
                // The skip condition is narrower than in the column updater: a null current value
                // or a null aValue does not cause a skip; only a non-null pair that
                // BTag.CheckValue accepts does.
                if ((_ != null) && (aValue != null) && (BTag.CheckValue(GroupEditor.DeliveryMode, _, aValue)))
                {
                    Interlocked.Increment(ref progressCount);
                    return true;
                }

                groupIds.Add((long)result[GroupEditor.GroupId]);
                List<LocalStatusModel> lLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)result[GroupEditor.LocalStatus]);
                // Neither a validation result nor a column name is given, so the local status
                // string reflects only the deserialized list.
                var localStatusString = BGroup.UpdateLocalStatus(null, lLocalStatusModels, "");
                lUpdateCommand.Parameters = new Parameters[] { BGroup.BuildEditorParameters(GroupEditor.DeliveryMode, aValue, (int)result[GroupEditor.EditorTag], localStatusString) };
                lUpdateCommand.WhereBuilder = (GroupEditor.GroupId == (string)result[GroupEditor.GroupId]);
                _UpdateCommands.Add(lUpdateCommand);
                BGroup.IsEditorTagActive(_Index, result);

                if ((int)result[GroupEditor.EditorTag] == 0)
                {
                    _UpdateCommands.Add(BGroupEditor.InsertTagCommand(
                                (long)result[GroupEditor.GroupId],
                                ETagType.Update,
                                localStatusString,
                                (string)result[GroupEditor.RepeatTag]));
                }
                else
                {
                    _UpdateCommands.Add(
                        BGroupEditor.UpdateTagCommand(
                            (long)result[GroupEditor.GroupId],
                            (ETagType)MyConvert.ToInt((string)result[GroupEditor.EditorTag], 0),
                            localStatusString,
                            (string)result[GroupEditor.RepeatTag]));
                }

                progressCount++;
                // Same 10000-command flush as the column updater, with two commands per edited
                // row.
                if (_UpdateCommands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(
                        _Index
                        , _UpdateCommands,
                        aProgress,
                        BGroup.CommandLabel,
                        progressCount);
                    _UpdateCommands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        private sealed partial class ScheduleEditorState
        {
            public Progress aProgress;
            public object aValue;
            /// <summary>
            /// Counts rows since the last flush, in the same role as the other workers' progress
            /// counters.
            /// </summary>
            public int _progresscount;
            public ValidResult _Valid;
            /// <summary>
            /// Ids of the groups that receive an update.
            /// </summary>
            public List<long> groupIds;
            /// <summary>
            /// Command buffer flushed in batches, as in the other updaters.
            /// </summary>
            public List<Command> _UpdateCommands;
            public DBIndex _Index;
        }
    }
}
