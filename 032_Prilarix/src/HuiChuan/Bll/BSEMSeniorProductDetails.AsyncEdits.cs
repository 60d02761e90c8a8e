/*
 * Runs bulk edits, local resync and cross-index copies over rows of the senior product details
 * editor table, all as static methods that share the class's _Index, _ParentIds and column lists.
 * Most methods split the id list into chunks of 3000 and run each chunk in Task.Factory.StartNew,
 * awaiting it before starting the next, so chunks run one after another and never overlap. Within
 * a chunk, rows are read, turned into Command objects, and flushed through
 * BCommandHelper.ExCommand once the list grows past AppConfig.LargeTaskCount, with a final flush
 * at the end. Cancellation is polled on the Progress object before a chunk and before each row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.v3;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorProductDetails
	{
		/// <summary>
		/// Applies a word-insert edit to every idea in ids. Rows rejected by ApplyWordInsert are
		/// skipped, and each accepted row's plan id is recorded in _ParentIds.
		/// </summary>
		public static async Task WordInsertEditAsync(List<long> ids, WordInsertEditModel wordInsertEditModel, Progress aProgress, long acc)
        {
            // Chunking example: 7000 ids give chunks of 3000, 3000 and 1000, starting at i = 0,
            // 3000 and 6000. The loop body awaits each chunk, so the lambda always sees the
            // current i and list.
            for (int i = 0, icount = ids.Count; i <icount; i += 3000)
            {
                var list = ids.Skip(i).Take(3000).ToList();
                await Task.Factory.StartNew(() =>
                {

                    // Returning here leaves only this chunk's lambda. The outer loop still moves
                    // on, but each later chunk stops at this same check before reading anything.
                    if (aProgress?.IsCancel ?? false)   return;

                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(BaseColumns);
                    columns.AddRange(DeleteColumns);
                    // The column list is rebuilt for every chunk from BaseColumns plus
                    // DeleteColumns, and only rows whose IdeaId is in this chunk are read.
                    var reader = EditorQueries.SelectEditorReader(_Index, columns.ToArray(),Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());

                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // A cancel in the middle of a chunk returns before the flush at the end,
                        // so commands gathered since the last flush are not passed to ExCommand.
                        if (aProgress?.IsCancel ?? false) return;

                        string localStatus =(string) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus];

                        ParameterArray pArray = new ParameterArray();
                        // ApplyWordInsert fills pArray by ref with the changed columns. A false
                        // result drops the row without adding any command for it.
                        if (!ApplyWordInsert(acc, localStatus, item, wordInsertEditModel, ref pArray))  continue;
                        long planId = (long) item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long groupId = (long) item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        // _ParentIds is shared static state, so plan ids pile up across every
                        // chunk and every call that adds to it.
                        _ParentIds.Add(planId);                                

                        string newTitle = FindColumnValue((string) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title], pArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        string newUrl = "";
                        string value = GetParameterValue((string) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus], pArray);
                        // With NeedBackup set, new rows are built through BuildInsertCommands.
                        // Otherwise the existing editor row is edited in place, keeping its
                        // current title.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(acc, commands, pArray, item, newTitle, newUrl, value);
                        }
                        else
                        {
                            ETagType tag = (ETagType) (int) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag];
                            // The tag column is unboxed to int, so it must hold an int. A stored 0
                            // is written back as 2 and treated from then on as ETagType.Update.
                            // Any other value keeps the tag that was read.
                            if ((int) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                            {
                                pArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag, 2);
                                tag = ETagType.Update;
                            }
                            var title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId], item, pArray, tag, value, EditorQueries.BuildEditorUpdateByIdea, EditorQueries.BuildTagInsertFromReader, title);
                        }

                        // Flushing in the middle bounds memory on large chunks. The last argument
                        // is the command count divided by three, so 900 commands pass 300.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                    // This flush runs even when commands is empty, for example when every row in
                    // the chunk was rejected.
                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 3);

                });
            }
        }

        /// <summary>
        /// Applies a URL edit to each idea in ids. It follows the same chunk, filter and tag flow
        /// as the word insert, but has no backup branch.
        /// </summary>
        public static async Task URLEditAsync(List<long> ids, URLEditModel aModel, Progress aProgress, long acc)
        {
            // The column set is built once per call, from Title plus the unit columns valid for
            // acc, and is shared by every chunk.
            List<SqlColumn> _Columns = new List<SqlColumn>() { Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title };
            _Columns.AddRange(BVChannelSettingsTmp.GetValidUnitColumns(acc));

            for (int i = 0, icount = ids.Count; i < icount; i += 3000)
            {
                var list = ids.Skip(i).Take(3000).ToList();
                await Task.Factory.StartNew(() =>
                {

                    if (aProgress?.IsCancel ?? false) return;

                    var reader = EditorQueries.SelectEditorReader(
                        _Index, _Columns.ToArray(),
                        Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());

                    List<Command> commands = new List<Command>();

                    foreach (var item in reader.Read())
                    {
                        if (aProgress?.IsCancel ?? false) return;

                        string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus];

                        ParameterArray pArray = new ParameterArray();
                        // Rows that ApplyUrlEdit rejects are skipped, as in the word-insert path.
                        if (!ApplyUrlEdit(acc, localStatus, item, aModel, ref pArray))
                            continue;

                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);

                        // The parameter value is read from pArray as it stands before the
                        // EditorTag change below, so a tag rewritten from 0 to 2 is not yet
                        // included.
                        string value = GetParameterValue(localStatus, pArray);
                        ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag];
                        if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                        {
                            pArray.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag, 2);
                            tag = ETagType.Update;
                        }

                        BCommandHelper.IdeaUrlEdit(commands, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId],
                            item, pArray, tag, value, EditorQueries.BuildEditorUpdateByIdea, EditorQueries.BuildTagInsertFromReader);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here the progress count is the command count halved, so 500 commands
                            // pass 250.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
                            commands.Clear();
                        }
                    }

                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
                });
            }
        }

        /// <summary>
        /// Reverts local editor changes for the given ids, or for every editor row when ids is null
        /// or empty. The whole job runs in a single task, with no chunking.
        /// </summary>
        public static Task SyncLocalAsync(DBIndex _Index, List<long> ids, Progress aProgress)
        {
            int _SuccessCount = 0;

            return Task.Factory.StartNew(() =>
            {
                if (aProgress?.IsCancel ?? false) return;
                
                var query = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(
                    Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId,                    
                    Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag
                    );
                // Without this filter the query has no where clause, so every editor row in _Index
                // is read.
                if (ids != null && ids.Count > 0)
                {
                    query.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == ids.ToArray();
                }
                var reader = query.ExecuteDataReader(_Index);

                Command query2 = (Prilarix.Data.V3.HuiChuan.IdeaList.Select(AllColumns.ToArray()));
                query2.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails, 
                    new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId));

                List<long> addIds = new List<long>();
                List<long> deletIds = new List<long>();
                foreach (var item in reader.Read())
                {
                    if (aProgress?.IsCancel ?? false) return;
                    // Rows are sorted by tag. A tag of 0 only reports progress. A tag of 1 sends
                    // the id to addIds, where it is deleted. Any other value sends it to deletIds,
                    // where it is restored from the base table.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, HeaderText);
                    }
                    else if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 1)
                    {
                        addIds.Add((long) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId]);
                    }
                    else
                    {
                        deletIds.Add((long) item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId]);
                    }
                }

                if (addIds.Count >0)
                {
                    // Rows marked 1 are removed from the editor table and from the idea list. A
                    // count of zero or less is logged, but the idea-list delete and the progress
                    // report still go ahead.
                    int count = EditorQueries.DeleteByIdeaIds(_Index, addIds);
                    if (count <=0)
                    {
                        AppLogger.Logger.Error("BSEMSeniorProductDetails.SyncLocalAsync:删除新增数据数错");
                    }
                    BSEMIdeaList.Delete(_Index, addIds);
                    BCommandHelper.ReportProgress(aProgress, count, HeaderText);
                    _SuccessCount += count;
                }

                if (deletIds.Count >0)
                {
                    // query2 joins IdeaList with SEMSeniorProductDetails. Its filter is set only
                    // when it is needed, so it runs only for the ids in deletIds.
                    query2.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == deletIds.ToArray();
                    var reader2 = query2.ExecuteDataReader(_Index);

                    List<Command> commands = new List<Command>();

                    foreach (var item in reader2.Read())
                    {
                        if (aProgress?.IsCancel ?? false) return;

                        // Each joined row becomes one update that writes the base values back onto
                        // the editor row with the same IdeaId.
                        Command command = EditorQueries.BuildEditorUpdateCommand(item, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId]);
                        commands.Add(command);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, HeaderText);
                            commands.Clear();
                        }
                    }

                    // Unlike the edit methods, this path skips the final flush when nothing is
                    // pending.
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, HeaderText);
                    }
                    
                }

                // Tags are cleared with the same ids argument, whatever the tag mix turned out to
                // be, and even when that argument was null or empty.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorProductDetails, true);
            });



        }

        /// <summary>
        /// Copies editor rows from _SourceIndex into _TargetIndex for aTargetAcc, one chunk of 3000
        /// at a time. targetPlans is passed through to InsertCopiedIdeas.
        /// </summary>
        public async static Task CopyToAsync(DBIndex _SourceIndex, long aTargetAcc, DBIndex _TargetIndex, List<long> ids, Progress _Progress = null, Dictionary<long, List<long>> targetPlans = null)
        {
            for (int i = 0, icount = ids.Count; i < icount; i += 3000)
            {
                var list = ids.Skip(i).Take(3000).ToList();
                await Task.Factory.StartNew(() =>
                {
                    // A fresh select is built for each chunk, so chunks never share a where
                    // clause.
                    Command selectCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(BaseColumns.ToArray());
                    selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray();
                    var reader0 = selectCommand.ExecuteDataReader(_SourceIndex);

                    List<Command> commands = new List<Command>();

                    foreach (var item in reader0.Read())
                    {
                        if (_Progress?.IsCancel ?? false) return;

                        // InsertCopiedIdeas appends that row's target commands to the chunk's
                        // shared list, which is flushed once after all its rows.
                        InsertCopiedIdeas(aTargetAcc, ids[i], item, targetPlans, commands, _Progress);
                    }
                    BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, CommandTitle, commands.Count / 3);

                });
            }
           
        }

        /// <summary>
        /// Copies rows to the target like CopyToAsync, then reconciles the source. Ideas tagged 1
        /// are copied again from IdeaList as additions, and all other rows have their tags and
        /// commit state reset in the source.
        /// </summary>
        public async static Task CopyUpdateToAsync(DBIndex _SourceIndex, long aTargetAcc, DBIndex _TargetIndex, List<long> ids, Progress _Progress = null, Dictionary<long, List<long>> targetPlans = null)
        {
            await Task.Factory.StartNew(() =>
            {
                if (_Progress?.IsCancel ??false ) return;

                // One select command is reused for every chunk, and its WhereBuilder is replaced
                // before each run.
                var _SelectCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(LocalTaskMaterialTool_Idea.CopyToColumns.ToArray());               

                // These lists gather results across all chunks and are used only after the chunk
                // loop ends.
                List<long> _DeleteAddId = new List<long>();
                List<long> _UpdateId = new List<long>();
                List<Parameters> _UpdateTags = new List<Parameters>();
                for (int i = 0, icount = ids.Count; i < icount; i += 3000)
                {
                    var list = ids.Skip(i).Take(3000).ToList();

                    _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray();
                    var reader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                    List<Command> commands = new List<Command>();

                    foreach (var item in reader.Read())
                    {
                        if (_Progress?.IsCancel ?? false) return;

                        // A tag of 1 sends the id to _DeleteAddId. Any other tag goes to
                        // _UpdateId, together with tag-match parameters built for ETagType.Delete,
                        // in the same order.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 1)
                        {
                            _DeleteAddId.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                        }
                        else
                        {
                            _UpdateId.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                            _UpdateTags.Add(EditorQueries.BuildTagMatchParameters(item, ETagType.Delete));
                        }
                        InsertCopiedIdeas(aTargetAcc, ids[i], item, targetPlans, commands, _Progress);
                    }
                    BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, CommandTitle, commands.Count / 3);
                }

                Command _SelectCommand2 = Prilarix.Data.V3.HuiChuan.IdeaList.Select(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId);

                // Rows collected as tag 1 are read again from the source IdeaList by IdeaId and
                // copied with ETagType.Add.
                if (_DeleteAddId.Count > 0)
                {
                    _SelectCommand2.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == _DeleteAddId.ToArray();
                    var reader2 = _SelectCommand2.ExecuteDataReader(_SourceIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var item in reader2.Read())
                    {
                        if (_Progress?.IsCancel ?? false) return;

                        CopyTo(aTargetAcc, ids[0], Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, item, targetPlans, commands, ETagType.Add, _Progress);
                    }
                    BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, ETaskTableType.EditIdeaWord, commands.Count / 3);
                }
                
                // These writes set static Parameters on the table objects: commit tag and commit
                // status go to 0, editor tag to 0, and local status to 1. They come before the
                // updates below, and the editor Update there is passed only a condition.
                Data.V3.HuiChuan.IdeaList.Parameters[Prilarix.Data.V3.HuiChuan.IdeaList.CommitTag] = 0;
                Data.V3.HuiChuan.IdeaList.Parameters[Prilarix.Data.V3.HuiChuan.IdeaList.CommitStatus] = 0;
                Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Parameters[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] = 0;
                Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Parameters[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus] = 1;

                if (_UpdateId.Count > 0)
                {
                    // IdeaList is updated with _UpdateTags, and the editor rows are updated for
                    // the same ids. Neither runs when every row was tagged 1.
                    int count2 = Data.V3.HuiChuan.IdeaList.Update(_SourceIndex, _UpdateTags, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == _UpdateId.ToArray());                    
                    Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Update(_SourceIndex, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == _UpdateId.ToArray());
                }
                // The commit tag refresh always runs, for the current AppEnv account and unit,
                // even when no rows were updated.
                BIdeaList.UpdateCommitTag(_SourceIndex, new List<ETaskTableType>() { ETaskTableType.EditIdeaWord }, AppEnv.Account, AppEnv.UnitID, true, true);
            });
        }

        /// <summary>
        /// Adds aColumn to parameters, using its int value from matchItem, only when no parameter
        /// with that column name is already there. An existing entry is never overwritten, so the
        /// first value wins.
        /// </summary>
        public static void AppendParameter(DataReaderItem matchItem, ParameterArray parameters,Column aColumn)
        {
            // The name match is ordinal and case-sensitive. The value is unboxed to int, so it
            // must be stored as an int.
            if (!parameters.Any(e => e.Column.Name.Equals(aColumn.Name))) parameters.Add(aColumn, (int)matchItem[aColumn.Name]);
        }
    }
}
