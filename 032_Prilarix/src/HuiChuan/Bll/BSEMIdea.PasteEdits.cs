/*
 * Handles bulk changes to SEM ideas in per-account local databases: restoring ideas from the
 * deleted state, pasting cut ideas into target plans and groups, and replacing or bulk-editing
 * idea titles, descriptions and URLs. Each public entry resolves a DBIndex from an account id and
 * reads the selected rows through a select over SEMIdeaEditor. It builds Command objects per row
 * and runs them together on the source or target database. A Progress, when given, is checked for
 * cancellation before and during the reads and is advanced as rows are handled. Most methods log
 * exceptions and return a partial count, null or nothing instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {
        #region 从已删除恢复


        /// <summary>
        /// 从已删除恢复
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreIdea(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            // Counts the rows ApplyRestoreAndDelete reports; it stays 0 on cancellation and keeps
            // its last value if an exception is logged.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // Each account maps to its own database index, so every query and update below
                // runs against that account's store.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var columns = new List<SqlColumn>() {
                    SEMIdeaEditor.IdeaId,
                    SEMIdeaEditor.EditorTag
                };
                var query = SEMIdeaEditor.Select(columns.ToArray());
                // GetExWhere turns the selection into a filter on IdeaId; a null result means no
                // id filter, so only the tag condition applies.
                query.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, SEMIdeaEditor.IdeaId, list);
                if (query.WhereBuilder == null)
                {
                    // Rows with an EditorTag of None have no pending local change, so they are
                    // never read and can't be restored or deleted.
                    query.WhereBuilder = SEMIdeaEditor.EditorTag != (short)ETagType.None;
                }
                else
                {
                    query.WhereBuilder.And(SEMIdeaEditor.EditorTag != (short)ETagType.None);
                }
                List<long> NeedDeleteIds = new List<long>();
                List<long> NeedRestoreIds = new List<long>();
                int _count = 0;
                // The progress value counts rows read, not rows changed; returning false from the
                // callback lets the reader go on, while the cancel paths elsewhere in this file
                // return true.
                query.ExecuteDataReader(_Index, delegate (DataReaderItem rdr)
                {
                    if (aProgress != null)
                    {
                        aProgress.SetValue(_count++);
                    }
                    // The tag is read as a string and converted, so a null tag goes to the delete
                    // list. For example, a row tagged Delete is restored, while a row tagged Add
                    // or Edit is put in NeedDeleteIds.
                    if ((string)rdr[SEMIdeaEditor.EditorTag] != null && (ETagType)MyConvert.ToInt((string)rdr[SEMIdeaEditor.EditorTag]) == ETagType.Delete)
                    {
                        NeedRestoreIds.Add((long)rdr[SEMIdeaEditor.IdeaId]);
                    }
                    else
                    {
                        NeedDeleteIds.Add((long)rdr[SEMIdeaEditor.IdeaId]);
                    }
                    return false;
                });
                // A cancel that arrives during the read discards both lists, so no row is changed.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                if (NeedDeleteIds.Count > 0 || NeedRestoreIds.Count > 0)
                {
                    // The lists are passed by ref, so ApplyRestoreAndDelete may change them; only
                    // its returned count is used here.
                    _SuccessCount = _SuccessCount + ApplyRestoreAndDelete(_Index, ref NeedRestoreIds, ref NeedDeleteIds);

                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(RestoreIdea)}从已删除恢复", ex);
                return _SuccessCount;
            }
        }



        #endregion

        #region 粘贴想法
        /// <summary>
        /// 粘贴想法
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans">目标账户计划下结构</param>
        /// <param name="editType">编辑状态：复制、剪切</param>
        /// <param name="sourceDic">剪切、复制后的账户层级</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Copy and Cut are the only edit types handled; any other value returns without doing
            // anything.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyIdeas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutIdeas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// 粘贴想法-剪切
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The copies are written to the target account's database, while each source
                // account's rows are tagged or deleted in that source database.
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(mAllColumn);
                columns.AddRange(extraColumns);
                // The joined select reads every idea column plus the extra columns, so CopyIdeaRow
                // has the title, description, URLs, style and repeat tag it needs.
                var query = BSEMIdeaEditor.GetJoinSelectCommand(columns);
                // Each key of sourceDic is a source account id, and its list holds the idea ids to
                // move out of that account.
                foreach (var key in sourceDic.Keys)
                {
                    // Returning on cancel skips any commands still queued for this account and
                    // leaves its source rows unchanged, although batches CopyIdeaRow already
                    // flushed stay written to the target.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex soureIndex = DBKeyHelper.GetDBIndex(key);
                    query.WhereBuilder = SEMIdeaEditor.IdeaId == sourceDic[key].ToArray();
                    var rdr = query.ExecuteDataReader(soureIndex);
                    List<long> DeleteKeys = new List<long>();
                    List<long> EditorKeys = new List<long>();
                    List<Parameters> _TagParameters = new List<Parameters>();
                    List<Command> targetCommands = new List<Command>();
                    foreach (var rdrItem in rdr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Ideas tagged Add exist only locally, so a cut removes them outright; any
                        // other idea is kept and marked Delete, with a tag row recorded for it.
                        if ((ETagType)(int)rdrItem[SEMIdeaEditor.EditorTag] == ETagType.Add)
                        {
                            DeleteKeys.Add((long)rdrItem[SEMIdeaEditor.IdeaId]);
                        }
                        else
                        {
                            EditorKeys.Add((long)rdrItem[SEMIdeaEditor.IdeaId]);
                            _TagParameters.Add(BSEMIdeaEditor.GetEditorTagParameter(rdrItem, ETagType.Delete));
                        }
                        // Every row is copied into the target whatever its tag. CopyIdeaRow
                        // appends to targetCommands and may flush and clear that list itself.
                        CopyIdeaRow(aTargetAcc, rdrItem, targetPlans, targetCommands, aProgress);
                    }
                    // The target inserts run before the source is tagged or deleted. If they
                    // throw, the outer catch logs the error and this account's source rows are
                    // left as they were.
                    if (targetCommands.Count > 0)
                    {
                        Operation.ExecuteNonQuery(targetIndex, targetCommands.ToArray());
                    }
                    // Marking the rows Delete and inserting their tag rows both use the same
                    // EditorKeys set, in that order.
                    if (EditorKeys.Count > 0)
                    {
                        var editCmd = SEMIdeaEditor.Update(SEMIdeaEditor.EditorTag == (short)ETagType.Delete);
                        editCmd.WhereBuilder = SEMIdeaEditor.IdeaId == EditorKeys.ToArray();
                        editCmd.ExecuteNonQuery(soureIndex);
                        Tag.Insert(_TagParameters.ToArray()).ExecuteNonQuery(soureIndex);
                    }
                    // Local-only ideas are removed from the editor table, their tags and the idea
                    // list in the source database.
                    if (DeleteKeys.Count > 0)
                    {
                        BSEMIdeaEditor.Delete(soureIndex, DeleteKeys);
                        BTag.DeleteTag(soureIndex, DeleteKeys, ELocalMateriayType.SEMIdea);
                        BSEMIdeaList.Delete(soureIndex, DeleteKeys);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(CutIdeas)}粘贴想法-剪切", ex);
            }
        }


        /// <summary>
        /// Queues three commands for each target group: an editor row, an idea-list row and an Add
        /// tag, all under one new id. For example, one source row pasted into a plan with groups 5
        /// and 6 adds 6 commands with two new ids. The row is validated once against the target
        /// account, and the resulting local status is shared by every copy. When the shared list
        /// grows past AppConfig.LargeTaskCount, it is run on the target and cleared, so the caller
        /// only runs what remains. Exceptions inside the loop are logged here, so the caller goes
        /// on with the next row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyIdeaRow(long aTargetAcc, DataReaderItem item, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            MIdea mIdea = new MIdea();
            string _IdeaTitle = (string)item[SEMIdeaEditor.Title];
            string _Desc1 = (string)item[SEMIdeaEditor.Desctext];
            string _Targeturl = (string)item[SEMIdeaEditor.Targeturl];
            string _ShowUrl = (string)item[SEMIdeaEditor.Showurl];
            mIdea.IdeaTitle = _IdeaTitle;
            mIdea.Desc1 = _Desc1;
            mIdea.VisitUrl = _Targeturl;
            mIdea.ShowUrl = _ShowUrl;
            mIdea.Style = (long)item[SEMIdeaEditor.Style];
            // Validation runs outside the try, so an exception from it reaches the caller's catch
            // instead of being logged here.
            string _LocalStatus = ValidateIdeaWithDefaults(aTargetAcc, mIdea);
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var planId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Plans with a null or empty group list are skipped, because an idea is only
                    // placed into a specific group.
                    if (targetPlans[planId] == null || targetPlans[planId].Count == 0)
                    {
                        continue;
                    }
                    foreach (var groupId in targetPlans[planId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each copy gets its own id for the target account, so pasting into N
                        // groups makes N separate ideas.
                        long addId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        commands.Add(BSEMIdeaEditor.PasteCommand(item, addId, _LocalStatus));
                        commands.Add(BSEMIdeaList.InsertCommand(addId, planId, groupId, _IdeaTitle, (string)item[SEMIdeaEditor.Desctext], 0));
                        commands.Add(BTag.InsertTagCommand(addId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMIdea, _LocalStatus, (string)item[SEMIdeaEditor.RepeatTag]));
                        if (aProgress != null)
                        {
                            // The progress value is read, increased by one and written back while
                            // the lock on ExportSeparator is held, so it moves by one per copy
                            // made.
                            lock (ExportSeparator)
                            {
                                int count = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref count);
                                aProgress.SetValue(count);
                            }
                        }
                        // The check runs after each group's three commands are added, so a batch
                        // always holds complete triples.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(targetIndex, commands.ToArray());
                            commands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(CopyIdeaRow)}粘贴创意", ex);
            }
        }
        #endregion

        #region 改词
        /// <summary>
        /// 高级替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAccId"></param>
        /// <param name="aIds"></param>
        /// <param name="aEditModel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueItem> SeniorReplaceName(Progress aProgress, long aAccId, GetExSelectedModel aIds, WordReplaceSeniorModel aEditModel)
        {
            try
            {
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
                List<KeyValueItem> _Result = new List<KeyValueItem>();
                // The model's columns are extended with the keys and status columns, so
                // SeniorReplaceFunc can build updates and recompute the local status.
                var columns = aEditModel.Columns.ToList();
                columns.Add(IdeaList.GroupId);
                columns.Add(IdeaList.PlanId);
                columns.Add(SEMIdeaEditor.IdeaId);
                columns.Add(SEMIdeaEditor.EditorTag);
                columns.Add(SEMIdeaEditor.LocalStatus);
                var query = BSEMIdeaEditor.GetJoinSelectCommand(columns);
                query.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccId, SEMIdeaEditor.IdeaId, aIds);
                List<Command> _UpdateCommands = new List<Command>();
                int progressCount = 0;
                query.ExecuteDataReader(_Index, (rdr) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return true;
                    }
                    // SeniorReplaceFunc's return value decides whether reading stops, and it
                    // appends its updates to _UpdateCommands.
                    return SeniorReplaceFunc(rdr, aEditModel, ref _UpdateCommands);
                });
                // progressCount is never increased here, so 0 is passed to ExCommand.
                BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, SeniorReplaceLockText, progressCount);
                // Nothing is added to _Result, so a successful call returns an empty list and a
                // failed one returns null.
                return _Result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(SeniorReplaceName)}-高级替换", ex);
                return null;
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                // A mode that is not a WordCommonEditModel becomes null, and the exception when
                // its Columns are read is logged by the catch.
                WordCommonEditModel wordCommonEditModel = (aEditMode as WordCommonEditModel);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                MergeDistinctColumns(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ParentIds = new ConcurrentBag<long>();
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(mAllColumn);
                columns.AddRange(extraColumns);
                // Distinct removes columns that appear in both mAllColumn and extraColumns, so the
                // select names each column once.
                columns = columns.Distinct().ToList();
                var query = BSEMIdeaEditor.GetJoinSelectCommand(columns);
                query.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, SEMIdeaEditor.IdeaId, Ids);
                var _Commands = new List<Command>();
                int progressCount = 0;
                // Each row yields at most one update command, keyed by its IdeaId. Rows that
                // ApplyWordEdits rejects add nothing and are not counted.
                query.ExecuteDataReader(_Index, (rdr) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return true;
                    }
                    var editor = new ParameterArray();
                    if (ApplyWordEdits(acc, rdr[SEMIdeaEditor.LocalStatus].ToString(), rdr, wordCommonEditModel, ref editor))
                    {
                        var updateCmd = SEMIdeaEditor.Update(editor.ToArray());
                        // The update is limited to this row's id by an id filter with a single
                        // element.
                        updateCmd.WhereBuilder = SEMIdeaEditor.IdeaId == new long[] { (long)rdr[SEMIdeaEditor.IdeaId] };
                        _Commands.Add(updateCmd);
                        progressCount++;
                    }
                    return false;
                });
                // progressCount, the number of queued updates, is handed to ExCommand along with
                // the commands.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate, progressCount);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(WordEditCommon)}-批量编辑", ex);
            }
        }

        /// <summary>
        /// 批量替换--批量编辑
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="rdrItem"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="editor"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordEdits(long acc, string aLocalStatus, DataReaderItem rdrItem, WordCommonEditModel wordCommonEditModel, ref ParameterArray editor)
        {
            bool result = true;
            try
            {
                // The row's local status JSON is loaded so that each edited column's validation
                // result can be merged into it.
                var localstatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isHandle = false;
                // Column names are matched in lowercase, and names other than the four below are
                // ignored.
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    switch (wordCommonEditModel.Columns[i].Name.ToLower())
                    {
                        case "title"://标题
                            {
                                // With IsSkipNull set, an empty existing title is left as it is.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)rdrItem[SEMIdeaEditor.Title]))
                                {
                                    break;
                                }
                                // WordEditCommon compares the current value with the new string;
                                // only when it reports true is the column set and revalidated.
                                if (WordEditHelper.WordEditCommon((string)rdrItem[SEMIdeaEditor.Title], wordCommonEditModel.CommonString).Result)
                                {
                                    editor.Add(SEMIdeaEditor.Title, wordCommonEditModel.CommonString, false);
                                    // The validation result for this column replaces that column's
                                    // entry in the local status list, leaving the other columns'
                                    // entries as they are.
                                    localstatus = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(SEMIdeaEditor.Title, wordCommonEditModel.CommonString), localstatus, SEMIdeaEditor.Title.Name);
                                    // result is true at this point, so this sets isHandle to true.
                                    isHandle |= result;
                                }
                                break;
                            }
                        case "desc1"://创意描述1
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)rdrItem[SEMIdeaEditor.Desctext]))
                                {
                                    break;
                                }
                                if (WordEditHelper.WordEditCommon((string)rdrItem[SEMIdeaEditor.Desctext], wordCommonEditModel.CommonString).Result)
                                {
                                    editor.Add(SEMIdeaEditor.Desctext, wordCommonEditModel.CommonString, false);
                                    localstatus = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, wordCommonEditModel.CommonString), localstatus, SEMIdeaEditor.Desctext.Name);
                                    isHandle |= result;
                                }
                                break;
                            }
                        case "showurl":
                            {
                                // Unlike the other columns, an empty show URL skipped by
                                // IsSkipNull still marks the row as handled, so its local status
                                // is rewritten even though the URL is unchanged.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)rdrItem[SEMIdeaEditor.Showurl]))
                                {
                                    isHandle |= result;
                                    break;
                                }
                                if (WordEditHelper.WordEditCommon((string)rdrItem[SEMIdeaEditor.Showurl], wordCommonEditModel.CommonString).Result)
                                {
                                    editor.Add(SEMIdeaEditor.Showurl, wordCommonEditModel.CommonString, false);
                                    localstatus = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, wordCommonEditModel.CommonString, acc), localstatus, SEMIdeaEditor.Showurl.Name);
                                    isHandle |= result;
                                }
                                break;
                            }
                        case "targeturl":
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)rdrItem[SEMIdeaEditor.Targeturl]))
                                {
                                    break;
                                }
                                // The target URL uses the HTTP-specific comparison, and like the
                                // show URL it is validated against the account.
                                if (WordEditHelper.WordEditCommonHttp((string)rdrItem[SEMIdeaEditor.Targeturl], wordCommonEditModel.CommonString).Result)
                                {
                                    editor.Add(SEMIdeaEditor.Targeturl, wordCommonEditModel.CommonString, false);
                                    localstatus = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, wordCommonEditModel.CommonString, acc), localstatus, SEMIdeaEditor.Targeturl.Name);
                                    isHandle |= result;
                                }
                                break;
                            }
                    }
                }
                // When no column changed, nothing is added to editor and the caller queues no
                // update.
                if (!isHandle)
                {
                    return isHandle;
                }
                // The merged status is serialized back and written with the edited columns. For
                // example, if only the title changes, editor ends up with Title and LocalStatus.
                string _LocalStatus = MyJson.SerializeObject(localstatus);
                editor.Add(SEMIdeaEditor.LocalStatus, _LocalStatus, false);
                return isHandle;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(ApplyWordEdits)}批量替换--批量编辑", ex);
                result = false;
                return result;
            }
        }

        #endregion
    }
}
