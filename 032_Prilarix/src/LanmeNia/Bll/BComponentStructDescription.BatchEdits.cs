/*
 * Applies batch edits to component structure description editor rows: punctuation replacement,
 * word insertion, find and replace, link edits, deletion, forced label binding and single-column
 * repair. Every public method follows the same flow: it sets up the optional Progress, splits the
 * IDs into groups, and processes up to 10 groups in parallel against one shared DBIndex. For each
 * group it selects the rows and computes new column values. It then updates the editor row and
 * either inserts a change tag or updates the existing one, depending on IsTagMissing. Progress and
 * success counters are shared across threads and are changed under the static deletedStatusText
 * lock.
 */
using ComponentStructDescriptionData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.LanmeNia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
namespace Prilarix.LanmeNia.Bll;
public partial class BComponentStructDescription
{
    /// <summary>
    /// 编辑标点替换
    /// </summary>
    public static void BatchEditWordPuncReplaceColumn(List<long> ids, List<Column> aColumns, string aValidColumn, WordPuncReplaceEditModel aModel, Progress aProgress = null)
    {
        // The progress maximum is the number of requested IDs, so progress is measured in IDs and
        // not in rows actually changed.
        if (aProgress != null)
        {
            aProgress.SetState("替换标点...");
            aProgress.SetValue(0D);
            aProgress.SetMax(ids.Count);
        }
        // One DBIndex is taken before the parallel loop and used by every group body and every
        // helper call below.
        DBIndex _Index = Instance.Index();
        // No more than 10 groups are queried and written at the same time.
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        int _SuccessCount = 0;
        // Each group yielded by Slice(1000) is read with its own select command. A cancel request
        // stops new groups from starting, but groups already running finish their current row
        // first.
        Parallel.ForEach(ids.Slice(1000), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // aColumns[0] is the column being edited, so aColumns must hold at least one column.
            // The whole array is passed so the select returns every requested column.
            foreach (DataReaderItem item2 in BuildSelectCommand(list, aColumns.ToArray()).ExecuteDataReader(_Index).Read())
            {
                object obj = item2[aColumns[0]];
                // Rows whose edited column is null are skipped before progress is advanced, so
                // they never move the progress value.
                if (obj == null)
                {
                    continue;
                }
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reading Value and then calling SetValue is a read-modify-write across
                    // threads, so it must stay inside the shared lock; otherwise concurrent rows
                    // could overwrite each other's count.
                    lock (deletedStatusText)
                    {
                        int count3 = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref count3);
                        aProgress.SetValue(count3);
                    }
                }
                string text = MyConvert.ToString(obj);
                // Replacements run in list order, and each one sees the output of the previous
                // one. For example, with "," → "，" followed by "，，" → "，", the text "a,,b" becomes
                // "a，，b" and then "a，b".
                foreach (Prilarix.ExControl.ReplaceItem replace in aModel.Replaces)
                {
                    if (replace.IsRegex)
                    {
                        // If the item is marked as a regex but RegexHelper.Create returns null,
                        // control falls through to a literal string.Replace of the same Source.
                        Regex regex = Prilarix.ExControl.RegexHelper.Create(replace.Source);
                        if (regex != null)
                        {
                            text = RegexHelper.Replace(regex, text, replace.Target);
                            continue;
                        }
                    }
                    text = text.Replace(replace.Source, replace.Target);
                }
                // The && operators bind before ||, so a row is skipped when BTag.CheckValue
                // returns true for the new text, or when Contains is non-empty and the new text
                // contains none of its entries. For example, with Contains = ["x"] and a result of
                // "abc", the row is skipped even if the text changed.
                if (text != null && BTag.CheckValue(aColumns[0], obj, text) || aModel.Contains != null && aModel.Contains.Count > 0 && !aModel.Contains.Any(text.Contains))
                {
                    continue;
                }
                // The row's LocalStatus JSON is rebuilt for aValidColumn with no ValidResult. The
                // same string is written to the editor row and to the tag.
                List<LocalStatusModel> list2 = MyJson.Deserialize<List<LocalStatusModel>>(item2[ComponentStructDescriptionEditor.LocalStatus]);
                string text2 = BuildLocalStatusJson(null, list2, aValidColumn);
                // BuildEditorParameters receives the column, the new text, the row's current
                // EditorTag and the rebuilt status JSON, and returns the full set of columns to
                // write.
                Command command = ((Table)ComponentStructDescriptionEditor).Update(BuildEditorParameters(aColumns[0], text, (int)item2[ComponentStructDescriptionEditor.EditorTag], text2));
                command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == (string)item2[ComponentStructDescriptionEditor.ComponentID];
                // The extra filter leaves rows alone whose Status is above the edit rule's
                // document status. For such rows ExecuteNonQuery returns 0 and the success count
                // does not grow.
                command.WhereBuilder = command.WhereBuilder && ComponentStructDescriptionEditor.Status <= (int)aModel.EditRule.DocumentStatus.EStatus;
                // A row counts as a success only when the update reports at least one affected
                // row.
                if (command.ExecuteNonQuery(_Index) != 0)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                // The tag is inserted or updated whether or not the row update affected anything.
                if (IsTagMissing(_Index, item2))
                {
                    BTag.InsertTag(_Index, (long)item2[ComponentStructDescriptionEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentStructDescription, text2);
                }
                else
                {
                    BTag.UpdateTag(_Index, (long)item2[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item2[ComponentStructDescriptionEditor.EditorTag], text2);
                }
            }
        });
        // Progress is pushed to the maximum at the end, so it finishes full even when rows were
        // skipped or the run was cancelled.
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
    /// <summary>
    /// 插入式编辑
    /// </summary>
    public static void BatchEditWordInsert(List<long> ids, List<Column> aColumns, string aValidColumn, WordInsertEditModel wordInsertEditModel, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("批量编辑...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(ids.Count);
        }
        DBIndex _Index = Instance.Index();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        // One millisecond timestamp is taken for the whole run and handed to every row call, so
        // all rows edited in one call receive the same value.
        long acc = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        // ToOptimizedList produces the ID list, and List() yields the groups that the parallel
        // loop works through.
        List<long> Ids = ids.ToOptimizedList();
        Parallel.ForEach(Ids.List(), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // Each group is fetched with one query whose condition matches ComponentID against all
            // IDs in the group. Cancellation is checked again before every row.
            foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, aColumns.ToArray(), ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // A fresh ParameterArray is made for each row. WordEditInsertRow fills it through
                // ref and returns true only when the row has something to write.
                ParameterArray parameterArray = new ParameterArray();
                string text = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                if (WordEditInsertRow(acc, text, item, wordInsertEditModel, ref parameterArray))
                {
                    // ReadParameterValue combines the stored LocalStatus with the pending
                    // parameters to give the content used for the backup or the tag.
                    string newContent = ReadParameterValue((string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus], parameterArray);
                    // With NeedBackup set, InsertComponentParameters takes over the whole write.
                    // The direct update, the EditorTag change and the tag step below are all
                    // skipped.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        InsertComponentParameters(_Index, parameterArray, (long)item[ComponentStructDescriptionEditor.ComponentID], newContent);
                    }
                    else
                    {
                        // A row whose EditorTag is still 0 is written with EditorTag 2 in the same
                        // update. Rows already holding another value keep it.
                        if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                        {
                            parameterArray.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                        }
                        // The update is limited to the single ComponentID of the current row, even
                        // though the select covered the whole group.
                        ComponentStructDescriptionQueries.UpdateEditorRows(_Index, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameterArray });
                        // IsTagMissing decides whether a new change tag row is inserted or an
                        // existing one is updated. The update path carries the record's EditorTag
                        // and Repeat values.
                        if (IsTagMissing(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[ComponentStructDescriptionEditor.ComponentID], ETagType.Update, newContent));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], newContent, (long)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).Repeat]);
                        }
                    }
                }
            }
            // Progress is advanced once per group, after all of its rows, under the shared lock.
            if (aProgress != null)
            {
                lock (deletedStatusText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        });
        // The final SetValue fills the progress bar to its maximum regardless of where
        // cancellation stopped.
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
    /// <summary>
    /// 查找替换
    /// </summary>
    public static void BatchEditWordReplace(List<long> ids, List<Column> aColumns, string aValidColumn, WordReplaceEditModel wordReplaceEditModel, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("查找替换...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(ids.Count);
        }
        DBIndex _Index = Instance.Index();
        // The regex is built once from the model and shared by every parallel group. Instance
        // Regex matching methods can be called from several threads at once.
        Regex _Regex = wordReplaceEditModel.GetRegex();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        long acc = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        List<long> Ids = ids.ToOptimizedList();
        Parallel.ForEach(Ids.List(), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, aColumns.ToArray(), ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray parameterArray = new ParameterArray();
                string text = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                // WordReplaceColumns gets the prebuilt regex as well as the model, and reports
                // through its return value whether parameters were added.
                if (WordReplaceColumns(acc, text, item, wordReplaceEditModel, _Regex, ref parameterArray))
                {
                    string newContent = ReadParameterValue((string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus], parameterArray);
                    // As in the insert path, a backup request sends the row to
                    // InsertComponentParameters instead of updating it and its tag directly.
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        InsertComponentParameters(_Index, parameterArray, (long)item[ComponentStructDescriptionEditor.ComponentID], newContent);
                    }
                    else
                    {
                        if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                        {
                            parameterArray.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                        }
                        ComponentStructDescriptionQueries.UpdateEditorRows(_Index, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameterArray });
                        if (IsTagMissing(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[ComponentStructDescriptionEditor.ComponentID], ETagType.Update, newContent));
                        }
                        else
                        {
                            // Unlike the insert path, this tag update passes 0 for the final
                            // argument rather than the row's Repeat value.
                            BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], newContent, 0);
                        }
                    }
                }
            }
            if (aProgress != null)
            {
                lock (deletedStatusText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        });
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
    /// <summary>
    /// 编辑超链接
    /// </summary>
    public static void BatchEditWordURL(List<long> ids, List<Column> aColumns, string aValidColumn, URLEditModel aModel, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("编辑超链接...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(ids.Count);
        }
        DBIndex _Index = Instance.Index();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        long acc = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        List<long> Ids = ids.ToOptimizedList();
        Parallel.ForEach(Ids.List(), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // Rows are selected per group with the caller's columns, just as in the other text
            // edits.
            foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, aColumns.ToArray(), ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray parameterArray = new ParameterArray();
                string text = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                // UrlEditRow decides whether the row changes. This method has no backup branch, so
                // every changed row is written straight to the editor table.
                if (UrlEditRow(acc, text, item, aModel, ref parameterArray))
                {
                    string newContent = ReadParameterValue((string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus], parameterArray);
                    // EditorTag is promoted from 0 to 2 before the parameters are sent, so the
                    // flag rides on the same update.
                    if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                    {
                        parameterArray.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                    }
                    ComponentStructDescriptionQueries.UpdateEditorRows(_Index, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameterArray });
                    if (IsTagMissing(_Index, item))
                    {
                        BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[ComponentStructDescriptionEditor.ComponentID], ETagType.Update, newContent));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], newContent, 0);
                    }
                }
            }
            // Progress is advanced per group rather than per row.
            if (aProgress != null)
            {
                lock (deletedStatusText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        });
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
    /// <summary>
    /// 编辑删除
    /// </summary>
    public static void BatchEditWordDelete(List<long> ids, WordDeleteEditModel wordDeleteEditModel, List<Column> aColumns, string aValidColumn, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("删除内容...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(ids.Count);
        }
        DBIndex _Index = Instance.Index();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        // No timestamp is taken here; WordDeleteColumns works only from the row, its LocalStatus
        // and the model.
        List<long> Ids = ids.ToOptimizedList();
        Parallel.ForEach(Ids.List(), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, aColumns.ToArray(), ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray parameterArray = new ParameterArray();
                string text = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                // The LocalStatus text read into text is passed both to WordDeleteColumns and,
                // below, to ReadParameterValue.
                if (WordDeleteColumns(text, item, wordDeleteEditModel, ref parameterArray))
                {
                    string text2 = ReadParameterValue(text, parameterArray);
                    // With NeedBackup set, the computed content goes to InsertComponentParameters,
                    // and no direct update or tag write happens.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        InsertComponentParameters(_Index, parameterArray, (long)item[ComponentStructDescriptionEditor.ComponentID], text2);
                    }
                    else
                    {
                        if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                        {
                            parameterArray.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                        }
                        ComponentStructDescriptionQueries.UpdateEditorRows(_Index, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameterArray });
                        if (IsTagMissing(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[ComponentStructDescriptionEditor.ComponentID], ETagType.Update, text2));
                        }
                        else
                        {
                            // This tag update carries the row's Repeat value, as the insert path
                            // does.
                            BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], text2, (long)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).Repeat]);
                        }
                    }
                }
            }
            if (aProgress != null)
            {
                lock (deletedStatusText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        });
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
    /// <summary>
    /// 强制绑定到标签
    /// </summary>
    public static void BatchBindLabel(List<long> list, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("强制绑定到标签...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(list.Count);
        }
        DBIndex _Index = Instance.Index();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        int _SuccessCount = 0;
        // IDs are grouped with Slice(1000). All writes for a group are gathered first and then run
        // together.
        Parallel.ForEach(list.Slice(1000), options, ids =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // Only the binding and level columns are requested for each group.
            DataReader reader = BuildSelectCommand(ids, ((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentBindings, ((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentLevel).ExecuteDataReader(_Index);
            List<Command> commands = new List<Command>();
            List<Command> tagCommands = new List<Command>();
            foreach (DataReaderItem item in reader.Read())
            {
                // Returning here drops the commands gathered so far for this group, so a cancelled
                // group writes nothing.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                object level = item[((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentLevel];
                // A row is skipped only when both its level and its bindings already pass
                // BTag.CheckValue. For example, a row at the right level but with other bindings
                // is still rewritten, and both values are set again.
                if (BTag.CheckValue(((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentLevel, level, (int)aBindLevel))
                {
                    object bindings = item[((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentBindings];
                    if (BTag.CheckValue(((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentBindings, bindings, aBindIDs))
                    {
                        continue;
                    }
                }
                ParameterArray pas = new ParameterArray();
                // Both level and bindings are always written together, even when only one of them
                // differed.
                BTag.GetParameter(((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentLevel, (int)aBindLevel, ref pas, true);
                BTag.GetParameter(((Prilarix.Data.V3.Lanmenia.ComponentTable)ComponentStructDescriptionEditor).ComponentBindings, aBindIDs, ref pas, true);
                if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                {
                    pas.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                }
                commands.Add(((Table)ComponentStructDescriptionEditor).Update(pas, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID]));
                // Whether a tag exists is decided per row now, before any of the group's updates
                // have run.
                bool isCheckLabel = IsTagMissing(_Index, item);
                // The tag content is the row's current LocalStatus; binding does not change it.
                string content = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                if (isCheckLabel)
                {
                    tagCommands.Add(BTag.InsertTagCommand((long)item[ComponentStructDescriptionEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentStructDescription, content, null));
                }
                else
                {
                    tagCommands.Add(BTag.UpdateTagCommand((long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], content, 0L));
                }
            }
            if (commands.Count > 0)
            {
                // All row updates of the group run in one call. The affected count is added under
                // the lock because += on a shared int is not atomic.
                int count = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                lock (deletedStatusText)
                {
                    _SuccessCount += count;
                }
            }
            if (tagCommands.Count > 0)
            {
                // Tag commands run only after the group's row updates.
                Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
            }
            if (aProgress != null)
            {
                // Progress grows by the size of this group once the group's commands have run.
                lock (deletedStatusText)
                {
                    int v = MyConvert.ToInt(aProgress.Value, 0);
                    v += ids.Count;
                    aProgress.SetValue(v);
                }
            }
        });
        if (aProgress != null)
        {
            // The final progress value equals the number of requested IDs.
            aProgress.SetValue(list.Count);
        }
    }
    /// <summary>
    /// 修改单个元素
    /// </summary>
    public static void BatchEditRepairColumn(List<long> list, Column aColumn, object aValue, string aValidColumn, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("修改单个元素...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(list.Count);
        }
        DBIndex _Index = Instance.Index();
        // With no check column given, _Valid stays null and is passed as null to
        // BuildLocalStatusJson.
        ValidResult _Valid = null;
        if (!string.IsNullOrEmpty(aValidColumn))
        {
            // When BValid.Get finds nothing, a ValidResult for aValidColumn with an invalid-column
            // message is used instead.
            _Valid = BValid.Get(_Index, aValidColumn) ?? new ValidResult(aValidColumn, "无效的检查列!");
        }
        int _SuccessCount = 0;
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        Parallel.ForEach(list.Slice(1000), options, ids =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DataReader reader = BuildSelectCommand(ids, aColumn).ExecuteDataReader(_Index);
            // One update command is created per group and reused for each of its rows. Its
            // parameters and where clause are replaced before every execute, and it is never
            // shared between groups.
            Command command = ((Table)ComponentStructDescriptionEditor).Update(Array.Empty<Parameter>());
            foreach (DataReaderItem item in reader.Read())
            {
                // Progress advances for every row read, before its value is compared, so rows left
                // unchanged still count.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                    lock (deletedStatusText)
                    {
                        int v = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref v);
                        aProgress.SetValue(v);
                    }
                }
                var value = item[aColumn];
                // When both the stored value and aValue are non-null and BTag.CheckValue returns
                // true, nothing is written but the row counts as a success. When either value is
                // null, the row is always written; for example, setting null over "abc" goes to
                // the update path.
                if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                else
                {
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus]);
                    // The status JSON is rebuilt for the edited column's name using the
                    // ValidResult chosen above, and is used for both the row and the tag.
                    var validContent = BuildLocalStatusJson(_Valid, localStatus, aColumn.Name);
                    command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], validContent) };
                    command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID];
                    // The success count grows only when the update reports affected rows.
                    if (command.ExecuteNonQuery(_Index) > 0) Interlocked.Increment(ref _SuccessCount);

                    // The tag is written whether or not the update affected a row.
                    if (IsTagMissing(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentStructDescription, validContent);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], validContent, 0);
                    }
                }
            }
        });
    }
    /// <summary>
    /// 超链接
    /// </summary>
    public static void BatchEditURL(List<long> ids, URLEditModel aModel, List<Column> aColumns, string aValidColumn, Progress aProgress = null)
    {
        if (aProgress != null)
        {
            aProgress.SetState("超链接...");
            aProgress.SetValue(0.0);
            aProgress.SetMax(ids.Count);
        }
        DBIndex _Index = Instance.Index();
        ParallelOptions options = new ParallelOptions
        {
            MaxDegreeOfParallelism = 10 //限制线程数为 10
        };
        long acc = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        // The ids parameter is replaced by the optimized list. From here on, ids.Count in the
        // progress updates and at the end refers to that list.
        ids = ids.ToOptimizedList();
        Parallel.ForEach(ids.List(), options, list =>
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, aColumns.ToArray(), ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray parameterArray = new ParameterArray();
                string text = (string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus];
                // The row helper fills parameterArray through ref and returns true when the row
                // must be written.
                if (jer2Wk9Ag7(acc, text, item, aModel, ref parameterArray))
                {
                    string newContent = ReadParameterValue((string)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).LocalStatus], parameterArray);
                    if ((int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag] == 0)
                    {
                        parameterArray.Add(((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag, 2, false);
                    }
                    // The update command is built and executed directly here, filtered by this
                    // row's ComponentID.
                    Prilarix.Data.V3.Command.ExecuteNonQuery(_Index, ((Prilarix.Data.V3.Table)ComponentStructDescriptionEditor).Update(parameterArray, ComponentStructDescriptionEditor.ComponentID == (string)item[ComponentStructDescriptionEditor.ComponentID]));
                    if (IsTagMissing(_Index, item))
                    {
                        // Rows without a tag get a new one built from the row ID, the Update type
                        // and the new content.
                        BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[ComponentStructDescriptionEditor.ComponentID], ETagType.Update, newContent));
                    }
                    else
                    {
                        // Rows that already have a tag have it updated with the row's EditorTag,
                        // the new content and 0 as the last argument.
                        BTag.UpdateTag(_Index, (long)item[ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[((Prilarix.Data.V3.Lanmenia.ComponentEditorTable)ComponentStructDescriptionEditor).EditorTag], newContent, 0);
                    }
                }
            }
            if (aProgress != null)
            {
                lock (deletedStatusText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += ids.Count;
                    aProgress.SetValue(count);
                }
            }
        });
        // Progress ends at the full count when the loop returns.
        if (aProgress != null)
        {
            aProgress.SetValue(ids.Count);
        }
    }
}
