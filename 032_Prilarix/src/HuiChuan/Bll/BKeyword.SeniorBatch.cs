/*
 * Applies batch changes to the keywords matched by a filter. EditBatch reads each matching row,
 * runs the replace model over the chosen columns, validates the new values, and queues an update
 * command per changed row. It executes the queue in chunks while the query runs.
 * DeleteRestoreBatch splits the matched ids into delete and restore lists by EditorTag and passes
 * them to FlushChanges during the query and once at the end. Both methods call ReadCommandBefore
 * with progress text before Query starts streaming rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.SDKV3.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 关键词
    /// </summary>
    public partial class BKeyword
    {
        #region 批量修改

        /// <summary>
        /// 批量操作
        /// </summary>
        public static void EditBatch(DBIndex Index, WhereBuilder WhereBuilder, WordReplaceSeniorModel aEditModel, Progress aProgress)
        {
            // Counts rows queued since the last execution; it is reset after each chunk and passed
            // to ExCommand for progress.
            int progressCount = 0;
            List<Command> _UpdateCommands = new List<Command>();
            List<long> _ParentIDs = new List<long>();

            Command command = KeywordList.Select(Index, CommandReader.VList(), WhereBuilder);

            command.ReadCommandBefore(aProgress, BLang.LSyn("正在批量修改中"));

            command.Query(Index, (model) =>
            {
                // LocalStatus holds a JSON list of status notes, deserialized so that validation
                // results for edited columns can be merged into it.
                List<LocalStatusModel> LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)model[HuiChuan.KeywordEditor.LocalStatus]);
                ParameterArray Parameters = new ParameterArray();

                bool haveEdit = false;

                foreach (var columnKeyValue in aEditModel.Columns)
                {
                    // A null result or a false Result means this column's value is unchanged, so
                    // it adds nothing to the update.
                    WordEditResult replaceResult = WordEditHelper.BatchWordReplace((string)model[columnKeyValue], aEditModel);

                    if (replaceResult != null && replaceResult.Result)
                    {
                        haveEdit = true;
                        string SaveValue = replaceResult.NewValue;

                        // A non-null validation result only adds a note under the column's display
                        // name; the new value is still saved.
                        var r = KeywordValid.ValidColumn(columnKeyValue.Column, SaveValue);

                        if (r != null)
                        {
                            LocalStatusModels = ValidCommon.GetLocalStatusModel(r, LocalStatusModels, columnKeyValue.Name);
                        }

                        BTag.AddPara(columnKeyValue.Column, SaveValue, ref Parameters);

                        // When the keyword text itself changes, its repeat tag and length are
                        // recomputed so those columns match the new text.
                        if (columnKeyValue.Column.Name.Equals(HuiChuan.KeywordEditor.Keyword.Name))
                        {
                            Parameters.Add(HuiChuan.KeywordEditor.Repeat, BTag.ComputeRepeatTag(SaveValue));
                            Parameters.Add(HuiChuan.KeywordEditor.KeywordLength, BTag.GetLength(SaveValue));
                            _ParentIDs.Add((long)model[HuiChuan.KeywordList.PlanId]);
                        }
                    }
                }

                // Rows with no changed column queue no command; returning true keeps the query
                // going.
                if (!haveEdit) return true;

                string LocalStatus = MyJson.SerializeObject(LocalStatusModels);
                Parameters.Add(HuiChuan.KeywordEditor.LocalStatus, LocalStatus);

                // A row whose EditorTag is 0 has no pending change yet, so it is marked 2 and a
                // Tag row of type Update is queued ahead of its update, carrying the same
                // serialized status notes.
                if ((int)model[HuiChuan.KeywordEditor.EditorTag] == 0)
                {
                    Parameters.Add(HuiChuan.KeywordEditor.EditorTag, 2);
                    _UpdateCommands.Add(
                        HuiChuan.Tag
                            .Insert(BKeywordEditor.GetEditorTagParameter((long)model[HuiChuan.KeywordEditor.KeywordId], (long)model[HuiChuan.KeywordList.GroupId],
                                                                         (long)model[HuiChuan.KeywordList.PlanId], ETagType.Update, LocalStatus)));
                }

                Command Command = HuiChuan.KeywordEditor
                          .Update(Parameters.ToArray());

                // Restricts the update to this row's keyword id.
                Command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == (string)model[HuiChuan.KeywordEditor.KeywordId];

                _UpdateCommands.Add(Command);

                progressCount++;

                //仅当关键词执行过大量命令时。执行一次
                if (_UpdateCommands.Count > 5000)
                {
                    // The threshold counts commands, not rows, because a row can add two; for
                    // example, 2501 rows that each add a tag insert give 5002 commands and trigger
                    // a run mid-query.
                    BCommandHelper.ExCommand(Index, _UpdateCommands, aProgress, RepeatStateText, progressCount);
                    _UpdateCommands.Clear();
                    progressCount = 0;
                }

                return true;
            });

            // Executes whatever is still queued once the query has finished.
            if (_UpdateCommands.Count > 0)
            {
                BCommandHelper.ExCommand(Index, _UpdateCommands, aProgress, RepeatStateText, progressCount);
                _UpdateCommands.Clear();
            }
        }

        #endregion

        #region 删除还原

        public static void DeleteRestoreBatch(DBIndex Index, WhereBuilder WhereBuilder, Progress aProgress)
        {
            // Only the id and EditorTag are read, because they are all the split below needs.
            Command Command =
                KeywordList.Select(Index, new ColumnList()
                                          .Add(HuiChuan.KeywordEditor.KeywordId)
                                          .Add(HuiChuan.KeywordEditor.EditorTag), WhereBuilder);

            Command.ReadCommandBefore(aProgress, BLang.LSyn("正在批量删除或还原中..."));

            List<long> NeedDeleteIds = new List<long>();
            List<long> NeedRestoreIds = new List<long>();

            Command.Query(Index, (item) =>
            {
                // Returning false on cancel stops the query, but the final FlushChanges below
                // still runs for ids already collected.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                // Rows with EditorTag 1 go to the delete list, and rows with any other value go to
                // the restore list.
                if ((int)item[HuiChuan.KeywordEditor.EditorTag] == 1)
                {
                    NeedDeleteIds.Add((long)item[HuiChuan.KeywordEditor.KeywordId]);
                }
                else
                {
                    NeedRestoreIds.Add((long)item[HuiChuan.KeywordEditor.KeywordId]);
                }

                // Once the combined count exceeds AppConfig.LargeTaskCount, both lists are handed
                // to FlushChanges by ref during the query.
                if (NeedRestoreIds.Count + NeedDeleteIds.Count > AppConfig.LargeTaskCount)
                {
                    FlushChanges(Index, ref NeedRestoreIds, ref NeedDeleteIds);
                }

                return true;
            });


            // Handles the ids left after the query ends, including after a cancel.
            FlushChanges(Index, ref NeedRestoreIds, ref NeedDeleteIds);
        }

        #endregion
    }
}
