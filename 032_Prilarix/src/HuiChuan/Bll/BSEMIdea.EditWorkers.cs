/*
 * Per-row workers for batch jobs on local ideas: each nested class holds one job's progress,
 * database index, command list and counters, and its method receives one DataReaderItem at a time.
 * Most workers turn the row into insert, update or tag commands and append them to a list shared
 * across rows. When that list grows past a threshold, they run it through BCommandHelper.ExCommand
 * and then clear both the list and the row counter. Commands still under the threshold when the
 * rows run out stay in the list, and so do ids left in the delete/restore lists. The copier
 * instead reads its own rows and writes them in one call.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {
        // The progress locks of the account-wide delete/re-add and the delete/restore batches:
        // ExCommand and BTag.Report lock on the string instance, so each is one shared instance.
        private static readonly string AccountLabelKey = nameof(BSEMIdea) + "." + nameof(AccountLabelKey);
        /// <summary>
        /// Built at run time from nameof, so it is a separate instance from AccountLabelKey; the
        /// delete/restore batcher passes it to BTag.Report, so its progress never shares the
        /// account-wide job's key.
        /// </summary>
        private static readonly string GroupLabelKey = nameof(BSEMIdea) + "." + nameof(GroupLabelKey);

        /// <summary>
        /// IsLocalStatusColumn reads no field, so the single Instance can serve every caller.
        /// </summary>
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            /// <summary>
            /// Static and writable, so it is shared by every caller in the process; it stays null
            /// until something assigns it.
            /// </summary>
            public static Func<Prilarix.Data.V3.Parameter, bool> LocalStatusPredicate;

            internal bool IsLocalStatusColumn(Prilarix.Data.V3.Parameter a)
            {
                // string.Equals(string) is ordinal and case-sensitive, and only the column name is
                // compared. A parameter from any table whose column carries this name therefore
                // matches, and a null Column throws.
                return a.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures an account id so its method can act as a predicate over account items; until
        /// AccountId is set, only items whose Aid is 0 match.
        /// </summary>
        private sealed class AccountIdFilter
        {
            public long AccountId;

            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Same test as AccountIdFilter: an item matches only when its Aid equals AccountId
        /// exactly.
        /// </summary>
        private sealed class AccountItemFilter
        {
            public long AccountId;

            internal bool MatchesAccountItem(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        #region 删除后重新添加

        /// <summary>
        /// State for deleting each idea and adding it again under a fresh local id; one instance
        /// spans the whole read, so progressCount and _Commands carry over from row to row.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public List<Prilarix.Data.V3.Command> _Commands;
            public ConcurrentBag<long> ideaIds;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Returns false only when a progress exists and is cancelled; with a null aProgress
            /// the loop cannot be cancelled here. Each row gets its own add id from AddMaterialID,
            /// delete/add commands built from the editor's insert and tag-insert commands with the
            /// title as name, and an entry in ideaIds, a ConcurrentBag that accepts adds from
            /// several threads.
            /// </summary>
            internal bool CollectIdeaCommand(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                long AddID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                var name = (string)item[SEMIdeaEditor.Title];
                BCommandHelper.IdeaDeleteAdd(_Commands, AddID, item, BSEMIdeaEditor.InsertCommand, BSEMIdeaEditor.InsertTagCommand, name);
                ideaIds.Add((long)item[SEMIdeaEditor.IdeaId]);
                progressCount++;
                // The check runs after the row's commands are appended, so the list can pass
                // LargeTaskCount by up to one row's commands. Example: with a threshold of 1000
                // and three commands per row, row 334 brings the list to 1002, and the flush
                // reports 334 rows; both counters then restart at zero.
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, AccountLabelKey, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        #endregion

        #region 删除与还原

        /// <summary>
        /// Splits ideas into ones to delete and ones to restore, and applies both lists whenever
        /// together they pass LargeTaskCount; _SuccessCount sums what ApplyRestoreAndDelete returns
        /// across flushes.
        /// </summary>
        private sealed class IdeaDeleteRestoreBatcher
        {
            public Progress aProgress;
            public int _SuccessCount;
            public int _count;
            public List<long> NeedDeleteIds;
            public List<long> NeedRestoreIds;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// _count is raised atomically and then handed by reference to BTag.Report with 10000
            /// and the shared GroupLabelKey. When Report returns false, the row is dropped
            /// unclassified and false is returned; there is no separate cancel check.
            /// </summary>
            internal bool CountIdeaDeleteRestore(Prilarix.Data.V3.DataReaderItem item)
            {
                Interlocked.Increment(ref _count);
                if (!BTag.Report(aProgress, GroupLabelKey, ref _count, 10000))
                    return false;

                // An EditorTag equal to Add sends the id to deletion; every other tag, Normal and
                // Edited included, sends it to restoration.
                if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Add)
                    NeedDeleteIds.Add((long)item[SEMIdeaEditor.IdeaId]);
                else
                    NeedRestoreIds.Add((long)item[SEMIdeaEditor.IdeaId]);

                // The lists go by ref, so ApplyRestoreAndDelete may replace or empty them. With a
                // threshold of 1000, 600 delete ids plus 401 restore ids trigger the call on the
                // row that makes 1001.
                if (NeedDeleteIds.Count + NeedRestoreIds.Count > AppConfig.LargeTaskCount)
                    _SuccessCount += ApplyRestoreAndDelete(_Index, ref NeedRestoreIds, ref NeedDeleteIds);
                return true;
            }
        }

        #endregion

        #region 本地移动计划

        /// <summary>
        /// Target-side settings handed unchanged to CopyIdeaRow for every copied row, plus the
        /// index the collected inserts are written to.
        /// </summary>
        private sealed class CopyState
        {
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Progress _Progress;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        private sealed class IdeaCopier
        {
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public CopyState TargetContext;

            /// <summary>
            /// Reads the given ids with every column from the source index and lets CopyIdeaRow
            /// append insert commands for each row. It then writes all of them to the target index
            /// in one ExecuteNonQuery. Nothing is flushed midway, so the size of each write is set
            /// by how many ids the caller passes.
            /// </summary>
            internal void CopyIdeasToTarget(List<long> ids)
            {
                var reader = SEMIdeaEditor.Select(mAllColumn.ToArray());
                reader.WhereBuilder = SEMIdeaEditor.IdeaId == ids.ToArray();
                var dataReader = reader.ExecuteDataReader(_SourceIndex);

                List<Prilarix.Data.V3.Command> insertCommands = new List<Prilarix.Data.V3.Command>();

                foreach (Prilarix.Data.V3.DataReaderItem item in dataReader.Read())
                {
                    CopyIdeaRow(TargetContext.aTargetAcc, item, TargetContext.targetPlans, insertCommands, TargetContext._Progress);
                }

                // An id list that matches no rows, an empty one included, still runs the select
                // but writes nothing.
                if (insertCommands.Count > 0)
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(TargetContext._TargetIndex, insertCommands.ToArray());
            }
        }

        #endregion

        #region 修改

        //高级修改:需要读取本地词进行修改
        private sealed class SeniorReplaceState
        {
            /// <summary>
            /// Supplies both the columns to scan and the replace rules passed to BatchWordReplace
            /// for each of them.
            /// </summary>
            public WordReplaceSeniorModel aEditModel;
            public Progress aProgress;
            public List<Prilarix.Common.KeyValueItem> _Result;
            public List<Prilarix.Data.V3.Command> _UpdateCommands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Rebuilds the row's local status list from its JSON and runs the replace on each
            /// chosen column. For every column that changes, it validates the new value, merges any
            /// error into the status under that column's name and adds the value as an update
            /// parameter. Every path returns true, and the progress is never checked for cancel
            /// here.
            /// </summary>
            internal bool ReplaceWordInFields(Prilarix.Data.V3.DataReaderItem model)
            {
                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();
                List<LocalStatusModel> localModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)model[SEMIdeaEditor.LocalStatus]);//获取目前本地已有的状态
                bool hasChanged = false;
                foreach (Prilarix.Data.V3.SqlColumn item in aEditModel.Columns)
                {
                    WordEditResult modifyResult = WordEditHelper.BatchWordReplace((string)model[item], aEditModel);//修改每一个词
                    if (modifyResult != null && modifyResult.Result)
                    {
                        hasChanged = true;
                        string value = modifyResult.NewValue;

                        // A value that fails validation is still added as a parameter and written;
                        // only its error lands in the local status list.
                        var valiResult = Prilarix.HuiChuan.Valid.SEMIdeaValid.ValidColumn(item.Column, value, default(long?));//验证新值
                        if (valiResult != null)//验证出错误信息
                            localModels = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(valiResult, localModels, item.Name);

                        BTag.AddPara(item.Column, value, ref paras);//添加需要修改的参数
                        // Only a changed Title is recorded in _Result, with the idea id as key and
                        // the new title as value.
                        if (item.Column.Name.Equals(SEMIdeaEditor.Title.Name))
                            _Result.Add(new Prilarix.Common.KeyValueItem { Key = (string)model[SEMIdeaEditor.IdeaId], Value = value });
                    }
                }
                // A row with no changed column adds no command and does not count toward progress.
                if (!hasChanged)
                    return true;

                string status = Prilarix.Common.MyJson.SerializeObject(localModels);
                paras.Add(SEMIdeaEditor.LocalStatus, status, false);
                // Only a Normal row is moved to Edited, and its Update tag row is queued before
                // its update command. Rows already carrying another tag keep it and get no new tag
                // row.
                if ((int)model[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                {
                    paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                    _UpdateCommands.Add(Prilarix.Data.V3.HuiChuan.Tag.Insert(BSEMIdeaEditor.GetEditorTagParameter((long)model[SEMIdeaEditor.IdeaId],
                        (long)model[SEMIdeaEditor.PlanId], (long)model[SEMIdeaEditor.GroupId], ETagType.Update, status, 0)));
                }
                var _UpdateCommand = SEMIdeaEditor.Update(paras.ToArray());
                _UpdateCommand.WhereBuilder = SEMIdeaEditor.IdeaId == (string)model[SEMIdeaEditor.IdeaId];
                _UpdateCommands.Add(_UpdateCommand);
                progressCount++;
                // This worker flushes at a fixed 5000 commands rather than at
                // AppConfig.LargeTaskCount, and labels the progress with its own text.
                if (_UpdateCommands.Count > 5000)
                {
                    BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, "更新批量修改状态....", progressCount);
                    _UpdateCommands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Common word edit per row: depending on NeedBackup, the changed parameters go to
        /// BuildInsertCommands or into an in-place update through IdeaWordEdit.
        /// </summary>
        private sealed class WordCommonEditor
        {
            public Progress aProgress;
            public long AccountId;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;
            public List<Prilarix.Data.V3.Command> _Commands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Cancel is checked first. A row that ApplyWordEdits rejects returns true with no
            /// command, no parent id and no progress count.
            /// </summary>
            internal bool ApplyWordCommonEdit(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();

                string localStatus = (string)item[SEMIdeaEditor.LocalStatus];
                if (!ApplyWordEdits(AccountId, localStatus, item, wordCommonEditModel, ref paras))
                    return true;
                long planId = (long)item[SEMIdeaEditor.PlanId];
                long groupId = (long)item[SEMIdeaEditor.GroupId];
                // Only the plan id is collected. The bag keeps duplicates, so a plan appears once
                // per edited idea under it.
                _ParentIds.Add(planId);

                #region 添加词相关

                // Title and description come from GetParameterValueOrDefault given the row value,
                // the parameters and the column; only the backup branch uses them.
                string title = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Title], paras, SEMIdeaEditor.Title);
                string desctext = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Desctext], paras, SEMIdeaEditor.Desctext);
                string status = GetParameterValueOrEmpty((string)item[Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus], paras);
                #endregion
                // With backup, BuildInsertCommands receives the account, parameters, title,
                // description and status; without it, the row is updated in place.
                if (wordCommonEditModel.NeedBackup)
                    BuildInsertCommands(AccountId, _Commands, paras, item, title, desctext, status);
                else
                {
                    var etag = (ETagType)(int)item[SEMIdeaEditor.EditorTag];
                    // A Normal row becomes Edited and its tag row records Update; any other tag is
                    // passed through unchanged to IdeaWordEdit.
                    if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                        etag = ETagType.Update;
                    }

                    var name = (string)item[SEMIdeaEditor.Title];
                    BCommandHelper.IdeaWordEdit(_Commands, (long)item[SEMIdeaEditor.IdeaId], item, paras, etag, status, BSEMIdeaEditor.UpdateCommand, BSEMIdeaEditor.InsertTagCommand, name);
                }
                progressCount++;
                // Same flush rule as the other word editors: the check follows the row's commands,
                // and the progress text is shared by all of them.
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, "正在修改关键词....", progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// 只能删除
        /// </summary>
        private sealed class WordDeleteEditor
        {
            public Progress aProgress;
            public long AccountId;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;
            public List<Prilarix.Data.V3.Command> _Commands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Same flow as the common edit, except that AddEmptyFieldParameters builds the
            /// parameters from the local status, the row and the delete model without the account
            /// id. A row it rejects is skipped with true.
            /// </summary>
            internal bool ApplyWordDelete(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();

                if (!AddEmptyFieldParameters((string)item[SEMIdeaEditor.LocalStatus], item, wordDeleteEditModel, ref paras))
                    return true;
                long planId = (long)item[SEMIdeaEditor.PlanId];
                long groupId = (long)item[SEMIdeaEditor.GroupId];
                _ParentIds.Add(planId);
                #region 添加词相关

                string title = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Title], paras, SEMIdeaEditor.Title);
                string desctext = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Desctext], paras, SEMIdeaEditor.Desctext);
                string status = GetParameterValueOrEmpty((string)item[Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus], paras);
                #endregion
                if (wordDeleteEditModel.NeedBackup)
                    BuildInsertCommands(AccountId, _Commands, paras, item, title, desctext, status);
                else//不需要备份
                {
                    var etag = (ETagType)(int)item[SEMIdeaEditor.EditorTag];
                    if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                        etag = ETagType.Update;
                    }
                    var name = (string)item[SEMIdeaEditor.Title];
                    BCommandHelper.IdeaWordEdit(_Commands, (long)item[SEMIdeaEditor.IdeaId], item, paras, etag, status, BSEMIdeaEditor.UpdateCommand, BSEMIdeaEditor.InsertTagCommand, name);
                }
                progressCount++;
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, "正在修改关键词....", progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        private sealed class WordRegexReplaceEditor
        {
            public Progress aProgress;
            public long AccountId;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// One Regex shared by every row of the job and handed to BuildReplaceParameters
            /// together with the replace model.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;
            public List<Prilarix.Data.V3.Command> _Commands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Same steps as the common edit. BuildReplaceParameters decides, with the shared
            /// regex, whether the row changes; when it returns false, the row is skipped without
            /// counting.
            /// </summary>
            internal bool ApplyWordRegexReplace(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();

                string localStatus = (string)item[SEMIdeaEditor.LocalStatus];
                if (!BuildReplaceParameters(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref paras))
                    return true;
                long planId = (long)item[SEMIdeaEditor.PlanId];
                long groupId = (long)item[SEMIdeaEditor.GroupId];
                _ParentIds.Add(planId);

                #region 添加词相关

                string title = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Title], paras, SEMIdeaEditor.Title);
                string desctext = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Desctext], paras, SEMIdeaEditor.Desctext);
                string status = GetParameterValueOrEmpty((string)item[Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus], paras);
                #endregion
                if (wordReplaceEditModel.NeedBackup)
                    BuildInsertCommands(AccountId, _Commands, paras, item, title, desctext, status);
                else//不需要备份
                {
                    var etag = (ETagType)(int)item[SEMIdeaEditor.EditorTag];
                    if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                        etag = ETagType.Update;
                    }

                    var name = (string)item[SEMIdeaEditor.Title];
                    BCommandHelper.IdeaWordEdit(_Commands, (long)item[SEMIdeaEditor.IdeaId], item, paras, etag, status, BSEMIdeaEditor.UpdateCommand, BSEMIdeaEditor.InsertTagCommand, name);
                }
                progressCount++;
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, "正在修改关键词....", progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// 只能插入与删除
        /// </summary>
        private sealed class WordInsertEditor
        {
            public Progress aProgress;
            public long AccountId;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
            public List<Prilarix.Data.V3.Command> _Commands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Same steps as the common edit, with BuildInsertParameters filling the parameters
            /// from the insert model; the backup and in-place branches match the other word
            /// editors.
            /// </summary>
            internal bool ApplyWordInsert(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();

                string localStatus = (string)item[SEMIdeaEditor.LocalStatus];
                if (!BuildInsertParameters(AccountId, localStatus, item, wordInsertEditModel, ref paras))
                    return true;
                long planId = (long)item[SEMIdeaEditor.PlanId];
                long groupId = (long)item[SEMIdeaEditor.GroupId];
                _ParentIds.Add(planId);

                #region 添加词相关

                string title = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Title], paras, SEMIdeaEditor.Title);
                string desctext = GetParameterValueOrDefault((string)item[SEMIdeaEditor.Desctext], paras, SEMIdeaEditor.Desctext);
                string status = GetParameterValueOrEmpty((string)item[Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus], paras);
                #endregion
                if (wordInsertEditModel.NeedBackup)
                    BuildInsertCommands(AccountId, _Commands, paras, item, title, desctext, status);
                else//不需要备份
                {
                    var etag = (ETagType)(int)item[SEMIdeaEditor.EditorTag];
                    if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                        etag = ETagType.Update;
                    }

                    var name = (string)item[SEMIdeaEditor.Title];
                    BCommandHelper.IdeaWordEdit(_Commands, (long)item[SEMIdeaEditor.IdeaId], item, paras, etag, status, BSEMIdeaEditor.UpdateCommand, BSEMIdeaEditor.InsertTagCommand, name);
                }
                progressCount++;
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, "正在修改关键词....", progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// 只能修改url
        /// </summary>
        private sealed class UrlEditor
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public ConcurrentBag<long> _ParentIds;
            public List<Prilarix.Data.V3.Command> _Commands;
            public int progressCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Unlike the word editors, this one has no backup branch: every changed row is updated
            /// in place through IdeaUrlEdit, which gets no name argument.
            /// </summary>
            internal bool ApplyUrlEdit(Prilarix.Data.V3.DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;

                Prilarix.Data.V3.ParameterArray paras = new Prilarix.Data.V3.ParameterArray();

                string localStatus = (string)item[SEMIdeaEditor.LocalStatus];
                if (!BuildUrlEditParameters(AccountId, localStatus, item, aModel, ref paras))
                    return true;
                long planId = (long)item[SEMIdeaEditor.PlanId];
                long groupId = (long)item[SEMIdeaEditor.GroupId];
                // The group id, not the plan id, goes into _ParentIds here, so callers reading the
                // bag get groups from this worker.
                _ParentIds.Add(groupId);

                #region 添加词相关

                GetParameterValueOrDefault((string)item[SEMIdeaEditor.Title], paras, SEMIdeaEditor.Title);
                GetParameterValueOrDefault((string)item[SEMIdeaEditor.Desctext], paras, SEMIdeaEditor.Desctext);
                // Status is derived from the local status already read through SEMIdeaEditor,
                // where the word editors read the PlanEditor column.
                string status = GetParameterValueOrEmpty(localStatus, paras);
                #endregion

                var etag = (ETagType)(int)item[SEMIdeaEditor.EditorTag];
                if ((int)item[SEMIdeaEditor.EditorTag] == (int)ETagType.Normal)
                {
                    paras.Add(SEMIdeaEditor.EditorTag, (int?)ETagType.Edited, false);
                    etag = ETagType.Update;
                }
                BCommandHelper.IdeaUrlEdit(_Commands, (long)item[SEMIdeaEditor.IdeaId], item, paras, etag, status, BSEMIdeaEditor.UpdateCommand, BSEMIdeaEditor.InsertTagCommand);

                progressCount++;
                // Flushes past LargeTaskCount like the word editors and reuses their progress
                // text; the row counter restarts at zero after each flush.
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, "正在修改关键词....", progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }


        #endregion
    }
}
